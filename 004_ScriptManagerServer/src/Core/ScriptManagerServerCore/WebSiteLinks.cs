namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    /// <summary>
    /// Server side of the product site's links (the shared part is 008's WebSiteLinks).
    /// </summary>
    partial class WebSiteLinks
    {
        /// <summary>
        /// The page on what a server may do once its trial has ended, in the interface language.
        /// </summary>
        internal static string TrialAboutToExpireRestriction()
        {
            string site = SettingsHelper.Instance.GetGuiLanguage() == LanguageCode.Russian ? WWW_RU : WWW_ENG;
            return site + "/trial-restrictions";
        }
    }
}
