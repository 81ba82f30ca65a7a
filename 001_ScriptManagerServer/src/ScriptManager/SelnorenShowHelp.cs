/*
 * Builds the online help address for a topic and opens it through the shell. If starting it fails,
 * a message box shows the address instead. A single shared instance holds an optional language
 * callback set through SetHelpLanguage. ShowHelp gets the address from GetOnlineHelpUrl, which
 * picks the language site and lets GetHelpFolderUrl replace the base with a registry value when
 * one is set. It then appends the frame page and the topic as a fragment. The static fields are
 * topic page names that callers pass to ShowHelp.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using ScriptManagerServer;

namespace ScriptManager
{
    /// <summary>
    /// The constructor is private, so Instance is the only object, and the language callback set on
    /// it applies to every caller.
    /// </summary>
    class SelnorenShowHelp
    {
        public static SelnorenShowHelp Instance = new SelnorenShowHelp();

        /// <summary>
        /// Each name is a page in the help folder; ShowHelp appends it after '#' to the frame page
        /// address.
        /// </summary>
        public static readonly string WELCOME = "Welcome.html";
        #region Wizards
        public static readonly string WIZARD_WELCOME = "GettingStarted.html";
        public static readonly string WIZARD_SELECT_SMTP_ACCOUNT = "SelectSMTPAccount.html";
        public static readonly string WIZARD_SMTP_ACCOUNT_PROPS = "SMTPAccountProperty.html";
        public static readonly string WIZARD_SERVER_CONNECTION_PROPS = "SqlConnectionProperty.html";
        public static readonly string WIZARD_SERVER_PROPS = "SqlAdditionalProperty.html";
        public static readonly string WIZARD_DISKS_MON = "DiskSpaceSpy.html";
        public static readonly string WIZARD_FINAL_PAGE = "FinalyStepRegistrationServer.html";
        #endregion

        #region Maintenance Policy  Wizard
            public static readonly string MP_WIZARD_WELCOME = "StartDBMaintenance.html";
            public static readonly string MP_WIZARD_TEMPLS = "TemplatesMaintenancePolicys.html";
            public static readonly string MP_WIZARD_TEMPL_SMALL_DB_FULLMODEL =
                "TypicalPolicyForSmallDbFullModel.html";
            public static readonly string MP_WIZARD_TEMPL_LARGE_DB_FULLMODEL =
                "TypicalPolicyForLargeDbFullModel.html";
            public static readonly string MP_WIZARD_TEMPL_LARGE_DB_SIMPLEMODEL =
                "TypicalPolicyForLargeDbSimpleModel.html";
            public static readonly string MP_WIZARD_TEMPL_LARGEARC_DB_SIMPLEMODEL =
                "TypicalPolicyForLargeArcDbSimpleModel.html";
            public static readonly string MP_WIZARD_TEMPL_SMALL_DB_FULLMODELOLA = "TypicalPolicyForSmallDbFullModelOla.html";
            public static readonly string MP_WIZARD_TEMPL_LARGE_DB_FULLMODELOLA = "TypicalPolicyForLargeDbFullModelOla.html";
            public static readonly string MP_WIZARD_TEMPL_LARGE_DB_SIMPLEMODELOLA = "TypicalPolicyForLargeDbSimpleModelOla.html";
            public static readonly string MP_WIZARD_SELECT_DB =
                "SelectMaintenanceDatabase.html";
            public static readonly string MP_WIZARD_BACKUP =
                "PolisyBackupSettings.html";
            public static readonly string MP_WIZARD_SCENARIOS =
                "StepScenarioMaitenancePolicy.html";
            public static readonly string MP_OTP_WIZARD_HELP =
                "RecommendedOperationsWizard.html";
            public static readonly string MP_WIZARD_NAMEANDCOMENT =
                "StepPolicyNameAndComment.html";
            public static readonly string MP_WIZARD_FINALSTEP =
                "FinalStepAfterCreatePolicy.html";
        #endregion

        public static readonly string MAIN_MENU = "MenuServersAndPolicy.html";
        public static readonly string SERVER_FORM = "SqlServerPage.html";
        public static readonly string MP_FORM = "MaintenancePolicyPage.html";
        public static readonly string STANDALONE_SELNOREN_JOBS_FORM = "StandaloneSelnorenJobsPage.html";
        public static readonly string DB_FORM = "DataBasePage.html";
        public static readonly string TASKS_FORM = "MenuTasks.html";
        public static readonly string TASK_FORM = "TaskForm.html";
        public static readonly string UPLOAD_1C_TASK_FORM = "Upload1CToDtTaskForm.html";
        public static readonly string SERVICE_LOGFORM = "MenuMaintenanceLog.html";
        public static readonly string SHOW_SCRIPT_FORM = "ManualRestoreUsingXMLPlan.html";
        public static readonly string SCENARIO_FORM = "SelnorenJobForm.html";
        public static readonly string SETTINGS_FORM = "SettingsForm.html";
        public static readonly string CREATE_BACKUP_FORM = "CreateFullBackupManual.html";
        public static readonly string RESTORE_BACKUP_FORM = "RestoreFromBackupManual.html";
        public static readonly string ACTIVATION_WIZARD = "ActivateSelnorenLicense.html";
        public static readonly string DEACTIVATION_WIZARD = "DeactivateSelnorenLicence.html";


        public static readonly string FOLDER_CONNECTION_FORM = "FolderConnectionForm.html";
        public static readonly string BACKUP_COPYING_PARAMS_FORM = "PolicyBackupCopySettings.html";
        public static readonly string YANDEX_CONNECTION_FORM = "YandexDiskConnectionForm.html";
        public static readonly string FTP_CONNECTION_FORM = "FtpConnectionForm.html";
        public static readonly string SFTP_CONNECTION_FORM = "SftpConnectionForm.html";
        public static readonly string GOOGLE_DRIVE_CONNECTION_FORM = "GoogleDriveConnectionForm.html";
        public static readonly string NOTIFY_AGENT = "NotifyAgent.html";


        /// <summary>
        /// Appended to the base address unless it already ends with it, compared ignoring case.
        /// </summary>
        private const string ONLINE_HELP_FOLDER = "/onlinehelp";
        /// <summary>
        /// Registry key names are case-insensitive, so this opens the same key as the logger's
        /// "Software\Privador\SELNOREN".
        /// </summary>
        private const string SELNOREN_REGISTRY_KEY = @"Software\Privador\Selnoren";
        /// <summary>
        /// Registry value under the key above; a non-empty string there replaces the language site
        /// as the help base.
        /// </summary>
        private const string HELP_URL_VALUE = "HelpUrl";

        // Метод для получения текущего языка SELNOREN. По умолчанию английский.
        private Func<LanguageCode> _getLangCode = null;


        /// <summary>
        /// Stores the callback without calling it; it is invoked each time an address or failure
        /// message is built, so a later language change is picked up. Passing null returns to
        /// English.
        /// </summary>
        public void SetHelpLanguage(Func<LanguageCode> fLangCode )
        {
            _getLangCode = fLangCode;
        }

        /// <summary>
        /// A null or empty topic opens the frame page with no fragment. Process.Start hands the
        /// address to the shell's default handler; any exception from it is caught and the address
        /// is shown in a message box instead.
        /// </summary>
        public void ShowHelp( string topicName = null )
        {
            string helpUrl = GetOnlineHelpUrl(topicName);

            try
            {
                Process.Start (helpUrl);
            }
            catch (Exception)
            {
                ShowHelpUnavailableMessage(helpUrl);
            }
        }

        /// <summary>
        /// Уведомляет пользователя, что окно справки недоступно (не удалось
        /// открыть URL, например нет подключения), и выводит её адрес.
        /// Текст и заголовок на языке интерфейса SELNOREN.
        /// </summary>
        private void ShowHelpUnavailableMessage(string url)
        {
            // With no callback set, the English text is used.
            bool isRussian = (_getLangCode != null
                              && _getLangCode() == LanguageCode.Russian);

            string message = isRussian
                ? "Справка доступна на сайте, проверьте подключение:"
                : "The help is available on our web site, please check your connection:";

            MessageBox.Show(message + Environment.NewLine + url,
                            "SELNOREN",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
        }

        private SelnorenShowHelp()
        {
        }

        /// <summary>
        /// Example: with the Russian callback, no registry override and NOTIFY_AGENT, the result is
        /// the Russian site plus "/onlinehelp/webframe.html#NotifyAgent.html".
        /// </summary>
        private string GetOnlineHelpUrl(string topicName)
        {
            LanguageCode langCode = LanguageCode.English;

            if (_getLangCode != null)
            {
                langCode = _getLangCode();
            }

            // Any language other than Russian, including an unset callback, selects the English
            // site.
            string site = (langCode == LanguageCode.Russian)
                ? "help-ru.example"
                : "help-en.example";

            string url = GetHelpFolderUrl("https://" + site) + "/webframe.html";

            if (!String.IsNullOrEmpty(topicName))
            {
                url += "#" + topicName;
            }

            return url;
        }

        /// <summary>
        /// Папку справки переопределяет значение HelpUrl
        /// в ветке HKLM\Software\Privador\Selnoren.
        /// Если значение не задано или недоступно, используется /onlinehelp
        /// на сайте языка интерфейса.
        /// </summary>
        private static string GetHelpFolderUrl(string siteUrl)
        {
            string baseUrl = siteUrl;

            string registryHelpUrl = GetHelpUrlFromRegistry();
            if (!String.IsNullOrEmpty(registryHelpUrl))
            {
                // Whitespace and trailing slashes are removed so the folder and "/webframe.html"
                // join with a single slash. For example, " base/onlinehelp/ " becomes
                // "base/onlinehelp", which already ends with the folder and gets nothing appended,
                // while "base/" becomes "base/onlinehelp".
                baseUrl = registryHelpUrl.Trim().TrimEnd('/');
            }

            // The case-insensitive check keeps an override ending in "/OnlineHelp" from getting
            // the folder twice.
            if (!baseUrl.EndsWith(ONLINE_HELP_FOLDER, StringComparison.OrdinalIgnoreCase))
            {
                baseUrl += ONLINE_HELP_FOLDER;
            }

            return baseUrl;
        }

        /// <summary>
        /// Читает значение HelpUrl из ветки HKLM.
        /// </summary>
        private static string GetHelpUrlFromRegistry()
        {
            // Any failure, such as lacking access to HKLM, is swallowed and null returned, so the
            // caller falls back to the language site.
            try
            {
                // Uses the 64-bit view on a 64-bit OS so a 32-bit process reads the native HKLM
                // key rather than the redirected one.
                RegistryView view = Environment.Is64BitOperatingSystem
                                   ? RegistryView.Registry64
                                   : RegistryView.Registry32;

                using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                using (RegistryKey selnorenKey = hklm.OpenSubKey(SELNOREN_REGISTRY_KEY))
                {
                    // A missing key yields null.
                    if (selnorenKey != null)
                    {
                        // "as string" turns a value of any other registry type into null, so only
                        // string values override.
                        return selnorenKey.GetValue(HELP_URL_VALUE) as string;
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }
    }
}
