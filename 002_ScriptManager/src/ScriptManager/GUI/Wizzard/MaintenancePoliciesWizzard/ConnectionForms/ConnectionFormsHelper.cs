/*
 * Collects the shared helpers for the connection wizard, plus the dialog that picks a connection
 * type. CreateNew shows ConnectionTypeChooserForm, reads its SelectedType and passes it to
 * ShowConnectionForm, which opens the matching per-type form as a modal dialog. Edit instead
 * derives the type with GetEffectiveType and re-reads the record from the server through
 * LoadFromService both before and after that form. The type lookups (full name, short name,
 * description, 16- and 32-pixel images) fall back to the Folder entry for any type they do not
 * list. FinishBuild must end a form's construction after the form has called SuspendLayout, as the
 * chooser's BuildForm does.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using ScriptManager.GUI.Custom;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
    /// <summary>
    /// Общие помощники мастера подключений: показ формы подходящего типа,
    /// локализованные названия типов, выравнивание формы под размер клиента.
    /// </summary>
    static class ConnectionFormsHelper
    {
        #region Types

        /// <summary>Порядок строк в списке выбора типа.</summary>
        public static readonly ConnectionType[] AllTypes = new ConnectionType[]
        {
            ConnectionType.Folder,
            ConnectionType.YandexDisk,
            ConnectionType.Ftp,
            ConnectionType.Sftp,
            ConnectionType.GoogleDrive
        };

        /// <summary>
        /// True for exactly the five types in AllTypes and false for anything else, including
        /// Unknown. The chooser uses it to disable rows and the Next button, while
        /// ShowConnectionForm keeps its own switch, so a new type needs an entry here, in AllTypes,
        /// in each lookup switch and in ShowConnectionForm.
        /// </summary>
        public static bool IsTypeSupported(ConnectionType type)
        {
            return type == ConnectionType.Folder
                || type == ConnectionType.YandexDisk
                || type == ConnectionType.Ftp
                || type == ConnectionType.Sftp
                || type == ConnectionType.GoogleDrive;
        }

        /// <summary>
        /// Тип подключения: явный, а для старых записей без типа — по классу объекта
        /// подключения.
        /// </summary>
        public static ConnectionType GetEffectiveType(ConnectionInfo connectionInfo)
        {
            // A null record counts as a Folder, the same default that the lookup methods below
            // fall back to.
            if (connectionInfo == null)
                return ConnectionType.Folder;

            // An explicit type always wins; the class of Connection is looked at only when the
            // type is Unknown.
            if (connectionInfo.ConnectionType != ConnectionType.Unknown)
                return connectionInfo.ConnectionType;

            // Fallback for Unknown records. Anything unmatched, including a null Connection, is
            // treated as Folder.
            if (connectionInfo.Connection is YandexDiskConnectionInfo) return ConnectionType.YandexDisk;
            if (connectionInfo.Connection is FtpConnectionInfo) return ConnectionType.Ftp;
            if (connectionInfo.Connection is SftpConnectionInfo) return ConnectionType.Sftp;
            if (connectionInfo.Connection is GoogleDriveConnectionInfo) return ConnectionType.GoogleDrive;

            return ConnectionType.Folder;
        }

        /// <summary>Локализованное название типа.</summary>
        public static string GetTypeName(ConnectionType type)
        {
            // Unknown and any unlisted type get the Folder name; GetTypeShortName,
            // GetTypeDescription and both image methods use the same Folder fallback.
            switch (type)
            {
                case ConnectionType.YandexDisk: return Properties.strings.ConnectionType_YandexDisk;
                case ConnectionType.Ftp: return Properties.strings.ConnectionType_Ftp;
                case ConnectionType.Sftp: return Properties.strings.ConnectionType_Sftp;
                case ConnectionType.GoogleDrive: return Properties.strings.ConnectionType_GoogleDrive;
                default: return Properties.strings.ConnectionType_Folder;
            }
        }

        /// <summary>Короткое локализованное название типа.</summary>
        public static string GetTypeShortName(ConnectionType type)
        {
            switch (type)
            {
                case ConnectionType.YandexDisk: return Properties.strings.ConnectionTypeShort_YandexDisk;
                case ConnectionType.Ftp: return Properties.strings.ConnectionTypeShort_Ftp;
                case ConnectionType.Sftp: return Properties.strings.ConnectionTypeShort_Sftp;
                case ConnectionType.GoogleDrive: return Properties.strings.ConnectionTypeShort_GoogleDrive;
                default: return Properties.strings.ConnectionTypeShort_Folder;
            }
        }

        /// <summary>
        /// Завершает построение формы: масштабирование по DPI и возобновление раскладки;
        /// при загрузке убирает лишнюю ширину клиентской области и фиксирует минимальный
        /// размер. Вызывать в конце построения дочерней формы.
        /// </summary>
        public static void FinishBuild(Form form)
        {
            // The form's sizes are written for 96 DPI, and Dpi mode scales them by the ratio to
            // the current DPI. For example, at 144 DPI the factor is 1.5, so the chooser's 440 by
            // 300 client area becomes 660 by 450.
            form.AutoScaleMode = AutoScaleMode.Dpi;
            form.AutoScaleDimensions = new SizeF(96F, 96F);
            // Balances the SuspendLayout the caller made at the start of construction; without it
            // layout stays suspended. PerformLayout then lays out all the added controls in one
            // pass.
            form.ResumeLayout(false);
            form.PerformLayout();
            // Deferred to Load because the trim needs the scaled, laid-out form that exists just
            // before it shows. MinimumSize is taken after the trim, so the user can enlarge the
            // form but not shrink it below its built size. Each call adds another handler, so call
            // this once per form.
            form.Load += delegate(object sender, EventArgs args)
            {
                SMUtils.TrimExtraClientWidth(form);
                form.MinimumSize = form.Size;
            };
        }

        #endregion Types

        #region Shared controls

        /// <summary>
        /// Ссылка с заданным текстом, положением и обработчиком щелчка.
        /// </summary>
        public static SelnorenLinkText CreateLink(string text, Point location, EventHandler onClick)
        {
            // Init runs after Text and Location are set and before AutoSize and the click handler.
            // The link is not added to any parent; the caller must put it into its own Controls.
            var link = new SelnorenLinkText { Text = text, Location = location };
            link.Init();
            link.AutoSize = true;
            link.Click += onClick;
            return link;
        }

        #endregion Shared controls

        #region Type cards

        /// <summary>Иконка приложения для окон мастера (общая с окном выбора типа).</summary>
        public static Icon GetApplicationIcon()
        {
            try
            {
                // Takes the icon that Windows associates with the running executable. Any failure
                // yields null, so callers must keep their current icon in that case, as the
                // chooser's BuildForm does.
                return Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Краткое описание особенностей типа.</summary>
        public static string GetTypeDescription(ConnectionType type)
        {
            switch (type)
            {
                case ConnectionType.YandexDisk: return Properties.strings.ConnectionType_YandexDiskDescription;
                case ConnectionType.Ftp: return Properties.strings.ConnectionType_FtpDescription;
                case ConnectionType.Sftp: return Properties.strings.ConnectionType_SftpDescription;
                case ConnectionType.GoogleDrive: return Properties.strings.ConnectionType_GoogleDriveDescription;
                default: return Properties.strings.ConnectionType_FolderDescription;
            }
        }

        /// <summary>
        /// Картинка типа для строки списка выбора.
        /// </summary>
        public static Image GetTypeImage(ConnectionType type)
        {
            // 16-pixel images for list rows; GetTypeImage32 returns the matching 32-pixel set
            // under the same Folder fallback.
            switch (type)
            {
                case ConnectionType.YandexDisk: return Properties.Resources.yandex_disk16;
                case ConnectionType.Ftp: return Properties.Resources.ftp16;
                case ConnectionType.Sftp: return Properties.Resources.sftp_ssh16;
                case ConnectionType.GoogleDrive: return Properties.Resources.google_drive16;
                default: return Properties.Resources.folder_share16;
            }
        }

        /// <summary>Та же картинка типа крупнее.</summary>
        public static Image GetTypeImage32(ConnectionType type)
        {
            switch (type)
            {
                case ConnectionType.YandexDisk: return Properties.Resources.yandex_disk32;
                case ConnectionType.Ftp: return Properties.Resources.ftp32;
                case ConnectionType.Sftp: return Properties.Resources.sftp_ssh32;
                case ConnectionType.GoogleDrive: return Properties.Resources.google_drive32;
                default: return Properties.Resources.folder_share32;
            }
        }

        /// <summary>Детали подключения: папка, логин или хост плюс пометка о шифровании.</summary>
        public static string GetDisplayDetails(ConnectionInfo connectionInfo)
        {
            // Returns an empty string when there is no record or no connection object, so callers
            // can show the result directly.
            if (connectionInfo == null || connectionInfo.Connection == null)
                return "";

            string result = "";

            // Each as-check overwrites result, so if an object matched more than one of these
            // classes the last match would win. A null folder, login or host becomes an empty
            // string.
            FolderConnectionInfo folder = connectionInfo.Connection as FolderConnectionInfo;
            if (folder != null)
                result = folder.Folder ?? "";

            YandexDiskConnectionInfo yandex = connectionInfo.Connection as YandexDiskConnectionInfo;
            if (yandex != null)
                result = yandex.Login ?? "";

            FtpConnectionInfo ftp = connectionInfo.Connection as FtpConnectionInfo;
            if (ftp != null)
                result = ftp.Host ?? "";

            SftpConnectionInfo sftp = connectionInfo.Connection as SftpConnectionInfo;
            if (sftp != null)
                result = sftp.Host ?? "";

            GoogleDriveConnectionInfo google = connectionInfo.Connection as GoogleDriveConnectionInfo;
            if (google != null)
                result = google.Login ?? "";

            // The encryption marker does not depend on the type checks above: any connection
            // object that is a RemoteStorageConnectionInfo with EncryptFiles set gets it.
            RemoteStorageConnectionInfo storage = connectionInfo.Connection as RemoteStorageConnectionInfo;
            if (storage != null && storage.EncryptFiles)
            {
                string marker = Properties.strings.ConnectionDetails_Encrypted;
                // Appended after a comma when there is already text, otherwise shown alone. For
                // example, details srv01 with encryption on give "srv01, " followed by the marker;
                // empty details give the marker only.
                result = result.Length > 0 ? result + ", " + marker : marker;
            }

            return result;
        }

        #endregion Type cards

        #region Decrypt tool

        /// <summary>
        /// Looked up only in the application's own directory; there is no search along the system
        /// path.
        /// </summary>
        private const string DECRYPT_TOOL_NAME = "SelnorenBakDecrypt.exe";

        /// <summary>
        /// Запуск утилиты расшифровки, лежащей рядом с приложением, с языком интерфейса (ru/en).
        /// </summary>
        public static void RunDecryptTool(IWin32Window owner)
        {
            // GetDirectoryName returns null for a root path. With the empty fallback, Path.Combine
            // yields the bare file name, which File.Exists then resolves against the current
            // directory.
            string baseDir = Path.GetDirectoryName(Application.ExecutablePath) ?? "";
            string toolPath = Path.Combine(baseDir, DECRYPT_TOOL_NAME);

            // A missing tool is reported with its full expected path, and nothing is started.
            if (!File.Exists(toolPath))
            {
                RadMessageBox.Show(owner, string.Format(Properties.strings.Decrypt_ToolNotFound, toolPath), Properties.strings.WarningWord,
                    MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            try
            {
                // Only a Russian UI culture passes ru; every other language, for example de or uk,
                // falls back to en.
                string lang = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" ? "ru" : "en";

                // The tool gets a single argument pair, -lang ru or -lang en, and runs from the
                // application directory without the shell. Process.Start returns at once; this
                // helper neither waits for the tool nor reads its exit code.
                var startInfo = new ProcessStartInfo(toolPath, "-lang " + lang)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WorkingDirectory = baseDir
                };

                Process.Start(startInfo);
            }
            catch (Exception exception)
            {
                // Any exception from building or starting the process is shown as an error box
                // instead of reaching the caller.
                RadMessageBox.Show(owner, exception.Message, Properties.strings.WarningWord,
                    MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        #endregion Decrypt tool

        #region Dispatch

        /// <summary>Создание нового подключения: выбор типа, затем подходящая форма. null — отмена.</summary>
        public static ConnectionInfo CreateNew(IWin32Window owner, ServerInfo serverInfo)
        {
            ConnectionType type;
            // The chosen type is copied out inside the using block, so the chooser is closed and
            // disposed before the connection form opens. Cancel, Esc or closing the window returns
            // null without showing any form.
            using (var chooser = new ConnectionTypeChooserForm())
            {
                if (chooser.ShowDialog(owner) != DialogResult.OK)
                    return null;

                type = chooser.SelectedType;
            }

            // A null existing record tells the per-type form to create a new one. Its result, or
            // null on cancel, goes straight back to the caller.
            return ShowConnectionForm(owner, serverInfo, type, null);
        }

        /// <summary>
        /// Редактирование существующей записи в форме её типа. Перед и после формы запись
        /// перечитывается с сервера. Возвращает true, если пользователь сохранил.
        /// </summary>
        public static bool Edit(IWin32Window owner, ServerInfo serverInfo, ConnectionInfo connectionInfo)
        {
            if (connectionInfo == null)
                return false;

            // The first sync lets the form open on the server's current name, type and settings.
            // The form's type is derived only after this sync, so a type changed on the server
            // selects the matching form.
            SyncFromService(connectionInfo);

            bool saved = ShowConnectionForm(owner, serverInfo,
                GetEffectiveType(connectionInfo), connectionInfo) != null;

            // The second sync runs whether the user saved or cancelled, so the caller's object
            // ends up matching the server either way. If the server cannot be reached, both syncs
            // leave the object as it was.
            SyncFromService(connectionInfo);
            return saved;
        }

        /// <summary>
        /// Перечитывает запись подключения с сервера. null — записи нет или сервер недоступен.
        /// </summary>
        public static ConnectionInfo LoadFromService(int connectionId)
        {
            // A zero or negative id, as on a record not yet saved, returns null without contacting
            // the server.
            if (connectionId <= 0)
                return null;

            try
            {
                var wrapper = Singleton<ServerWrapper>.Instance;
                ConnectionInfo[] all;
                // The whole list is fetched and then searched linearly for the id.
                wrapper.Server.GetConnectionsList(out all);

                if (all == null)
                    return null;

                foreach (var item in all)
                {
                    // A match whose Connection is null is skipped, so that record counts as absent
                    // and SyncFromService leaves the local object unchanged. If ids repeat, the
                    // first usable match wins.
                    if (item != null && item.Id == connectionId && item.Connection != null)
                        return item;
                }
            }
            catch (Exception)
            {
                // сервер недоступен
            }

            return null;
        }

        /// <summary>
        /// Обновляет объект данными записи с сервера, если она там есть.
        /// </summary>
        private static void SyncFromService(ConnectionInfo connectionInfo)
        {
            // Only Name, ConnectionType and Connection are copied; Id and all other fields of the
            // local object stay. Connection is reassigned to the fetched object, so edits made
            // through the old Connection reference are not carried over.
            ConnectionInfo fresh = LoadFromService(connectionInfo.Id);
            if (fresh == null)
                return;

            connectionInfo.Name = fresh.Name;
            connectionInfo.ConnectionType = fresh.ConnectionType;
            connectionInfo.Connection = fresh.Connection;
        }

        /// <summary>Показывает форму указанного типа и возвращает результат (null — отмена или тип неподдержан).</summary>
        private static ConnectionInfo ShowConnectionForm(IWin32Window owner, ServerInfo serverInfo,
            ConnectionType type, ConnectionInfo existing)
        {
            // Each case shows its form modally and reads ConnectionInfo before the using block
            // disposes the form. Unknown, or any type without a case, leaves the switch and gets
            // the not-supported message.
            switch (type)
            {
                case ConnectionType.Folder:
                    using (var form = new SharedFolderConnectionForm(serverInfo, existing))
                    {
                        if (form.ShowDialog(owner) == DialogResult.OK)
                            return form.ConnectionInfo;
                    }
                    return null;

                case ConnectionType.YandexDisk:
                    using (var form = new YandexDiskConnectionForm(serverInfo, existing))
                    {
                        if (form.ShowDialog(owner) == DialogResult.OK)
                            return form.ConnectionInfo;
                    }
                    return null;

                case ConnectionType.Ftp:
                    using (var form = new FtpConnectionForm(serverInfo, existing))
                    {
                        if (form.ShowDialog(owner) == DialogResult.OK)
                            return form.ConnectionInfo;
                    }
                    return null;

                case ConnectionType.Sftp:
                    using (var form = new SftpConnectionForm(serverInfo, existing))
                    {
                        if (form.ShowDialog(owner) == DialogResult.OK)
                            return form.ConnectionInfo;
                    }
                    return null;

                case ConnectionType.GoogleDrive:
                    using (var form = new GoogleDriveConnectionForm(serverInfo, existing))
                    {
                        if (form.ShowDialog(owner) == DialogResult.OK)
                            return form.ConnectionInfo;
                    }
                    return null;
            }

            RadMessageBox.Show(owner, string.Format(Properties.strings.ConnectionType_NotSupportedMessage, GetTypeName(type)),
                Properties.strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Info);
            return null;
        }

        #endregion Dispatch
    }

    /// <summary>
    /// Выбор типа подключения перед созданием: список с картинками, описание типа и
    /// кнопки «Далее / Отмена». Двойной щелчок, Enter и «Далее» подтверждают выбор, Esc — отмена.
    /// </summary>
    public class ConnectionTypeChooserForm : RadForm
    {
        private RadListControl _list;
        private RadLabel _lblDescription;
        private RadButton _btnNext;
        private RadButton _btnCancel;

        public ConnectionType SelectedType { get; private set; }

        public ConnectionTypeChooserForm()
        {
            // Folder is only the starting value; SelectedType changes only when Accept succeeds,
            // so callers should read it only after ShowDialog returns OK.
            SelectedType = ConnectionType.Folder;
            BuildForm();
            FillTypes();
        }

        private void BuildForm()
        {
            // Paired with the ResumeLayout inside ConnectionFormsHelper.FinishBuild at the end of
            // this method.
            SuspendLayout();

            Text = Properties.strings.ConnectionTypeChooser_Title;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(440, 300);

            Icon appIcon = ConnectionFormsHelper.GetApplicationIcon();
            if (appIcon != null)
                Icon = appIcon;

            var lblPrompt = new RadLabel
            {
                Text = Properties.strings.ConnectionTypeChooser_Prompt,
                Location = new Point(12, 12),
                AutoSize = true
            };
            Controls.Add(lblPrompt);

            // ItemHeight 26 leaves room around the 16-pixel type images, and a height of 150 shows
            // five full rows (150 / 26 is about 5.8).
            _list = new RadListControl
            {
                Location = new Point(12, 38),
                Size = new Size(416, 150),
                ItemHeight = 26
            };
            _list.SelectedIndexChanged += list_SelectedIndexChanged;
            _list.DoubleClick += list_DoubleClick;
            _list.VisualItemFormatting += list_VisualItemFormatting;
            Controls.Add(_list);

            _lblDescription = new RadLabel
            {
                Location = new Point(12, 196),
                Size = new Size(416, 48),
                AutoSize = false,
                Text = ""
            };
            Controls.Add(_lblDescription);

            // Cancel closes the form through its DialogResult alone. Next sits to its left: 242 +
            // 90 = 332, which leaves a 6-pixel gap before 338, and Cancel ends at 428, a 12-pixel
            // margin from the 440 width.
            _btnCancel = new RadButton
            {
                Text = Properties.strings.CancelWord,
                Size = new Size(90, 26),
                Location = new Point(338, 260),
                DialogResult = DialogResult.Cancel
            };
            Controls.Add(_btnCancel);

            // Next carries no DialogResult, so clicking it or pressing Enter closes the form only
            // when btnNext_Click gets true from Accept.
            _btnNext = new RadButton
            {
                Text = Properties.strings.NextWord,
                Size = new Size(90, 26),
                Location = new Point(242, 260)
            };
            _btnNext.Click += btnNext_Click;
            Controls.Add(_btnNext);

            // Enter acts as a click on Next and Esc as a click on Cancel.
            AcceptButton = _btnNext;
            CancelButton = _btnCancel;

            ConnectionFormsHelper.FinishBuild(this);
        }

        /// <summary>Наполняет список типами в порядке AllTypes; для ещё не реализованных — пометка в названии.</summary>
        private void FillTypes()
        {
            // Tag stores the enum value that the selection handler and Accept read back; the rest
            // of each row comes from the helper lookups.
            foreach (ConnectionType type in ConnectionFormsHelper.AllTypes)
            {
                bool supported = ConnectionFormsHelper.IsTypeSupported(type);
                string label = ConnectionFormsHelper.GetTypeName(type);

                if (!supported)
                    label += " - " + Properties.strings.ConnectionType_NotAvailableYet;

                var item = new RadListDataItem(label)
                {
                    Tag = type,
                    Enabled = supported,
                    Image = ConnectionFormsHelper.GetTypeImage(type),
                    TextAlignment = ContentAlignment.MiddleLeft
                };

                _list.Items.Add(item);
            }

            // Selecting the first row goes through list_SelectedIndexChanged, which fills the
            // description and sets Next's state before the form is shown.
            if (_list.Items.Count > 0)
                _list.SelectedIndex = 0;
        }

        private void list_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            RadListDataItem item = _list.SelectedItem;
            // No selection, or a Tag that is not a ConnectionType, clears the description and
            // disables Next.
            if (item == null || !(item.Tag is ConnectionType))
            {
                _lblDescription.Text = "";
                _btnNext.Enabled = false;
                return;
            }

            ConnectionType type = (ConnectionType)item.Tag;
            _lblDescription.Text = ConnectionFormsHelper.GetTypeDescription(type);
            _btnNext.Enabled = ConnectionFormsHelper.IsTypeSupported(type);
        }

        private void list_VisualItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
            // Runs each time a visual item is formatted, so the 8-pixel left indent is reapplied
            // to every row as rows are drawn.
            args.VisualItem.Padding = new Padding(8, 0, 0, 0);
        }

        private void list_DoubleClick(object sender, EventArgs e)
        {
            // A double-click anywhere in the list runs the same Accept check, because Next's
            // enabled state does not guard this path.
            if (Accept())
                DialogResult = DialogResult.OK;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (Accept())
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Repeats the selection handler's checks for the double-click path; SelectedType is
        /// written only after both checks pass.
        /// </summary>
        private bool Accept()
        {
            RadListDataItem item = _list.SelectedItem;
            if (item == null || !(item.Tag is ConnectionType))
                return false;

            ConnectionType type = (ConnectionType)item.Tag;
            if (!ConnectionFormsHelper.IsTypeSupported(type))
                return false;

            SelectedType = type;
            return true;
        }
    }
}
