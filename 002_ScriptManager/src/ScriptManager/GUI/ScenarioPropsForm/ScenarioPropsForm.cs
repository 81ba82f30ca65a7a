using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using ScriptManager.Helpers;
using Telerik.WinControls.UI;
using WizardEmailForm = ScriptManager.GUI.Wizzard.WizardForm;
using Telerik.WinControls;
using ScriptManager.Schedule;
using ScriptManager.GUI.Dialogs.Scenario;

namespace ScriptManager.GUI.ScenarioPropsForm
{
    public partial class ScenarioPropsForm : RadForm
    {

        #region Fields

        /// <summary>
        /// These indices must match the order in which the designer adds the columns: on, number,
        /// task name, continue on error.
        /// </summary>
        private const int IS_ACTIVE_COLUMN = 0;

        private const int TASKLINEBUNBER_COLUMN = 1;

        private const int TASKNAME_COLUMN = 2;

        private const int CONTINUE_ONERROR_COLUMN = 3;

        /// <summary>
        /// Настройки сценария в БД.
        /// </summary>
        private ScenarioInfo dbScenarioInfo;

        private ServerInfo _serverInfo;

        /// <summary>
        /// Эту же переменную моно было бы полностью заменить на Program.CurrentMaintenancePolicyInfo, но текущая форма обычно используется из консоли, а там это значение хранить пока нельзя.
        /// </summary>
        private readonly MaintenancePolicyInfo _maintenancePolicyInfo;

        private readonly bool _standaloneSelnorenJobsOnly;

        /// <summary>
        /// Редактируемая настройка сценария. Передаётся в конструкторе.
        /// </summary> 
        public ScenarioInfo ScenarioInfo;

        /// <summary>
        /// Редактируемый список задач сценария. Передаётся из конструктора.
        /// </summary> 
        public List<ScenarioTasksInfo> ScenarioTasks;

        /// <summary>
        /// Этот флаг указывает нужно ли сохранять изменения в базе, или просто вернуть информацию об изменениях.
        /// </summary>
        private readonly bool _disableSavingOnFormClose;

        /// <summary>
        /// Этот флаг указывает всегда ли нужно сделать доступной работу с расписанием, или работа с расписанием станет доступной только после того как два раза кликнуть на описании.
        /// </summary>
        private readonly bool _alwaysEnableSchedule;

        /// <summary>
        /// Этот флаг устанавливает только поведение при открытии окна, т.к. флаг задачи, отвечающей за копирование бэкапов меняется с MP она задача должна взять его из конфигурации задачи СР.
        /// </summary>
        private readonly bool _backupCopyingTaskActivationFlagAsInMaintenancePolicy;

        bool _viewOnly;

        public bool ScheduleEnabled = true;

        // Форма для работы с расписанием
        private ScheduleScenarioMainForm _scheduleForm = null;

        // Выделенная в gridview строка
        private GridViewRowInfo SelectedRow = null;

        /// <summary>
        /// Set when a save was confirmed before execution. Cancel then returns OK.
        /// </summary>
        public bool ScenarioSaved;

        #endregion Fields

#region Schedule
        // Функция возвращает признак - разрешена ли задаче работа по расписанию.
        public bool IsScheduleEnabled()
        {
            return checkScheduleEnable.Checked;
        }

        // Функция возвращает описание расписания, если расписание включено, иначе null.
        public string GetScheduleDescription()
        {
            string s = null;
            if (checkScheduleEnable.Checked)
                s = lblScheduleDescription.Text;
            return s;
        }

        // Функция возвращает информацию о расписании задачи, если расписание не создавалось, то вернёт null.
        public ScheduleInfo GetScheduleInfo()
        {
            ScheduleInfo scheduleInfo = null;
            // Only a schedule that was actually created is passed to the server on save. Otherwise
            // null is passed.
            if (_scheduleForm != null && _scheduleForm.IsCreated)
                scheduleInfo = _scheduleForm.ScheduleInfo;

            return scheduleInfo;
        }

        // Пользователь нажал на элемент выбора расписания - открываем форму расписания.
        private void lblDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An existing schedule form is reused and opened as enabled, so that earlier edits in
            // it are kept.
            if (_scheduleForm != null)
                _scheduleForm.ScheduleEnabled = true;
            else
            {
                // Scheduling is editable in the schedule form if the checkbox is set or the form
                // was opened with schedule always enabled.
                bool b = (checkScheduleEnable.Checked || _alwaysEnableSchedule);
                _scheduleForm = new ScheduleScenarioMainForm(-1,
                    ScheduleObjectType.Scenario, _disableSavingOnFormClose, b, null);
            }
            _scheduleForm.ShowDialog();

            if (_scheduleForm.DialogResult == DialogResult.OK)
            {
                lblScheduleDescription.Text = _scheduleForm.textBoxDescription.Text;
                // Setting Checked raises checkScheduleEnable_CheckedChanged. Since _scheduleForm
                // is already set, that handler only updates the enabled state.
                checkScheduleEnable.Checked = _scheduleForm.ScheduleInfo.Enabled;
            }
        }

        // Установить данные о расписании сценария в окно.
        private void SetScheduleInfo()
        {
            if (ScenarioInfo != null)
            {
                // Если расписание уже задано, установить его описание. Считаем, что расписание задаётся одно на задачу/сценарий, если добавятся множественные
                // расписания для задачи/сценария, то надо сделать возможность выбора расписания из множественных или задавать все расписания а не одно.
                // И описание выводить все или одно по выбору.
                bool b = (checkScheduleEnable.Checked || _alwaysEnableSchedule);
                // Loads the schedule stored for this scenario's id. Only one schedule per scenario
                // is assumed.
                _scheduleForm = new ScheduleScenarioMainForm(ScenarioInfo.Id, ScheduleObjectType.Scenario, _disableSavingOnFormClose, b, null);

                // Устанавливаем, включено ли задача по расписанию.
                checkScheduleEnable.Checked = _scheduleForm.ScheduleInfo.Enabled;

                // The description is shown only for a schedule that actually exists.
                if (_scheduleForm.IsCreated)
                    lblScheduleDescription.Text = _scheduleForm.textBoxDescription.Text;
            }
        }

        // Установить, доступно ли окно выбора расписания задачи. Доступность зависит от чекбокса "Используется по расписанию". Вызывается при загрузке 
        // окна при изменении состояния чекбокса. Устанавливает одновременно свойство задачи (в расписании), отвечающее за расписание.
        private void SetScheduleEnableStatus()
        {
            // Если пользователь нажал на чекбокс - расписание активно, то lblScheduleDescription сделать активным.
            // Иначе lblScheduleDescription сделать неактивным.
            lblScheduleDescription.Enabled = checkScheduleEnable.Checked;

            // Устанавливать/сбрасывать признак включённого расписания только если форма расписания уже создана.
            if (_scheduleForm != null)
                _scheduleForm.ScheduleInfo.Enabled = checkScheduleEnable.Checked;
        }

        // Состояние checkbox'а "Используется по расписанию" изменилось. Если пользователь установил этот признак а расписание ещё не создавалось (_scheduleForm == null),
        // надо создать форму расписания и дать возможность пользователю задать это расписание. 
        private void checkScheduleEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Если форма расписания для этой задачи уже была отображена, то на сохранение задачи _scheduleForm должна присутствовать и IsCreated == true, тогда
            // в описании расписания отразится текущее описание.
            if (_scheduleForm == null || !_scheduleForm.IsCreated)
            {
                // Opening the schedule dialog happens only when the box is checked and no schedule
                // exists yet. Unchecking just disables the description link.
                if (checkScheduleEnable.Checked)
                {
                    // Создаём форму расписания.
                    bool b = (checkScheduleEnable.Checked || _alwaysEnableSchedule);
                    _scheduleForm = new ScheduleScenarioMainForm(-1,
                        ScheduleObjectType.Scenario, _disableSavingOnFormClose, b, null);
                    // Выводим форму расписания, подождём пока её закроют
                    DialogResult dialogResult = _scheduleForm.ShowDialog();

                    // Устанавливаем, включено ли задача по расписанию. Если пользователь в расписании нажал кнопку Cancel, форма расписания сбрасывается,
                    // а признак "Используется по расписанию" снимается.
                    if (dialogResult == DialogResult.OK)
                    {
                        // Устанавливаем описание расписания.
                        lblScheduleDescription.Text = _scheduleForm.textBoxDescription.Text;
                        // This assignment and the one in the else branch raise this handler again.
                        // On re-entry the box is unchecked or a form now exists, so no second
                        // dialog opens.
                        checkScheduleEnable.Checked = _scheduleForm.ScheduleEnabled;
                    }
                    else
                    {
                        // Cancel drops the unsaved schedule form, so GetScheduleInfo returns null
                        // and nothing is saved for it.
                        _scheduleForm = null;
                        checkScheduleEnable.Checked = false;
                    }
                }
            }
            SetScheduleEnableStatus();
        }

        #endregion

        #region Emails

        private void cbNotifyOnErrorTo_CheckStateChanged(object sender, EventArgs e)
        {
            this.tbEmailsOnError.Enabled = this.cbNotifyOnErrorTo.IsChecked;
        }



        private void SetEmailsOnErrorControls()
        {
            this.lblNeedNetterLicense.Text = ScriptManager.Properties.strings.Licence_NeedBetterLicence;
            #region Проверка лицензий

            if (ScriptManager.Helpers.LicenceHelper.IsLicenceUnknown(_serverInfo))
            {
                // Refreshing the licence replaces _serverInfo, which is then passed to the task
                // forms and the execute form.
                PleaseWaitForm pleasewaitForm = new PleaseWaitForm(_serverInfo, PleaseWaitMode.GetLicenceInfo, true, false);
                pleasewaitForm.ShowDialog(Program.MainForm);
                _serverInfo = pleasewaitForm.ServerInfo;
            }

            bool enableEmailControls = true;

            this.lblNeedNetterLicense.Visible = !enableEmailControls;
            #endregion

            this.tbEmailsOnError.Text = "";
            if (ScenarioInfo != null)
            {
                this.tbEmailsOnError.Text = ScenarioInfo.EmailsOnError;
            }  
            if (enableEmailControls)
            {   
                this.cbNotifyOnErrorTo.Enabled =this.tbEmailsOnError.Enabled = true;
                this.cbNotifyOnErrorTo.IsChecked = false;
                if (ScenarioInfo != null)
                    this.cbNotifyOnErrorTo.IsChecked = ScenarioInfo.NeedToSendToEmailsOnError;

                // The address box is editable only while the notify checkbox is set. The
                // CheckStateChanged handler keeps it that way later.
                this.tbEmailsOnError.Enabled = this.cbNotifyOnErrorTo.IsChecked;       
            }
            else
            {
                
                this.cbNotifyOnErrorTo.Enabled = this.tbEmailsOnError.Enabled = false;
                this.cbNotifyOnErrorTo.IsChecked = false;
            }

        }
        #endregion
        /// <summary>
        /// Получить имя сервера, к которому цепляется программа.
        /// </summary>
        private void GetServerName()
        {
            ServerInfo serverInfo;

            // ServerId must hold a value here, because .Value throws on an empty nullable.
            SmError isGetServer = Singleton<ServerWrapper>.Instance.Server.GetServerInfo(out serverInfo, _maintenancePolicyInfo.ServerId.Value);

            if (isGetServer != SmError.Success || serverInfo == null)
            {
                Telerik.WinControls.RadMessageBox.Show(this, ScriptManager.Properties.strings.Error_GetServerName,
                    ScriptManager.Properties.strings.ErrorWord,
                    MessageBoxButtons.OK, RadMessageIcon.Error);
                // On failure the server name label keeps its designer text, and the form still
                // opens.
                return;
            }

            this.lblServerName.Text = serverInfo.Name;
        }

        /// <summary>
        /// Получает строково представление списка баз данных, включённых в обслуживание.
        /// </summary>
        private void GetDatabaseList()
        {
            // Standalone job scenarios have no database list, so both labels are hidden.
            if (_maintenancePolicyInfo.ForStandaloneSelnorenJobs)
            {
                lblDatabases.Visible = lblDatabasesValue.Visible = false;
                return;
            }
            int count;
            string dbaString;
            #region если список баз данных задан
            if (_maintenancePolicyInfo.DataBaseArray != null)
            {
                count = _maintenancePolicyInfo.DataBaseArray.Length;
            }
            else
            {
                // Without a database array, both labels keep their designer text.
                return;
            }
            this.lblDatabases.Text = string.Format("{0} ({1}):", Properties.strings.DataBasesWord, count);
            dbaString = SMUtils.GetMPDatabasesNamesAsString(_maintenancePolicyInfo);

            this.lblDatabasesValue.Text = dbaString;
            #endregion
            this.lblDatabasesValue.LabelElement.AutoToolTip = true;
        }


        /// <summary>
        /// Обрабатывает событие клика по кнопке "Добавить задание".
        /// </summary>
        private void AddTask_Click(object sender, EventArgs e)
        {
            TasksForm tasksForm = new TasksForm(_standaloneSelnorenJobsOnly, null, TasksFormMode.SelectTask, _serverInfo);
            if (tasksForm.ShowDialog(this) == DialogResult.OK)
            {
                if (tasksForm.SelectedTaskInfo != null)
                {
                    if (!CanIncludeTaskInScenario(tasksForm.SelectedTaskInfo))
                    {
                        return;
                    }

                    ScenarioTasksInfo scenarioTaskInfo = new ScenarioTasksInfo();
                    // All matching properties are copied first. The scenario-specific fields are
                    // then overwritten below.
                    SMUtils.CopyProperties(scenarioTaskInfo, tasksForm.SelectedTaskInfo);                

                    // New tasks start active, stop on error and are placed after the last task.
                    scenarioTaskInfo.ContinueOnTaskError = false;
                    scenarioTaskInfo.TaskID = tasksForm.SelectedTaskInfo.Id;
                    scenarioTaskInfo.isActive = true;

                    scenarioTaskInfo.LineNumber = GetMaxLineNumber() + 1;

					// A new scenario has no id yet. SaveToDb sets ScenarioID on every task after
					// the server assigns one.
					if (ScenarioInfo != null) scenarioTaskInfo.ScenarioID = ScenarioInfo.Id;
                    if (ScenarioTasks == null)
                        ScenarioTasks = new List<ScenarioTasksInfo>();

                    ScenarioTasks.Add(scenarioTaskInfo);
                    AddRow(scenarioTaskInfo);
                }
            }
        }
        /// <summary>
        /// Смена задачи.
        /// </summary>
        private void btnEditTask_Click(object sender, EventArgs e)
        {
            ChangeTask();
        }

        /// <summary>
        /// Обрабатывает нажатия на кнопку вверх, перемещающую задачи вверх по списку.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (HaveSelecteItem())
            {
                if (SelectedRow.Index > 0)
                {
                    int selItemIndex = SelectedRow.Index;
                    // The row is moved first, then line numbers are swapped with the row now at
                    // the old index. That row is the one the selected task passed over. Example:
                    // selected at index 2 moves to 1, and the row pushed to index 2 takes its old
                    // number.
                    radGridView1.Rows.Move(selItemIndex, selItemIndex - 1);
                    SwapTasksLineNumbers(SelectedRow, radGridView1.Rows[selItemIndex]);
                    SwapListItems(ScenarioTasks, selItemIndex, selItemIndex - 1);
                }
            }
        }

        /// <summary>
        /// Обрабатывает нажатия на кнопку вниз, перемещающую задачи вниз по списку.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {

            if (HaveSelecteItem())
            {
                if (SelectedRow.Index < radGridView1.Rows.Count - 1)
                {
                    // Here the list is swapped first, while SelectedRow.Index is still the old
                    // position. After Move, SelectedRow.Index is the new position, so Index - 1 is
                    // the row that was pushed up. Example: index 2 goes to 3, and the row now at 2
                    // gets number 3's old value.
                    SwapListItems(ScenarioTasks, SelectedRow.Index, SelectedRow.Index + 1);
                    radGridView1.Rows.Move(SelectedRow.Index, SelectedRow.Index + 1);
                    SwapTasksLineNumbers(SelectedRow, radGridView1.Rows[SelectedRow.Index - 1]);
                }
            }
        }

        /// <summary>
        /// Обрабатывает событие клика по кнопке "Все включить".
        /// </summary>
        private void btnEnableAll_Click(object sender, EventArgs e)
        {
            EnableAllTask(true);
        }
        
        /// <summary>
        /// Обрабатывает событие клика по кнопке "Все отключить".
        /// </summary>
        private void btnDisableAll_Click(object sender, EventArgs e)
        {
            EnableAllTask(false);
        }

        /// <summary>
        /// Обрабатывает событие клика по кнопке "Удалить задачу"
        /// </summary>
        private void btnDeleteTask_Click(object sender, EventArgs e)
        {
            if (HaveSelecteItem())
            {
                DialogResult result = RadMessageBox.Show(this, ScriptManager.Properties.strings.ScenarioPropsForm_ScenarioTaskDeleting, ScriptManager.Properties.strings.WarningWord,
                    MessageBoxButtons.YesNo, RadMessageIcon.Question);

                if (result == DialogResult.Yes)
                {
                    ScenarioTasksInfo scenarioTaskInfo = ((ScenarioTasksInfo)(SelectedRow.Tag));
                
                    radGridView1.Rows.Remove(SelectedRow);
                    ScenarioTasks.Remove(scenarioTaskInfo);
                
                    RebuildAllTaskNumbers();
                }
            }
        }

        /// <summary>
        /// Обрабатывает нажатия кливиши enter внутри окна.
        /// </summary>
        private void radGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Если нажата клавиша Enter - то показать окно выбора задачи.
            if (e.KeyChar == '\r')
            {
                ChangeTask();
            } 
        } 
        
        /// <summary>
        /// Обрабатывает изменение выделенной строки в gridview.
        /// </summary>
        private void radGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (radGridView1.SelectedRows.Count > 0)
                SelectedRow = radGridView1.SelectedRows[0];
            else
                SelectedRow = null;
        }

        private void radGridView1_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Always suppresses the grid's built-in context menu. In view-only mode
            // DisableControls detaches this handler.
            e.Cancel = true;
        }

        private void radGridView1_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Index == TASKLINEBUNBER_COLUMN || e.CellElement.ColumnInfo.Index == TASKNAME_COLUMN ||
                    e.CellElement.ColumnInfo.Index == CONTINUE_ONERROR_COLUMN)
            {
                // Rows without an active value are left unformatted, to avoid the bool cast below.
                if (e.CellElement.RowInfo.Cells[IS_ACTIVE_COLUMN].Value == null)
                    return;

                bool isChecked = (bool)e.CellElement.RowInfo.Cells[IS_ACTIVE_COLUMN].Value;
                
                // Inactive tasks are drawn in gray in the number, name and continue-on-error
                // columns. The checkbox mark gets the same colour below.
                e.CellElement.ForeColor = isChecked ? Color.Black : Color.Gray;

                if (e.CellElement is GridCheckBoxCellElement)
                {
                    RadCheckBoxEditorElement checkBoxElement = e.CellElement.Children[0] as RadCheckBoxEditorElement;
                    if (checkBoxElement != null)
                        checkBoxElement.Checkmark.CheckElement.ForeColor = isChecked ? Color.Black : Color.Gray;
                }
            }
            // Applies to every cell of every column. In view-only mode this is what stops cell
            // editing, because DisableControls keeps the grid itself enabled.
            e.CellElement.Enabled = !_viewOnly;
        }

        /// <summary>
        /// Обрабатывает инициализацию редактора ячейки
        /// </summary>
        private void radGridView1_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            //reset handlers
            RadCheckBoxEditor editor = e.ActiveEditor as RadCheckBoxEditor;
            // Editors are reused, so the handler is removed before it is added. This prevents
            // several subscriptions firing EndEdit more than once. Only checkbox columns are
            // editable: the text columns are ReadOnly.
            editor.ValueChanged -= new EventHandler(editor_ValueChanged);
            editor.ValueChanged += new EventHandler(editor_ValueChanged);
        }

        private void editor_ValueChanged(object sender, EventArgs e)
        {
            // Commits the checkbox at once, so that cell values, gray formatting and
            // GetActiveTaskCount see the new state without the user leaving the cell.
            radGridView1.EndEdit();
        }
        /// <summary>
        /// Обрабатывает дабл-клик на датагрейде
        /// </summary>
        private void radGridView1_DoubleClick(object sender, EventArgs e)
        {
            Point ptMouse = radGridView1.PointToClient(Control.MousePosition);
            // Only a double click over a grid cell element opens task selection. Clicks on empty
            // grid space are ignored.
            GridCellElement activeCell = radGridView1.ElementTree.GetElementAtPoint(ptMouse) as GridCellElement;
            if (activeCell != null)
            {
                ChangeTask();
            }
        }

        private void btnCopyTasksFromScript_Click(object sender, EventArgs e)
        {
            ChooseScenarioOrPolicyForm chooseScenarioOrPolicyForm = new ChooseScenarioOrPolicyForm(_standaloneSelnorenJobsOnly, 0);
            if (chooseScenarioOrPolicyForm.ShowDialog(this) == DialogResult.OK)
            {
                // The current grid and task list are replaced by the tasks of the chosen scenario.
                FillTasksList(chooseScenarioOrPolicyForm.SelectedScenarioInfo.Id);
            }
        }

        /// <summary>
        /// Запускает сценарий на выполнение
        /// </summary>
        private void btnExecuteScenario_Click(object sender, EventArgs e)
        {
            if (IsScenarioinfoValid())
            {
                // Execution needs at least one task switched on, not just a non-empty list.
                if (GetActiveTaskCount() == 0)
                {
                    RadMessageBox.Show(this, ScriptManager.Properties.strings.ScenarioPropsForm_NoActiveTasks,
                      ScriptManager.Properties.strings.WarningWord,
                      MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;

                }
                bool needToExecuteScenario = true;
                UpdateData();

                // isScenarioChanging queries the server, so UpdateData must run first to copy the
                // form's values into ScenarioInfo and ScenarioTasks.
                bool scenarioChanging = isScenarioChanging();

                if (scenarioChanging)
                {
                    DialogResult dialogResult = RadMessageBox.Show(this, ScriptManager.Properties.strings.ExecuteScenarioForm_InfoWillBeSaved, "", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    needToExecuteScenario = dialogResult == DialogResult.Yes;

                    // Answering No both cancels execution and leaves ScenarioSaved false. Nothing
                    // is saved in that case.
                    ScenarioSaved = needToExecuteScenario;
                }

                if (needToExecuteScenario)
                {

                    if (scenarioChanging)
                    {
                       // When saving is disabled for this form, SaveToDb returns true without
                       // writing, and the scenario still executes.
                       needToExecuteScenario = SaveToDb(false);
                    }

                    if (needToExecuteScenario)
                    {
                        using (ExecuteScenarioForm executeScenarioForm = new ExecuteScenarioForm(_serverInfo, ScenarioInfo, null, _maintenancePolicyInfo))
                        {
                            executeScenarioForm.ShowDialog(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Заполняет список задач.
        /// </summary>
        /// <param name="scenarioId">Id сценария, -1 - в свой.</param>
        private void FillTasksList(int scenarioId)
        {
            // An id below 1 means "this form's own scenario". The grid is cleared again after
            // loading so that only rows for the loaded list remain.
            radGridView1.Rows.Clear();
            if (scenarioId < 1)
                scenarioId = ScenarioInfo.Id;

            if (GetScenarioTasks(scenarioId))
            {
                radGridView1.Rows.Clear();
                foreach (var scenarioTasksInfo in ScenarioTasks)
                {                    
                    AddRow(scenarioTasksInfo);
                }
            }
        }

        /// <summary>
        /// Включает или отключает все задачи.
        /// </summary>
        private void EnableAllTask(bool enable)
        {
            foreach (GridViewRowInfo item in radGridView1.Rows)
            {
                item.Cells[IS_ACTIVE_COLUMN].Value = enable;
            }
        }

        /// <summary>
        /// Получает максимальный номер строки в списке.
        /// </summary>
        private int GetMaxLineNumber()
        {
            int maxLineNumber = 0;
            if (ScenarioTasks != null && ScenarioTasks.Count > 0)
                maxLineNumber = ScenarioTasks[ScenarioTasks.Count - 1].LineNumber;

            return maxLineNumber;
        }

        /// <summary>
        /// Устанавливает имена колонках датагрейда.
        /// </summary>
        private void SetColumsName()
        {
            (radGridView1.Columns["columnOn"]).HeaderText = ScriptManager.Properties.strings.ColumnName_On;
            (radGridView1.Columns["columnNumber"]).HeaderText = "№";
            (radGridView1.Columns["columntTaskName"]).HeaderText = ScriptManager.Properties.strings.ColumnName_Task;
            (radGridView1.Columns["columnContinueOnError"]).HeaderText = ScriptManager.Properties.strings.ColumnName_ContinueOnError;
        }

        /// <summary>
        /// Добавляет строку в список задач.
        /// </summary>
        /// <param name="taskInfo">Задача.</param>
        private void AddRow(ScenarioTasksInfo taskInfo)
        {
            GridViewRowInfo newRow = radGridView1.Rows.AddNew();
            newRow.Cells[IS_ACTIVE_COLUMN].Value = taskInfo.isActive;
            newRow.Cells[TASKLINEBUNBER_COLUMN].Value = taskInfo.LineNumber;
            newRow.Cells[TASKNAME_COLUMN].Value = taskInfo.Name;
            newRow.Cells[CONTINUE_ONERROR_COLUMN].Value = taskInfo.ContinueOnTaskError;
            newRow.Tag = taskInfo;
        }
        
        /// <summary>
        /// Изменяет данные строки grid согласно выбранной задаче.
        /// </summary>
        /// <param name="rowInfo">Строка grid.</param>
        /// <param name="taskInfo">Выбранная задача.</param>
        private void ChangeTask(GridViewRowInfo rowInfo, TaskInfo taskInfo)
        {
            rowInfo.Cells[TASKNAME_COLUMN].Value = taskInfo.Name;
            // Only the task identity and task data change. LineNumber, the active flag and
            // continue-on-error stay with the row.
            ScenarioTasksInfo scenarioTaskInfo = (ScenarioTasksInfo)rowInfo.Tag;
            scenarioTaskInfo.TaskID = taskInfo.Id;
            scenarioTaskInfo.Name = taskInfo.Name;
            scenarioTaskInfo.SqlCommand = taskInfo.SqlCommand;

            scenarioTaskInfo.IsPredefined = taskInfo.IsPredefined;

            scenarioTaskInfo.BackupDestinationDatabase = taskInfo.BackupDestinationDatabase;
            scenarioTaskInfo.BackupSourceDataBase = taskInfo.BackupSourceDataBase;
        }

        /// <summary>
        /// Устанавливает одному из выбранных элементов порядковый номер другого элемента.
        /// </summary>
        /// <param name="rowInfo">Выбранный элемент.</param>
        /// <param name="rowInfo2">Другой элемент.</param>
        private void SwapTasksLineNumbers(GridViewRowInfo rowInfo, GridViewRowInfo rowInfo2)
        {
            ScenarioTasksInfo scenarioTaskInfo = (ScenarioTasksInfo)rowInfo.Tag;
            int lineNumber = scenarioTaskInfo.LineNumber;

            ScenarioTasksInfo sti = (ScenarioTasksInfo)rowInfo2.Tag;
            int lineNumberFromtasks = sti.LineNumber;

            sti.LineNumber = lineNumber;
            scenarioTaskInfo.LineNumber = lineNumberFromtasks;
            rowInfo.Cells[TASKLINEBUNBER_COLUMN].Value = lineNumberFromtasks;
            rowInfo2.Cells[TASKLINEBUNBER_COLUMN].Value = lineNumber;
        }

        /// <summary>
        /// Производит перестановку в списке, заданном как параметр, значений с индексами indexA и indexB.
        /// </summary>
        private static void SwapListItems<T>(IList<T> list, int indexA, int indexB)
        {
            // Indices must be valid for the list. The callers check the bounds against the grid
            // row count, which matches the list count.
            T tmp = list[indexA];
            list[indexA] = list[indexB];
            list[indexB] = tmp;
        }

        /// <summary>
        /// Получает из БД список задач, принадлежащих выбранному сценарию.
        /// </summary>
        private bool GetScenarioTasks(int scenarioId)
        {
            ScenarioTasksInfo[] scenarioTasksInfoArray = null;
            SmError isGetJobsForSelectedMP = Singleton<ServerWrapper>.Instance.Server.GetScenarioTasks(out scenarioTasksInfoArray, scenarioId, false);

            if (isGetJobsForSelectedMP != SmError.Success)
            {
                Telerik.WinControls.RadMessageBox.Show(this, ScriptManager.Properties.strings.Error_GetScenarioTasks,
                    ScriptManager.Properties.strings.ErrorWord,
                    MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            // The list is replaced whenever the server returns an array, even after an error
            // message was shown. When the array is null, an earlier ScenarioTasks stays in place
            // and the method still returns true.
            if (scenarioTasksInfoArray != null)
            {
                ScenarioTasks = new List<ScenarioTasksInfo>(scenarioTasksInfoArray);

                //если нужно, активируем задачи создания копии бэкапа в каталоге
                if (_backupCopyingTaskActivationFlagAsInMaintenancePolicy)
                    SMUtils.ActivateAllBackupCopyingTaskIfNeeded(_maintenancePolicyInfo, ScenarioTasks);
            }
            return (ScenarioTasks != null);
        }

        private void ChangeTask()
        {
            if (HaveSelecteItem())
            {
                ScenarioTasksInfo scenarioTaskInfo = (ScenarioTasksInfo)SelectedRow.Tag;
                TaskInfo taskInfo = new TaskInfo();
                // Only the id is set, which presets the current task in the selection form.
                taskInfo.Id = scenarioTaskInfo.TaskID;


                TasksForm tasksForm = new TasksForm(_standaloneSelnorenJobsOnly, taskInfo, TasksFormMode.SelectTask, _serverInfo);
                DialogResult dr = tasksForm.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    ChangeTask(SelectedRow, tasksForm.SelectedTaskInfo);
                }
            }
        }
        /// <summary>
        /// Проверяет, выделена ли строка в списке задач.
        /// </summary>
        /// <returns></returns>
        private bool HaveSelecteItem()
        {
            bool result = true;
            if (radGridView1.SelectedRows.Count == 0)
            {
                result = false;
                Telerik.WinControls.RadMessageBox.Show(this, ScriptManager.Properties.strings.ScenarioPropsForm_NoSelItem,
                    ScriptManager.Properties.strings.ErrorWord,
                    MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            else
            {
                SelectedRow = radGridView1.SelectedRows[0];
            }

            return result;
        }

        /// <summary>
        /// Пересчитывает порядковые номера всех строк.
        /// </summary>
        private void RebuildAllTaskNumbers()
        {
            // Renumbers from grid order as 1..n and writes each number to both the task object and
            // the cell. Example: with rows 1, 2, 3, deleting 2 leaves 1, 2. The body runs only
            // while SelectedRow is set.
            if (SelectedRow != null)
            {
                for (int i = 0; i < radGridView1.Rows.Count; i++)
                {
                    GridViewRowInfo rowInfo = radGridView1.Rows[i];
                    ScenarioTasksInfo si = (ScenarioTasksInfo)rowInfo.Tag;
                    si.LineNumber = i + 1;
                    rowInfo.Cells[TASKLINEBUNBER_COLUMN].Value = si.LineNumber;
                }
            }
        }

        /// <summary>
        /// Получает количестов задач, выбранных для запуска.
        /// </summary>
        private int GetActiveTaskCount()
        {
            int c = 0;
            foreach (GridViewRowInfo r in radGridView1.Rows)
            {
                bool result = (bool)r.Cells[0].Value;

                if (result)
                    c++;
            }
            return c;
        }
        /// <summary>
        /// Проверяет, можно ли включить задачу в сценарий.
        /// </summary>
        /// <param name="taskInfo">Информация о задаче.</param>
        /// <returns></returns>
        private bool CanIncludeTaskInScenario(TaskInfo taskInfo)
        {
            bool result = true;

            // Both checks run only for an existing scenario. For a new one, the standalone rule is
            // enforced later by IsScenarioinfoValid.
            if (ScenarioInfo != null)
            {
                // A task that runs this same scenario is refused, so that the scenario can't start
                // itself.
                result = (taskInfo.Type != TaskTypeEnum.ExecuteSelnorenJob || taskInfo.ScenarioIdToExecute != ScenarioInfo.Id);

                if (!result)
                {
                    //Нельзя включить эту задачу в этот же сценарий, т.к. в противном случае сценарий сам себя запустит на исполнение.
                    RadMessageBox.Show(this, ScriptManager.Properties.strings.CannotIncludeTaskInScenario,
                        ScriptManager.Properties.strings.WarningWord,
                        MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                    return result;
                }

                // Outside standalone mode every task is allowed. In standalone mode only flagged
                // tasks are allowed.
                result = (!_standaloneSelnorenJobsOnly || taskInfo.MayUsedInStandaloneSelnorenJobs);

                if (!result)
                {
                    //Нельзя включить эту задачу в служебный сценарий, выполняющий задания модуля резервного копирования.
                    SMUtils.ShowWarningMessageBox(this, ScriptManager.Properties.strings.CannotIncludeTaskInStandaloneScenario, taskInfo.Name);

                    return result;
                }
            }

            return result;
        }

        private bool isScenarioChanging()
        {
            // Returns true when the scenario differs from the stored one, despite the variable's
            // name. Each comparison below returns true for "equal", and CheckEqualFlag throws on
            // the first false one, so the catch sets the result to true.
            bool notChanging = false;
            try
            {
                // Order matters here. GetDbScenarioInfo fills dbScenarioInfo, which the three
                // later comparisons read. When the scenario isn't found on the server (for example
                // a new one with Id 0), the chain stops at this step and the scenario counts as
                // changed.
                CheckEqualFlag(GetDbScenarioInfo());
                CheckEqualFlag(CompareCommonScenarioInfo());
                CheckEqualFlag(CompareSchedule());
                CheckEqualFlag(CompareTasks());
            }
            catch (Exception)
            {
                notChanging = true;
            }

            return notChanging;
        }

        private bool GetDbScenarioInfo()
        {
            bool result = false;
            if (ScenarioInfo != null)
            {              
                ScenarioInfo[] scenarios;
                SmError res = Singleton<ServerWrapper>.Instance.Server.GetScenarioList(out scenarios, _maintenancePolicyInfo.Id);
                if (res == SmError.Success)
                {
                    foreach (var scenario in scenarios)
                    {
                        if (scenario.Id == ScenarioInfo.Id)
                        {
                            dbScenarioInfo = scenario;
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        private bool CompareCommonScenarioInfo()
        {
            // Name and comment are compared case-insensitively, so an edit that only changes
            // letter case counts as unchanged and brings no save prompt.
            bool result = ScenarioInfo.Name.Equals(dbScenarioInfo.Name, StringComparison.OrdinalIgnoreCase);

            if (result)
            {
                // Both comments have null replaced by "" in place before comparing, so null and
                // empty compare equal. This also changes both objects.
                if (dbScenarioInfo.Comment == null)
                    dbScenarioInfo.Comment = "";
                if (ScenarioInfo.Comment == null)
                    ScenarioInfo.Comment = "";

                result = ScenarioInfo.Comment.Equals(dbScenarioInfo.Comment, StringComparison.OrdinalIgnoreCase);
               
                if (result)
                {
                   // Only the first character of SendNotify is compared. The form writes "E" or
                   // "C" here.
                   result = ScenarioInfo.SendNotify[0] == dbScenarioInfo.SendNotify[0];
                }
            }

            return result;
        }

        private bool CompareSchedule()
        {
            bool result = false;

            ScheduleInfo dbScheduleInfo = null;
            SmError res = Singleton<ServerWrapper>.Instance.Server.GetScheduleInfo(out dbScheduleInfo, dbScenarioInfo.Id, ScheduleObjectType.Scenario);

            if (res != SmError.Success)
            {
                dbScheduleInfo = null;
            }

            // With no stored schedule, the schedules count as equal only if no schedule was
            // created in this form.
            if (dbScheduleInfo == null)
            {
                if (_scheduleForm == null || !_scheduleForm.IsCreated)
                {
                    result = true;
                }
            }
            else
            {
                // Both schedules enabled: they are equal only when the cron string arrays have the
                // same length and match element by element, ignoring case. If the lengths differ,
                // or both arrays are empty, result stays false.
                if (dbScheduleInfo.Enabled == _scheduleForm.ScheduleInfo.Enabled && dbScheduleInfo.Enabled)
                {
                    if (_scheduleForm.ScheduleInfo.CronStrings.Length == dbScheduleInfo.CronStrings.Length)
                    {
                        for (int i = 0; i < dbScheduleInfo.CronStrings.Length; i++)
                        {
                            string dbCronString = dbScheduleInfo.CronStrings[i];
                            string localCronString = _scheduleForm.ScheduleInfo.CronStrings[i];

                            result = true;
                            if (!dbCronString.Equals(localCronString, StringComparison.OrdinalIgnoreCase))
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
                else if (dbScheduleInfo.Enabled == _scheduleForm.ScheduleInfo.Enabled && !dbScheduleInfo.Enabled)
                {
                    result = true;
                }
            }

            return result;
        }

        private bool CompareTasks()
        {
            bool result = true;
            
            ScenarioTasksInfo[] dbScenarioTasks;
            SmError res = Singleton<ServerWrapper>.Instance.Server.GetScenarioTasks(out dbScenarioTasks, dbScenarioInfo.Id, false);

            // The comparison is by position. A failed query, an empty stored list or a different
            // count all count as changed.
            if (res != SmError.Success || dbScenarioTasks == null || dbScenarioTasks.Length == 0 || dbScenarioTasks.Length != ScenarioTasks.Count)
            {
                result = false;
            }
            else
            {
                for (int i = 0; i < ScenarioTasks.Count; i++)
                {
                    ScenarioTasksInfo dbTask = dbScenarioTasks[i];
                    ScenarioTasksInfo localTask = ScenarioTasks[i];

                    // Only task id, line number, active flag and continue-on-error are compared.
                    // Name or SQL changes on the task itself aren't detected here.
                    result = dbTask.TaskID == localTask.TaskID;
                    result = result && dbTask.LineNumber == localTask.LineNumber;
                    result = result && dbTask.isActive == localTask.isActive;
                    result = result && dbTask.ContinueOnTaskError == localTask.ContinueOnTaskError;

                    if (!result)
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Throws on the first inequality so that isScenarioChanging skips the remaining server
        /// queries. Any exception inside those comparisons is also read as "changed".
        /// </summary>
        private void CheckEqualFlag(bool equal)
        {
            if (!equal)
                throw new Exception();
        }
        #region Конструкторы

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="serverInfo"></param>
        /// <param name="maintenancePolicyInfo"></param>
        /// <param name="standaloneSelnorenJobsOnly"></param>
        /// <param name="scenarioInfo"></param>
        /// <param name="disableSavingOnFormClose">Запрещает при закрытии формы сохранять все данные в БД - окно просто возвращает изменения, выполненные пользователем.</param>
        /// <param name="alwaysEnableSchedule">Признак, указывающий, всегда ли доступна работа с расписанием или нет. Если false, то работа с расписанием будет доступна только 
        /// после того как два раза кликнуть по описанию или поставить галочку.</param>
        public ScenarioPropsForm(ServerInfo serverInfo, MaintenancePolicyInfo maintenancePolicyInfo, bool standaloneSelnorenJobsOnly, ScenarioInfo scenarioInfo = null,
            bool disableSavingOnFormClose = false, bool alwaysEnableSchedule = false, bool backupCopyingTaskActivationFlagAsInMaintenancePolicy = false,
            bool viewOnly = false)
        {
            _serverInfo = serverInfo;
            _maintenancePolicyInfo = maintenancePolicyInfo;
            _standaloneSelnorenJobsOnly = standaloneSelnorenJobsOnly;
            this.ScenarioInfo = scenarioInfo;
            _disableSavingOnFormClose = disableSavingOnFormClose;
            _alwaysEnableSchedule = alwaysEnableSchedule;
            _backupCopyingTaskActivationFlagAsInMaintenancePolicy = backupCopyingTaskActivationFlagAsInMaintenancePolicy;
            InitializeComponent();
            SetColumsName();
            ScenarioSaved = false;

            // A policy with Id 0 has no stored counterpart, so direct execution is hidden.
            if (_maintenancePolicyInfo.Id == 0)
                btnExecuteScenario.Visible = false;

            if (this.ScenarioInfo != null)
                FillTasksList(this.ScenarioInfo.Id);

            GetServerName();

            lblMaintenancePolicyName.Text = _maintenancePolicyInfo.Name;

            GetDatabaseList();

            if (this.ScenarioInfo != null)
            {
                // Установка имени сценария, заметок пользователя и рассылки
                tbScenarioName.Text = this.ScenarioInfo.Name;
                tbScenarioNotes.Text = this.ScenarioInfo.Comment;
                // Only "C" selects notify-on-completion. Any other value, including null, selects
                // notify-on-errors.
                if (ScenarioInfo.SendNotify == "C")
                    rbNotifyOnlyOnComplition.IsChecked = true;
                else
                    rbNotifyOnlyOnErrors.IsChecked = true;

                // Установка состояния расписания
                SetScheduleEnableStatus();
                // SetScheduleInfo sets checkScheduleEnable.Checked, which raises
                // checkScheduleEnable_CheckedChanged during construction.
                SetScheduleInfo();
            }
            else
                SetScheduleEnableStatus();

            SetEmailsOnErrorControls();

            // View-only is applied last, after the task list, schedule and e-mail controls have
            // been filled, so that the disabling pass covers their final state.
            _viewOnly = viewOnly;
            if (_viewOnly)
                DisableControls();
        }
        #endregion Конструкторы

        #region events
        /// <summary>
        /// Обрабатывает событие Загрузки формы.
        /// </summary>
        private void ScenarioPropsForm_Load(object sender, EventArgs e)
        {
            //  Установили таб с задачами активным
            pageView.SelectedPage = pageTasks;

            if (this.ScenarioInfo != null)
            {
                //  Заголовок формы "Редактирование сценария"
                this.Text = ScriptManager.Properties.strings.ScenarioPropsForm_EditTitle;
            }
            else
            {
                //  Заголовок формы "Новый сценарий"
                this.Text = ScriptManager.Properties.strings.ScenarioPropsForm_NewTitle;
            }

            this.lblNeedNetterLicense.Text = ScriptManager.Properties.strings.Licence_NeedBetterLicence;
        }

        private void ScenarioPropsForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // When the vertical scrollbar is shown, the name column is set to 320 from the
                // designer's 348 to make room for it.
                if (radGridView1.TableElement.VScrollBar.Visibility == Telerik.WinControls.ElementVisibility.Visible)
                {
                    radGridView1.Columns["columntTaskName"].Width = 320;
                }
            }
        }

        /// <summary>
        /// Обрабатывает событие по клику на кнопке ОК
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (UpdateAndSave(false))
            {
                this.DialogResult = DialogResult.OK;
                // DialogResult is set before Close so that the caller of ShowDialog sees OK.
                this.Close();
            }
        }
       
        /// <summary>
        /// Обрабатывает событие клика по кнопке Cancel
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            var dialogResult = DialogResult.Cancel;
            // Если сценарий уже был сохранён перед запуском
            if (ScenarioSaved)
            {
                dialogResult = DialogResult.OK;
            }

            this.DialogResult = dialogResult;
            this.Close();
        }

        #endregion events

        #region service
        private bool IsScenarioinfoValid()
        {
            bool result = true;

            // A name made only of spaces counts as empty.
            if (tbScenarioName.Text.Trim().Length < 1)
            {
                result = false;
                Telerik.WinControls.RadMessageBox.Show(this, ScriptManager.Properties.strings.ScenarioPropsForm_ErrNameIsShort,
                    ScriptManager.Properties.strings.ErrorWord,
                    MessageBoxButtons.OK, RadMessageIcon.Error);
                return result;
            }
            if (radGridView1.Rows.Count < 1)
            {
                result = false;
                Telerik.WinControls.RadMessageBox.Show(this, ScriptManager.Properties.strings.ScenarioPropsForm_ErrNoItems,
                    ScriptManager.Properties.strings.ErrorWord,
                    MessageBoxButtons.OK, RadMessageIcon.Error);
                return result;
            }
            // E-mail addresses are validated only when notification is both checked and enabled.
            if (cbNotifyOnErrorTo.IsChecked && cbNotifyOnErrorTo.Enabled)
            {
                result = WizardEmailForm.CheckEmails(this, tbEmailsOnError.Text);//проверка заполнения емайлов
            }

            if (result)
            {
                // A null or empty task name means every task may run in the standalone scenario.
                string invalidTaskName = ValidateAllTaskInStandaloneScenarioAreStandalone();
                result = string.IsNullOrEmpty(invalidTaskName);

                if (!result)
                {
                    //Нельзя включить эту задачу в служебный сценарий, т.к. в противном случае задача не будет выполнена.
                    SMUtils.ShowWarningMessageBox(this, ScriptManager.Properties.strings.CannotIncludeTaskInStandaloneScenario, invalidTaskName);
                }
            }

            return result;
        }

        /// <summary>
        /// Проверяет, что все задачи в сценарии помечены флагом MayUsedInStandaloneSelnorenJobs, если сценарий имеет признак StandaloneSelnorenJobsOnly.
        /// </summary>
        /// <returns>Возвращает имя первой задачи, не помеченной признаком MayUsedInStandaloneSelnorenJobs, или null.</returns>
        private string ValidateAllTaskInStandaloneScenarioAreStandalone()
        {
            string invalidTaskName = null;

            if (_standaloneSelnorenJobsOnly)
            {
                // Task ids are taken from the grid rows and the full task records are fetched from
                // the server to read MayUsedInStandaloneSelnorenJobs. The method returns the first
                // task without that flag.
                List<int> allTaskIds = radGridView1.Rows.Select((row) => (ScenarioTasksInfo)row.Tag).Select((sti) => sti.TaskID).ToList();

                TaskInfo[] allTasks;
                Singleton<ServerWrapper>.Instance.Server.GetAllTasks(out allTasks, allTaskIds.ToArray());

                foreach (var taskInfo in allTasks.Where((taskInfo) => !taskInfo.MayUsedInStandaloneSelnorenJobs))
                {
                    invalidTaskName = taskInfo.Name;

                    break;
                }
            }
            return invalidTaskName;
        }

        private void UpdateScenarioData()
        {
            if (ScenarioInfo == null)
            {
                ScenarioInfo = new ScenarioInfo();

                // Id 0 marks the scenario as new for the server and for the error message in
                // SaveToDb.
                ScenarioInfo.Id = 0;
                ScenarioInfo.MaintenancePolicyId = _maintenancePolicyInfo.Id;
            }

            ScenarioInfo.Name = tbScenarioName.Text;
            ScenarioInfo.Comment = tbScenarioNotes.Text;
            // Stored as a single letter: "E" for errors only, "C" for completion. The constructor
            // reads these back.
            if (rbNotifyOnlyOnErrors.IsChecked)
                ScenarioInfo.SendNotify = "E";
            else
                ScenarioInfo.SendNotify = "C";

            ScenarioInfo.NeedToSendToEmailsOnError = cbNotifyOnErrorTo.IsChecked;
            ScenarioInfo.EmailsOnError = tbEmailsOnError.Text;
        }

        private void UpdateScenarioTasks()
        {
            foreach (GridViewRowInfo item in radGridView1.Rows)
            {
                ScenarioTasksInfo scenarioTasksInfo = (ScenarioTasksInfo)item.Tag;
                // Indices 3 and 0 are CONTINUE_ONERROR_COLUMN and IS_ACTIVE_COLUMN. The grid is
                // the source of truth for these flags until this copy runs.
                scenarioTasksInfo.ContinueOnTaskError = (bool)item.Cells[3].Value;
                scenarioTasksInfo.isActive = (bool)item.Cells[0].Value;
            }
        }
        private void UpdateData()
        {
            UpdateScenarioData();
            UpdateScenarioTasks();
        }

        public bool UpdateAndSave(bool ignoreDisableSavingFlag)
        {
            bool result = IsScenarioinfoValid();

            if (result)
            {
                UpdateData();
                // Validation runs before UpdateData, so invalid input never changes ScenarioInfo.
                result = SaveToDb(ignoreDisableSavingFlag);
            }
            return result;
        }

        private bool SaveToDb(bool ignoreDisableSavingFlag)
        {
            // Если запрошено вернуть только информацию об изменениях, то запрещаем сохранение в БД.
            if (_disableSavingOnFormClose && !ignoreDisableSavingFlag)
                return true;

            ScheduleInfo scheduleInfo = GetScheduleInfo();

            //Помимо сценария, сохраняется и список задач
            SmError er = Singleton<ServerWrapper>.Instance.Server.UpdateScenarioInfo(ref ScenarioInfo, ScenarioTasks.ToArray(), scheduleInfo);

            bool result = (er == SmError.Success);

            if (result)
            {
                if (scheduleInfo != null)
                    scheduleInfo.ObjectId = ScenarioInfo.Id;

                foreach (ScenarioTasksInfo item in ScenarioTasks)
                {
                    item.ScenarioID = ScenarioInfo.Id;
                }
                // Listeners are told that the scenario count may have changed, after both create
                // and update.
                SelnorenEventsRedirector.Instance.ScenariosCountChanged(ScenarioInfo.Id, false);
            }
            else
            {
                string s = ScriptManager.Properties.strings.ScenarioPropsForm_ErrCreatingNewScenario;
                // The message depends on whether the scenario already had a positive id.
                if (ScenarioInfo.Id > 0)
                    s = ScriptManager.Properties.strings.ScenarioPropsForm_ErrUpdateScenario;
                Telerik.WinControls.RadMessageBox.Show(this, s,
                    ScriptManager.Properties.strings.ErrorWord,
                    MessageBoxButtons.OK, RadMessageIcon.Error);
            }

            return result;
        }

        private void DisableControls()
        {
            DisableControls(this);

            // Cancel is re-enabled after the recursive pass so that a view-only window can still
            // be closed.
            btnCancel.Enabled = true;
        }

        private void DisableControls(Control parentControl)
        {
            bool enable = false;
            // Containers and labels stay enabled so that their children can be set one by one and
            // labels remain readable. Text boxes stay enabled but read-only so that their text can
            // still be selected. The grid stays enabled, and its cells are locked through
            // _viewOnly in CellFormatting.
            if (parentControl.Controls.Count > 0 || parentControl is RadLabel)
            {
                enable = true;
            }
            else if (parentControl is RadTextBox)
            {
                enable = true;
                ((RadTextBox)(parentControl as RadTextBox)).ReadOnly = true;
            }
            else if (parentControl is RadGridView)
            {
                enable = true;
                RadGridView grid = (parentControl as RadGridView);
                grid.ContextMenuOpening -= radGridView1_ContextMenuOpening;
            }

            parentControl.Enabled = enable;

            foreach (Control item in parentControl.Controls)
            {
                DisableControls(item);
            }
        }

        #endregion

        #region Раздел Помощь

        //  Ответ на нажатие кнопок на клавиатуре

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = false;

            // Only F1 is handled here. It opens the help topic for this form.
            if (keyData == Keys.F1)
            {
                result = true;

                SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.SCENARIO_FORM);
            }

            return result;
        }

        private void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.SCENARIO_FORM);
        }

        #endregion
    }
}
