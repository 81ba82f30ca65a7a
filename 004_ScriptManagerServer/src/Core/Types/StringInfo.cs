using ScriptManagerServer.Core.ScriptManagerServerCore;

namespace ScriptManagerServer.Core.Types
{
    /// <summary>
    /// One row of the config DB's Strings table: a named text in Russian and English.
    /// </summary>
    public class StringInfo
    {
        public string Name { get; set; }
        public string Rus { get; set; }
        public string Eng { get; set; }
        public string Comment { get; set; }

        /// <summary>
        /// The Russian text only when the interface language is Russian; any other language gets
        /// the English one.
        /// </summary>
        public string Value
        {
            get
            {
                return SettingsHelper.Instance.GetGuiLanguage() == LanguageCode.Russian ? Rus : Eng;
            }
        }
    }
}
