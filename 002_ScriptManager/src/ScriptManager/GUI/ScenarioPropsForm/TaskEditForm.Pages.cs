/*
 * Reads and writes three task pages of the task edit form: creating a restoration plan, applying
 * one, and running another scenario. Each restoration-plan page has an Update method that copies
 * values from the task to the controls (fromControls=false) or from the controls to the task
 * (true). The apply page also has a validation step and an enabling step that re-runs whenever a
 * control it depends on changes. Connection drop-downs are filled by _connectionsListHelper, which
 * also handles their selection and edit events. The server info returned by the plan-file and
 * plan-database dialogs is cached in _cachedServerInfo and used in place of _serverInfo by later
 * dialogs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.ScenarioPropsForm
{
    /// <summary>
    /// Форма редактирования задачи сценария - страницы планов восстановления и запуска сценария.
    /// </summary>
    internal partial class TaskEditForm
    {
        #region Создание плана восстановления

        /// <summary>
        /// Fills the connection list before the page is loaded from the task, because
        /// SelectConnection can only pick among items that already exist.
        /// </summary>
        private void InitCreateRestorationPlan()
        {
            _connectionsListHelper.FillDropDownConnections(ddCRP_Connections);
            FillChooseDatabaseButtonWithServers();
        }

        /// <summary>
        /// Обновление контролов страницы по полям задачи (fromControls=false) и наоборот (true)
        /// </summary>
        private void UpdateCreateRestorationPlanPage(bool fromControls)
        {
            if (fromControls)
            {
                // The `as` cast gives null when the selected item's Tag is not a ConnectionInfo,
                // and the task then stores no folder connection.
                TaskInfo.RB_FolderConnection = ddCRP_Connections.SelectedItem.Tag as ConnectionInfo;
                TaskInfo.RestorationPlanFileName = SMUtils.ProcessXmlRestorationPlanFilename(tbCRP_PlanFileName.Text);
                TaskInfo.RestorationPlanSourceDatabases = tbCRP_SrcDatabases.Text;
                TaskInfo.RestorationPlanCopyMissingFile = cbCRP_CopyMissingFile.IsChecked;
            }
            else
            {
                // When the task has no connection, or its Id is not in the list, the drop-down
                // keeps whatever it had selected.
                SelectConnection(ddCRP_Connections, TaskInfo.RB_FolderConnection);
                tbCRP_PlanFileName.Text = TaskInfo.RestorationPlanFileName;
                tbCRP_SrcDatabases.Text = TaskInfo.RestorationPlanSourceDatabases;
                cbCRP_CopyMissingFile.IsChecked = TaskInfo.RestorationPlanCopyMissingFile;
            }
        }

        /// <summary>
        /// Выбор баз на сервере, выбранном в меню кнопки (сервер хранится в Tag пункта меню)
        /// </summary>
        private void ChooseSrcDatabase_Click(object sender, EventArgs e)
        {
            // The menu item's Tag is cast to ServerInfo and passed to the helper with the text
            // box's current contents.
            var item = sender as RadMenuItem;
            _connectionsListHelper.SelectDatabaseToTextBox(tbCRP_SrcDatabases, item.Tag as ServerInfo, true, tbCRP_SrcDatabases.Text);
        }

        private void btnCRP_EditConnection_Click(object sender, EventArgs e)
        {
            _connectionsListHelper.OnEditConnection(ddCRP_Connections);
        }

        private void ddCRP_Connections_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            _connectionsListHelper.dropDownConnections_SelectedIndexChanging(ddCRP_Connections, e);
        }

        private void ddCRP_Connections_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            _connectionsListHelper.dropDownConnections_SelectedIndexChanged(btnCRP_EditConnection, ddCRP_Connections, e);
        }

        /// <summary>
        /// Выбирает в списке подключение задачи (по Id); если такого нет - выбор не меняется
        /// </summary>
        private static void SelectConnection(RadDropDownList dropDownList, ConnectionInfo connectionInfo)
        {
            if (connectionInfo == null)
                return;

            foreach (RadListDataItem item in dropDownList.Items)
            {
                var ci = item.Tag as ConnectionInfo;
                // Matches by Id, not by reference, so a ConnectionInfo loaded separately still
                // finds its list item.
                if (ci != null && ci.Id == connectionInfo.Id)
                {
                    dropDownList.SelectedItem = item;
                    break;
                }
            }
        }

        #endregion

        #region Применение плана восстановления

        private void InitApplyRestorationPlan()
        {
            _connectionsListHelper.FillDropDownConnections(ddARP_Connections);
            // Sets the initial enabled state right after filling, before any task values are
            // loaded.
            EnableApplyRestorationPlanControls();
        }

        /// <summary>
        /// Обновление контролов страницы по полям задачи (fromControls=false) и наоборот (true)
        /// </summary>
        private void UpdateApplyRestorationPlanPage(bool fromControls)
        {
            if (fromControls)
            {
                TaskInfo.RB_FolderConnection = ddARP_Connections.SelectedItem.Tag as ConnectionInfo;
                TaskInfo.RestorationPlanFileName = SMUtils.ProcessXmlRestorationPlanFilename(tbARP_PlanFileName.Text);
                // The source choice is a pair of radio buttons, so only the checked state of the
                // "specified" one is stored.
                TaskInfo.RestorationPlanNeedSpecifiedSourceDatabases = rbARP_SourceDbIsSpecifiedDb.IsChecked;
                TaskInfo.RestorationPlanSourceDatabases = tbARP_SourceDatabases.Text;
                TaskInfo.RestorationPlanRestoreToTheSameDatabase = rbARP_RestoreToTheSameDb.IsChecked;
                // Пустая база назначения - восстановление во временную базу.
                TaskInfo.BackupDestinationDatabase = rbARP_SpecifiedRestoreBackupDb.IsChecked ? tbARP_DstDatabase.Text : null;
                TaskInfo.CheckBackup = cbARP_CheckRestoredDatabase.IsChecked;
            }
            else
            {
                SelectConnection(ddARP_Connections, TaskInfo.RB_FolderConnection);
                tbARP_PlanFileName.Text = TaskInfo.RestorationPlanFileName;

                // The stored flag picks which of the two source radio buttons to check; checking
                // one clears the other.
                if (TaskInfo.RestorationPlanNeedSpecifiedSourceDatabases)
                    rbARP_SourceDbIsSpecifiedDb.IsChecked = true;
                else
                    rbARP_SourceDbIsAllDbOfRestPlan.IsChecked = true;
                tbARP_SourceDatabases.Text = TaskInfo.RestorationPlanSourceDatabases;

                // Destination precedence: restore to the same database wins, then an empty
                // destination means a temporary database, otherwise the named one. Example: flag
                // false and destination "" leads to the temporary-database radio button.
                if (TaskInfo.RestorationPlanRestoreToTheSameDatabase)
                {
                    rbARP_RestoreToTheSameDb.IsChecked = true;
                }
                else if (string.IsNullOrEmpty(TaskInfo.BackupDestinationDatabase))
                {
                    rbARP_RestoreBackupDestDbIsTemp.IsChecked = true;
                }
                else
                {
                    rbARP_SpecifiedRestoreBackupDb.IsChecked = true;
                    // The destination text box is filled only in this branch, so in the other two
                    // cases it keeps its previous text.
                    tbARP_DstDatabase.Text = TaskInfo.BackupDestinationDatabase;
                }

                cbARP_CheckRestoredDatabase.IsChecked = TaskInfo.CheckBackup;
                // Loading the controls can change which radio buttons are checked, so enabled
                // states are recalculated afterwards.
                EnableApplyRestorationPlanControls();
            }
        }

        /// <summary>
        /// Проверяет заполненность полей страницы
        /// </summary>
        private bool ValidateApplyRestorationPlanPage()
        {
            // Checks run in a fixed order and each one is skipped once isOk is false, so only the
            // first failure's message is shown.
            string error = null;

            // Выбранное соединение (=папка)
            bool isOk = ddARP_Connections.SelectedIndex > 0;
            // Index 0 and -1 (nothing selected) both count as no folder chosen.
            if (!isOk)
            {
                error = strings.TaskForm_ErrorNoFolderSpecified;
            }

            // Исходные базы заполнены, если их требуется указать
            if (isOk && rbARP_SourceDbIsSpecifiedDb.IsChecked)
            {
                // Trimming makes a name made only of spaces count as empty.
                isOk = tbARP_SourceDatabases.Text.Trim().Length > 0;
                if (!isOk)
                {
                    error = strings.TaskForm_ErrorNoSourceSpecifiedForRestorationPlan;
                }
            }

            // Выбрана БД назначения
            if (isOk && rbARP_SpecifiedRestoreBackupDb.IsChecked)
            {
                isOk = tbARP_DstDatabase.Text.Trim().Length > 0;
                if (!isOk)
                {
                    error = strings.Error_NoDatabaseSpecified;
                }
            }

            // Выбран файл XML
            if (isOk)
            {
                // This field is not trimmed, so a name made only of spaces passes here, unlike the
                // database fields.
                isOk = !string.IsNullOrEmpty(tbARP_PlanFileName.Text);
                if (!isOk)
                {
                    error = strings.TaskForm_ErrorNoRestorationPlanFilenameSpecified;
                }
            }

            if (!isOk && !string.IsNullOrEmpty(error))
            {
                RadMessageBox.Show(this, error, strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }

            return isOk;
        }

        /// <summary>
        /// Доступность элементов страницы по выбранным вариантам
        /// </summary>
        private void EnableApplyRestorationPlanControls()
        {
            // Requires both an index above 0 and a ConnectionInfo in the item's Tag.
            bool connectionSelected = ddARP_Connections.SelectedIndex > 0 && ddARP_Connections.SelectedItem.Tag is ConnectionInfo;

            btnARP_SelectXmlRestorationPlan.Enabled = connectionSelected;

            // The source database box is editable only when specific databases are requested.
            tbARP_SourceDatabases.Enabled = rbARP_SourceDbIsSpecifiedDb.IsChecked;
            // Базы выбираются из файла плана, поэтому нужны и папка, и имя файла.
            btnARP_ChooseSrcDatabases.Enabled = rbARP_SourceDbIsSpecifiedDb.IsChecked
                && connectionSelected && tbARP_PlanFileName.Text.Length > 0;

            // The chained assignment gives the destination box and its button the same enabled
            // state.
            tbARP_DstDatabase.Enabled = btnARP_ChooseDstDatabase.Enabled = rbARP_SpecifiedRestoreBackupDb.IsChecked;
        }

        private void ddARP_Connections_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            _connectionsListHelper.dropDownConnections_SelectedIndexChanging(ddARP_Connections, e);
        }

        private void ddARP_Connections_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            _connectionsListHelper.dropDownConnections_SelectedIndexChanged(btnARP_EditConnection, ddARP_Connections, e);
            // The plan-file and source-database buttons depend on the connection, so their state
            // is refreshed after the helper runs.
            EnableApplyRestorationPlanControls();
        }

        private void btnARP_EditConnection_Click(object sender, EventArgs e)
        {
            _connectionsListHelper.OnEditConnection(ddARP_Connections);
        }

        private void tbARP_PlanFileName_TextChanged(object sender, EventArgs e)
        {
            // The source-database button needs a non-empty plan file name, so every edit rechecks
            // it.
            EnableApplyRestorationPlanControls();
        }

        private void rbARP_SourceDbIsSpecifiedDb_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            EnableApplyRestorationPlanControls();
        }

        private void rbARP_RestoreBackupDestDbIsTemp_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Checking this button clears the "specified" one, so the destination box's enabled
            // state must be refreshed here too.
            EnableApplyRestorationPlanControls();
        }

        private void rbARP_SpecifiedRestoreBackupDb_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            EnableApplyRestorationPlanControls();
        }

        /// <summary>
        /// Вызывает диалог выбора XML-файла плана восстановления
        /// </summary>
        private void btnARP_SelectXmlRestorationPlan_Click(object sender, EventArgs e)
        {
            // A server info cached from an earlier dialog is preferred over the form's own
            // _serverInfo.
            var frm = new SelectRestorationPlanFileForm(_cachedServerInfo ?? _serverInfo, ddARP_Connections.SelectedItem.Tag as ConnectionInfo);
            // Диалог немодальный: имя файла приходит через обратный вызов.
            frm.OnFileSelected = (xmlFileName, serverInfo) =>
            {
                tbARP_PlanFileName.Text = xmlFileName;
                // The callback can run after this handler has returned, and it updates the cache
                // for the next dialog.
                _cachedServerInfo = serverInfo;
            };

            // Converts the text box position to screen coordinates, because a top-level form's
            // Location is given in screen coordinates.
            Point location = tbARP_PlanFileName.Parent.PointToScreen(tbARP_PlanFileName.Location);
            // Puts the dialog 5 pixels below the bottom edge of the file name box.
            frm.Location = new Point(location.X, location.Y + tbARP_PlanFileName.Height + 5);
            frm.Show();
        }

        /// <summary>
        /// Вызывает диалог выбора исходных баз из плана восстановления
        /// </summary>
        private void btnARP_ChooseSrcDatabases_Click(object sender, EventArgs e)
        {
            // Modal dialog; it starts from the current plan file and the databases already
            // entered.
            using (var frm = new SelectRestorationPlanDbForm(_cachedServerInfo ?? _serverInfo,
                ddARP_Connections.SelectedItem.Tag as ConnectionInfo, tbARP_PlanFileName.Text, tbARP_SourceDatabases.Text))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // The dialog's server info and database list are kept only when it closes with
                    // OK.
                    _cachedServerInfo = frm.ServerInfo;
                    tbARP_SourceDatabases.Text = frm.SelectedDatabases;
                }
            }
        }

        private void btnARP_ChooseDstDatabase_Click(object sender, EventArgs e)
        {
            _connectionsListHelper.SelectDatabaseToTextBox(tbARP_DstDatabase, null, false, null);
        }

        #endregion

        #region Запуск сценария

        /// <summary>
        /// Выбор запускаемого сценария (id сценария хранится в Tag поля)
        /// </summary>
        private void SelectScenario_LinkClicked(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null Tag into 0, so before any scenario is chosen the dialog
            // receives 0.
            using (var frm = new ChooseScenarioOrPolicyForm(false, Convert.ToInt32(tbScenarioToExecute.Tag)))
            {
                // Both OK and a non-null selected scenario are required before anything is copied
                // into the page.
                if (frm.ShowDialog(this) == DialogResult.OK && frm.SelectedScenarioInfo != null)
                {
                    tbScenarioToExecute.Text = frm.SelectedScenarioInfo.Name;
                    // The scenario Id kept in Tag is what ValidateExecuteScenarioPage later
                    // checks.
                    tbScenarioToExecute.Tag = frm.SelectedScenarioInfo.Id;
                    eqmbjServer.Text = frm.SelectedServerName;
                    eqmbjPolicy.Text = frm.SelectedPolicyName;
                }
            }
        }

        /// <summary>
        /// Выводит сервер, политику и имя сценария, запускаемого задачей
        /// </summary>
        private void SetLabelStringsForExecuteScenarioTask()
        {
            int scenarioId = TaskInfo.ScenarioIdToExecute;
            // Ids below 1 mean no scenario, and the labels stay as they are.
            if (scenarioId < 1)
                return;

            // Tag is set before the server lookups, so the page validates even if those lookups
            // fail.
            tbScenarioToExecute.Tag = scenarioId;

            MaintenancePolicyInfo mpInfo;
            // When the policy lookup fails, server and scenario names are not looked up either,
            // because both need the policy.
            if (ServerWrapper.Instance.Server.GetMaintenancePolicyInfoByScenarioId(out mpInfo, scenarioId) != SmError.Success || mpInfo == null)
                return;
            eqmbjPolicy.Text = mpInfo.Name;

            ServerInfo serverInfo;
            // A failed server lookup only leaves the server label unchanged; the scenario lookup
            // still runs.
            if (ServerWrapper.Instance.Server.GetServerInfo(out serverInfo, Convert.ToInt32(mpInfo.ServerId)) == SmError.Success && serverInfo != null)
                eqmbjServer.Text = serverInfo.Name;

            ScenarioInfo[] scenarios;
            // The scenario name is found by scanning the policy's scenario list for the matching
            // Id; if none matches, the text box is left unchanged.
            if (ServerWrapper.Instance.Server.GetScenarioList(out scenarios, mpInfo.Id) == SmError.Success && scenarios != null)
            {
                foreach (ScenarioInfo scenario in scenarios)
                {
                    if (scenario.Id == scenarioId)
                    {
                        tbScenarioToExecute.Text = scenario.Name;
                        break;
                    }
                }
            }
        }

        private bool ValidateExecuteScenarioPage()
        {
            // An empty or null Tag converts to 0 and fails this check.
            bool isOk = Convert.ToInt32(tbScenarioToExecute.Tag) > 0;
            if (!isOk)
                RadMessageBox.Show(this, strings.NoSelectedScenario, strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);

            return isOk;
        }

        #endregion
    }
}
