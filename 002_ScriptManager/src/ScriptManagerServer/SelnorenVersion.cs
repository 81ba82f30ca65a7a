using System;

namespace ScriptManagerServer
{
    /// <summary>
    /// The application version and release date, used for version-equality checks.
    /// </summary>
    class SelnorenVersion
    {
        /// <summary>
        /// Версия
        /// </summary>
        public static readonly string VERSION = "3.1.0.4";

        /// <summary>
        /// Дата релиза
        /// </summary>
        public static DateTime RELEASE_DATE
        {
            get
            {
                DateTime releaseDate = new DateTime(2026, 12, 2);
                return releaseDate;
            }
        }

        /// <summary>
        /// Проверяет текущую версию этого объекта с указанной версией
        /// </summary>
        /// <param name="other">Версия для сравнения</param>
        /// <returns>Равны или нет</returns>
        public static bool EqualWith(string other)
        {
            Version thisSelnorenVersion = new Version(SelnorenVersion.VERSION);
            Version otherSelnorenVersion = new Version(other);
            bool result = thisSelnorenVersion.CompareTo(otherSelnorenVersion) == 0;

            return result;
        }
    }
}
