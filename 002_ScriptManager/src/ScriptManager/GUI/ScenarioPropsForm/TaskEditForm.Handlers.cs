/*
 * Event handlers and setup code for the task edit dialog. The constructor fills the task-type,
 * script-extension, encoding and folder lists, then either creates a fresh TaskInfo or loads the
 * given one into the controls. The _initializing flag stays raised during that setup so the
 * task-type change handlers skip their warnings. The restore-backup and Upload 1C pages copy
 * values between their controls and the shared TaskInfo, and show or enable controls to match the
 * chosen options. The OK button commits the controls into TaskInfo with UpdateData(true) only
 * after CheckTaskValid passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Drawing;
using Telerik.WinControls.UI.Docking;
using System.Collections;
using ScriptManagerServer.Core;
using ScriptManagerServer.Core.Types;
using ScriptManager.Helpers;
using System.Security.Authentication;

namespace ScriptManager.GUI.ScenarioPropsForm
{
	partial class TaskEditForm : RadForm
	{
		#region ================================  1C Upload to DT Task  ================================

		// ==== Initial layout sizes (for proportional stretch when the form is resized or ====
		// ==== the document-link block expands).                                          ====
		private readonly List<Up1cStretch> _up1cLayout = new List<Up1cStretch>();

		#region --- Conditional visibility / enabled state ---

		/// <summary>
		/// Recomputes visibility and enabled state of the Upload 1C page from three radio or check
		/// choices: server versus file base, access credentials, and disconnect sessions. It can be
		/// called at any time because it only reads control state and writes no task data.
		/// </summary>
		private void UpdateUpload1CEnabled()
		{
			// The server and file variants swap two group boxes, so exactly one of them is visible
			// at a time.
			bool server = _up1cRbServer.IsChecked;
			_up1cGrpFile.Visible = !server;
			_up1cGrpServer.Visible = server;
			_up1cTbAccessUser.Enabled = _up1cRbAccessSpecified.IsChecked;
			_up1cTbAccessPassword.Enabled = _up1cRbAccessSpecified.IsChecked;

			// All session-stop inputs, including both "restore default" buttons, follow this one
			// checkbox.
			bool dis = _up1cCbDisconnect.IsChecked;                  // stop/unlock sessions
			_up1cSpinWait.Enabled = dis;
			_up1cSpinFileWait.Enabled = dis;
			_up1cTbUserMessage.Enabled = dis;
			_up1cTbPermissionCode.Enabled = dis;
			_up1cTbFileCommand.Enabled = dis;
			_up1cTbFileUnlock.Enabled = dis;
			_up1cBtnFileCommandDefault.Enabled = dis;
			_up1cBtnFileUnlockDefault.Enabled = dis;

			_up1cGrpCluster.Visible = server;            // cluster settings -> server variant only
			_up1cGrpFileBase.Visible = !server;          // marker file location -> file variant only

			// Cluster settings are only used by the disconnect step: dim them when it is off.
			_up1cGrpCluster.Enabled = dis;
			// A hidden group is still dimmed here, so its state is already right when the variant
			// is switched and the group becomes visible.
			_up1cGrpFileBase.Enabled = dis;

			// Using an existing RAS needs only its address, while the other option needs the agent
			// address instead, so the two inputs are enabled in opposite states.
			bool rasExisting = _up1cRbRasExisting.IsChecked;
			_up1cTbRasAddress.Enabled = rasExisting;
			_up1cLblAgent.Enabled = !rasExisting;
			_up1cTbAgentAddress.Enabled = !rasExisting;
		}

		#endregion

		#region --- Check / save validation ---

		/// <summary>
		/// Lenient validation for saving a Upload 1C to DT task: only the groups that are currently
		/// shown are checked; incomplete groups produce a warning with a Yes/No confirmation.
		/// Returns true when saving may proceed.
		/// </summary>
		private bool CheckUpload1CValid()
		{
			// Each missing item adds one line to the warning. For example, server mode with an
			// empty infobase and an empty platform yields two "    - " lines.
			var messages = new List<string>();

			if (_up1cRbServer.IsChecked)
			{
				// Both the server and the infobase name are required, but they report a single
				// combined message.
				if (_up1cTbServer.Text.Trim().Length == 0 || _up1cTbInfobase.Text.Trim().Length == 0)
					messages.Add(ScriptManager.Properties.strings.Upload1C_ErrNoServer);
			}
			else
			{
				if (_up1cTbBaseFolder.Text.Trim().Length == 0)
					messages.Add(ScriptManager.Properties.strings.Upload1C_ErrNoBaseFolder);
			}

			if (_up1cDdPlatform.Text.Trim().Length == 0)
				messages.Add(ScriptManager.Properties.strings.Upload1C_ErrNoPlatform);

			// The folder and the file name are likewise reported as one message.
			if (_up1cTbDtFolder.Text.Trim().Length == 0 || _up1cTbDtFileName.Text.Trim().Length == 0)
				messages.Add(ScriptManager.Properties.strings.Upload1C_ErrNoDtPath);

			// A permission code is demanded only for server bases with the disconnect step on.
			if (_up1cRbServer.IsChecked && _up1cCbDisconnect.IsChecked
				&& _up1cTbPermissionCode.Text.Trim().Length == 0)
				messages.Add(ScriptManager.Properties.strings.Upload1C_ErrNoPermissionCode);

			if (messages.Count == 0)
				return true;

			var sb = new StringBuilder();
			foreach (var msg in messages)
				sb.AppendLine("    - " + msg);

			// The warning format string receives the bulleted list through its first placeholder;
			// any answer other than Yes blocks the save.
			DialogResult res = RadMessageBox.Show(this,
				string.Format(ScriptManager.Properties.strings.Upload1C_IncompleteWarning, sb),
				ScriptManager.Properties.strings.WarningWord,
				MessageBoxButtons.YesNo, RadMessageIcon.Question);

			return res == DialogResult.Yes;
		}

		#endregion

		#region --- Control events ---

		/// <summary>
		/// The guard skips updates while the page is being filled programmatically, so the control
		/// state is recomputed once after building rather than on every assignment.
		/// </summary>
		private void up1c_ControlsChanged(object sender, StateChangedEventArgs args)
		{
			if (_up1cBuilding)
				return;
			UpdateUpload1CEnabled();
		}

		/// <summary>
		/// Refreshes the derived agent and RAS addresses when the cluster host or port changes,
		/// without overwriting addresses the user typed.
		/// </summary>
		private void up1cClusterAddress_Changed(object sender, EventArgs e)
		{
			if (_up1cBuilding)
				return;

			// Follow the host only while both address boxes still hold the values auto-derived earlier.
			string agent = _up1cTbAgentAddress.Text.Trim();
			// An agent address that is non-empty and differs from the last auto value counts as
			// user input. In that case the RAS box is left untouched as well, because the method
			// returns here.
			if (agent.Length > 0 && !string.Equals(agent, _up1cAutoAgentAddress, StringComparison.OrdinalIgnoreCase))
				return;

			_up1cAutoAgentAddress = BuildUpload1CAgentAddress();
			_up1cTbAgentAddress.Text = _up1cAutoAgentAddress;

			string ras = _up1cTbRasAddress.Text.Trim();
			// The RAS box is checked on its own: it is refilled only when it is empty or still
			// holds its previous auto value.
			if (ras.Length == 0 || string.Equals(ras, _up1cAutoRasAddress, StringComparison.OrdinalIgnoreCase))
			{
				_up1cAutoRasAddress = BuildUpload1CRasAddress();
				_up1cTbRasAddress.Text = _up1cAutoRasAddress;
			}
		}

		/// <summary>1C auto-derived RAS address: the cluster host with the default RAS port.</summary>
		private string BuildUpload1CRasAddress()
		{
			string server = _up1cTbServer.Text.Trim();
			// An empty host gives an empty address, so clearing the server also clears both
			// auto-filled boxes.
			return server.Length == 0 ? string.Empty : server + ":" + DEFAULT_1C_RAS_PORT;
		}

		/// <summary>
		/// 1C auto-derived cluster Agent address: the cluster host with the entered port - 1.
		/// </summary>
		private string BuildUpload1CAgentAddress()
		{
			string server = _up1cTbServer.Text.Trim();
			if (server.Length == 0)
				return string.Empty;
			int ras = (int)_up1cSpinPort.Value;
			// For example, host "srv" with port 1545 gives "srv:1544". A port of 1 or less is used
			// unchanged, so 0 gives "srv:0".
			return string.Format("{0}:{1}", server, ras > 1 ? ras - 1 : ras);
		}

		/// <summary>
		/// Recomputes control sizes from the proportions stored in _up1cLayout whenever the page is
		/// resized.
		/// </summary>
		private void up1cPageSizeChanged(object sender, EventArgs e)
		{
			// Re-apply the proportional sizes.
			ApplyUpload1CLayout();
		}

		/// <summary>
		/// Restores the localized default command text; the user's edit is overwritten without
		/// asking.
		/// </summary>
		private void up1cFileCommandDefault_Click(object sender, EventArgs e)
		{
			_up1cTbFileCommand.Text = ScriptManager.Properties.strings.Upload1C_FileCommandDefault;
		}

		private void up1cFileUnlockDefault_Click(object sender, EventArgs e)
		{
			_up1cTbFileUnlock.Text = ScriptManager.Properties.strings.Upload1C_FileUnlockDefault;
		}

		/// <summary>
		/// Works with Upload1CFillPlatforms, which receives the version to reselect, or null when
		/// nothing was matched.
		/// </summary>
		private void up1cRefreshPlatforms_Click(object sender, EventArgs e)
		{
			// Re-scan the platforms and restore whatever the user had chosen or typed:
			//   - the previously chosen platform is resolved again by its version;
			//   - free text the user typed is preserved as-is.
			OneCPlatformInfo preserved = GetChosenUpload1CPlatform();
			string preservedText = _up1cDdPlatform.Text;

			Upload1CFillPlatforms(preserved != null ? preserved.Version : null);

			// A null platform together with non-empty text means the text was typed freely. The
			// selection is cleared first so that the refilled list does not replace the typed
			// text.
			if (preserved == null && !string.IsNullOrEmpty(preservedText))
			{
				_up1cDdPlatform.SelectedItem = null;
				_up1cDdPlatform.Text = preservedText;
			}
		}

		/// <summary>
		/// Runs the server-side test of the Upload 1C task and shows its messages in a log dialog.
		/// </summary>
		private void up1cCheck_Click(object sender, EventArgs e)
		{
			// The server tests TaskInfo, so the current control values must be copied into it
			// first, or the test would run against the last saved state.
			UpdateUpload1CPage(true);            // push the current (possibly unsaved) values

			OutputMessageInfo[] messages;
			try
			{
				Cursor = Cursors.WaitCursor;
				Singleton<ServerWrapper>.Instance.Server.Test1CUploadTask(out messages, TaskInfo);
			}
			catch (Exception ex)
			{
				// Any exception from the call is turned into a single error entry, so the user
				// always gets the log dialog instead of an unhandled error.
				messages = new OutputMessageInfo[]
				{
					new OutputMessageInfo { IsError = true, Message = ex.Message },
				};
			}
			finally
			{
				// The cursor is restored in finally so that it never stays as a wait cursor after
				// an exception.
				Cursor = Cursors.Default;
			}

			// The log form is given an empty array rather than null when the server returned
			// nothing.
			if (messages == null)
				messages = new OutputMessageInfo[0];

			using (var f = new OutputMessageLogForm(messages, ScriptManager.Properties.strings.Upload1C_CheckTitle))
				f.ShowDialog(this);
		}

		#endregion
		#endregion

		#region ==============  Restore backup page (using a temporary database) Events  ==============
		private void InitRestoreBackupPage()
		{
			InitialDisableControls();
		}

		/// <summary>
		/// Synchronizes the restore-backup page in either direction: true copies the controls into
		/// TaskInfo, false loads TaskInfo into the controls.
		/// </summary>
		private void UpdateRestoreBackupPage(bool fromControls)
		{
			if (fromControls)
			{
				if (radioRestoreBackupSourceDbFromPolicy.IsChecked)
				{
					// A null source database encodes "take the database from the policy", and
					// UseDatabase is set to true only in that case.
					TaskInfo.BackupSourceDataBase = null;
					TaskInfo.UseDatabase = true;
				}
				else
				{
					TaskInfo.BackupSourceDataBase = tbSrcDatabase.Text;
					TaskInfo.UseDatabase = false;
				}

				if (radioRestoreBackupDestDbIsTemp.IsChecked)
				{
					// A null destination likewise encodes "restore into a temporary database".
					TaskInfo.BackupDestinationDatabase = null;
				}
				else
				{
					TaskInfo.BackupDestinationDatabase = tbDestDatabase.Text;
				}
				TaskInfo.CheckBackup = checkboxCheckRestoredDatabase.IsChecked;
			}
			else
			{
				// This is the reverse mapping: null picks the policy or temporary radio, and any
				// other value selects the "specified" radio and fills its text box.
				if (TaskInfo.BackupSourceDataBase == null)
				{
					radioRestoreBackupSourceDbFromPolicy.IsChecked = true;
				}
				else
				{
					radioRestoreBackupSourceDbSpecified.IsChecked = true;
					tbSrcDatabase.Text = TaskInfo.BackupSourceDataBase;
				}

				if (TaskInfo.BackupDestinationDatabase == null)
				{
					radioRestoreBackupDestDbIsTemp.IsChecked = true;
				}
				else
				{
					radioRestoreBackupDestDbSpecified.IsChecked = true;
					tbDestDatabase.Text = TaskInfo.BackupDestinationDatabase;
				}

				checkboxCheckRestoredDatabase.IsChecked = TaskInfo.CheckBackup;
				// The disabled state is applied directly here instead of relying on the toggle
				// handlers having run while the radios were set.
				InitialDisableControls();
			}
		}

		/// <summary>
		/// Shows one shared error message whether the source or the destination is missing. The
		/// second check is skipped once the first has failed.
		/// </summary>
		private bool ValidateRestoreBackupDataPage()
		{
			bool res = true;

			// Only an empty text fails this check; a name is required only when its "specified"
			// radio is chosen.
			if (radioRestoreBackupSourceDbSpecified.IsChecked && tbSrcDatabase.Text.Length == 0)
				res = false;

			if (res && radioRestoreBackupDestDbSpecified.IsChecked && tbDestDatabase.Text.Length == 0)
				res = false;

			if (!res)
				RadMessageBox.Show(this, ScriptManager.Properties.strings.Error_NoDatabaseSpecified, ScriptManager.Properties.strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);

			return res;
		}

		private void radioRestoreBackupSourceDbFromPolicy_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			tbSrcDatabase.Enabled = false;
			btnChooseSrcDatabase.Enabled = false;
		}

		private void radioRestoreBackupSourceDbSpecified_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			tbSrcDatabase.Enabled = true;
			btnChooseSrcDatabase.Enabled = true;
		}

		private void radioRestoreBackupDestDbIsTemp_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			tbDestDatabase.Enabled = false;
			btnChooseDstDatabase.Enabled = false;
			// The warning label appears only when a real destination database is named.
			labelWarnig.Visible = false;
		}

		private void radioRestoreBackupDestDbSpecified_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			tbDestDatabase.Enabled = true;
			btnChooseDstDatabase.Enabled = true;
			labelWarnig.Visible = true;
		}

		/// <summary>
		/// Both choose buttons delegate to the shared connections helper, which writes the selected
		/// name into the given text box.
		/// </summary>
		private void btnChooseSrcDatabase_Click(object sender, EventArgs e)
		{
			_connectionsListHelper.SelectDatabaseToTextBox(tbSrcDatabase, null, false, null);
		}

		private void btnChooseDstDatabase_Click(object sender, EventArgs e)
		{
			_connectionsListHelper.SelectDatabaseToTextBox(tbDestDatabase, null, false, null);
		}

		/// <summary>
		/// Only disables controls, never enables them. Enabling comes from the "specified" toggle
		/// handlers, so this is safe to call after those handlers have run.
		/// </summary>
		private void InitialDisableControls()
		{
			if (radioRestoreBackupSourceDbFromPolicy.IsChecked)
			{
				tbSrcDatabase.Enabled = false;
				btnChooseSrcDatabase.Enabled = false;
			}
			if (radioRestoreBackupDestDbIsTemp.IsChecked)
			{
				tbDestDatabase.Enabled = false;
				btnChooseDstDatabase.Enabled = false;
				labelWarnig.Visible = false;
			}
		}
		#endregion


		public TaskEditForm(TaskInfo taskInfo, string folderName, TaskEditmode editmode, List<string> folders, ServerInfo serverInfo)
		{
			TaskInfo = taskInfo;
			_editmode = editmode;
			_serverInfo = serverInfo;
			// The helper is created before InitializeComponent because database selection on the
			// restore page depends on it.
			_connectionsListHelper = new ConnectionsListHelper(_serverInfo, this);

			InitializeComponent();

			// The list and page initializers run before the flags below are raised, and they need
			// the controls built by InitializeComponent.
			SetComboTaskTypeValues();
			FillScriptExtensionComboBox();
			FillEncodingList();
			InitRestoreBackupPage();
			InitCreateRestorationPlan();
			InitApplyRestorationPlan();
			InitUpload1CPage();

			// Both flags stay raised until the end of the constructor, so handlers fired by the
			// programmatic setup below can recognize it.
			supressBackupScriptChangingAlert = true;
			_initializing = true;

			codeEditor.Margins[0].Width = tbShellScript.Margins[0].Width = 20;

			// The backup page starts on a full backup with its generated SQL. TaskEditForm_Load
			// later replaces the editor text with the task's own decrypted SQL.
			radioFull.IsChecked = true;
			codeEditor.Text = GetBackupTaskSql(BackupType.Full);

			// FillFoldersList runs while TaskInfo may still be null, so for a new task system
			// folders are always left out.
			FillFoldersList(folders);

			if (TaskInfo == null)
			{
				// A new task starts with the ANSI code page of the machine, which matches item 0
				// of the encoding list.
				TaskInfo = new TaskInfo { IsPredefined = false, FolderName = folderName, ExecShellScriptCodePage = Encoding.Default.CodePage };
				if (TaskInfo.FolderName != null)
					listFolders.Text = TaskInfo.FolderName;
				SetSelectedTaskType(TaskTypeEnum.SqlCommand);
			}
			else
				UpdateData(false);

			supressBackupScriptChangingAlert = false;
			_initializing = false;
		}

		

		#region --- Tasks' types combobox methods ---

		/// <summary>
		/// Each item keeps its TaskTypeEnum in Tag. The entry with empty text and the SqlCommand
		/// tag is a separator that comboTaskType_VisualListItemFormatting renders as a disabled
		/// line.
		/// </summary>
		private void SetComboTaskTypeValues()
		{
			// Формируем список возможных типов заданий на сервер (с этими типами заданий описано что надо делать):

			var listTaskTypes = new[] { 
				new Tuple<TaskTypeEnum, string>(TaskTypeEnum.SqlCommand, ScriptManager.Properties.strings.TSQLScriptWord),					
				new Tuple<TaskTypeEnum, string>(TaskTypeEnum.CreateBackup, ScriptManager.Properties.strings.CreateBackupWord),				
				new Tuple<TaskTypeEnum, string>(TaskTypeEnum.ExecuteShellScript, ScriptManager.Properties.strings.ShellScriptWord),	
				new Tuple<TaskTypeEnum, string>(TaskTypeEnum.ExecuteSelnorenJob, ScriptManager.Properties.strings.ExecuteSelnorenJob),			

				new Tuple<TaskTypeEnum, string>(TaskTypeEnum.SqlCommand, ""),						// разделительный пункт

				new Tuple<TaskTypeEnum, string>(TaskTypeEnum.CreateBackupRestorationPlan, ScriptManager.Properties.strings.TaskTypeName_CreateRestorationPlan),				
				new Tuple<TaskTypeEnum, string>(TaskTypeEnum.ApplyBackupRestorationPlan, ScriptManager.Properties.strings.TaskTypeName_ApplyRestorationPlan),
				new Tuple<TaskTypeEnum, string>(TaskTypeEnum.RestoreBackup, ScriptManager.Properties.strings.TaskTypeName_RestoreBackupOnSource),				
				new Tuple<TaskTypeEnum, string>(TaskTypeEnum.BackupCopingTo, ScriptManager.Properties.strings.BackupCopyingWord),	
				new Tuple<TaskTypeEnum, string>(TaskTypeEnum.Upload1CToDt, ScriptManager.Properties.strings.Upload1C_TaskTypeName),	
			};

			foreach (var taskType in listTaskTypes)
			{
				TaskTypeEnum taskTypeEnum = taskType.Item1;
				string taskTypeName = taskType.Item2;

				// Задания BackupCopingTo только в режиме редактирования (Edit)
				if (taskTypeEnum == TaskTypeEnum.BackupCopingTo && _editmode != TaskEditmode.Edit)
					continue;

				var li = new Telerik.WinControls.UI.RadListDataItem(taskTypeName) { Tag = (object)taskTypeEnum };
				comboTaskType.Items.Add(li);
			}
		}


		/// <summary>
		/// The item texts carry a description in parentheses. dropDownScriptExtension_TextChanged
		/// strips that back to the bare extension through ChangeScriptExtensionText.
		/// </summary>
		private void FillScriptExtensionComboBox()
		{
			var itemCmd = new RadListDataItem("cmd (" + ScriptManager.Properties.strings.ScriptDescription_Cmd + ")");
			var itemVbs = new RadListDataItem("vbs  (" + ScriptManager.Properties.strings.ScriptDescription_Vbs + ")");
			var itemJs = new RadListDataItem("js     (" + ScriptManager.Properties.strings.ScriptDescription_Js + ")");
			var itemPs1 = new RadListDataItem("ps1 (" + ScriptManager.Properties.strings.ScriptDescription_PowerShell + ")");
			dropDownScriptExtension.Items.Add(itemCmd);
			dropDownScriptExtension.Items.Add(itemVbs);
			dropDownScriptExtension.Items.Add(itemJs);
			dropDownScriptExtension.Items.Add(itemPs1);

			dropDownScriptExtension.Text = "cmd";			// default selected value 
		}

		/// <summary>
		/// The list always starts with ANSI at index 0 and OEM at index 1, each tagged with its
		/// code page. Then comes an empty separator, followed by every system encoding except the
		/// six code pages listed below. The ANSI and OEM pages can therefore appear twice.
		/// </summary>
		private void FillEncodingList()
		{
			dropDownExecShellEncodings.Items.Add(GetCodePageAsStr(Encoding.Default.CodePage) + "ANSI");
			dropDownExecShellEncodings.Items[0].Tag = Encoding.Default.CodePage;

			dropDownExecShellEncodings.Items.Add(GetCodePageAsStr(System.Globalization.CultureInfo.InstalledUICulture.TextInfo.OEMCodePage) + "OEM");
			dropDownExecShellEncodings.Items[1].Tag = System.Globalization.CultureInfo.InstalledUICulture.TextInfo.OEMCodePage;

			var encodings = Encoding.GetEncodings();
			if (encodings.Length > 0)
			{
				dropDownExecShellEncodings.Items.Add("");
				foreach (var encoding in encodings)
				{
					// Кодовые страницы 125x, 1200, 1201 иногда выдают неправильные выходные данные при использовании с консольной программой, например, cmd.exe. 
					//	https://msdn.microsoft.com/ru-ru/library/system.text.encodingconverter(v=vs.90).aspx
					// And NO support for UTF-7, UTF-8, UTF-32...
					if (encoding.CodePage != 65001 && encoding.CodePage != 1200 && encoding.CodePage != 1201 && encoding.CodePage != 65000 && encoding.CodePage != 12000 && encoding.CodePage != 12001)
					{
						var li = new RadListDataItem(GetCodePageAsStr(encoding.CodePage) + encoding.DisplayName) { Tag = encoding.CodePage };
						dropDownExecShellEncodings.Items.Add(li);
					}
				}
				// The default selection is set only when the system returned at least one
				// encoding.
				dropDownExecShellEncodings.SelectedIndex = 0;
			}
		}

		private static string GetCodePageAsStr(int codePage)
		{
			var s = codePage.ToString();
			// Pads the number to a fixed width so that the names line up. For example, 1234
			// becomes "1234" followed by six spaces.
			return s.PadRight(10);
		}

		#endregion

		private void FillFoldersList(IEnumerable<string> folders)
		{
			// The leading empty entry stands for no folder.
			listFolders.Items.Add("");
			foreach (string folder in folders)
			{
				// System folders are offered only when editing a predefined task.
				if (!TasksForm.IsSystemFolder(folder) || (TaskInfo != null && TaskInfo.IsPredefined))
					listFolders.Items.Add(folder);
			}
		}

		private void TaskEditForm_Load(object sender, EventArgs e)
		{
			if (_editmode == TaskEditmode.Add)
			{
				Text = ScriptManager.Properties.strings.TaskEditForm_TitleAdd;
			}
			else if (_editmode == TaskEditmode.Edit)
			{
				Text = ScriptManager.Properties.strings.TaskEditForm_TitleEdit;
			}
			else if (_editmode == TaskEditmode.EditCopy)
			{
				Text = ScriptManager.Properties.strings.TaskEditForm_TitleEditCopy;
			}

			// The stored SQL is kept encrypted in TaskInfo and decrypted only for display, which
			// replaces the backup SQL set in the constructor.
			codeEditor.Text = DbFieldsEncryptor.SELNORENEncryptor.Decrypt(TaskInfo.SqlCommand);
			// Locks the form's current size as its minimum, so it can only grow.
			MinimumSize = Size;

			SetExecuteShellOnSelnorenSidetext();
		}

		private void comboTaskType_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
		{
			// Blocks a type change once the task is used by a scenario, except during constructor
			// setup.
			if (!_initializing && IsTaskIncludeInAnyScenario(false))
			{
				SMUtils.ShowWarningMessageBox(this, ScriptManager.Properties.strings.CannotChangeTaskType);
				e.Cancel = true;
				return;
			}
		}

		private void comboTaskType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			// Leaving the Upload 1C to DT page with data: warn before the editor is switched.
			if (!_initializing && _prevTaskType == TaskTypeEnum.Upload1CToDt
				&& GetSelectedTaskType() != TaskTypeEnum.Upload1CToDt && Upload1CHasData())
			{
				DialogResult res = RadMessageBox.Show(this,
					ScriptManager.Properties.strings.Upload1C_TypeChangeWarning,
					ScriptManager.Properties.strings.WarningWord,
					MessageBoxButtons.YesNo, RadMessageIcon.Question);
				if (res != DialogResult.Yes)
				{
					// Reselecting the Upload 1C type fires this handler again. Because the
					// selected type then equals Upload1CToDt, the warning is skipped and the page
					// stays shown.
					SetSelectedTaskType(TaskTypeEnum.Upload1CToDt);
					return;
				}
			}

			// _prevTaskType is updated only after the change is accepted, so the next change
			// compares against the type actually shown.
			_prevTaskType = GetSelectedTaskType();
			ShowAppropriateTab();
			FitTelerikTextBoxes();

			CheckStandaloneCheckBox();
		}

		private void rarioFull_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			// Only the radio that becomes checked regenerates the SQL; the one being unchecked
			// also fires this event and is ignored.
			if ((sender as RadRadioButton).IsChecked)
				codeEditor.Text = GetBackupTaskSql(BackupType.Full);
		}

		private void radioTransactionLog_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if ((sender as RadRadioButton).IsChecked)
				codeEditor.Text = GetBackupTaskSql(BackupType.Log);
		}

		private void radioDiff_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if ((sender as RadRadioButton).IsChecked)
                codeEditor.Text = GetBackupTaskSql(BackupType.Differential);
        }

		private void rarioFull_ToggleStateChanging(object sender, StateChangingEventArgs args)
		{
			// All three backup-type radios share one check that can cancel the switch before it
			// happens.
			CancelArchCopyTypeChangingIfNeeded(sender, args);
		}

		private void radioTransactionLog_ToggleStateChanging(object sender, StateChangingEventArgs args)
		{
			CancelArchCopyTypeChangingIfNeeded(sender, args);
		}

		private void radioDiff_ToggleStateChanging(object sender, StateChangingEventArgs args)
		{
			CancelArchCopyTypeChangingIfNeeded(sender, args);
		}

		private void checkBackupCopy_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			btnOk.Enabled = true;		// срабатывает при назначении значения через код!
		}

		private void dropDownScriptExtension_TextChanged(object sender, EventArgs e)
		{
			// Empty text is ignored, so the lexer stays as it was.
			if (dropDownScriptExtension.Text.Trim().Length < 1)
			{
				return;
			}
			// Selecting a list item puts its full "ext (description)" text here. The rewrite is
			// queued with BeginInvoke to run after this handler returns, instead of changing Text
			// inside its own TextChanged event.
			if (dropDownScriptExtension.Text.Contains("("))
			{
				BeginInvoke(new MethodInvoker(ChangeScriptExtensionText));
				return;
			}

			// Any extension not listed falls back to the lexer name "null". PowerShell reuses the
			// "cs" lexer, and "py" can only be reached by typing it.
			string lexerName = "null";
			if (dropDownScriptExtension.Text.Equals("js"))
			{
				lexerName = "js";
			}
			else if (dropDownScriptExtension.Text.Equals("vbs"))
			{
				lexerName = "vbscript";
			}
			else if (dropDownScriptExtension.Text.Equals("py"))
			{
				lexerName = "python";
			}
			else if (dropDownScriptExtension.Text.Equals("ps1"))
			{
				lexerName = "cs";
			}

			tbShellScript.ConfigurationManager.Language = lexerName;
		}

		private void pageShellScriptExecCommands_VisibleChanged(object sender, EventArgs e)
		{
			// Reapplies the lexer each time the page is shown. The null EventArgs is fine because
			// the handler never reads it.
			if (pageShellScriptExecCommands.Visible)
				dropDownScriptExtension_TextChanged(dropDownScriptExtension, null);
		}

		void checkUseTSQLScriptInStandaloneSelnorenJob_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			// Using the T-SQL script inside a standalone job turns the dependent controls off.
			EnableControlsForStandaloneScenario(!checkUseTSQLScriptInStandaloneSelnorenJob.IsChecked);
		}

		void checkUseShellScriptInStandaloneSelnorenJob_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			// Аргументы для макросов работают не для BAT-файлов:
			checkPassDbName_NonTSQL.Enabled = btnAddMacrosToShellScript.Enabled = !checkUseShellScriptInStandaloneSelnorenJob.IsChecked;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// UpdateData(true) writes the controls into TaskInfo only after validation, so a
			// failed check leaves TaskInfo unchanged and the dialog open.
			if (CheckTaskValid())
			{
				UpdateData(true);
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void dropDownEncodings_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
		{
			// Форматирование кодировок
			RadListVisualItem item = args.VisualItem;
			if (item != null)
			{
				// Empty-text items are the separators added in FillEncodingList; they become
				// disabled horizontal lines.
				if (item.Text.Length == 0)
				{
					item.Enabled = false;
					item.ShowHorizontalLine = true;
					item.HorizontalLineWidth = 2;
				}
				else
				{
					// Visual items are reused by the list, so the separator styling must be reset
					// locally on normal items, or the line would show up on them.
					item.ResetValue(LightVisualElement.ShowHorizontalLineProperty, Telerik.WinControls.ValueResetFlags.Local);
					item.ResetValue(LightVisualElement.HorizontalLineWidthProperty, Telerik.WinControls.ValueResetFlags.Local);
				}
			}
		}

		private void comboTaskType_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
		{
			// Форматирование типов задач
			RadListVisualItem item = args.VisualItem;
			if (item != null)
			{
				if (item.Text == "")
				{
					item.Enabled = false;
					item.ShowHorizontalLine = true;
					item.HorizontalLineWidth = 2;
				}
				else
				{
					item.ResetValue(LightVisualElement.ShowHorizontalLineProperty, Telerik.WinControls.ValueResetFlags.Local);
					item.ResetValue(LightVisualElement.HorizontalLineWidthProperty, Telerik.WinControls.ValueResetFlags.Local);
				}
			}
		}

		/// <summary>
		/// Both macro buttons open the same menu and differ only in the editor that receives the
		/// chosen macro.
		/// </summary>
		private void btnAddMacrosToTSQLScript_Click(object sender, EventArgs e)
		{
			ShowContextMenuWithMacros(codeEditor);
		}

		private void btnAddMacrosToShellScript_Click(object sender, EventArgs e)
		{
			ShowContextMenuWithMacros(tbShellScript);
		}
	}
}
