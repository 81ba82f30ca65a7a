/*
 * Shows one server's status, today's scenario statistics and disk information, and lets the user
 * toggle backup compression, manage the licence and open related dialogs. The public SetInfo takes
 * a server and its ServerInfoFormData cache, and the private SetInfo redraws the server, scenario
 * and disk blocks in that order. Server details and disk details load on BackgroundWorkers, whose
 * completion handlers run on the UI thread, write into the shared ServerInfoFormData and redraw.
 * Dictionaries keyed by server Id record pending requests, so a reused form never queues a second
 * request for the same server. Two 500 ms timers animate "please wait" dots, and the server timer
 * also redraws once ConnectionStatus settles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ScriptManager.GUI.Custom;
using ScriptManager.GUI.Wizzard.DiskInfoClasses;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.ContentForms
{
	public partial class ServerInfoForm : RadForm, IServerCallback, ISettingsCallback
	{
		#region Static members
		/// <summary>
		/// Row positions in selnorenPanelServer. ChangeItem and ChangeItemText address rows by these
		/// indexes.
		/// </summary>
		private const int SERVER_INFO_BLOCK_STATUS_INDEX = 0;
		private const int SERVER_INFO_BLOCK_VERSION_INDEX = 1;
		private const int SERVER_INFO_BLOCK_STATUS_NOTES = 2;
		private const int SERVER_INFO_BLOCK_STATUS_COMPRESSION_STATUS = 3;
		private const int SERVER_INFO_BLOCK_LICENCE_STATUS = 4;

		/// <summary>
		/// Row positions in selnorenPanelScenarios. SCENARIOS_INFO_BLOCK_ERR_IN_SCENARIO is also the
		/// only clickable row.
		/// </summary>
		private const int SCENARIOS_INFO_BLOCK_EXEC_TODAY = 0;
		private const int SCENARIOS_INFO_BLOCK_EXEC_WITH_ERRORS = 1;
		private const int SCENARIOS_INFO_BLOCK_LAST_ERROR = 2;
		private const int SCENARIOS_INFO_BLOCK_ERR_IN_SCENARIO = 3;
		#endregion

		/// <summary>
		/// Per-server cache passed in by the caller and handed to the worker threads as their
		/// argument, so results land in the object of the server that made the request.
		/// </summary>
		public class ServerInfoFormData
		{
			// Server Info Block
			public ServerInfo ServerInfo;
			// Maitenance disks
			public DiskInfo DiskInfo;

			/// <summary>
			/// True when DiskInfo is null, its array is null, or the array has zero elements;
			/// SetDisksBlockInfo uses this to force a first load.
			/// </summary>
			public bool NoDisksInfo()
			{
				bool noDisks = (DiskInfo == null || DiskInfo.ServerDisksArray == null || DiskInfo.ServerDisksArray.Length == 0);
				return noDisks;
			}

			// General database info
			public int TotalDatabasesOnServer = -1;
			public int MaintenanceDatabases = -1;
			public int MaintenancePoliciesCount = 0;
		}

		/// <summary>
		/// Disk snapshot: the array returned by the server plus the checkpoint time of its first
		/// element.
		/// </summary>
		public class DiskInfo
		{
			public DateTime LastRefreshTime;
			public LogicalDisksInfo[] ServerDisksArray;
		}

		/// <summary>
		/// Stored in linkErrorMessages.Tag by UpdateSqlServerLicenceStatus, so
		/// linkExtensionUpdateStatus_LinkClicked knows which message or action the shared error
		/// link stands for.
		/// </summary>
		private enum LicenceStatusLinkErrorType
		{
			UploadDllError = 0,
			LicenceDetectionError = 1,
			InstalledLicenceDoesNotConformSqlServer = 2,
			RenewSubscription = 3
		}

		#region Privates members
		/// <summary>
		/// Server currently shown; SetInfo replaces it and every block reads it.
		/// </summary>
		public ServerInfo ServerInfo;
		private Dictionary<int,ServerInfoFormData> _dictBgWorkersDbCount = new Dictionary<int, ServerInfoFormData>();
		/// <summary>
		/// Keeps a reference to each running worker until its completion handler removes it.
		/// </summary>
		private List<BackgroundWorker> _listBgWorkers = new List<BackgroundWorker>();

		/// <summary>
		/// Server Ids with a pending server-info request; SetUpperBlock checks it so it does not
		/// start a second query for the same server.
		/// </summary>
		private readonly Dictionary<int, ServerInfoFormData> _dictBgWorkersServerInfo = new Dictionary<int, ServerInfoFormData>();
		/// <summary>
		/// Ticks every 500 ms while the connection check runs; each tick updates the status and
		/// licence rows or redraws them once the status is final.
		/// </summary>
		private readonly Timer _timerServerConnectionStatusPleaseWait = new Timer();
		
		private ServerInfoFormData _serverInfoFormData;
		private BindingList<BindingDiskInfoData> _bindingDiskInfoList;
		/// <summary>
		/// Server Ids with a pending disk request, checked by SetDisksBlockInfo before it queries
		/// again.
		/// </summary>
		private Dictionary<int, ServerInfoFormData> _dictBgWorkersDiskInfo = new Dictionary<int, ServerInfoFormData>();
		private readonly Timer _timerDisksInfoPleaseWait = new Timer();
		/// <summary>
		/// Color.Empty means not captured yet; UpdateSqlServerLicenceStatus saves the designer
		/// colour once and restores it on every redraw, because the renew-subscription branch
		/// repaints the link.
		/// </summary>
		private Color _linkErrorMessagesDefaultColor = Color.Empty;
		/// <summary>
		/// Set while the blocks are redrawn, so that setting the compression switch from code does
		/// not open the please-wait dialog or save the server.
		/// </summary>
		private bool _initializingForm = false;
		#endregion

		public ServerInfoForm()
		{
			InitializeComponent();

			// Positioning.
			selnorenPanelServer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			selnorenPanelScenarios.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// The disk panel is also anchored to the bottom, so it stretches when the form is
			// resized, while the two upper panels keep their height.
			selnorenPanelDisks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			// Localization.
			selnorenPanelServer.HeaderTitle = strings.ServerForm_ServerInfoBlockTitle;
			// These titles replace the designer titles; the disk panel title is set later by
			// SetDisksInfoRefreshTimeLabel, because it carries the refresh time.
			selnorenPanelScenarios.HeaderTitle = strings.ServerForm_TodayScenariosBlockTitle;

			InitDiskInfoTable();
			// The cast selects the ISettingsCallback subscription, so SettingsChanges is called
			// when global settings change.
			SelnorenEventsRedirector.Instance.Subscribe((ISettingsCallback)this);
		}

		private void InitDiskInfoTable()
		{
			listDisksInfo.ListViewElement.NotifyParentOnMouseInput = true;
			listDisksInfo.ListViewElement.ShouldHandleMouseInput = true;;
			listDisksInfo.AllowEdit = false;
			listDisksInfo.AllowRemove = false;
			listDisksInfo.AllowArbitraryItemHeight = true;
			listDisksInfo.ItemSpacing = 10;
			// Each handler is removed before it is added, so calling this method again never
			// attaches a handler twice.
			listDisksInfo.VisualItemCreating -= listDisksInfo_VisualItemCreating;
			listDisksInfo.VisualItemCreating += listDisksInfo_VisualItemCreating;
			listDisksInfo.VisualItemFormatting -= listDisksInfo_VisualItemFormatting;
			listDisksInfo.VisualItemFormatting += listDisksInfo_VisualItemFormatting;
		}

		/// <summary>
		/// Entry point for showing a server: links the cache to the server, stops both timers,
		/// which may still be animating for the server shown before, and redraws every block.
		/// </summary>
		public void SetInfo(ServerInfo serverInfo, ServerInfoFormData serverInfoFormData)
		{
			ServerInfo = serverInfo;
			_serverInfoFormData = serverInfoFormData;
			_serverInfoFormData.ServerInfo = this.ServerInfo;
			StopPleaseWaitTimer(_timerServerConnectionStatusPleaseWait);
			StopPleaseWaitTimer(_timerDisksInfoPleaseWait);
			SetInfo();
		}

		/// <summary>
		/// refreshAnywhere forces a fresh disk query even when the cache already has disks; the
		/// refresh link passes true.
		/// </summary>
		private void SetInfo(bool refreshAnywhere = false)
		{
			labelTitle.Text = string.Format(strings.ParametersOfServer, ServerInfo.Name);

			_initializingForm = true;
			SetUpperBlock();
			SetScenariosBlockInfo();
			SetDisksBlockInfo(refreshAnywhere);

			_initializingForm = false;
		}

		/// <summary>
		/// Redraws the five server rows and decides whether to ask the server again. Example:
		/// status Online with Inffo.Type 0 and Err equal to NoError gives needToRequest true, so a
		/// query starts unless this server Id is already pending.
		/// </summary>
		public void SetUpperBlock()
		{
			// Connection status
			bool isPleaseWait = _dictBgWorkersServerInfo.ContainsKey(ServerInfo.Id);
			bool isNotReadedIndo = ServerInfo.ConnectionStatus == ConnectionStatus.Checking ||
									ServerInfo.ConnectionStatus == ConnectionStatus.Unknown;
			bool needToRequest = isNotReadedIndo;
			if (!needToRequest && ServerInfo.ConnectionStatus == ConnectionStatus.Online)
			{
				needToRequest = ServerInfo.Inffo.Type == 0 &&
								ServerInfo.Inffo.Err == (int)ProductLicense.ErrorDetectingLicence.NoError;
			}
			// When no query is started, the timer still runs; its first tick sees a final status,
			// stops itself and redraws the status, licence and disk table.
			if (!isPleaseWait && needToRequest)
			{
				// Checking is set before the query starts, so the licence row shows the retrieving
				// text and the timer keeps animating until the completion handler sets Online or
				// Offline.
				ServerInfo.ConnectionStatus = ConnectionStatus.Checking;
				StartQueryServerInfo();
			}
			else
				StartPleaseWaitTimer(_timerServerConnectionStatusPleaseWait);

			// The status row is written before the query finishes and is rewritten later by the
			// timer or by the completion handler.
			selnorenPanelServer.ChangeItem(SERVER_INFO_BLOCK_STATUS_INDEX, strings.StatusWord, GetConnectionStatusString(), null, 0, false);

			// Server version.
			_initializingForm = true;
			selnorenPanelServer.ChangeItem(SERVER_INFO_BLOCK_VERSION_INDEX, strings.VersionWord,
				string.Format("{0} ( {1} )", ServerInfo.ServerStringInfo, ServerInfo.Edition), null, 0, false);

			// Server comment.
			selnorenPanelServer.ChangeItem(SERVER_INFO_BLOCK_STATUS_NOTES, strings.NotesWord, ServerInfo.Comment, null,
				SelnorenPanelListView.TWO_LINE_HEIGHT, false);

			// Compression status
			if (ServerInfo.SupportsCompression)
			{
				// The value text is left empty because the switch button inside this panel shows
				// the state.
				selnorenPanelServer.ChangeItem(SERVER_INFO_BLOCK_STATUS_COMPRESSION_STATUS, strings.ServerForm_BackupCompessionStatusWord, "", null, 0, false);

				selnorenSwitchButton.Visible = true;
				// Done while _initializingForm is true, so this assignment does not count as a
				// user change.
				selnorenSwitchButton.ButtonState = ServerInfo.UseCompression
												 ? SelnorenSwitchButton.State.On
												 : SelnorenSwitchButton.State.Off;
			}
			else
			{
				// Without compression support the row shows a not-supported text and the switch is
				// hidden.
				selnorenPanelServer.ChangeItem(SERVER_INFO_BLOCK_STATUS_COMPRESSION_STATUS, strings.ServerForm_BackupCompessionStatusWord, strings.NotSupportedWord,
										  null, 0, false);
				selnorenSwitchButton.Visible = false;
			}

			// License
			selnorenPanelServer.ChangeItem(SERVER_INFO_BLOCK_LICENCE_STATUS, strings.ServerForm_LicenceStatusWord, strings.UnknownWord, null, 0, false);

			// The licence row starts as Unknown and is then refined by
			// UpdateSqlServerLicenceStatus from the current connection and licence data.
			UpdateSqlServerLicenceStatus();
			_initializingForm = false;
		}

		/// <summary>
		/// Chooses the licence row text and which of the two links below it are visible, with what
		/// text and Tag. The defaults set first are kept when the status is neither Checking nor
		/// Online.
		/// </summary>
		private void UpdateSqlServerLicenceStatus()
		{
			if (_linkErrorMessagesDefaultColor == Color.Empty)
			{
				_linkErrorMessagesDefaultColor = linkErrorMessages.LinkColor;
				linkErrorMessages.AutoSize = true;
			}
			linkErrorMessages.LinkColor = _linkErrorMessagesDefaultColor;
			// Both links are hidden first; the activate link is then shown with the Activate text
			// as the default, and the branches below override it.
			linkErrorMessages.Visible = linkActivateDeactivate.Visible = false;
			linkActivateDeactivate.Visible = true;
			linkActivateDeactivate.Text = strings.ActivateWord;

			if (ServerInfo.ConnectionStatus == ConnectionStatus.Checking)
			{
				selnorenPanelServer.ChangeItemText(SERVER_INFO_BLOCK_LICENCE_STATUS,
					strings.ServerForm_LicenceInfoRetreiving, false);
				// Returns before the links are repositioned, because in this state only the
				// retrieving text changes.
				return;
			}
			
			if (ServerInfo.ConnectionStatus != ConnectionStatus.Online)
				return; // Only for Online status
			
			if (ServerInfo.LastUpdateSqlExtentionErrCode != SmError.Success)
			{
				// A ServerOffline code shows no link, and the licence row keeps the Unknown text
				// set by SetUpperBlock.
				if (ServerInfo.LastUpdateSqlExtentionErrCode != SmError.ServerOffline) // Licence status will be unknown
				{
					linkErrorMessages.Visible = true;
					// ExtensionUpdateSuspended gets its own text; every other failure code gets
					// the generic update-error text.
					linkErrorMessages.Text = ServerInfo.LastUpdateSqlExtentionErrCode == SmError.ExtensionUpdateSuspended
															? strings.ServerForm_MaintenanceSuspendedLink 
															: strings.UpdateSqlExtension_ErrorLink;
					linkErrorMessages.Tag = LicenceStatusLinkErrorType.UploadDllError;
					linkActivateDeactivate.Visible = false;
				}
			}
			else
			{
				// Get licence string
				string linceceString = ScriptManager.Helpers.LicenceHelper.GetLicenceString(ServerInfo, true);
				selnorenPanelServer.ChangeItemText(SERVER_INFO_BLOCK_LICENCE_STATUS, linceceString, false);

				// Type 0 with a non-zero Err means the licence could not be read, so the error
				// link is shown and its click opens the detection details.
				if (ServerInfo.Inffo.Type == 0 && ServerInfo.Inffo.Err != (int) ProductLicense.ErrorDetectingLicence.NoError)
				{
					// Licence status - error.
					linkErrorMessages.Visible = true;
					linkErrorMessages.Tag = LicenceStatusLinkErrorType.LicenceDetectionError;
					linkErrorMessages.Text = strings.Licence_GetStatusError;
				}
				else
				{
					// Licence status - ok
					if (ServerInfo.Inffo.Type == 1 || ServerInfo.Inffo.Type == 2 || ServerInfo.Inffo.Type == 6)
					{
						// Non-commercial.
						linkActivateDeactivate.Visible = true;
						linkActivateDeactivate.Text = strings.ActivateWord;
					}
					else if (ScriptManager.Helpers.LicenceHelper.IsCommercialLicence(ServerInfo))
					{
						// Commercial
						if (ServerInfo.Inffo.Cnf != 0)
						{
							// Installed commercial licence is for other SQL Server.
							linkErrorMessages.Visible = true;
							linkErrorMessages.Tag = LicenceStatusLinkErrorType.InstalledLicenceDoesNotConformSqlServer;
							linkErrorMessages.Text = strings.Licence_GetStatusError;
						}
						else
						{
							// Subscription renewal.
							linkErrorMessages.Visible = true;
							linkErrorMessages.Tag = LicenceStatusLinkErrorType.RenewSubscription;
							linkErrorMessages.Text = strings.RenewSubscriptionWord;
							linkErrorMessages.LinkColor = GuiDesignInfo.LINK_COLOR;
						}
						linkActivateDeactivate.Visible = true;
						// Commercial licences show Deactivate, which
						// linkActivateDeactivate_LinkClicked follows with the deactivation wizard.
						linkActivateDeactivate.Text = strings.DeactivateWord;
					}
				}
			}

			UpdateLicenceLinksPosition();
		}

		/// <summary>
		/// Puts the error link 8 pixels to the left of the activate link, or of that link's right
		/// edge when it is hidden. Example: activate link Left 300, error link Width 80 gives Left
		/// 300 - 8 - 80 = 212.
		/// </summary>
		private void UpdateLicenceLinksPosition()
		{
			if (linkErrorMessages.Visible)
			{
				int deactivateLeft = linkActivateDeactivate.Visible ? linkActivateDeactivate.Left : linkActivateDeactivate.Right;
				linkErrorMessages.Left = deactivateLeft - 8 - linkErrorMessages.Width;
			}
		}

		/// <summary>
		/// Fills the four scenario rows with a synchronous call on the UI thread; on failure the
		/// counts show the Unknown word and the last-error rows are empty.
		/// </summary>
		private void SetScenariosBlockInfo()
		{
			// Get Service Log information from all databases.
			int totalExecScenariosToday;
			int totalExecScenariosWithErrorsToday;
			ScenarioServiceLogItem lastExecResultsWithErrors;
			SmError err = Singleton<ServerWrapper>.Instance.Server.GetServiceLogHistoryForServer(out totalExecScenariosToday, out totalExecScenariosWithErrorsToday, out lastExecResultsWithErrors, ServerInfo.Id);
			string execCount, execWithErrorsCount, lastErrorTime, lastErrorName;
			
			if (err == SmError.Success)
			{
				execCount = totalExecScenariosToday.ToString();
				execWithErrorsCount = totalExecScenariosWithErrorsToday.ToString();
				if (lastExecResultsWithErrors == null)
				{
					lastErrorTime = lastErrorName = "";
				}
				else
				{
					lastErrorTime = DateStringConverter.Convert(lastExecResultsWithErrors.FinishedtTime);
					// The HTML anchor makes the scenario name look like a link; the row is
					// clickable because the log item is passed as the row tag below.
					lastErrorName = "<html><" + "a href=" + "\"" + "#" + "\"" + ">" + lastExecResultsWithErrors.ScenarioName + "</a>";
				}
			}
			else
			{
				execCount = strings.UnknownWord;
				execWithErrorsCount = strings.UnknownWord;
				lastErrorTime = "";
				lastErrorName = "";
			}

			selnorenPanelScenarios.ChangeItem(SCENARIOS_INFO_BLOCK_EXEC_TODAY, strings.ServerForm_ExecScenariosToday, execCount, null, 0, false);
			selnorenPanelScenarios.ChangeItem(SCENARIOS_INFO_BLOCK_EXEC_WITH_ERRORS, strings.ServerForm_ExecTodayWithErrors, execWithErrorsCount, null, 0, false);
			selnorenPanelScenarios.ChangeItem(SCENARIOS_INFO_BLOCK_LAST_ERROR, strings.ServerForm_LastErrorDateTime, lastErrorTime, null, 0, false);
			// The last argument becomes the row tag that
			// selnorenPanelScenarios_SelnorenPanelRowClicked receives; it is null when no run
			// failed.
			selnorenPanelScenarios.ChangeItem(SCENARIOS_INFO_BLOCK_ERR_IN_SCENARIO, strings.ServerForm_LastErrorScenario, lastErrorName, lastExecResultsWithErrors, 0, false);
		}

		/// <summary>
		/// Shows the please-wait state when a disk request is already pending or needs to start,
		/// and otherwise draws the table from the cache.
		/// </summary>
		private void SetDisksBlockInfo(bool refreshAnywhere)
		{
			bool isPleaseWait = _dictBgWorkersDiskInfo.ContainsKey(ServerInfo.Id);
			if (isPleaseWait)
			{
				// request for disks info is already been sent.
				lblPleaseWaitDiskInfo.Text = strings.PleaseWait;
				// DateTime.MinValue makes the header show the title without a time.
				SetDisksInfoRefreshTimeLabel(DateTime.MinValue);
				StartPleaseWaitTimer(_timerDisksInfoPleaseWait);
				panelDisksInfo.Visible = false;
				return;
			}
			
			bool needRequest = refreshAnywhere;
			// A request is made when refreshAnywhere is true or the cache has no disks. Example: a
			// first visit with DiskInfo null gives needRequest true.
			if (_serverInfoFormData.NoDisksInfo() && !refreshAnywhere)
				needRequest = true; // first loads
			if (needRequest)
			{
				lblPleaseWaitDiskInfo.Text = strings.PleaseWait;
				SetDisksInfoRefreshTimeLabel(DateTime.MinValue);
				panelDisksInfo.Visible = false;
				
				StartQueryDiskInfo();
			}
			else
			{
				panelDisksInfo.Visible = true;
				FillDisksInfoTable();
			}
		}

		/// <summary>
		/// DateTime.MinValue is the sentinel for no time, and the header then shows only the title;
		/// any other value is appended in parentheses through DateStringConverter.
		/// </summary>
		private void SetDisksInfoRefreshTimeLabel(DateTime time)
		{
			if (time == DateTime.MinValue)
			{
				selnorenPanelDisks.HeaderTitle = strings.ServerForm_DisksInfo;
				return;
			}
			string validTimeStr = string.Format(strings.ServerForm_ValidForWord, DateStringConverter.Convert(time));
			selnorenPanelDisks.HeaderTitle = string.Format("{0} ( {1} )", strings.ServerForm_DisksInfo, validTimeStr);
		}

		private void ServerInfoForm_VisibleChanged(object sender, EventArgs e)
		{
		}
		
		private void ServerInfoForm_Load(object sender, EventArgs e)
		{
			// Colours from GuiDesignInfo replace those set in the designer; this runs on Load,
			// after the constructor.
			SetColors();
		}

		/// <summary>
		/// Clears any selection at once, so the disk list works as a display only.
		/// </summary>
		private void listDisksInfo_SelectedItemChanged(object sender, EventArgs e)
		{
			// Program unselection
			listDisksInfo.CurrentItem = null;
			listDisksInfo.SelectedItem = null;
		}

		/// <summary>
		/// A user toggle runs the SetBackupCompression request in a modal PleaseWaitForm with the
		/// new on/off value as Param. On an error code the change is cancelled so the switch keeps
		/// its old state; on success UseCompression is updated.
		/// </summary>
		private void selnorenSwitchButton_StateChanging(SelnorenSwitchButton.State newState, System.ComponentModel.CancelEventArgs args)
		{
			if (!_initializingForm)
			{
				PleaseWaitForm pleaseWaitForm = new PleaseWaitForm(ServerInfo, PleaseWaitMode.SetBackupCompression, true, false);
				pleaseWaitForm.Param = newState == SelnorenSwitchButton.State.On;
				pleaseWaitForm.ShowDialog(this);
				if (pleaseWaitForm.ErrorCode != SmError.Success)
				{
					args.Cancel = true;
					return;
				}
				ServerInfo.UseCompression = newState == SelnorenSwitchButton.State.On;
			}
		}

		/// <summary>
		/// Saves the server record, which now has the UseCompression value set in StateChanging;
		/// skipped while the form sets the switch from code.
		/// </summary>
		private void selnorenSwitchButton_StateChanged(SelnorenSwitchButton.State newState)
		{
			if (!_initializingForm)
				Singleton<ServerWrapper>.Instance.Server.UpdateServer(ServerInfo);
		}

		/// <summary>
		/// Each row uses DiskInfoCustomVisualItem, which gets DiskInfoPropertyChanged as its
		/// callback for edits to a disk.
		/// </summary>
		private void listDisksInfo_VisualItemCreating(object sender, ListViewVisualItemCreatingEventArgs e)
		{
			DiskInfoCustomVisualItem visualItem = new DiskInfoCustomVisualItem();
			visualItem.DiskInfoPropertyChangedDelegate = DiskInfoPropertyChanged;
			e.VisualItem = visualItem;
		}

		private void listDisksInfo_VisualItemFormatting(object sender, ListViewVisualItemEventArgs e)
		{
			e.VisualItem.DrawBorder = false;
		}

		/// <summary>
		/// Sends the cached disks array of the shown server to the server through
		/// UpdateDisksInformation.
		/// </summary>
		private void DiskInfoPropertyChanged()
		{
			Singleton<ServerWrapper>.Instance.Server.UpdateDisksInformation(ServerInfo, _serverInfoFormData.DiskInfo.ServerDisksArray);
		}
		#region Clicks on links
		private void linkBackupCopyReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Telerik.WinControls.RadMessageBox.Show(this, "Не реализованно :-(");
		}

		/// <summary>
		/// Marks the server as Checking, asks the redirector to check the connection, and redraws
		/// with refreshAnywhere true, so the disks are fetched again too.
		/// </summary>
		private void linkRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ServerInfo.ConnectionStatus = ConnectionStatus.Checking;
			SelnorenEventsRedirector.Instance.CheckServerConnection();

			SetInfo(true);
		}

		private void ConnectionSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			var connectionSettingsForm = new GUI.Wizzard.ServerConnectionSettingsForm(ServerInfo);
			connectionSettingsForm.ShowDialog(this);
		}

		private void linkRefreshDisksInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Passing true forces a new disk query unless one is already pending for this server.
			SetDisksBlockInfo(true);
		}

		/// <summary>
		/// Only the last-error row opens a dialog, and only when it holds a log item.
		/// </summary>
		private void selnorenPanelScenarios_SelnorenPanelRowClicked(int row, object tag)
		{
			if (row == SCENARIOS_INFO_BLOCK_ERR_IN_SCENARIO)
			{
				if (tag != null)
				{
					ScenarioServiceLogItem item = tag as ScenarioServiceLogItem;
					
					using (ScenarioServiceLogForm form = new ScenarioServiceLogForm(item, -1, -1, null))
					{
						form.ShowDialog(this);
					}
				}
			}
		}
		#endregion
		/// <summary>
		/// When a panel grows or shrinks, moves every sibling below it by the same amount.
		/// </summary>
		private void selnorenPanelControl_HeighChanged(Control control, int difference)
		{
			ChangeYPosForControlsBelow(control, difference);
		}

		private void ServerInfoForm_Resize(object sender, EventArgs e)
		{
			// Panels are fitted to the new size first, and the licence links are placed again
			// because the panel widths changed.
			FitSelnorenControls(this.radScrollablePanel1.PanelContainer);
			UpdateLicenceLinksPosition();
		}

		/// <summary>
		/// Acts on the meaning stored in the link's Tag by UpdateSqlServerLicenceStatus.
		/// </summary>
		private void linkExtensionUpdateStatus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if ((LicenceStatusLinkErrorType) linkErrorMessages.Tag == LicenceStatusLinkErrorType.UploadDllError)
			{
				bool updated = SMUtils.ShowUpdateSelnorenServerExtensionErrorDialog(this, ServerInfo, true);
				// The link is hidden after a successful extension update; the licence row is not
				// redrawn here.
				if (updated)
					linkErrorMessages.Visible = false;
			}
			else if ((LicenceStatusLinkErrorType)linkErrorMessages.Tag == LicenceStatusLinkErrorType.LicenceDetectionError)
			{
				string message;
				// Without detail messages only the numeric Err code is shown; with messages the
				// full log form opens.
				if (ServerInfo.Inffo.Messages == null || ServerInfo.Inffo.Messages.Length == 0)
				{
					message = string.Format(strings.Licence_GetLicenceError, ServerInfo.Inffo.Err);
					Telerik.WinControls.RadMessageBox.Show(this, message, strings.ErrorWord, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
				}
				else
				{
					OutputMessageLogForm err = new OutputMessageLogForm(ServerInfo.Inffo.Messages, strings.Licence_ErrorMessages);
					err.ShowDialog(this);						
				}
			}
			else if ((LicenceStatusLinkErrorType)linkErrorMessages.Tag == LicenceStatusLinkErrorType.InstalledLicenceDoesNotConformSqlServer)
			{
				string message = string.Format(strings.Licence_DoesnNotConformsSQLServer, ScriptManager.Helpers.LicenceHelper.GetCommercialLicenceName(ServerInfo));
				Telerik.WinControls.RadMessageBox.Show(this, message, strings.ErrorWord, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);				
			}
			else if ((LicenceStatusLinkErrorType)linkErrorMessages.Tag == LicenceStatusLinkErrorType.RenewSubscription)
			{
				// Opens the activation-keys address through the shell.
				System.Diagnostics.Process.Start(WebSiteLinks.ACTIVATION_KEYS);
			}
		}

		/// <summary>
		/// The action depends on the licence, not on the link text: a non-commercial licence opens
		/// activation and a commercial one opens deactivation.
		/// </summary>
		private void linkActivateDeactivate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (!ScriptManager.Helpers.LicenceHelper.IsCommercialLicence(ServerInfo)) // Activate
			{
				// For Type 1 or 2, holding Ctrl while clicking opens the extend-trial dialog
				// instead of the activation wizard.
				if (ServerInfo.Inffo.Type == 1 || ServerInfo.Inffo.Type == 2)
				{
						// Non-commercial.
						if (IsControlPressed())
						{
							// Extend trial period
							using (ExtendTrialForm extendTrialForm = new ExtendTrialForm(ServerInfo))
							{
								extendTrialForm.ShowDialog();
								// After an extension only a new query is started, without setting
								// Checking first.
								if (extendTrialForm.Extended)
									StartQueryServerInfo();
							}
							return;
						}
				}
				using (LicenceWizard.ActivationLicenceWizard form = new LicenceWizard.ActivationLicenceWizard(ServerInfo))
				{
					form.ShowDialog(this);
					// Setting Checking before the query lets the timer animate the status and
					// licence rows until the result arrives.
					if (form.ActivationWasMade)
					{
						// Update GUI
						ServerInfo.ConnectionStatus = ConnectionStatus.Checking;
						StartQueryServerInfo();
					}
				}
			}
			else // Deactivate
			{
				using (LicenceWizard.DeactivationWizard.DeactivationLicenceWizard form = new LicenceWizard.DeactivationWizard.DeactivationLicenceWizard(ServerInfo))
				{
					form.ShowDialog(this);
					if (form.DeactivationWasMade)
					{
						// Update GUI
						ServerInfo.ConnectionStatus = ConnectionStatus.Checking;
						StartQueryServerInfo();
					}
				}
			}
		}

		private bool IsControlPressed()
		{
			bool isControlPressed = (Control.ModifierKeys & Keys.Control) ==  Keys.Control;
			return isControlPressed;
		}
		#region Server Info BackgroundWorker

		/// <summary>
		/// Records the server Id as pending, starts the status animation and runs the query on a
		/// worker with the current cache as its argument.
		/// </summary>
		private void StartQueryServerInfo()
		{
			BackgroundWorker bgWorkerServerInfo = new BackgroundWorker();
			bgWorkerServerInfo.DoWork += bgWorkerServerInfoReader_DoWork;
			bgWorkerServerInfo.RunWorkerCompleted += bgWorkerServerInfoReader_RunWorkerCompleted;
			_listBgWorkers.Add(bgWorkerServerInfo);
			_dictBgWorkersServerInfo[ServerInfo.Id] = _serverInfoFormData;
			StartPleaseWaitTimer(_timerServerConnectionStatusPleaseWait);
			bgWorkerServerInfo.RunWorkerAsync(_serverInfoFormData);
		}

		private void bgWorkerServerInfoReader_DoWork(object sender, DoWorkEventArgs e)
		{
			ServerInfoFormData data = e.Argument as ServerInfoFormData;
			// The query works on the object returned by GetCopyWithSomeFields, passed by ref, and
			// CopySomeFields brings the values back on the UI thread.
			ServerInfo userServerInfo = ServerInfoHelper.GetCopyWithSomeFields(data.ServerInfo);
			string output;
			SmError err = Singleton<ServerWrapper>.Instance.Server.GetSqlServerInfo(ref userServerInfo, out output, false);
			// The cache travels with the result, so the completion updates the server that made
			// the request even if the form now shows another.
			e.Result = new Tuple<SmError, ServerInfo, ServerInfoFormData>(err, userServerInfo, data);
		}

		private void bgWorkerServerInfoReader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;
			Tuple<SmError, ServerInfo, ServerInfoFormData> result = e.Result as Tuple<SmError, ServerInfo, ServerInfoFormData>;
			SmError err = result.Item1;
			ServerInfo si = result.Item2;
			ServerInfoFormData dataArg = result.Item3;
			
			// Any error code marks the server Offline; success marks it Online, copies the fields
			// back and saves the record.
			if (err != SmError.Success)
				dataArg.ServerInfo.ConnectionStatus = ConnectionStatus.Offline;
			else
			{
				dataArg.ServerInfo.ConnectionStatus = ConnectionStatus.Online;
				ServerInfoHelper.CopySomeFields(si, dataArg.ServerInfo);
				Singleton<ServerWrapper>.Instance.Server.UpdateServer(ServerInfo);
			}

			// Clearing the pending entry before SetUpperBlock lets that call evaluate
			// needToRequest again with the new status.
			_dictBgWorkersServerInfo.Remove(dataArg.ServerInfo.Id);
			_listBgWorkers.Remove(worker);
			SetUpperBlock();
			// Called again because the label depends on Inffo.Type, which may have changed with
			// the new data.
			SetWarningEmailNotificationDisableLabel();
		}
		#endregion
		#region Disk Info BackgroundWorker

		/// <summary>
		/// Same pattern as StartQueryServerInfo, but keyed in the disk dictionary and using the
		/// disk timer.
		/// </summary>
		private void StartQueryDiskInfo()
		{
			BackgroundWorker bgWorkerUserDiskInfo = new BackgroundWorker();
			bgWorkerUserDiskInfo.DoWork += bgWorkerUserDiskInfoReader_DoWork;
			bgWorkerUserDiskInfo.RunWorkerCompleted += bgWorkerUserDiskInfoReader_RunWorkerCompleted;
			_listBgWorkers.Add(bgWorkerUserDiskInfo);
			_dictBgWorkersDiskInfo[ServerInfo.Id] = _serverInfoFormData;
			StartPleaseWaitTimer(_timerDisksInfoPleaseWait);
			bgWorkerUserDiskInfo.RunWorkerAsync(_serverInfoFormData);
		}

		private void bgWorkerUserDiskInfoReader_DoWork(object sender, DoWorkEventArgs e)
		{
			LogicalDisksInfo[] diskInfo = null;
			string errMessage;
			ServerInfoFormData data = e.Argument as ServerInfoFormData;
			ServerInfo userServerInfo = data.ServerInfo;
			
			// Try to get disk info from Server Service
			if (userServerInfo.ConnectionStatus != ConnectionStatus.Offline) /* Checking or Online - when actaully checking connection */
				Singleton<ServerWrapper>.Instance.Server.GetDisksInformation(out diskInfo, out errMessage, userServerInfo);
			// If no result - try to get saved info
			if (diskInfo == null || diskInfo.Length == 0)
				Singleton<ServerWrapper>.Instance.Server.GetDisksInformationFromConfigDbOnly(out diskInfo, userServerInfo);

			e.Result = new Tuple<LogicalDisksInfo[], ServerInfoFormData>(diskInfo, data); // Return source ServerInfoFormData because ServerInfo.Serverid could be new
		}

		private void bgWorkerUserDiskInfoReader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;
			Tuple<LogicalDisksInfo[], ServerInfoFormData> result = e.Result as Tuple<LogicalDisksInfo[], ServerInfoFormData>;
			LogicalDisksInfo[] disksInfo = result.Item1;
			ServerInfoFormData dataArg = result.Item2;

			int serverId = dataArg.ServerInfo.Id;
			// An empty result clears the cache, so NoDisksInfo turns true and FillDisksInfoTable
			// shows the no-data text.
			if (disksInfo == null || disksInfo.Length == 0)
				dataArg.DiskInfo = null;
			else
			{
				dataArg.DiskInfo = new DiskInfo();
				// The refresh time comes from the first disk only. Example: three disks give the
				// CheckPoint of index 0.
				dataArg.DiskInfo.LastRefreshTime = disksInfo[0].CheckPoint;
				dataArg.DiskInfo.ServerDisksArray = disksInfo;
			}

			_dictBgWorkersDiskInfo.Remove(serverId);
			_listBgWorkers.Remove(worker);
			StopPleaseWaitTimer(_timerDisksInfoPleaseWait);
			
			// The table is filled only if the form still shows the server the result belongs to;
			// otherwise only that server's cache is updated.
			if (ServerInfo.Id == serverId)
				FillDisksInfoTable();
		}
		#endregion

		#region PieWorking codes.
		/// <summary>
		/// Sets 500 ms ticks, attaches the tick handler exactly once and resets the dot counter
		/// kept in Tag to 0.
		/// </summary>
		private void StartPleaseWaitTimer(Timer timer)
		{
			timer.Interval = 500;
			timer.Enabled = true;
			timer.Tick -= OnShowDotsWithLabel;
			timer.Tick += OnShowDotsWithLabel;
			timer.Tag = 0;
			timer.Start();
		}

		private void StopPleaseWaitTimer(Timer timer)
		{
			timer.Stop();
		}
		
		/// <summary>
		/// The disk timer only animates its label. The server timer animates while the status is
		/// Unknown or Checking, and on the first tick with any other status it stops and redraws
		/// the status, licence links and disk table.
		/// </summary>
		private void OnShowDotsWithLabel(object objTimer, EventArgs eventArgs)
		{
			Timer timer = objTimer as Timer;
			if (timer == _timerDisksInfoPleaseWait)
				SetPleaseWaitTextForLabel(lblPleaseWaitDiskInfo, timer);
			else if (timer == _timerServerConnectionStatusPleaseWait)
			{
				if (ServerInfo.ConnectionStatus == ConnectionStatus.Unknown ||
				    ServerInfo.ConnectionStatus == ConnectionStatus.Checking)
				{
					SetPleaseWaitTextForLabel(null, timer);
				}
				else
				{
					StopPleaseWaitTimer(_timerServerConnectionStatusPleaseWait);
					selnorenPanelServer.ChangeItemText(SERVER_INFO_BLOCK_STATUS_INDEX, GetConnectionStatusString(), false);
					UpdateSqlServerLicenceStatus();
					FillDisksInfoTable();
				}
			}
		}

		/// <summary>
		/// A null label means the server rows: the status row gets the checking-connection text and
		/// the licence row the retrieving text. Tag counts ticks 0 to 5 to append "" to "....."; at
		/// 6 the plain text is shown, the count resets to 0 and is then incremented, so the next
		/// tick shows one dot.
		/// </summary>
		private void SetPleaseWaitTextForLabel(Telerik.WinControls.UI.RadLabel label, Timer timer, bool incrementDotsCount = true)
		{
			string capitalizedPleaseWaitString = strings.PleaseWait.FirstCharToUpper(); // Please wait
			string capitalizedLicenceWaitPleaseMessage = strings.ServerForm_LicenceInfoRetreiving;
			if (label == null)
				capitalizedPleaseWaitString = strings.CheckingConnectionWord.FirstCharToUpper(); // Checking connection...

			int dotsCount = (int) timer.Tag;
			// Six entries; the counter equals dots.Length one tick after the longest string.
			string[] dots = new[] {"", ".", "..", "...", "....", "....."};
			
			if (dotsCount == dots.Length)
			{
				dotsCount = 0;
				if (label != null)
					label.Text = capitalizedPleaseWaitString;
				else
				{
					selnorenPanelServer.ChangeItemText(SERVER_INFO_BLOCK_STATUS_INDEX, capitalizedPleaseWaitString, false);
					selnorenPanelServer.ChangeItemText(SERVER_INFO_BLOCK_LICENCE_STATUS, capitalizedLicenceWaitPleaseMessage, false);
				}
			}
			else
			{
				capitalizedPleaseWaitString = string.Format("{0} {1}", capitalizedPleaseWaitString, dots[dotsCount]);
				capitalizedLicenceWaitPleaseMessage = string.Format("{0} {1}", capitalizedLicenceWaitPleaseMessage, dots[dotsCount]);
				if (label == null)
				{
					selnorenPanelServer.ChangeItemText(SERVER_INFO_BLOCK_STATUS_INDEX, capitalizedPleaseWaitString, false);
					selnorenPanelServer.ChangeItemText(SERVER_INFO_BLOCK_LICENCE_STATUS, capitalizedLicenceWaitPleaseMessage, false);
				}
				else
				{
					label.Text = capitalizedPleaseWaitString;
				}
			}
			
			// Every caller in this class uses the default true, so the count advances on every
			// tick.
			if (incrementDotsCount)
				dotsCount++;
			
			timer.Tag = dotsCount;
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Maps Offline, Online and Checking to their texts; Unknown, and any other value, gives
		/// the Unknown word.
		/// </summary>
		private string GetConnectionStatusString()
		{
			// Unknown
			// Checking
			// Online
			// Offline
			
			string info = strings.UnknownWord;
			if (ServerInfo.ConnectionStatus == ConnectionStatus.Offline)
				info = strings.NoConnectionWord.FirstCharToUpper();
			else if (ServerInfo.ConnectionStatus == ConnectionStatus.Online)
				info = strings.ConnectedWord;
			else if (ServerInfo.ConnectionStatus == ConnectionStatus.Checking)
				info = strings.CheckingConnectionWord.FirstCharToUpper() + " ...";
			
			return info;
		}
		
		/// <summary>
		/// Rebuilds the disk list from the cache of the shown server. It does nothing without a
		/// cache, and shows the no-data text when there are no disks.
		/// </summary>
		private void FillDisksInfoTable()
		{
			if (_serverInfoFormData == null)
				return;
			
			if (_serverInfoFormData.NoDisksInfo())
			{
				panelDisksInfo.Visible = false;
				lblPleaseWaitDiskInfo.Text = strings.NoData;
				SetDisksInfoRefreshTimeLabel(DateTime.MinValue);
				return;
			}
			
			panelDisksInfo.Visible = true;

			if (this._bindingDiskInfoList == null)
				_bindingDiskInfoList = new BindingList<BindingDiskInfoData>();
			else
			{
				// The data source is detached before the list is cleared and bound again after
				// refilling.
				listDisksInfo.DataSource = null;
				_bindingDiskInfoList.Clear();
			}

			// Also refreshes the warning label; each row receives the returned flag.
			bool notificationOnLowDiskSapceIsOn = SetWarningEmailNotificationDisableLabel();

			foreach (LogicalDisksInfo disk in _serverInfoFormData.DiskInfo.ServerDisksArray)
			{
				// Only attached disks are listed; the full array is still what
				// DiskInfoPropertyChanged sends.
				if (disk.DiskIsAttached)
				{
					BindingDiskInfoData bindingItem = new BindingDiskInfoData(disk, notificationOnLowDiskSapceIsOn);
					_bindingDiskInfoList.Add(bindingItem);
				}
			}
			listDisksInfo.DataSource = _bindingDiskInfoList;
			
			listDisksInfo.SelectedItem = null;
			listDisksInfo.CurrentItem = null;
			SetDisksInfoRefreshTimeLabel(_serverInfoFormData.DiskInfo.LastRefreshTime);
		}

		/// <summary>
		/// Reads global settings synchronously. The flag is true only when settings exist, SMTP
		/// notification is enabled and Inffo.Type is not 0.
		/// </summary>
		private bool SetWarningEmailNotificationDisableLabel()
		{
			if (_serverInfoFormData == null)
				return false;

			SettingsInfo settings;
			Singleton<ServerWrapper>.Instance.Server.GetSettings(out settings);
			bool notificationOnLowDiskSapceIsOn = settings != null && settings.SmtpNotificationEnable &&
			                                      _serverInfoFormData.ServerInfo.Inffo.Type != 0;

			// When IsLicenceEqualOrBetter returns true for argument 3, the label appears only if
			// notifications are off; for Type 0 it is hidden; for any other licence it always
			// shows the no-licence text.
			if (ScriptManager.Helpers.LicenceHelper.IsLicenceEqualOrBetter(ServerInfo, 3, false))
			{
				lblWarningEmailNotificationDisabled.Text = strings.ServerForm_NotificationsDisabled;
				lblWarningEmailNotificationDisabled.Visible = !notificationOnLowDiskSapceIsOn;
			}
			else if (_serverInfoFormData.ServerInfo.Inffo.Type == 0)
			{
				lblWarningEmailNotificationDisabled.Visible = false;
			}
			else 
			{
				lblWarningEmailNotificationDisabled.Visible = true;
				lblWarningEmailNotificationDisabled.Text = strings.ServerForm_NotificationsDisabledNoLicence;
			}

			return notificationOnLowDiskSapceIsOn;
		}

		private void SetColors()
		{
			// Info Panels headers, Disks grid headers, databse transfer links
			selnorenPanelServer.HeaderColor = selnorenPanelScenarios.HeaderColor = selnorenPanelDisks.HeaderColor =
			linkRefreshDisksInfo.BackColor = linkBackupCopyReport.BackColor = GuiDesignInfo.INFO_BLOCK_HEADER_COLOR;

			// Info panles alternate gues color
			selnorenPanelServer.AlternateColor = selnorenPanelScenarios.AlternateColor = GuiDesignInfo.INFO_BLOCK_ALTERNATE_COLOR;

			// Server label
			lblWarningEmailNotificationDisabled.ForeColor = GuiDesignInfo.SERVER_FORM_NOTIFICATION_DISABLED_COLOR;

			// Link colors
			linkRefresh.LinkColor = 
			linkActivateDeactivate.LinkColor =
			linkConnectionSettings.LinkColor = 
			linkRefreshDisksInfo.LinkColor =
			linkBackupCopyReport.LinkColor = 
				GuiDesignInfo.LINK_COLOR;
		}

		/// <summary>
		/// Moves only siblings whose top is below the changed control's top. Example: a panel at Y
		/// 100 grows by 40, so a sibling at Y 250 moves to 290 while controls at Y 100 or above
		/// stay.
		/// </summary>
		private void ChangeYPosForControlsBelow(Control control, int diff)
		{
			Control parent = control.Parent;
			foreach (Control control1 in parent.Controls)
			{
				if (control1.Location.Y > control.Location.Y)
					control1.Location = new Point(control1.Location.X, control1.Location.Y + diff);
			}
		}

		/// <summary>
		/// Only direct children that are SelnorenPanel are fitted; nested controls are left to
		/// their panels.
		/// </summary>
		private void FitSelnorenControls(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				if (control is SelnorenPanel)
				{
					((control as SelnorenPanel)).FitSize();
				}
			}
		}
		#endregion

		#region IServerCallback interface implementation
		/// <summary>
		/// Only stores the result for the shown server; the licence row shows it the next time
		/// UpdateSqlServerLicenceStatus runs.
		/// </summary>
		public void UpdateSqlServerExtensionFinished(int serverId, SmError result, OutputMessageInfo[] messages)
		{
			if (ServerInfo.Id == serverId)
			{
				ServerInfo.LastUpdateSqlExtentionErrCode = result;
				ServerInfo.LastUpdateSqlExtentionErrMessages = messages;
			}
		}
		#endregion

		#region ISettingsCallback interface implementation
		/// <summary>
		/// The SMTP setting feeds both the warning label and every disk row, so both are redrawn.
		/// </summary>
		public void SettingsChanges()
		{
			SetWarningEmailNotificationDisableLabel();
			FillDisksInfoTable();
		}
		#endregion
	}
}
