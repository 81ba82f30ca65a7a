/*
 * Opens a page of the online help in the default handler, and shows the address in a message box
 * when that fails. Page names for wizard steps and windows are public constants that ShowHelp adds
 * as URL fragments. A callback set through SetHelpLanguage picks the language and host. A help
 * root read from the local-machine registry, when present, replaces the built-in host. The private
 * constructor leaves Instance as the only object.
 */
using Microsoft.Win32;
using ScriptManagerServer;
using System;
using System.Diagnostics;
using System.Windows.Forms;


namespace ScriptManager
{
    class SelnorenShowHelp
    {
        /// <summary>
        /// Created at type initialization. Its language callback stays null until SetHelpLanguage
        /// is called, and until then help opens in English.
        /// </summary>
        public static SelnorenShowHelp Instance = new SelnorenShowHelp();

        // страницы справки, соответствующие пунктам интсрукции, отсылают на страницы с полной справкой
        public static readonly string WELCOME = "Welcome.html";

        /// <summary>
        /// GetOnlineHelpUrl appends each of these names after '#' to the frame page address, so
        /// each must match a page name that the help site serves.
        /// </summary>
        public static readonly string WIZARD_WELCOME = "GettingStarted.html";

        public static readonly string WIZARD_SELECT_SMTP_ACCOUNT = "SelectSMTPAccount.html";
        public static readonly string WIZARD_SMTP_ACCOUNT_PROPS = "SMTPAccountProperty.html";

        public static readonly string WIZARD_SERVER_CONNECTION_PROPS = "SqlConnectionProperty.html";
        public static readonly string WIZARD_SERVER_PROPS = "SqlAdditionalProperty.html";

        public static readonly string WIZARD_DISKS_MON = "DiskSpaceSpy.html";

        public static readonly string WIZARD_FINAL_PAGE = "FinalyStepRegistrationServer.html";

        public static readonly string MP_WIZARD_WELCOME = "StartDBMaintenance.html";

        public static readonly string MP_WIZARD_TEMPLS = "TemplatesMaintenancePolicys.html";
        public static readonly string MP_WIZARD_TEMPL_SMALL_DB_FULLMODEL = "TypicalPolicyForSmallDbFullModel.html";
        public static readonly string MP_WIZARD_TEMPL_LARGE_DB_FULLMODEL = "TypicalPolicyForLargeDbFullModel.html";
        public static readonly string MP_WIZARD_TEMPL_LARGE_DB_SIMPLEMODEL = "TypicalPolicyForLargeDbSimpleModel.html";
        public static readonly string MP_WIZARD_TEMPL_LARGEARC_DB_SIMPLEMODEL = "TypicalPolicyForLargeArcDbSimpleModel.html";
        public static readonly string MP_WIZARD_TEMPL_SMALL_DB_FULLMODELOLA = "TypicalPolicyForSmallDbFullModelOla.html";
        public static readonly string MP_WIZARD_TEMPL_LARGE_DB_FULLMODELOLA = "TypicalPolicyForLargeDbFullModelOla.html";
        public static readonly string MP_WIZARD_TEMPL_LARGE_DB_SIMPLEMODELOLA = "TypicalPolicyForLargeDbSimpleModelOla.html";

        public static readonly string MP_WIZARD_SELECT_DB = "SelectMaintenanceDatabase.html";

        public static readonly string MP_WIZARD_BACKUP = "PolisyBackupSettings.html";

        public static readonly string MP_WIZARD_SCENARIOS = "StepScenarioMaitenancePolicy.html";

        public static readonly string MP_OTP_WIZARD_HELP = "RecommendedOperationsWizard.html";

        public static readonly string MP_WIZARD_NAMEANDCOMENT = "StepPolicyNameAndComment.html";

        public static readonly string MP_WIZARD_FINALSTEP = "FinalStepAfterCreatePolicy.html";
        
        // страницы справки для окон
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
        /// GetHelpFolderUrl appends this suffix unless the base already ends with it, compared
        /// without case. A registry root given with or without this folder therefore yields the
        /// same address.
        /// </summary>
        private const string ONLINE_HELP_FOLDER = "/onlinehelp";
        private const string SELNOREN_REGISTRY_KEY = @"Software\Privador\Selnoren";
        private const string HELP_URL_VALUE = "HelpUrl";

        /// <summary>
        /// The callback is invoked on every help request, so a language change elsewhere takes
        /// effect on the next request without calling SetHelpLanguage again.
        /// </summary>
        private Func<LanguageCode> _getLangCode;

        public void SetHelpLanguage(Func<LanguageCode> fLangCode)
        {
            _getLangCode = fLangCode;
        }

        // отображает страницу справки по заданному топику
        public void ShowHelp(string topicName = null)
        {
            string url = GetOnlineHelpUrl(topicName);
            // Any exception from starting the address, whatever its cause, falls through to the
            // message that shows the URL so the user can open it by hand.
            try
            {
                Process.Start(url); // открываем онлайн версию справки, если получается
            }
            catch(Exception)
            {
                ShowHelpUnavailableMessage(url);
            }
        }

        private void ShowHelpUnavailableMessage(string url)
        {
            // A missing callback gives the English text. Only Russian selects the Russian message.
            bool ruLang = _getLangCode != null && _getLangCode.Invoke() == LanguageCode.Russian;

            string strMsg = ruLang ? "Справка доступна на сайте, проверьте подключение:" : "The help is available on our web site, please check your connection:";
            MessageBox.Show(strMsg + Environment.NewLine + url, "SELNOREN", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private SelnorenShowHelp()
        {
        }

        private string GetOnlineHelpUrl(string topicName)
        {
            LanguageCode langCode = LanguageCode.English;
            if (_getLangCode != null)
            {
                langCode = _getLangCode.Invoke();
            }

            // Only Russian picks the Russian host; every other language code uses the default
            // host. Example: a Russian setting, no registry value and topic TaskForm.html give the
            // Russian host followed by /onlinehelp/webframe.html#TaskForm.html.
            string host = langCode == LanguageCode.Russian ? "ru.helpsite.example" : "helpsite.example";
            string url = GetHelpFolderUrl($"https://{host}") + "/webframe.html";

            // A null or empty topic, which is ShowHelp's default, opens the frame page with no
            // fragment.
            if (!string.IsNullOrEmpty(topicName))
            {
                url += "#" + topicName;
            }

            return url;
        }

        private static string GetHelpFolderUrl(string siteUrl)
        {
            string url = siteUrl;

            string configuredHelpUrl = GetHelpUrlFromRegistry();
            if (!string.IsNullOrEmpty(configuredHelpUrl))
            {
                // A registry value overrides the host for every language. Surrounding spaces and
                // trailing slashes are dropped so that the folder is joined with exactly one
                // slash. Example: a value ending in /onlinehelp/ becomes …/onlinehelp and is kept
                // as is, while a bare site root gets /onlinehelp appended.
                url = configuredHelpUrl.Trim().TrimEnd('/');
            }

            if (!url.EndsWith(ONLINE_HELP_FOLDER, StringComparison.OrdinalIgnoreCase))
            {
                url += ONLINE_HELP_FOLDER;
            }

            return url;
        }

        private static string GetHelpUrlFromRegistry()
        {
            try
            {
                // The view follows the bitness of the operating system, not the process. A 32-bit
                // process on 64-bit Windows therefore reads the 64-bit view instead of being
                // redirected to the Wow6432Node copy.
                RegistryView view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
                using (RegistryKey localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                using (RegistryKey selnorenKey = localMachine.OpenSubKey(SELNOREN_REGISTRY_KEY))
                {
                    if (selnorenKey != null)
                    {
                        // A missing value or a non-string value yields null, and any registry
                        // exception is swallowed. In every one of these cases the built-in host is
                        // used.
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
