using System;

namespace ScriptManagerServer
{
    class SelnorenVersion
    {
        /// <summary>
        /// Sent as the "k" parameter with every event, so the server sees the product version
        /// through this value.
        /// </summary>
        public static readonly string VERSION = "1.8.5.3";

        // дата выпуска данной версии... сделаем "сахар" для преобразований
        public static DateTime RELEASE_DATE { get { return new DateTime(2016, 4, 27); } }
    }
}
