/*
 * Shows the scenarios of one maintenance policy in a Telerik grid that lives inside another
 * window, and drives add, edit, delete, run, cancel, refresh and schedule actions on them through
 * the ServerWrapper singleton. FillScenariosListTable loads the list from the server. Each row
 * keeps its ScenarioInfo in Tag, and AddScenario, ChangeScenarioListItem and
 * UpdateScenarioNameAndSchedule fill in the name, last run time, result text and a boolean
 * schedule flag held in the clock cell's Tag. CellFormatting turns these values into colors and
 * icons, depending on whether the policy is active. While visible, the form is subscribed to
 * server scenario callbacks; these are moved onto the UI thread before a row is refreshed and the
 * host's public delegates are raised.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using ScriptManager.GUI.Dialogs.Scenario;
using ScriptManager.GUI.ScenarioPropsForm;
using ScriptManager.Helpers;

using ScriptManagerServer;
using ScriptManagerServer.Core.Types;

namespace ScriptManager.GUI.MainContentSubForms.MaintenancePolicy
{
	/// <summary>
	/// Grid of a policy's scenarios plus its toolbar and context menu; it also receives scenario
	/// callbacks from the server while it is shown.
	/// </summary>
	public class MaintenancePolicyScenariosForm : Telerik.WinControls.UI.RadForm, IScriptManagerScenariosCallback
	{
		/// <summary>
		/// Grid column names; they must match the names given to the columns in
		/// InitializeComponent, because every cell is looked up by these strings.
		/// </summary>
		private const string SCENARIO_CLOCK_COLUMN   = "clockImage";
		private const string SCENARIO_NAME_COLUMN    = "scenarioName";
		private const string SCENARIO_STATUS_COLUMN  = "LastResult";
		private const string SCENARIO_LASTEXECUTION_COLUMN = "lastExecution";

		/// <summary>
		/// Context menu item names; they serve as the item Name and as the resource key in
		/// InitializeComponent, and InitContextMenu finds the items by them.
		/// </summary>
		private const string CONTEXT_MENU_ADD     = "menuAdd";
		private const string CONTEXT_MENU_EDIT    = "menuEdit";
		private const string CONTEXT_MENU_DELETE  = "menuDelete";
		private const string CONTEXT_MENU_EXECUTE = "menuExecute";
		private const string CONTEXT_MENU_CANCEL  = "menuCancel";
		private const string CONTEXT_MENU_REFRESH = "menuRefresh";

		/// <summary>
		/// Hooks the host sets to follow this grid. SelectedScenarioChanged, ScenarioCompleted,
		/// ScenarioStarted and ScenarioChanged are invoked without a null check, so they must be
		/// assigned before the list is filled or callbacks arrive; ScenarioAdded and
		/// ScenarioDeleted are checked first.
		/// </summary>
		public SelectedScenarioChanged SelectedScenarioChangedDelegate;
		public ScenarioCompleted ScenarioCompletedDelegate;
		public ScenarioStarted ScenarioStartedDelegate;
		public ScenarioChanged ScenarioChangedDelegate;
		public ScenarioAdded ScenarioAddedDelegate;
		public ScenarioDeleted ScenarioDeletedDelegate;

		/// <summary>
		/// Policy whose scenarios are shown; its IsActive flag decides every color and schedule
		/// icon. FillScenariosListTable replaces it only when it is given a non-null policy.
		/// </summary>
		private MaintenancePolicyInfo _policyInfo;
		/// <summary>
		/// Server passed on to the scenario, run and delete dialogs; it stays null until
		/// FillScenariosListTable receives one.
		/// </summary>
		private ServerInfo            _serverInfo;

		private System.ComponentModel.IContainer components;
		private Telerik.WinControls.UI.RadCommandBar commandBar;
		private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
		private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
		private Telerik.WinControls.UI.CommandBarButton btnAddScenario;
		private Telerik.WinControls.UI.CommandBarButton btnEditScenario;
		private Telerik.WinControls.UI.CommandBarButton btnDeleteScenario;
		private Telerik.WinControls.UI.CommandBarButton btnRunScenario;
		private Telerik.WinControls.UI.CommandBarButton btnRefreshScenarios;
		private Telerik.WinControls.UI.RadGridView scenariosList;
		private Telerik.WinControls.UI.RadContextMenu contextMenu;
		private Telerik.WinControls.UI.RadMenuItem menuAdd;
		private Telerik.WinControls.UI.RadMenuItem menuEdit;
		private Telerik.WinControls.UI.RadMenuItem menuDelete;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem1;
		private Telerik.WinControls.UI.RadMenuItem menuExecute;
		private Telerik.WinControls.UI.RadMenuItem menuCancel;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem2;
		private Telerik.WinControls.UI.RadMenuItem menuRefresh;
		private Telerik.WinControls.UI.CommandBarButton btnSchedule;

		public MaintenancePolicyScenariosForm(MaintenancePolicyInfo policyInfo)
		{
			// Must come first: the grid columns and menu items it creates are looked up by name in
			// the calls below.
			InitializeComponent();
			_policyInfo = policyInfo;

			// A non-top-level form can be placed inside another control's Controls collection like
			// a panel.
			this.TopLevel = false;

			PrepareCommandBar();
			InitContextMenu();
			SetColumsName();

			scenariosList.GridViewElement.BorderWidth = 0;
		}

		/// <summary>
		/// Removes the borders from the command bar, its rows and strips, and stretches each strip
		/// across the full width.
		/// </summary>
		private void PrepareCommandBar()
		{
			commandBar.CommandBarElement.DrawBorder = false;
			foreach (CommandBarRowElement row in commandBar.CommandBarElement.Rows)
			{
				row.DrawBorder = false;
				row.BorderWidth = 0;

				foreach (CommandBarStripElement strip in row.Strips)
				{
					strip.StretchHorizontally = true;
					strip.DrawBorder = false;
				}
			}
		}

		/// <summary>
		/// Sends the context menu items to the same handlers as the toolbar buttons, so both paths
		/// behave the same; InitializeComponent gives the menu items no Click handlers of their
		/// own.
		/// </summary>
		private void InitContextMenu()
		{
			contextMenu.Items[CONTEXT_MENU_ADD].Click     += new EventHandler(btnAdd_Click);
			contextMenu.Items[CONTEXT_MENU_EDIT].Click    += new EventHandler(btnEditScenario_Click);
			contextMenu.Items[CONTEXT_MENU_DELETE].Click  += new EventHandler(btnDeleteScenario_Click);
			contextMenu.Items[CONTEXT_MENU_EXECUTE].Click += new EventHandler(btnRunScenario_Click);
			contextMenu.Items[CONTEXT_MENU_CANCEL].Click  += new EventHandler(CancelScenario_Click);
			contextMenu.Items[CONTEXT_MENU_REFRESH].Click += new EventHandler(btnRefreshScenarios_Click);
		}

		/// <summary>
		/// Header captions come from localized strings; the narrow clock column keeps no caption.
		/// </summary>
		private void SetColumsName()
		{
			scenariosList.Columns[SCENARIO_NAME_COLUMN].HeaderText = Properties.strings.ColumnName_Scenario;
			scenariosList.Columns[SCENARIO_LASTEXECUTION_COLUMN].HeaderText = Properties.strings.ColumnName_LastExecution;
			scenariosList.Columns[SCENARIO_STATUS_COLUMN].HeaderText = Properties.strings.ColumnName_LastResult;
		}

		private void MaintenancePolicyScenariosForm_Load(object sender, EventArgs e)
		{
			// Anchored to the top, left and right, so the embedded form widens with its host but
			// keeps its height.
			this.Anchor = (AnchorStyles.Top |
						   AnchorStyles.Left |
						   AnchorStyles.Right);
		}

		private void MaintenancePolicyScenariosForm_VisibleChanged(object sender, EventArgs e)
		{
			// The callback subscription follows visibility, so a hidden instance gets no scenario
			// events and each new show subscribes again.
			if (this.Visible)
				Singleton<ServerWrapper>.Instance.Subscibe(this);
			else
				Singleton<ServerWrapper>.Instance.Unsubscibe(this);
		}

		public void ShowAddScenarioDialog()
		{
			// Reuses the toolbar button's click so the add logic stays in btnAdd_Click.
			btnAddScenario.PerformClick();
		}

		public void TooglePolicyEnableState()
		{
			// The local policy object is flipped first and then sent as a whole to the server.
			_policyInfo.IsActive = !_policyInfo.IsActive;

			Singleton<ServerWrapper>.Instance.Server.UpdateMaintenancePolicy(_policyInfo);

			// Schedule flags are read again for each row, and the grid is then told its data
			// changed so CellFormatting repaints names, dates, statuses and icons with the new
			// IsActive value.
			foreach (GridViewRowInfo row in scenariosList.Rows)
			{
				UpdateScenarioNameAndSchedule(row);
			}

			scenariosList.TableElement.Update(GridUINotifyAction.DataChanged);

			// After the grid is updated, other listeners are told about the new flag and the
			// server reloads its schedules so the change takes effect.
			SelnorenEventsRedirector.Instance.PolicyActiveFlagChanged(_policyInfo.Id, _policyInfo.IsActive);

			Singleton<ServerWrapper>.Instance.Server.ReloadAllSchedules();
		}

		/// <summary>
		/// Заполняет список сценариев, загружая его с сервера.
		/// Сема сервера и политика обслуживания сохраняются в полях класса.
		/// </summary>
		/// <param name="policyInfo">Политика обслуживания, для которой загружаются сценарии</param>
		/// <param name="serverInfo">Сервер</param>
		public void FillScenariosListTable(MaintenancePolicyInfo policyInfo, ServerInfo serverInfo = null)
		{
			// A null argument keeps the stored value, which lets the refresh button reload the
			// same policy by passing nulls.
			if (policyInfo != null)
				_policyInfo = policyInfo;

			if (serverInfo != null)
				_serverInfo = serverInfo;

			// Rows are cleared before the server call, so a failed load leaves the grid empty.
			scenariosList.Rows.Clear();

			try
			{
				if (_policyInfo != null)
				{
					ScenarioInfo[] scenarios;
					// The list is fetched by policy id; on a failure code the message for that
					// code is shown and no rows are added.
					SmError result = Singleton<ServerWrapper>.Instance.Server.GetScenarioList(out scenarios, _policyInfo.Id);
					if (result != SmError.Success)
					{
						MessageBox.Show(ErrorMessages.GetMessage(result), ScriptManager.Properties.strings.ErrorWord);
					}
					else
					{
						// Rows are added in one batch, but each AddScenario still makes two server
						// calls (last log entry and schedule), so 10 scenarios cost 1 + 20 calls.
						scenariosList.BeginUpdate();
						foreach (ScenarioInfo scenario in scenarios)
						{
							AddScenario(scenario);
						}
						scenariosList.EndUpdate();

						// After a load the first row is made selected and current, and the host is
						// told about it directly.
						if (scenariosList.Rows.Count > 0)
						{
							scenariosList.Rows[0].IsSelected = true;
							scenariosList.Rows[0].IsCurrent  = true;

							ScenarioInfo scenario = scenariosList.Rows[0].Tag as ScenarioInfo;

							SelectedScenarioChangedDelegate(scenario.Name, scenario.Id);
						}
					}
				}

				// An empty list, a missing policy or a failed load all report an empty name and id
				// 0 to the host.
				if (scenariosList.Rows.Count == 0)
					SelectedScenarioChangedDelegate("", 0);
			}
			catch (ServerWrapperException)
			{
				// A ServerWrapperException is taken as the service not running; the grid stays
				// cleared.
				MessageBox.Show(Properties.strings.SrvErrorServiceNotStarted);
			}
		}

		/// <summary>
		/// Добавляет запись о сценарии
		/// </summary>
		private void AddScenario(ScenarioInfo scenarioInfo)
		{
			// Builds one row: Tag holds the ScenarioInfo that every other handler reads back.
			// DateTime.MinValue and an empty status are placeholders that the two calls below
			// overwrite, and MinValue is shown as a blank cell.
			GridViewRowInfo item = new GridViewRowInfo(scenariosList.MasterView);
			item.Cells[SCENARIO_NAME_COLUMN].Value = scenarioInfo.Name;

			item.IsSelected = false;
			item.Cells[SCENARIO_LASTEXECUTION_COLUMN].Value = System.DateTime.MinValue;
			item.Cells[SCENARIO_STATUS_COLUMN].Value = "";
			item.Tag = scenarioInfo;

			scenariosList.Rows.Add(item);

			ChangeScenarioListItem(item, scenarioInfo.Id);
			UpdateScenarioNameAndSchedule(item);
		}

		private void UpdateScenarioNameAndSchedule(GridViewRowInfo rowInfo)
		{
			// The schedule flag is true only when the server returns a schedule and it is enabled;
			// a missing or disabled schedule gives false. CellFormatting reads this Tag to choose
			// the clock icon.
			ScenarioInfo scenario = (ScenarioInfo)rowInfo.Tag;
			GridViewCellInfo scheduleCell = rowInfo.Cells[SCENARIO_CLOCK_COLUMN];
			ScheduleInfo schedule;

			Singleton<ServerWrapper>.Instance.Server.GetScheduleInfo(out schedule, scenario.Id, ScheduleObjectType.Scenario);
			if (schedule == null || !schedule.Enabled)
				scheduleCell.Tag = false;
			else
				scheduleCell.Tag = true;

			// The name is written again from the ScenarioInfo in Tag, so this also refreshes a row
			// after an edit or a policy toggle.
			rowInfo.Cells[SCENARIO_NAME_COLUMN].Value = scenario.Name;
		}

		/// <summary>
		/// Обновляет время последнего запуска и состояние сценария в списке
		/// </summary>
		/// <param name="item">Элемент списка</param>
		/// <param name="scenarioId">Сценарий</param>
		private void ChangeScenarioListItem(GridViewRowInfo item, int scenarioId)
		{
			ScenarioServiceLogItem logItem = null;
			// Only the last service log entry for the scenario is asked for.
			SmError result = Singleton<ServerWrapper>.Instance.Server.GetLastServiceLogItemForScenario(out logItem, scenarioId);
			// With an error code or no log entry, the row shows a blank time and the unknown word.
			if (result != SmError.Success || logItem == null)
			{
				item.Cells[SCENARIO_LASTEXECUTION_COLUMN].Value = System.DateTime.MinValue;
				item.Cells[SCENARIO_STATUS_COLUMN].Value = ScriptManager.Properties.strings.UnknownWord;
				return;
			}

			// Tag keeps the raw result code so CellFormatting can pick a color without reading the
			// displayed text.
			item.Cells[SCENARIO_LASTEXECUTION_COLUMN].Value = logItem.StartTime;
			item.Cells[SCENARIO_STATUS_COLUMN].Value = ErrorMessages.GetServiceLogError(logItem.Result);
			item.Cells[SCENARIO_STATUS_COLUMN].Tag = logItem.Result;
		}

		/// <summary>
		/// Обновляет состояние сценария в списке
		/// </summary>
		/// <param name="scenarioId">Сценарий</param>
		private void ChangeScenarioLastStatus(int scenarioId)
		{
			// Scans every row and refreshes each row whose scenario id matches; rows with other
			// ids are untouched.
			foreach (GridViewRowInfo item in scenariosList.Rows)
			{
				ScenarioInfo scenario = (ScenarioInfo)item.Tag;
				if (scenario.Id == scenarioId)
					ChangeScenarioListItem(item, scenario.Id);
			}
		}

		private void scenariosList_SelectionChanged(object sender, EventArgs e)
		{
			// Only the first selected row is reported to the host.
			if (scenariosList.SelectedRows.Count > 0)
			{
				GridViewRowInfo item = scenariosList.SelectedRows[0];
				ScenarioInfo scenario = item.Tag as ScenarioInfo;
				if (scenario != null)
				{
					SelectedScenarioChangedDelegate(scenario.Name, scenario.Id);
				}
			}
		}
		
		private void scenariosList_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// A left double click opens the edit dialog, through the same button as the toolbar.
			if (e.Button == MouseButtons.Left)
				btnEditScenario.PerformClick();
		}

		/// <summary>
		/// Runs for every visible cell as it is painted and turns row values into text, images and
		/// colors. Branches return early, so only the name and last execution columns reach the
		/// policy-state coloring at the end.
		/// </summary>
		private void scenariosList_CellFormatting(object sender, CellFormattingEventArgs e)
		{
			// Turning IsCurrent off keeps the current-cell highlight from being drawn.
			if (e.CellElement.IsCurrent)
				e.CellElement.IsCurrent = false;

			GridViewDataColumn dataColumn = e.CellElement.ColumnInfo as GridViewDataColumn;
			if (dataColumn != null)
			{
				// Any data cell holding DateTime.MinValue (the placeholder for "never run") shows
				// empty text.
				DateTime? dateValue = e.CellElement.RowInfo.Cells[dataColumn.Name].Value as DateTime?;
				if (dateValue.HasValue && dateValue.Value == DateTime.MinValue)
					e.CellElement.Text = "";
			}

			if (e.Column.Name.Equals(SCENARIO_STATUS_COLUMN, StringComparison.OrdinalIgnoreCase))
			{
				string errorText = e.CellElement.Value as string;
				// A status text equal to the text for a null result is drawn with an animated
				// progress image in black; any other text gets its color from the result code.
				if (errorText.Equals(ErrorMessages.GetServiceLogError(null)))
				{
					e.CellElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
					e.CellElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
					e.CellElement.Image = Properties.Resources.animated_progress2;
					e.CellElement.ForeColor = System.Drawing.Color.Black;
					return;
				}
				else
				{
					// Сбрасываем анимированную картинку
					e.CellElement.ResetValue(LightVisualElement.ImageProperty, ValueResetFlags.Local);
					e.CellElement.ResetValue(LightVisualElement.ImageAlignmentProperty, ValueResetFlags.Local);
					e.CellElement.ResetValue(LightVisualElement.TextImageRelationProperty, ValueResetFlags.Local);

					// Tag is null when no log entry was found, and GetStatusColor then uses the
					// neutral or disabled color.
					ServiceLogScenarioError? result = e.Row.Cells[SCENARIO_STATUS_COLUMN].Tag as ServiceLogScenarioError?;
					e.CellElement.ForeColor = GetStatusColor(result);
					return;
				}
			}

			if (e.Column.Name.Equals(SCENARIO_CLOCK_COLUMN, StringComparison.OrdinalIgnoreCase))
			{
				// A clock cell whose Tag was never set gets no icon here.
				GridViewCellInfo scheduleCell = e.CellElement.RowInfo.Cells[SCENARIO_CLOCK_COLUMN];
				if (scheduleCell.Tag != null)
				{
					bool scheduleEnabled = (bool)scheduleCell.Tag;
					e.CellElement.Image = GetScheduleIcon(scheduleEnabled);
				}

				return;
			}
			
			// Name and last execution text are grayed while the policy is inactive.
			if (!_policyInfo.IsActive)
			{
				e.CellElement.ForeColor = Custom.GuiDesignInfo.POLICY_FORM_SCENARIO_DISABLED_COLOR;
			}
			else
			{
				e.CellElement.ForeColor = Custom.GuiDesignInfo.POLICY_FORM_SCENARIO_NORMAL_COLOR;
			}

		}

		/// <summary>
		/// Picks the status color from policy state and result: active with Success gives OK, with
		/// another result gives ERROR, with none gives NORMAL; inactive with Success gives
		/// OK_DISABLED, with another result gives ERROR_DISABLED, with none gives DISABLED.
		/// </summary>
		private Color GetStatusColor(ServiceLogScenarioError? result)
		{
			Color labelColor = Custom.GuiDesignInfo.POLICY_FORM_SCENARIO_NORMAL_COLOR;

			if (_policyInfo.IsActive)
			{
				if (result.HasValue)
				{
					if (result.Value == ServiceLogScenarioError.Success)
						labelColor = Custom.GuiDesignInfo.POLICY_FORM_SCENARIO_STATUS_OK_COLOR;
					else
						labelColor = Custom.GuiDesignInfo.POLICY_FORM_SCENARIO_STATUS_ERROR_COLOR;
				}
			}
			else
			{
				labelColor = Custom.GuiDesignInfo.POLICY_FORM_SCENARIO_DISABLED_COLOR;
				if (result.HasValue)
				{
					if (result.Value == ServiceLogScenarioError.Success)
						labelColor = Custom.GuiDesignInfo.POLICY_FORM_SCENARIO_STATUS_OK_DISABLED_COLOR;
					else
						labelColor = Custom.GuiDesignInfo.POLICY_FORM_SCENARIO_STATUS_ERROR_DISABLED_COLOR;
				}

			}

			return labelColor;
		}

		/// <summary>
		/// Chooses one of four icons: active with an enabled schedule gives schedule_ok16, active
		/// without one gives schedule_absent16, and inactive gives the matching disabled variants.
		/// </summary>
		private Image GetScheduleIcon(bool scheduleEnabled)
		{
			Image imageResult = null;
			
			if (_policyInfo.IsActive)
			{
				imageResult = Properties.Resources.schedule_absent16;
				if (scheduleEnabled && _policyInfo.IsActive)
					imageResult = Properties.Resources.schedule_ok16;
			}
			else
			{
				imageResult = Properties.Resources.schedule_absent_disabled16;
				if (scheduleEnabled)
				{
					imageResult = Properties.Resources.schedule_ok_disabled16;
				}
			}

			return imageResult;
		}


		private void scenariosList_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
		{
			// The menu opens only when a row is selected; otherwise opening is cancelled. Cancel
			// is enabled only if the server reports the scenario as started, and this is checked
			// each time the menu opens.
			if (AnyScenarioSelected())
			{
				ScenarioInfo si = scenariosList.SelectedRows[0].Tag as ScenarioInfo;
				bool isStarted = Singleton<ServerWrapper>.Instance.Server.IsScenarioStarted(si.Id);
				contextMenu.Items[CONTEXT_MENU_CANCEL].Enabled = isStarted;

				e.ContextMenu = contextMenu.DropDown;
			}
			else
			{
				e.Cancel = true;
			}
		}

		#region обработчики команд

		/// <summary>
		/// Выполняет диалог создания сценария
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			// A row is added if the dialog returns OK or its ScenarioSaved flag is set, so a
			// scenario saved before the dialog was closed some other way still shows up. The
			// dialog is disposed explicitly afterwards.
			ScenarioPropsForm.ScenarioPropsForm scenarioForm = new ScenarioPropsForm.ScenarioPropsForm(_serverInfo, _policyInfo, _policyInfo.ForStandaloneSelnorenJobs);
			if (scenarioForm.ShowDialog(this) == DialogResult.OK || scenarioForm.ScenarioSaved)
			{
				AddScenario(scenarioForm.ScenarioInfo);
				scenariosList.TableElement.Update(GridUINotifyAction.DataChanged);

                if (ScenarioAddedDelegate != null)
                    ScenarioAddedDelegate(scenarioForm.ScenarioInfo.Id);
			}
			scenarioForm.Dispose();
		}

		/// <summary>
		/// Выполняет диалог редактирования сценария
		/// </summary>
		private void btnEditScenario_Click(object sender, EventArgs e)
		{
			// The row is refreshed and the host told only when the edit dialog returns OK.
			if (AnyScenarioSelected())
			{
				GridViewRowInfo item = scenariosList.SelectedRows[0];
				ScenarioInfo scenario = (ScenarioInfo)item.Tag;

				using (ScenarioPropsForm.ScenarioPropsForm scenarioForm = new ScenarioPropsForm.ScenarioPropsForm(_serverInfo, _policyInfo, _policyInfo.ForStandaloneSelnorenJobs, scenario))
				{
					if (scenarioForm.ShowDialog(this) == DialogResult.OK)
					{
						UpdateScenarioNameAndSchedule(item);
						scenariosList.TableElement.Update(GridUINotifyAction.DataChanged);
						ScenarioChangedDelegate(scenario.Id);
					}
				}
			}
		}

		/// <summary>
		/// Удаляет сценарий
		/// </summary>
		private void btnDeleteScenario_Click(object sender, EventArgs e)
		{
			// With no selection, a warning is shown and nothing is deleted.
			if (!AnyScenarioSelected())
			{
				RadMessageBox.Show(this, ScriptManager.Properties.strings.NoSelectedScenario, ScriptManager.Properties.strings.WarningWord);
				return;
			}

			ScenarioInfo scenario = scenariosList.SelectedRows[0].Tag as ScenarioInfo;
			if (scenario != null)
			{
				string askText = String.Format(ScriptManager.Properties.strings.SureDeleteSceanrio, scenario.Name);

				DialogResult askResult = RadMessageBox.Show(this, askText, ScriptManager.Properties.strings.WarningWord,
					MessageBoxButtons.YesNo, RadMessageIcon.Exclamation);

				if (askResult == DialogResult.Yes)
				{
					// Deletion runs inside a modal wait dialog that takes the id and name as a
					// tuple and cannot be cancelled; its ErrorCode reports the outcome.
					PleaseWaitForm deleteForm = new PleaseWaitForm(_serverInfo, PleaseWaitMode.DeleteScenario);
					deleteForm.Param = new Tuple<int, string>(scenario.Id, scenario.Name);
					deleteForm.DisableCancel = true;
					deleteForm.ShowDialog(this);

					// On failure the detailed ErrorDescription is preferred over the generic
					// message, and the row is kept.
					if (deleteForm.ErrorCode != SmError.Success)
					{
						String msg = ScriptManager.Properties.strings.ScenatioDeletingError;
						if (!String.IsNullOrEmpty(deleteForm.ErrorDescription))
						{
							msg = deleteForm.ErrorDescription;
						}

						RadMessageBox.Show(this, msg, ScriptManager.Properties.strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
						return;
					}

                    // The host is told before the row leaves the grid; because the wait dialog was
                    // modal, the selected row is still the deleted scenario's row.
                    if (ScenarioDeletedDelegate != null)
                        ScenarioDeletedDelegate(scenario.Id);

					scenariosList.SelectedRows[0].Delete();
					// Listeners get the deleted scenario's id together with the flag true.
					SelnorenEventsRedirector.Instance.ScenariosCountChanged(scenario.Id, true);
				}
			}
		}

		/// <summary>
		/// Останавливает сценарий
		/// </summary>
		private void CancelScenario_Click(object sender, EventArgs e)
		{
			try
			{
				// Reached only from the context menu, which opens only when a row is selected, so
				// SelectedRows[0] exists.
				ScenarioInfo si = scenariosList.SelectedRows[0].Tag as ScenarioInfo;
				Singleton<ServerWrapper>.Instance.Server.CancelScenario(si.Id);
			}
			catch (ServerWrapperException)
			{
				MessageBox.Show(ScriptManager.Properties.strings.SrvErrorServiceNotStarted);
			}
		}

		/// <summary>
		/// Выполняет диалог запуска сценария
		/// </summary>
		private void btnRunScenario_Click(object sender, EventArgs e)
		{
			try
			{
				if (AnyScenarioSelected())
				{
					GridViewRowInfo item = scenariosList.SelectedRows[0];
					ScenarioInfo scenario = (ScenarioInfo)item.Tag;

					// Runs the scenario through a modal execution dialog; the grid is updated
					// later by the start and completion callbacks, not here.
					using (ExecuteScenarioForm execScenarioForm = new ExecuteScenarioForm(_serverInfo, scenario, null, _policyInfo))
					{
						execScenarioForm.ShowDialog(this);
					}
				}
				else
				{
					MessageBox.Show(ScriptManager.Properties.strings.NoSelectedScenario);
				}
			}
			catch (ServerWrapperException)
			{
				MessageBox.Show(ScriptManager.Properties.strings.SrvErrorServiceNotStarted);
			}
		}

		private void btnRefreshScenarios_Click(object sender, EventArgs e)
		{
			// Passing nulls reloads the list for the stored policy and server.
			FillScenariosListTable(null, null);
		}

		/// <summary>
		/// Выполняет диалог расписания
		/// </summary>
		private void btnSchedule_Click(object sender, EventArgs e)
		{
			// Without a selection the button does nothing; the schedule flag and icons are
			// refreshed only when the schedule dialog returns OK.
			GridViewRowInfo item = null;

			if (scenariosList.SelectedRows.Count > 0)
			{
				item = scenariosList.SelectedRows[0];
				ScenarioInfo scenario = item.Tag as ScenarioInfo;

				using (ScriptManager.Schedule.ScheduleScenarioMainForm scheduleDlg = new ScriptManager.Schedule.ScheduleScenarioMainForm(scenario.Id, ScheduleObjectType.Scenario, false))
				{
					DialogResult dialogResult = scheduleDlg.ShowDialog(this);
					if (dialogResult == DialogResult.OK)
					{
						UpdateScenarioNameAndSchedule(item);
						scenariosList.TableElement.Update(GridUINotifyAction.DataChanged);
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Определяет, выделен ли хотя один сценарий
		/// </summary>
		private bool AnyScenarioSelected()
		{
			// True only if the grid has rows and at least one of them is selected.
			bool result = (scenariosList.Rows.Count > 0 && scenariosList.SelectedRows.Count > 0);
			return result;
		}


		#region IServerScenarioCallback Members

		/// <summary>
		/// Server callback; BeginInvoke queues the work onto the UI thread without blocking the
		/// caller. The row's last log entry is read again before the host is told the scenario
		/// started.
		/// </summary>
		public void ScenarioStarted(int scenarioId)
		{
			this.BeginInvoke(new MethodInvoker(() =>
			{
				ChangeScenarioLastStatus(scenarioId);
				ScenarioStartedDelegate(scenarioId);
			}));
		}

		#endregion

		#region IScriptManagerTasksCallback Members

		/// <summary>
		/// Task-level callbacks are part of the interface but are ignored here; the grid tracks
		/// only whole scenarios.
		/// </summary>
		public void TaskStarted(int scenatioId, int taskId, int lineNumber)
		{
		}

		public void TaskDbStarted(int scenatioId, int taskId, int lineNumber, string dbName)
		{
		}

		public void TaskDbCompletion(int scenatioId, int taskId, int lineNumber, string dbName, SmError errorCode)
		{
		}

		public void TaskOutput(int scenatioId, int taskId, int lineNumber, string msg, bool isError)
		{
		}

		public void TaskCompletion(int scenatioId, int taskId, int lineNumber, SmError errorCode, string errorText)
		{
		}

		/// <summary>
		/// Same pattern as ScenarioStarted: on the UI thread the row's last result is refreshed
		/// first, then the host is told the scenario finished.
		/// </summary>
		public void ScenarioCompletion(int scenarioId, SmError errorCode, string errorText)
		{
			this.BeginInvoke(new MethodInvoker(() =>
			{
				ChangeScenarioLastStatus(scenarioId);
				ScenarioCompletedDelegate(scenarioId);
			}));
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which owns the context menu, before the base form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The column and menu item names come from the constants above, which the
		/// rest of the class uses for lookups, so changing a name here without changing the
		/// constant breaks those lookups.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenancePolicyScenariosForm));
			Telerik.WinControls.UI.GridViewImageColumn clockColumn = new Telerik.WinControls.UI.GridViewImageColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn nameColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewDateTimeColumn lastExecutionColumn = new Telerik.WinControls.UI.GridViewDateTimeColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn statusColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			this.scenariosList = new Telerik.WinControls.UI.RadGridView();
			this.commandBar = new Telerik.WinControls.UI.RadCommandBar();
			this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
			this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
			this.btnAddScenario = new Telerik.WinControls.UI.CommandBarButton();
			this.btnEditScenario = new Telerik.WinControls.UI.CommandBarButton();
			this.btnDeleteScenario = new Telerik.WinControls.UI.CommandBarButton();
			this.btnRunScenario = new Telerik.WinControls.UI.CommandBarButton();
			this.btnRefreshScenarios = new Telerik.WinControls.UI.CommandBarButton();
			this.btnSchedule = new Telerik.WinControls.UI.CommandBarButton();
			this.contextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.menuAdd = new Telerik.WinControls.UI.RadMenuItem();
			this.menuEdit = new Telerik.WinControls.UI.RadMenuItem();
			this.menuDelete = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.menuExecute = new Telerik.WinControls.UI.RadMenuItem();
			this.menuCancel = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.menuRefresh = new Telerik.WinControls.UI.RadMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.scenariosList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scenariosList.MasterTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.commandBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// scenariosList
			// 
			resources.ApplyResources(this.scenariosList, "scenariosList");
			this.scenariosList.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this.scenariosList.Cursor = System.Windows.Forms.Cursors.Default;
			this.scenariosList.EnableHotTracking = false;
			this.scenariosList.ForeColor = System.Drawing.Color.Black;
			this.scenariosList.MasterTemplate.AllowAddNewRow = false;
			this.scenariosList.MasterTemplate.AllowColumnReorder = false;
			this.scenariosList.MasterTemplate.AllowDeleteRow = false;
			this.scenariosList.MasterTemplate.AllowEditRow = false;
			this.scenariosList.MasterTemplate.AllowRowResize = false;
			this.scenariosList.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
			clockColumn.AllowResize = false;
			clockColumn.EnableExpressionEditor = false;
			clockColumn.Name = SCENARIO_CLOCK_COLUMN;
			clockColumn.Width = 24;
			nameColumn.EnableExpressionEditor = false;
			nameColumn.Name = SCENARIO_NAME_COLUMN;
			nameColumn.Width = 378;
			lastExecutionColumn.EnableExpressionEditor = false;
			lastExecutionColumn.Format = System.Windows.Forms.DateTimePickerFormat.Long;
			lastExecutionColumn.Name = SCENARIO_LASTEXECUTION_COLUMN;
			lastExecutionColumn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			lastExecutionColumn.Width = 188;
			statusColumn.EnableExpressionEditor = false;
			statusColumn.Name = SCENARIO_STATUS_COLUMN;
			statusColumn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			statusColumn.Width = 202;
			this.scenariosList.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
				clockColumn,
				nameColumn,
				lastExecutionColumn,
				statusColumn});
			this.scenariosList.MasterTemplate.EnableAlternatingRowColor = true;
			this.scenariosList.MasterTemplate.EnableGrouping = false;
			this.scenariosList.MasterTemplate.ShowRowHeaderColumn = false;
			this.scenariosList.Name = "scenariosList";
			this.scenariosList.ReadOnly = true;
			this.scenariosList.RootElement.AccessibleDescription = resources.GetString("scenariosList.RootElement.AccessibleDescription");
			this.scenariosList.RootElement.AccessibleName = resources.GetString("scenariosList.RootElement.AccessibleName");
			this.scenariosList.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("scenariosList.RootElement.Alignment")));
			this.scenariosList.RootElement.AngleTransform = ((float)(resources.GetObject("scenariosList.RootElement.AngleTransform")));
			this.scenariosList.RootElement.FlipText = ((bool)(resources.GetObject("scenariosList.RootElement.FlipText")));
			this.scenariosList.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("scenariosList.RootElement.Margin")));
			this.scenariosList.RootElement.Text = resources.GetString("scenariosList.RootElement.Text");
			this.scenariosList.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("scenariosList.RootElement.TextOrientation")));
			this.scenariosList.ShowGroupPanel = false;
			this.scenariosList.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.scenariosList_CellFormatting);
			this.scenariosList.SelectionChanged += new System.EventHandler(this.scenariosList_SelectionChanged);
			this.scenariosList.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.scenariosList_ContextMenuOpening);
			this.scenariosList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.scenariosList_MouseDoubleClick);
			// 
			// commandBar
			// 
			resources.ApplyResources(this.commandBar, "commandBar");
			this.commandBar.Name = "commandBar";
			this.commandBar.RootElement.AccessibleDescription = resources.GetString("commandBar.RootElement.AccessibleDescription");
			this.commandBar.RootElement.AccessibleName = resources.GetString("commandBar.RootElement.AccessibleName");
			this.commandBar.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("commandBar.RootElement.Alignment")));
			this.commandBar.RootElement.AngleTransform = ((float)(resources.GetObject("commandBar.RootElement.AngleTransform")));
			this.commandBar.RootElement.FlipText = ((bool)(resources.GetObject("commandBar.RootElement.FlipText")));
			this.commandBar.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("commandBar.RootElement.Margin")));
			this.commandBar.RootElement.Text = resources.GetString("commandBar.RootElement.Text");
			this.commandBar.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("commandBar.RootElement.TextOrientation")));
			this.commandBar.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
				this.commandBarRowElement1});
			// 
			// commandBarRowElement1
			// 
			this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
			this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
				this.commandBarStripElement1});
			resources.ApplyResources(this.commandBarRowElement1, "commandBarRowElement1");
			// 
			// commandBarStripElement1
			// 
			resources.ApplyResources(this.commandBarStripElement1, "commandBarStripElement1");
			this.commandBarStripElement1.Grip.AccessibleDescription = resources.GetString("resource.AccessibleDescription");
			this.commandBarStripElement1.Grip.AccessibleName = resources.GetString("resource.AccessibleName");
			this.commandBarStripElement1.Grip.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment")));
			this.commandBarStripElement1.Grip.AngleTransform = ((float)(resources.GetObject("resource.AngleTransform")));
			this.commandBarStripElement1.Grip.FlipText = ((bool)(resources.GetObject("resource.FlipText")));
			this.commandBarStripElement1.Grip.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin")));
			this.commandBarStripElement1.Grip.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding")));
			this.commandBarStripElement1.Grip.RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft")));
			this.commandBarStripElement1.Grip.Text = resources.GetString("resource.Text");
			this.commandBarStripElement1.Grip.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation")));
			this.commandBarStripElement1.Grip.TextWrap = ((bool)(resources.GetObject("resource.TextWrap")));
			this.commandBarStripElement1.Grip.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
			this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
				this.btnAddScenario,
				this.btnEditScenario,
				this.btnDeleteScenario,
				this.btnRunScenario,
				this.btnRefreshScenarios,
				this.btnSchedule});
			this.commandBarStripElement1.Name = "commandBarStripElement1";
			this.commandBarStripElement1.OverflowButton.AccessibleDescription = resources.GetString("resource.AccessibleDescription1");
			this.commandBarStripElement1.OverflowButton.AccessibleName = resources.GetString("resource.AccessibleName1");
			this.commandBarStripElement1.OverflowButton.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment1")));
			this.commandBarStripElement1.OverflowButton.AngleTransform = ((float)(resources.GetObject("resource.AngleTransform1")));
			this.commandBarStripElement1.OverflowButton.FlipText = ((bool)(resources.GetObject("resource.FlipText1")));
			this.commandBarStripElement1.OverflowButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin1")));
			this.commandBarStripElement1.OverflowButton.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding1")));
			this.commandBarStripElement1.OverflowButton.RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft1")));
			this.commandBarStripElement1.OverflowButton.Text = resources.GetString("resource.Text1");
			this.commandBarStripElement1.OverflowButton.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation1")));
			this.commandBarStripElement1.OverflowButton.TextWrap = ((bool)(resources.GetObject("resource.TextWrap1")));
			this.commandBarStripElement1.OverflowButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).TextWrap = ((bool)(resources.GetObject("resource.TextWrap")));
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation")));
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).FlipText = ((bool)(resources.GetObject("resource.FlipText")));
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Text = resources.GetString("resource.Text");
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding")));
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin")));
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment")));
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft")));
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).AngleTransform = ((float)(resources.GetObject("resource.AngleTransform")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).TextWrap = ((bool)(resources.GetObject("resource.TextWrap1")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation1")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).FlipText = ((bool)(resources.GetObject("resource.FlipText1")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Text = resources.GetString("resource.Text1");
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding1")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin1")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment1")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft1")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).AngleTransform = ((float)(resources.GetObject("resource.AngleTransform1")));
			// 
			// btnAddScenario
			// 
			resources.ApplyResources(this.btnAddScenario, "btnAddScenario");
			this.btnAddScenario.DrawText = true;
			this.btnAddScenario.Image = ((System.Drawing.Image)(resources.GetObject("btnAddScenario.Image")));
			this.btnAddScenario.Name = "btnAddScenario";
			this.btnAddScenario.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAddScenario.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnEditScenario
			// 
			resources.ApplyResources(this.btnEditScenario, "btnEditScenario");
			this.btnEditScenario.DrawText = true;
			this.btnEditScenario.Image = ((System.Drawing.Image)(resources.GetObject("btnEditScenario.Image")));
			this.btnEditScenario.Name = "btnEditScenario";
			this.btnEditScenario.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnEditScenario.Click += new System.EventHandler(this.btnEditScenario_Click);
			// 
			// btnDeleteScenario
			// 
			resources.ApplyResources(this.btnDeleteScenario, "btnDeleteScenario");
			this.btnDeleteScenario.DrawText = true;
			this.btnDeleteScenario.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteScenario.Image")));
			this.btnDeleteScenario.Name = "btnDeleteScenario";
			this.btnDeleteScenario.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnDeleteScenario.Click += new System.EventHandler(this.btnDeleteScenario_Click);
			// 
			// btnRunScenario
			// 
			resources.ApplyResources(this.btnRunScenario, "btnRunScenario");
			this.btnRunScenario.DrawText = true;
			this.btnRunScenario.Image = ((System.Drawing.Image)(resources.GetObject("btnRunScenario.Image")));
			this.btnRunScenario.Name = "btnRunScenario";
			this.btnRunScenario.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnRunScenario.Click += new System.EventHandler(this.btnRunScenario_Click);
			// 
			// btnRefreshScenarios
			// 
			resources.ApplyResources(this.btnRefreshScenarios, "btnRefreshScenarios");
			this.btnRefreshScenarios.DrawText = true;
			this.btnRefreshScenarios.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshScenarios.Image")));
			this.btnRefreshScenarios.Name = "btnRefreshScenarios";
			this.btnRefreshScenarios.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnRefreshScenarios.Click += new System.EventHandler(this.btnRefreshScenarios_Click);
			// 
			// btnSchedule
			// 
			resources.ApplyResources(this.btnSchedule, "btnSchedule");
			this.btnSchedule.DrawText = true;
			this.btnSchedule.Image = ((System.Drawing.Image)(resources.GetObject("btnSchedule.Image")));
			this.btnSchedule.Name = "btnSchedule";
			this.btnSchedule.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSchedule.Click += new System.EventHandler(this.btnSchedule_Click);
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
				this.menuAdd,
				this.menuEdit,
				this.menuDelete,
				this.radMenuSeparatorItem1,
				this.menuExecute,
				this.menuCancel,
				this.radMenuSeparatorItem2,
				this.menuRefresh});
			// 
			// menuAdd
			// 
			resources.ApplyResources(this.menuAdd, CONTEXT_MENU_ADD);
			this.menuAdd.Name = CONTEXT_MENU_ADD;
			// 
			// menuEdit
			// 
			resources.ApplyResources(this.menuEdit, CONTEXT_MENU_EDIT);
			this.menuEdit.Name = CONTEXT_MENU_EDIT;
			// 
			// menuDelete
			// 
			resources.ApplyResources(this.menuDelete, CONTEXT_MENU_DELETE);
			this.menuDelete.Name = CONTEXT_MENU_DELETE;
			// 
			// radMenuSeparatorItem1
			// 
			resources.ApplyResources(this.radMenuSeparatorItem1, "radMenuSeparatorItem1");
			this.radMenuSeparatorItem1.Name = "radMenuSeparatorItem1";
			// 
			// menuExecute
			// 
			resources.ApplyResources(this.menuExecute, CONTEXT_MENU_EXECUTE);
			this.menuExecute.Name = CONTEXT_MENU_EXECUTE;
			// 
			// menuCancel
			// 
			resources.ApplyResources(this.menuCancel, CONTEXT_MENU_CANCEL);
			this.menuCancel.Name = CONTEXT_MENU_CANCEL;
			// 
			// radMenuSeparatorItem2
			// 
			resources.ApplyResources(this.radMenuSeparatorItem2, "radMenuSeparatorItem2");
			this.radMenuSeparatorItem2.Name = "radMenuSeparatorItem2";
			// 
			// menuRefresh
			// 
			resources.ApplyResources(this.menuRefresh, CONTEXT_MENU_REFRESH);
			this.menuRefresh.Name = CONTEXT_MENU_REFRESH;
			// 
			// MaintenancePolicyScenariosForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.scenariosList);
			this.Controls.Add(this.commandBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MaintenancePolicyScenariosForm";
			this.RootElement.AccessibleDescription = resources.GetString("MaintenancePolicyScenariosForm.RootElement.AccessibleDescription");
			this.RootElement.AccessibleName = resources.GetString("MaintenancePolicyScenariosForm.RootElement.AccessibleName");
			this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("MaintenancePolicyScenariosForm.RootElement.Alignment")));
			this.RootElement.AngleTransform = ((float)(resources.GetObject("MaintenancePolicyScenariosForm.RootElement.AngleTransform")));
			this.RootElement.ApplyShapeToControl = true;
			this.RootElement.FlipText = ((bool)(resources.GetObject("MaintenancePolicyScenariosForm.RootElement.FlipText")));
			this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("MaintenancePolicyScenariosForm.RootElement.Margin")));
			this.RootElement.Text = resources.GetString("MaintenancePolicyScenariosForm.RootElement.Text");
			this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("MaintenancePolicyScenariosForm.RootElement.TextOrientation")));
			this.ThemeName = "ControlDefault";
			this.Load += new System.EventHandler(this.MaintenancePolicyScenariosForm_Load);
			this.VisibleChanged += new System.EventHandler(this.MaintenancePolicyScenariosForm_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.scenariosList.MasterTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scenariosList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.commandBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
