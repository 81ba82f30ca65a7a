/*
 * Holds the application's settings dialog and a helper that keeps one set of service credentials
 * per Windows user. The helper joins domain, user and password with newlines, encrypts the result
 * and writes it to one registry value under HKEY_CURRENT_USER, then reverses those steps on read.
 * On load the form fills a language list and selects the language the server reports. Apply sends
 * the chosen language back and offers a restart when it changed. Other buttons open separate
 * dialogs or ask the server to check stored procedures, and closing the form raises a
 * settings-changed notification.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ScriptManager.GUI.Wizzard;
using ScriptManager.Helpers;
using ScriptManagerServer;
using Telerik.WinControls.UI;

namespace ScriptManager
{
    /// <summary>
    /// Static helper that stores credentials as one encrypted string. SaveCredentials and
    /// GetCredentials use the same encode and decode pair, so a value written by one can be read by
    /// the other.
    /// </summary>
    class ServiceCredentialKeeper
    {
        private const string REG_KEY_PATH = @"SOFTWARE\Privador\Selnoren";
        private const string REG_KEY_VALUE = "sc";

        public static void SaveCredentials(string domain, string user, string pass)
        {
            // An empty or null user leaves any stored value untouched instead of overwriting it.
            if (string.IsNullOrEmpty(user)) return;
            string str = EncodeUserCredits(domain, user, pass);
            SaveToRegistry(str);
        }
        public static void GetCredentials(out string domain, out string user, out string password)
        {
            // The outputs start empty, so callers get empty strings when nothing is stored or the
            // stored text cannot be split into three fields.
            domain = user = password = "";

            string str = ReadRegistry();
            // GetValue returns null when the value is absent, and the as-cast gives null for a
            // non-string value, so this check covers both cases.
            if (!string.IsNullOrEmpty(str))
                DecodeUserCredits(str, out domain, out user, out password);
        }
        public static void RemoveCredentials()
        {
            // CreateSubKey opens the key, or creates it if it is missing, so even removal and
            // reads leave the key in place.
            Microsoft.Win32.RegistryKey rkPrivador = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(REG_KEY_PATH);
            if (rkPrivador != null)
            {
                try
                {
                    // DeleteValue throws when the value does not exist, and that exception is
                    // swallowed so removal works whether or not anything was saved.
                    rkPrivador.DeleteValue(REG_KEY_VALUE);
                }
                catch (System.Exception)
                {}
                rkPrivador.Close();
            }
        }

        private static string EncodeUserCredits(string domain, string user, string pass)
        {
            // Nulls become empty strings so the joined text always has exactly two newline
            // separators when the parts themselves contain none.
            if (domain == null) domain = "";
            if (user == null) user = "";
            if (pass == null) pass = "";
            // For example, domain "D", user "u" and password "p" join to "D\nu\np" before
            // encryption.
            string str = domain + '\n' + user + '\n' + pass;

            string res = DbFieldsEncryptor.SELNORENEncryptor.Encrypt(str);


            return res;
        }
        private static void DecodeUserCredits(string encodedString, out string domain, out string user, out string password)
        {
            domain = user = password = "";
            
            string str = DbFieldsEncryptor.SELNORENEncryptor.Decrypt(encodedString);

            string[] strsplit = str.Split('\n');

            // At least three parts are needed. Parts after the third are ignored, and with fewer
            // parts all three outputs stay empty.
            if (strsplit.Length > 2)
            {
                domain = strsplit[0];
                user = strsplit[1];
                password = strsplit[2];
            }
        }

        private static string ReadRegistry()
        {
            string res = "";
            Microsoft.Win32.RegistryKey rkPrivador = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(REG_KEY_PATH);
            if (rkPrivador != null)
            {
                res = rkPrivador.GetValue(REG_KEY_VALUE) as string;
                rkPrivador.Close();
            }
            return res;
        }
        private static void SaveToRegistry(string str)
        {
            Microsoft.Win32.RegistryKey rkPrivador = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(REG_KEY_PATH);
            if (rkPrivador != null)
            {
                rkPrivador.SetValue(REG_KEY_VALUE, str);
                rkPrivador.Close();
            }
        }
    }
    
    public class SettingsForm : RadForm
    {
        /// <summary>
        /// Language table built by InitLangs. Its array positions match the combo box item order.
        /// </summary>
        private LanguageInfo[] _languages;
        /// <summary>
        /// The language in effect when the form opened, used by Apply to decide whether a restart
        /// prompt is needed.
        /// </summary>
        private ScriptManagerServer.LanguageCode _initialLanguageCode;
        public const string ENGLISH_LANGUAGE = "English";
        public const string RUSSIAN_LANGUAGE = "Русский";

        private IContainer components;
        private RadLabel label1;
        private ComboBox comboLanguage;
        private Button Apply;
        private Button btnCheckStoredprocedures;
        private GroupBox groupBoxSchedules;
        private Button DbSizeinfoRefreshScheduleButton;
        private Button DiskSizeInfoRefreshButton;
        private Button EmailNotificationScheduleButton;
        private Button btnChangeSmtpSettings;
        private Button btnServiceLogCleanSettings;
        private Button btnCheckUpdate;
        private Telerik.WinControls.Themes.TelerikMetroBlueTheme telerikMetroBlueTheme1;

        public SettingsForm()
        {
            InitializeComponent();
        }


        private void SettingsForm_Load(object sender, System.EventArgs e)
        {
            // InitLangs has to run first, because the next lines index into the array it builds.
            InitLangs();
            _initialLanguageCode = Singleton<ServerWrapper>.Instance.Server.GetGuiLanguage();
            // The enum value is used directly as an array index, so it relies on English and
            // Russian having the values 0 and 1 to match the order in InitLangs.
            int cur = (int)_initialLanguageCode;
            string curstr = _languages[cur].title;
            comboLanguage.SelectedItem = curstr;
        }

        private void Apply_Click(object sender, System.EventArgs e)
        {
            // Items were added in the same order as _languages, so the selected index also indexes
            // the language table.
            int msel = comboLanguage.SelectedIndex;
            ScriptManagerServer.LanguageCode code = _languages[msel].code;
            // The new language is saved on the server before the prompt, so it stays stored even
            // if the user declines the restart.
            Singleton<ServerWrapper>.Instance.Server.SetGuiLanguage(code);
            if (code != _initialLanguageCode)
            {
                var res = MessageBox.Show(ScriptManager.Properties.strings.SETINGS_RESTART_APP_TO_APPLY_UI_ANG, "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (res == DialogResult.Yes)
                {
                    try
                    {
                        // Closing the server connection is best-effort, and any failure is ignored
                        // so the restart still happens.
                        Singleton<ServerWrapper>.Instance.CloseConnection();
                    }
                    catch
                    {
                    }
                    Application.Restart();
                }
            }
            Close();
        }

        private void SettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, whether through Apply or the window's close box, so listeners
            // are notified even when nothing changed.
            SelnorenEventsRedirector.Instance.SettingsChanged();
        }

        private void btnCheckStoredprocedures_Click(object sender, System.EventArgs e)
        {
            SmError res = Singleton<ServerWrapper>.Instance.Server.CheckStoredProcedures();
            if (res == SmError.Success)
            {
                MessageBox.Show(Properties.strings.UpdateStoredProcedures, Properties.strings.SuccessWord);
            }
            else
            {
                MessageBox.Show(Properties.strings.UpdateStoredProceduresError, Properties.strings.ErrorWord);
            }
        }


        private void btnChangeSmtpSettings_Click(object sender, System.EventArgs e)
        {
            // Opens the wizard in the mode limited to SMTP settings. This dialog is disposed after
            // it closes, unlike the schedule and log dialogs below.
            using (WizardForm form = new WizardForm(SelnorenWizardMode.SmtpSettingsOnly, null, null, true))
            {
                form.ShowDialog(this);
            }
        }

        private void InitLangs()
        {
            _languages = new LanguageInfo[2];
            _languages[0] = new LanguageInfo() { code = ScriptManagerServer.LanguageCode.English, title = ENGLISH_LANGUAGE };
            _languages[1] = new LanguageInfo() { code = ScriptManagerServer.LanguageCode.Russian, title = RUSSIAN_LANGUAGE };
            foreach (LanguageInfo item in _languages)
            {
                comboLanguage.Items.Add(item.title);
            }
        }

        private void DiskSizeInfoRefreshButton_Click(object sender, System.EventArgs e)
        {
            // The same schedule form is used for every schedule button, and only the
            // ScheduleObjectType argument differs.
            using (var form = new Schedule.ScheduleScenarioMainForm(1, ScheduleObjectType.DisksInfoRefresh, false, false, null))
            {
                form.ShowDialog();
            }
        }

        private void DbSizeinfoRefreshScheduleButton_Click(object sender, System.EventArgs e)
        {
            var form = new Schedule.ScheduleScenarioMainForm(1, ScheduleObjectType.DatabasesInfoRefresh, false, false, null);
            form.ShowDialog();
        }

        private void EmailNotificationScheduleButton_Click(object sender, System.EventArgs e)
        {
            var form = new Schedule.ScheduleScenarioMainForm(1, ScheduleObjectType.EmailNotifications, false, false, null);
            form.ShowDialog();
        }

        private void btnServiceLogCleanSettings_Click(object sender, System.EventArgs e)
        {
            GUI.ServiceLogRecordsRemovingForm form = new GUI.ServiceLogRecordsRemovingForm();
            form.ShowDialog(this);
        }

        private void CheckUpdate_Click(object sender, System.EventArgs e)
        {
            GUI.CheckForUpdateForm form = new GUI.CheckForUpdateForm(false);
            form.ShowDialog(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsForm));
            this.label1 = new RadLabel();
            this.comboLanguage = new ComboBox();
            this.Apply = new Button();
            this.btnCheckStoredprocedures = new Button();
            this.groupBoxSchedules = new GroupBox();
            this.EmailNotificationScheduleButton = new Button();
            this.DbSizeinfoRefreshScheduleButton = new Button();
            this.DiskSizeInfoRefreshButton = new Button();
            this.btnChangeSmtpSettings = new Button();
            this.btnServiceLogCleanSettings = new Button();
            this.btnCheckUpdate = new Button();
            this.telerikMetroBlueTheme1 = new Telerik.WinControls.Themes.TelerikMetroBlueTheme();
            ((ISupportInitialize)(this.label1)).BeginInit();
            this.groupBoxSchedules.SuspendLayout();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.RootElement.AccessibleDescription = resources.GetString("label1.RootElement.AccessibleDescription");
            this.label1.RootElement.AccessibleName = resources.GetString("label1.RootElement.AccessibleName");
            this.label1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.RootElement.Alignment")));
            this.label1.RootElement.AngleTransform = ((float)(resources.GetObject("label1.RootElement.AngleTransform")));
            this.label1.RootElement.FlipText = ((bool)(resources.GetObject("label1.RootElement.FlipText")));
            this.label1.RootElement.Margin = ((Padding)(resources.GetObject("label1.RootElement.Margin")));
            this.label1.RootElement.Text = resources.GetString("label1.RootElement.Text");
            this.label1.RootElement.TextOrientation = ((Orientation)(resources.GetObject("label1.RootElement.TextOrientation")));
            // 
            // comboLanguage
            // 
            this.comboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboLanguage.FormattingEnabled = true;
            resources.ApplyResources(this.comboLanguage, "comboLanguage");
            this.comboLanguage.Name = "comboLanguage";
            // 
            // Apply
            // 
            resources.ApplyResources(this.Apply, "Apply");
            this.Apply.Name = "Apply";
            this.Apply.UseVisualStyleBackColor = true;
            this.Apply.Click += new System.EventHandler(this.Apply_Click);
            // 
            // btnCheckStoredprocedures
            // 
            resources.ApplyResources(this.btnCheckStoredprocedures, "btnCheckStoredprocedures");
            this.btnCheckStoredprocedures.Name = "btnCheckStoredprocedures";
            this.btnCheckStoredprocedures.UseVisualStyleBackColor = true;
            this.btnCheckStoredprocedures.Click += new System.EventHandler(this.btnCheckStoredprocedures_Click);
            // 
            // groupBoxSchedules
            // 
            this.groupBoxSchedules.Controls.Add(this.EmailNotificationScheduleButton);
            this.groupBoxSchedules.Controls.Add(this.DbSizeinfoRefreshScheduleButton);
            this.groupBoxSchedules.Controls.Add(this.DiskSizeInfoRefreshButton);
            resources.ApplyResources(this.groupBoxSchedules, "groupBoxSchedules");
            this.groupBoxSchedules.Name = "groupBoxSchedules";
            this.groupBoxSchedules.TabStop = false;
            // 
            // EmailNotificationScheduleButton
            // 
            resources.ApplyResources(this.EmailNotificationScheduleButton, "EmailNotificationScheduleButton");
            this.EmailNotificationScheduleButton.Name = "EmailNotificationScheduleButton";
            this.EmailNotificationScheduleButton.UseVisualStyleBackColor = true;
            this.EmailNotificationScheduleButton.Click += new System.EventHandler(this.EmailNotificationScheduleButton_Click);
            // 
            // DbSizeinfoRefreshScheduleButton
            // 
            resources.ApplyResources(this.DbSizeinfoRefreshScheduleButton, "DbSizeinfoRefreshScheduleButton");
            this.DbSizeinfoRefreshScheduleButton.Name = "DbSizeinfoRefreshScheduleButton";
            this.DbSizeinfoRefreshScheduleButton.UseVisualStyleBackColor = true;
            this.DbSizeinfoRefreshScheduleButton.Click += new System.EventHandler(this.DbSizeinfoRefreshScheduleButton_Click);
            // 
            // DiskSizeInfoRefreshButton
            // 
            resources.ApplyResources(this.DiskSizeInfoRefreshButton, "DiskSizeInfoRefreshButton");
            this.DiskSizeInfoRefreshButton.Name = "DiskSizeInfoRefreshButton";
            this.DiskSizeInfoRefreshButton.UseVisualStyleBackColor = true;
            this.DiskSizeInfoRefreshButton.Click += new System.EventHandler(this.DiskSizeInfoRefreshButton_Click);
            // 
            // btnChangeSmtpSettings
            // 
            resources.ApplyResources(this.btnChangeSmtpSettings, "btnChangeSmtpSettings");
            this.btnChangeSmtpSettings.Name = "btnChangeSmtpSettings";
            this.btnChangeSmtpSettings.UseVisualStyleBackColor = true;
            this.btnChangeSmtpSettings.Click += new System.EventHandler(this.btnChangeSmtpSettings_Click);
            // 
            // btnServiceLogCleanSettings
            // 
            resources.ApplyResources(this.btnServiceLogCleanSettings, "btnServiceLogCleanSettings");
            this.btnServiceLogCleanSettings.Name = "btnServiceLogCleanSettings";
            this.btnServiceLogCleanSettings.UseVisualStyleBackColor = true;
            this.btnServiceLogCleanSettings.Click += new System.EventHandler(this.btnServiceLogCleanSettings_Click);
            // 
            // btnCheckUpdate
            // 
            resources.ApplyResources(this.btnCheckUpdate, "btnCheckUpdate");
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.UseVisualStyleBackColor = true;
            this.btnCheckUpdate.Click += new System.EventHandler(this.CheckUpdate_Click);
            // 
            // SettingsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnCheckUpdate);
            this.Controls.Add(this.btnServiceLogCleanSettings);
            this.Controls.Add(this.btnChangeSmtpSettings);
            this.Controls.Add(this.groupBoxSchedules);
            this.Controls.Add(this.btnCheckStoredprocedures);
            this.Controls.Add(this.Apply);
            this.Controls.Add(this.comboLanguage);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.RootElement.AccessibleDescription = resources.GetString("SettingsForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("SettingsForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("SettingsForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("SettingsForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("SettingsForm.RootElement.FlipText")));
            this.RootElement.Margin = ((Padding)(resources.GetObject("SettingsForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("SettingsForm.RootElement.Text");
            this.RootElement.TextOrientation = ((Orientation)(resources.GetObject("SettingsForm.RootElement.TextOrientation")));
            this.ShowInTaskbar = false;
            this.FormClosed += new FormClosedEventHandler(this.SettingsForm_FormClosed);
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            ((ISupportInitialize)(this.label1)).EndInit();
            this.groupBoxSchedules.ResumeLayout(false);
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Pairs a server language code with the title shown in the combo box.
    /// </summary>
    class LanguageInfo
    {
        public ScriptManagerServer.LanguageCode code;
        public string title;
    }
}
