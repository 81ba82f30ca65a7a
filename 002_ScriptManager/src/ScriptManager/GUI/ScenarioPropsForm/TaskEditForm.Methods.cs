/*
 * Builds the user-disconnect page and the Check button of the task editor for a 1C upload to a DT
 * file, and moves the upload settings between the form's controls and TaskInfo.Upload1CParams. The
 * page builder places controls at scaled coordinates and only records right-edge rules in
 * _up1cLayout; ApplyUpload1CLayout later resolves those rules against the real client width of
 * each control's parent, so it must run after the controls are added to their containers.
 * UpdateUpload1CPage(false) loads stored or default parameters into the controls, including the
 * platform list fetched from the server, then marks the page filled and refreshes enabled states.
 * UpdateUpload1CPage(true) reads the controls back into the same parameter object. The drop-down
 * selection against its typed text decides whether a listed platform or a manual exe path is
 * saved.
 */
namespace ScriptManager.GUI.ScenarioPropsForm
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using ScriptManager.Properties;

    using ScriptManagerServer.Core.Types;

    using Telerik.WinControls.UI;

    /// <summary>
    /// Форма редактирования задачи сценария - методы.
    /// </summary>
    internal partial class TaskEditForm
    {
        #region Выгрузка в DT на 1С

        /// <summary>Создает страницу параметров отключения пользователей.</summary>
        private RadPageViewPage CreateUpload1CDisconnectPage()
        {
            var page = new RadPageViewPage { Text = strings.Upload1C_TabDisconnect };

            // On by default, matching DisconnectUsers = true in the defaults; its toggle goes to
            // up1c_ControlsChanged, the same handler as the two RAS radio buttons.
            _up1cCbDisconnect = new RadCheckBox
            {
                Text = strings.Upload1C_DisconnectUsers,
                Location = Up1cPoint(UP1C_X, 10),
                Size = Up1cSize(420, 20),
                IsChecked = true
            };
            _up1cCbDisconnect.ToggleStateChanged += up1c_ControlsChanged;
            page.Controls.Add(_up1cCbDisconnect);

            // Cluster group for the server case; it starts at the same point as the file group
            // created below, so the two groups overlap on the page.
            _up1cGrpCluster = new RadGroupBox
            {
                Text = strings.Upload1C_ServerGroup,
                Location = Up1cPoint(UP1C_X, 36),
                Size = Up1cSize(UP1C_WIDTH, 276)
            };
            page.Controls.Add(_up1cGrpCluster);
            // Only registers a stretch rule; nothing is resized until ApplyUpload1CLayout runs,
            // and a control that has no parent by then is skipped.
            StretchToRight(_up1cGrpCluster);

            _up1cGrpCluster.Controls.Add(new RadLabel { Text = strings.Upload1C_WaitMinutes, Location = Up1cPoint(UP1C_X, 26), AutoSize = true });
            // Range 0 to 1440 minutes, a full day; the initial 5 matches WaitMinutes in
            // CreateDefaultUpload1CParams.
            _up1cSpinWait = new RadSpinEditor
            {
                Location = Up1cPoint(248, 23),
                Size = Up1cSize(UP1C_MIN_WIDTH, 24),
                Minimum = 0,
                Maximum = 1440,
                Value = 5
            };
            _up1cGrpCluster.Controls.Add(_up1cSpinWait);
            _up1cGrpCluster.Controls.Add(new RadLabel { Text = strings.Upload1C_WaitNote, Location = Up1cPoint(338, 26), AutoSize = true });

            _up1cGrpCluster.Controls.Add(new RadLabel { Text = strings.Upload1C_UserMessage, Location = Up1cPoint(UP1C_X, 56), AutoSize = true });
            _up1cTbUserMessage = new RadTextBoxControl { Location = Up1cPoint(248, 53), Size = Up1cSize(320, 24) };
            _up1cGrpCluster.Controls.Add(_up1cTbUserMessage);
            StretchToRight(_up1cTbUserMessage);

            _up1cGrpCluster.Controls.Add(new RadLabel { Text = strings.Upload1C_PermissionCode, Location = Up1cPoint(UP1C_X, 86), AutoSize = true });
            _up1cTbPermissionCode = new RadTextBoxControl { Location = Up1cPoint(248, 83), Size = Up1cSize(250, 24) };
            _up1cGrpCluster.Controls.Add(_up1cTbPermissionCode);
            _up1cGrpCluster.Controls.Add(new RadLabel { Text = strings.Upload1C_PermissionCodeNote, Location = Up1cPoint(248, 110), AutoSize = true });

            _up1cCbDenyJobs = new RadCheckBox
            {
                Text = strings.Upload1C_DenyScheduledJobs,
                Location = Up1cPoint(UP1C_X, 136),
                Size = Up1cSize(560, 20),
                IsChecked = true
            };
            _up1cGrpCluster.Controls.Add(_up1cCbDenyJobs);

            // The existing-RAS and local-RAS radio buttons sit in the same group box and share one
            // handler; local starts checked, matching the default RasMode of StartLocal.
            _up1cRbRasExisting = new RadRadioButton { Text = strings.Upload1C_RasExisting, Location = Up1cPoint(UP1C_X, 162), Size = Up1cSize(205, 20) };
            _up1cRbRasExisting.ToggleStateChanged += up1c_ControlsChanged;
            _up1cGrpCluster.Controls.Add(_up1cRbRasExisting);
            // NullText is a hint shown while the box is empty; on load the box gets either the
            // stored RAS address or the generated one.
            _up1cTbRasAddress = new RadTextBoxControl
            {
                Location = Up1cPoint(248, 159),
                Size = Up1cSize(170, 24),
                NullText = strings.Upload1C_RasAddressHint
            };
            _up1cGrpCluster.Controls.Add(_up1cTbRasAddress);

            _up1cRbRasLocal = new RadRadioButton
            {
                Text = strings.Upload1C_RasLocal,
                Location = Up1cPoint(UP1C_X, 188),
                Size = Up1cSize(570, 20),
                IsChecked = true
            };
            _up1cRbRasLocal.ToggleStateChanged += up1c_ControlsChanged;
            _up1cGrpCluster.Controls.Add(_up1cRbRasLocal);

            // Indented under the local-RAS option and kept in a field, unlike most labels here, so
            // it can be reached after the page is built.
            _up1cLblAgent = new RadLabel { Text = strings.Upload1C_AgentAddress, Location = Up1cPoint(32, 214), AutoSize = true };
            _up1cGrpCluster.Controls.Add(_up1cLblAgent);
            _up1cTbAgentAddress = new RadTextBoxControl { Location = Up1cPoint(248, 211), Size = Up1cSize(170, 24) };
            _up1cGrpCluster.Controls.Add(_up1cTbAgentAddress);

            _up1cGrpCluster.Controls.Add(new RadLabel { Text = strings.Upload1C_ClusterAdmin, Location = Up1cPoint(UP1C_X, 240), AutoSize = true });
            _up1cTbClusterUser = new RadTextBoxControl { Location = Up1cPoint(248, 237), Size = Up1cSize(160, 24) };
            _up1cGrpCluster.Controls.Add(_up1cTbClusterUser);
            _up1cGrpCluster.Controls.Add(new RadLabel { Text = strings.Upload1C_Password, Location = Up1cPoint(418, 240), AutoSize = true });
            // Masks the cluster password; on save this text is stored without trimming.
            _up1cTbClusterPassword = new RadTextBoxControl { Location = Up1cPoint(484, 237), Size = Up1cSize(112, 24), PasswordChar = '*' };
            _up1cGrpCluster.Controls.Add(_up1cTbClusterPassword);
            StretchToRight(_up1cTbClusterPassword);

            _up1cGrpFileBase = new RadGroupBox
            {
                Text = strings.Upload1C_FileGroup,
                Location = Up1cPoint(UP1C_X, 36),
                Size = Up1cSize(UP1C_WIDTH, 300)
            };
            page.Controls.Add(_up1cGrpFileBase);
            StretchToRight(_up1cGrpFileBase);

            _up1cGrpFileBase.Controls.Add(new RadLabel { Text = strings.Upload1C_FileCommand, Location = Up1cPoint(UP1C_X, 24), AutoSize = true });
            _up1cTbFileCommand = new RadTextBoxControl { Location = Up1cPoint(UP1C_X, 44), Size = Up1cSize(440, 24) };
            _up1cGrpFileBase.Controls.Add(_up1cTbFileCommand);
            // The Default button goes at the right end of the command row, with the command box to
            // its left.
            _up1cBtnFileCommandDefault = new RadButton { Text = strings.Upload1C_DefaultButton, Location = Up1cPoint(480, 44), Size = Up1cSize(110, 24) };
            _up1cBtnFileCommandDefault.Click += up1cFileCommandDefault_Click;
            _up1cGrpFileBase.Controls.Add(_up1cBtnFileCommandDefault);
            // Pin is registered before the stretch, and the layout rules run in registration
            // order, so the button is moved first and the text box then stretches to the button's
            // new Left.
            PinToRight(_up1cBtnFileCommandDefault);
            StretchToControl(_up1cTbFileCommand, _up1cBtnFileCommandDefault);

            // Fixed height with AutoSize off so the wrapped note keeps its 48-pixel block; only
            // its width follows the container.
            var commandNote = new RadLabel { Text = strings.Upload1C_FileCommandNote, Location = Up1cPoint(UP1C_X, 70), Size = Up1cSize(579, 48), AutoSize = false };
            _up1cGrpFileBase.Controls.Add(commandNote);
            StretchToRight(commandNote);

            _up1cGrpFileBase.Controls.Add(new RadLabel { Text = strings.Upload1C_FileWaitMinutes, Location = Up1cPoint(UP1C_X, 122), AutoSize = true });
            // A second wait spinner for the file case; both load from the same WaitMinutes, and on
            // save only the one for the chosen infobase kind is read.
            _up1cSpinFileWait = new RadSpinEditor
            {
                Location = Up1cPoint(228, 119),
                Size = Up1cSize(UP1C_MIN_WIDTH, 24),
                Minimum = 0,
                Maximum = 1440,
                Value = 5
            };
            _up1cGrpFileBase.Controls.Add(_up1cSpinFileWait);
            _up1cGrpFileBase.Controls.Add(new RadLabel { Text = strings.Upload1C_FileWaitNote, Location = Up1cPoint(318, 122), AutoSize = true });

            // Unchecked by default, matching ForceCloseFiles = false in the defaults.
            _up1cCbForceClose = new RadCheckBox { Text = strings.Upload1C_ForceClose, Location = Up1cPoint(UP1C_X, 150), Size = Up1cSize(570, 20) };
            _up1cGrpFileBase.Controls.Add(_up1cCbForceClose);
            var forceCloseNote = new RadLabel { Text = strings.Upload1C_ForceCloseNote, Location = Up1cPoint(UP1C_X, 172), Size = Up1cSize(579, 40), AutoSize = false };
            _up1cGrpFileBase.Controls.Add(forceCloseNote);
            StretchToRight(forceCloseNote);

            _up1cGrpFileBase.Controls.Add(new RadLabel { Text = strings.Upload1C_FileUnlockCommand, Location = Up1cPoint(UP1C_X, 212), AutoSize = true });
            _up1cTbFileUnlock = new RadTextBoxControl { Location = Up1cPoint(UP1C_X, 232), Size = Up1cSize(440, 24) };
            _up1cGrpFileBase.Controls.Add(_up1cTbFileUnlock);
            _up1cBtnFileUnlockDefault = new RadButton { Text = strings.Upload1C_DefaultButton, Location = Up1cPoint(480, 232), Size = Up1cSize(110, 24) };
            _up1cBtnFileUnlockDefault.Click += up1cFileUnlockDefault_Click;
            _up1cGrpFileBase.Controls.Add(_up1cBtnFileUnlockDefault);
            PinToRight(_up1cBtnFileUnlockDefault);
            StretchToControl(_up1cTbFileUnlock, _up1cBtnFileUnlockDefault);

            var unlockNote = new RadLabel { Text = strings.Upload1C_FileUnlockNote, Location = Up1cPoint(UP1C_X, 260), Size = Up1cSize(579, 34), AutoSize = false };
            _up1cGrpFileBase.Controls.Add(unlockNote);
            StretchToRight(unlockNote);

            return page;
        }

        /// <summary>Создает кнопку «Проверить» слева от кнопки OK.</summary>
        private void CreateUpload1CCheckButton()
        {
            // Same height and anchor as OK and 20 scaled pixels wider; it starts hidden.
            _up1cBtnCheck = new RadButton
            {
                Text = strings.Upload1C_CheckButton,
                Size = new Size(btnOk.Width + ScriptManager.Helpers.SMUtils.GetWithRatio(20), btnOk.Height),
                Anchor = btnOk.Anchor,
                Visible = false
            };
            // Placed left of OK with a 10-pixel scaled gap: at ratio 1, OK at Left 500 with Width
            // 90 gives a button 110 wide at Left 500 - 110 - 10 = 380.
            _up1cBtnCheck.Location = new Point(btnOk.Left - _up1cBtnCheck.Width - ScriptManager.Helpers.SMUtils.GetWithRatio(10), btnOk.Top);
            _up1cBtnCheck.Click += up1cCheck_Click;
            Controls.Add(_up1cBtnCheck);
            // Added last to the form, so it is brought to the front to stay above controls added
            // earlier.
            _up1cBtnCheck.BringToFront();
        }

        /// <summary>Растягивает элемент до правого края страницы.</summary>
        private void StretchToRight(Control control) { _up1cLayout.Add(new Up1cStretch { Control = control }); }

        /// <summary>Прижимает элемент к правому краю страницы.</summary>
        private void PinToRight(Control control) { _up1cLayout.Add(new Up1cStretch { Control = control, PinRight = true }); }

        /// <summary>Прижимает элемент слева от правого соседа.</summary>
        private void PlaceBefore(Control control, Control rightNeighbour) { _up1cLayout.Add(new Up1cStretch { Control = control, RightNeighbour = rightNeighbour, PinRight = true }); }

        /// <summary>Растягивает элемент до левого края правого соседа.</summary>
        private void StretchToControl(Control control, Control rightNeighbour) { _up1cLayout.Add(new Up1cStretch { Control = control, RightNeighbour = rightNeighbour }); }

        /// <summary>Раскладывает элементы по фактической ширине их контейнеров.</summary>
        private void ApplyUpload1CLayout()
        {
            // Rules are applied in the order they were registered, which matters when one
            // control's rule depends on a neighbour moved by an earlier rule.
            foreach (Up1cStretch item in _up1cLayout)
            {
                Control control = item.Control;
                Control parent = control.Parent;
                if (parent == null)
                {
                    continue;
                }
                // The limit is 8 scaled pixels left of the neighbour, or the parent's client width
                // less a scaled UP1C_X margin when there is no neighbour.
                int rightEdge = item.RightNeighbour != null
                    ? item.RightNeighbour.Left - ScriptManager.Helpers.SMUtils.GetWithRatio(8)
                    : parent.ClientSize.Width - ScriptManager.Helpers.SMUtils.GetWithRatio(UP1C_X);
                if (item.PinRight)
                {
                    // A pinned control is moved only if its new Left would not be negative;
                    // otherwise it keeps its position.
                    if (rightEdge - control.Width >= 0)
                    {
                        control.Left = rightEdge - control.Width;
                        // With no neighbour AlignTop returns the current Top, so a control pinned
                        // to the container edge keeps its vertical position.
                        control.Top = AlignTop(control, item.RightNeighbour);
                    }
                }
                else if (rightEdge - control.Left >= ScriptManager.Helpers.SMUtils.GetWithRatio(UP1C_MIN_WIDTH))
                {
                    // Stretching happens only when the new width is at least the scaled
                    // UP1C_MIN_WIDTH: at ratio 1, a neighbour at Left 480 gives an edge of 472, so
                    // a box at Left 20 becomes 452 wide.
                    control.Width = rightEdge - control.Left;
                }
            }
        }

        /// <summary>Выравнивает элемент по вертикали по центру соседа.</summary>
        private static int AlignTop(Control control, Control neighbour)
        {
            // Centres by integer division: a neighbour at Top 44 with Height 24 and a control of
            // Height 20 give 44 + (24 - 20) / 2 = 46.
            return neighbour != null ? neighbour.Top + (neighbour.Height - control.Height) / 2 : control.Top;
        }

        /// <summary>Переносит параметры между элементами страницы и структурой задачи.</summary>
        /// <param name="fromControls">true - из элементов в структуру, false - из структуры в элементы.</param>
        private void UpdateUpload1CPage(bool fromControls)
        {
            if (fromControls)
            {
                // The existing object is updated in place, so any of its fields not set from these
                // controls keep their values; a missing object is started from the defaults.
                Task1CDtUploadParams p = TaskInfo.Upload1CParams ?? CreateDefaultUpload1CParams();
                // Only the server radio is read; any other state is saved as a file infobase.
                p.InfobaseKind = _up1cRbServer.IsChecked ? OneCInfobaseKind.Server : OneCInfobaseKind.File;
                p.FileFolder = _up1cTbBaseFolder.Text.Trim();
                p.ServerName = _up1cTbServer.Text.Trim();
                p.ServerPort = (int)_up1cSpinPort.Value;
                p.InfobaseName = _up1cTbInfobase.Text.Trim();
                p.UserName = _up1cTbUser.Text.Trim();
                // Passwords are stored exactly as typed, while most other text fields are trimmed.
                p.UserPassword = _up1cTbPassword.Text;
                OneCPlatformInfo chosen = GetChosenUpload1CPlatform();
                if (chosen != null)
                {
                    // A listed platform clears the manual exe path; the not-installed placeholder
                    // carries only a version, so saving it unchanged keeps the version and sets
                    // BinPath to null.
                    p.PlatformVersion = chosen.Version;
                    p.PlatformBinPath = chosen.BinPath;
                    p.ManualExePath = null;
                }
                // While the untouched error item of a failed platform list is shown, the stored
                // platform fields are kept as they are.
                else if (_up1cDdPlatform.SelectedItem == null || _up1cDdPlatform.SelectedItem.Tag != null ||
                    !string.Equals(_up1cDdPlatform.SelectedItem.Text, _up1cDdPlatform.Text, StringComparison.Ordinal))
                {
                    // Reached when there is no selection or the text no longer matches the
                    // selected item; the typed text becomes the manual exe path and both platform
                    // fields are cleared.
                    p.PlatformVersion = null;
                    p.PlatformBinPath = null;
                    p.ManualExePath = _up1cDdPlatform.Text.Trim();
                }
                p.DtFolder = _up1cTbDtFolder.Text.Trim();
                p.DtFileName = _up1cTbDtFileName.Text.Trim();
                p.AccessAccountKind = _up1cRbAccessSpecified.IsChecked ? OneCAccessAccountKind.Specified : OneCAccessAccountKind.Service;
                p.AccessUser = _up1cTbAccessUser.Text.Trim();
                p.AccessPassword = _up1cTbAccessPassword.Text;
                p.TimeoutMinutes = (int)_up1cSpinTimeout.Value;
                p.DisconnectUsers = _up1cCbDisconnect.IsChecked;
                // Only the wait spinner of the active kind is saved.
                p.WaitMinutes = (int)(_up1cRbServer.IsChecked ? _up1cSpinWait.Value : _up1cSpinFileWait.Value);
                p.UserMessage = _up1cTbUserMessage.Text;
                p.PermissionCode = _up1cTbPermissionCode.Text.Trim();
                p.RasMode = _up1cRbRasExisting.IsChecked ? OneCRasMode.Existing : OneCRasMode.StartLocal;
                p.RasAddress = _up1cTbRasAddress.Text.Trim();
                p.AgentAddress = _up1cTbAgentAddress.Text.Trim();
                p.ClusterUser = _up1cTbClusterUser.Text.Trim();
                p.ClusterPassword = _up1cTbClusterPassword.Text;
                p.DenyScheduledJobs = _up1cCbDenyJobs.IsChecked;
                p.ForceCloseFiles = _up1cCbForceClose.IsChecked;
                p.FileDisconnectCommand = _up1cTbFileCommand.Text.Trim();
                p.FileUnlockCommand = _up1cTbFileUnlock.Text.Trim();
                // Written back so that a defaults object created above becomes the task's
                // parameters.
                TaskInfo.Upload1CParams = p;
                return;
            }

            // Defaults are stored on the task at once, so after loading TaskInfo.Upload1CParams is
            // never null.
            Task1CDtUploadParams info = TaskInfo.Upload1CParams ?? CreateDefaultUpload1CParams();
            TaskInfo.Upload1CParams = info;
            // The flag stays raised while values are pushed into the controls, and finally lowers
            // it even if an assignment throws.
            _up1cBuilding = true;
            try
            {
                _up1cRbServer.IsChecked = info.InfobaseKind == OneCInfobaseKind.Server;
                _up1cRbFile.IsChecked = info.InfobaseKind != OneCInfobaseKind.Server;
                _up1cTbBaseFolder.Text = info.FileFolder;
                _up1cTbServer.Text = info.ServerName;
                // A stored port of zero or less is shown as DEFAULT_1C_SERVER_PORT.
                _up1cSpinPort.Value = info.ServerPort > 0 ? info.ServerPort : DEFAULT_1C_SERVER_PORT;
                _up1cTbInfobase.Text = info.InfobaseName;
                _up1cTbUser.Text = info.UserName;
                _up1cTbPassword.Text = info.UserPassword;
                // The list is rebuilt first so a stored manual path can then override whatever
                // item it selected.
                Upload1CFillPlatforms(info.PlatformVersion);
                if (!string.IsNullOrEmpty(info.ManualExePath))
                {
                    // Clearing the selection before setting the text means
                    // GetChosenUpload1CPlatform returns null on save, so the manual path is saved
                    // again.
                    _up1cDdPlatform.SelectedItem = null;
                    _up1cDdPlatform.Text = info.ManualExePath;
                }
                _up1cTbDtFolder.Text = info.DtFolder;
                _up1cTbDtFileName.Text = info.DtFileName;
                _up1cRbAccessSpecified.IsChecked = info.AccessAccountKind == OneCAccessAccountKind.Specified;
                _up1cRbAccessService.IsChecked = info.AccessAccountKind != OneCAccessAccountKind.Specified;
                _up1cTbAccessUser.Text = info.AccessUser;
                _up1cTbAccessPassword.Text = info.AccessPassword;
                _up1cSpinTimeout.Value = info.TimeoutMinutes;
                _up1cCbDisconnect.IsChecked = info.DisconnectUsers;
                _up1cSpinWait.Value = info.WaitMinutes;
                _up1cSpinFileWait.Value = info.WaitMinutes;
                _up1cTbUserMessage.Text = info.UserMessage;
                _up1cTbPermissionCode.Text = info.PermissionCode;
                _up1cRbRasExisting.IsChecked = info.RasMode == OneCRasMode.Existing;
                _up1cRbRasLocal.IsChecked = info.RasMode != OneCRasMode.Existing;
                // The generated agent address is kept in a field and shown only when the task has
                // no stored address; the RAS address below is handled the same way.
                _up1cAutoAgentAddress = BuildUpload1CAgentAddress();
                _up1cTbAgentAddress.Text = string.IsNullOrEmpty(info.AgentAddress) ? _up1cAutoAgentAddress : info.AgentAddress;
                _up1cAutoRasAddress = BuildUpload1CRasAddress();
                _up1cTbRasAddress.Text = string.IsNullOrEmpty(info.RasAddress) ? _up1cAutoRasAddress : info.RasAddress;
                _up1cTbClusterUser.Text = info.ClusterUser;
                _up1cTbClusterPassword.Text = info.ClusterPassword;
                _up1cCbDenyJobs.IsChecked = info.DenyScheduledJobs;
                _up1cCbForceClose.IsChecked = info.ForceCloseFiles;
                _up1cTbFileCommand.Text = info.FileDisconnectCommand;
                _up1cTbFileUnlock.Text = info.FileUnlockCommand;
            }
            finally
            {
                _up1cBuilding = false;
            }
            // Set only after a complete load; if an assignment throws, the page is not marked
            // filled and the enabled states are not refreshed.
            _up1cFilled = true;
            UpdateUpload1CEnabled();
        }

        /// <summary>Создает структуру с параметрами выгрузки по умолчанию.</summary>
        private Task1CDtUploadParams CreateDefaultUpload1CParams()
        {
            // Each call builds a new object with a freshly generated permission code, so two tasks
            // created with defaults get different codes.
            return new Task1CDtUploadParams
            {
                InfobaseKind = OneCInfobaseKind.Server,
                ServerPort = DEFAULT_1C_SERVER_PORT,
                DtFileName = strings.Upload1C_DtFileNameDefault,
                AccessAccountKind = OneCAccessAccountKind.Service,
                TimeoutMinutes = DEFAULT_1C_TIMEOUT_MINUTES,
                DisconnectUsers = true,
                WaitMinutes = 5,
                UserMessage = strings.Upload1C_UserMessageDefault,
                FileDisconnectCommand = strings.Upload1C_FileCommandDefault,
                FileUnlockCommand = strings.Upload1C_FileUnlockDefault,
                PermissionCode = GenerateUpload1CPermissionCode(),
                RasMode = OneCRasMode.StartLocal,
                DenyScheduledJobs = true,
                ForceCloseFiles = false
            };
        }

        /// <summary>Генерирует код разрешения на подключение по сеансам.</summary>
        private static string GenerateUpload1CPermissionCode()
        {
            // The code is a fixed prefix plus the first 6 hex digits of a new GUID in upper case,
            // so every call gives a different value, e.g. "SELNOREN-" followed by six characters.
            return "SELNOREN-" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
        }

        /// <summary>Возвращает описание 1С, выбранное в выпадающем списке, при совпадении текста.</summary>
        private OneCPlatformInfo GetChosenUpload1CPlatform()
        {
            // Returns null when nothing is selected or the user has edited the text so it no
            // longer equals the item's text.
            RadListDataItem item = _up1cDdPlatform.SelectedItem;
            if (item == null || !string.Equals(item.Text, _up1cDdPlatform.Text, StringComparison.Ordinal))
            {
                return null;
            }
            // An item whose Tag is not a platform description, such as the load-error item, also
            // gives null.
            return item.Tag as OneCPlatformInfo;
        }

        /// <summary>Загружает список установленных 1С.</summary>
        private void Upload1CFillPlatforms(string selectedVersion)
        {
            // The list is always rebuilt from scratch, so repeated loads do not keep stale items.
            _up1cDdPlatform.Items.Clear();
            OneCPlatformInfo[] platforms;
            try
            {
                // Any exception from the server call is handled like a null result.
                ScriptManager.Helpers.Singleton<ServerWrapper>.Instance.Server.Get1CPlatforms(out platforms);
            }
            catch (Exception)
            {
                platforms = null;
            }
            if (platforms == null)
            {
                // The error item has no Tag and is selected, which lets the save path keep the
                // stored platform fields.
                _up1cDdPlatform.Items.Add(new RadListDataItem(strings.Upload1C_PlatformsError));
                _up1cDdPlatform.SelectedIndex = 0;
                return;
            }
            RadListDataItem indicated = null;
            foreach (OneCPlatformInfo platform in platforms)
            {
                var item = new RadListDataItem(GetUpload1CPlatformText(platform)) { Tag = platform };
                _up1cDdPlatform.Items.Add(item);
                // Versions match case-insensitively; if several platforms share the version, the
                // last one in the list is selected.
                if (!string.IsNullOrEmpty(selectedVersion) && string.Equals(platform.Version, selectedVersion, StringComparison.OrdinalIgnoreCase))
                {
                    indicated = item;
                }
            }
            if (indicated == null && !string.IsNullOrEmpty(selectedVersion))
            {
                // A stored version that is no longer installed gets a placeholder at the top whose
                // Tag holds only that version, so saving it unchanged keeps the version.
                var missing = new RadListDataItem(string.Format(strings.Upload1C_PlatformNotInstalled, selectedVersion))
                {
                    Tag = new OneCPlatformInfo { Version = selectedVersion }
                };
                _up1cDdPlatform.Items.Insert(0, missing);
                indicated = missing;
            }
            if (indicated != null)
            {
                _up1cDdPlatform.SelectedItem = indicated;
            }
            else if (_up1cDdPlatform.Items.Count > 0)
            {
                // With no stored version the first platform is selected; an empty list leaves
                // nothing selected.
                _up1cDdPlatform.SelectedIndex = 0;
            }
        }

        /// <summary>Возвращает текст описания 1С для выпадающего списка.</summary>
        private static string GetUpload1CPlatformText(OneCPlatformInfo platform)
        {
            // Item text is the version, the bitness in parentheses, then the bin path, separated
            // by spaces.
            return string.Format("{0} ({1}) {2}", platform.Version, platform.Bits, platform.BinPath);
        }

        /// <summary>Показывает наличие параметров выгрузки в задаче.</summary>
        private bool Upload1CHasData()
        {
            // Stored parameters count as data only when the task type is Upload1CToDt.
            if (TaskInfo != null && TaskInfo.Upload1CParams != null && TaskInfo.Type == TaskTypeEnum.Upload1CToDt)
            {
                return true;
            }
            // False before the page controls exist, which also keeps the other text boxes from
            // being read while still null.
            if (_up1cTbBaseFolder == null)
            {
                return false;
            }
            // Otherwise the page has data when any of the four key text boxes holds text other
            // than white space.
            return _up1cTbBaseFolder.Text.Trim().Length > 0 ||
                _up1cTbServer.Text.Trim().Length > 0 ||
                _up1cTbInfobase.Text.Trim().Length > 0 ||
                _up1cTbDtFolder.Text.Trim().Length > 0;
        }

        #endregion
    }
}
