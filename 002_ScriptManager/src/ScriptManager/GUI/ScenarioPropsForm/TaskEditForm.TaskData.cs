/*
 * Handles the task editor form's behavior when the task type changes, and moves data between the
 * controls and TaskInfo. Choosing a type rebuilds the page view and toggles the form's resizing.
 * For SQL-command and create-backup tasks it swaps the text in the shared code editor between two
 * saved scripts. UpdateData fills the controls from TaskInfo when the form loads and writes them
 * back on save. CheckTaskValid decides whether a save may proceed and asks the server whether an
 * existing task is used in standalone scenarios. Macro names can be inserted into an editor from a
 * context menu, and F1 or the help link opens the help topic.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManagerServer;
using ScriptManagerServer.Core;
using ScriptManagerServerCore = ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.Types;
using DbFieldsEncryptor;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using ScriptManager.Properties;

namespace ScriptManager.GUI.ScenarioPropsForm
{
    internal partial class TaskEditForm : RadForm
    {
        /// <summary>
        /// Добавление в редактор скрипта заменителя макроподстановки
        /// </summary>
        private void OnSelectServerMenuItem(object sender, EventArgs eventArgs)
        {
            // The menu item's Tag holds the editor it was built for in AddMenuItems, so the macro
            // text is inserted into that editor.
            Telerik.WinControls.UI.RadMenuItem item = sender as Telerik.WinControls.UI.RadMenuItem;

            ScintillaNET.Scintilla ed = (item.Tag as ScintillaNET.Scintilla);
            ed.InsertText(item.Text);
        }

        /// <summary>
        /// Отключение или включение элементов каждый раз когда форма показывается.
        /// Если задача предопределенная - отключаются все компоненты кроме PageView
        /// </summary>
        private void TaskEditForm_Shown(object sender, EventArgs e)
        {
            // Predefined tasks are shown read-only: DisableControls walks the whole control tree
            // from the form down.
            if (TaskInfo.IsPredefined)
                DisableControls(this);
        }

        /// <summary>
        /// Created on the first call to ShowCopyKindInfo and reused afterwards, so the label is
        /// added to the page only once.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel _lblCopyKind = null;
        /// <summary>
        /// Tells ShowAppropriateTab which of the two stored scripts the code editor shows now, so
        /// each type switch saves the visible text and loads the other script.
        /// </summary>
        private bool _codeEditorHoldsArcScript = true; // the constructor fills the editor with the Full backup script
        /// <summary>
        /// Shows on the copy page which kinds of backups the task copies, as a label under the
        /// existing controls.
        /// </summary>
        private void ShowCopyKindInfo()
        {
            /*
             * Копируемые резервные копии
             * (полные, разницы и журналы транзакций)
             */

            if (TaskInfo == null)
                return;

            // The label goes below the lowest control on the page. For example, if the lowest
            // control's Bottom is 120, the label's top is 120 + UP1C_X.
            if (_lblCopyKind == null)
            {
                int bottom = 0;
                foreach (Control ctrl in this.pageBackupCopingParams.Controls)
                {
                    if (ctrl.Bottom > bottom)
                        bottom = ctrl.Bottom;
                }

                // The width is the page width minus 24 but never under 300, and the right anchor
                // lets the label stretch when the form is resized.
                _lblCopyKind = new RadLabel()
                {
                    AutoSize = false,
                    Location = new Point(UP1C_X, bottom + UP1C_X),
                    Size = new Size(Math.Max(this.pageBackupCopingParams.Width - 24, 300), UP1C_MIN_WIDTH),
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                };

                this.pageBackupCopingParams.Controls.Add(_lblCopyKind);
            }

            // The text is rebuilt on every call, so a changed CopyKind shows up each time the copy
            // page is opened.
            string copyKindName = SMUtils.GetCopyKindName(TaskInfo.CopyKind);
            _lblCopyKind.Text = string.Format(strings.TaskEdit_CopyKindFormat, copyKindName);
        }

        /// <summary>
        /// Растягиваем текстовые поля до кнопок справа от поля ввода
        /// </summary>
        private void FitTelerikTextBoxes()
        {
            // Each width ends the field 7 px before its button. For example, a button at X=400 and
            // a field at X=100 give a width of 293. Fields below the first one share its width, so
            // they line up with it.
            int newW1, newW2, newW3, newW5;

            //задача "Запуск скрипта"
            newW1 = this.btnChooseSrcDatabase.Location.X - this.tbSrcDatabase.Location.X - 7;
            this.tbSrcDatabase.Width =
            this.tbDestDatabase.Width = newW1;

            //задача "Разворачивание резервных копий"
            newW2 = this.btnCRP_EditConnection.Location.X - this.ddCRP_Connections.Location.X - 7;
            this.ddCRP_Connections.Width = 
            this.tbCRP_PlanFileName.Width = 
            this.tbCRP_SrcDatabases.Width = newW2;

            //задача "Применение резервных копий"
            newW3 = this.btnARP_EditConnection.Location.X - this.ddARP_Connections.Location.X - 7;
            this.ddARP_Connections.Width = 
            this.tbARP_PlanFileName.Width = 
            this.tbARP_SourceDatabases.Width =
            this.tbARP_DstDatabase.Width = newW3;

            //задача "Запуск сценария QuickMemoryBackup"
            newW5 = this.btnScenarioToExecute.Location.X - this.tbScenarioToExecute.Location.X - 7;
            this.tbScenarioToExecute.Width = newW5;
        }

        /// <summary>
        /// Показывает страницы разных типов в зависимости от выбранного типа задачи
        /// </summary>
        private void ShowAppropriateTab()
        {
            // Every page is removed first, and only the pages for the chosen type are put back.
            // The form is fixed-size by default and becomes resizable only for the script-heavy
            // types.
            TaskTypeEnum taskType = GetSelectedTaskType();

            HideAllTabs();

            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            if (taskType == TaskTypeEnum.SqlCommand)
            {
                this.MaximizeBox = true;
                this.FormBorderStyle = FormBorderStyle.Sizable;
                // ShowTab inserts at position 0 by default, so the script page becomes the first
                // tab.
                ShowTab(pageScript, true);//Запуск скрипта
                // If the editor holds the backup script, it is kept and the saved SQL-command
                // script is put back, so switching type back and forth loses neither text.
                if (this._codeEditorHoldsArcScript)
                {
                    this._arcCopyTypeTaskScritpt = codeEditor.Text;
                    this.codeEditor.Text = this._sqlTypeTaskScritpt;
                    this._codeEditorHoldsArcScript = false;
                }

            }
            else if (taskType == TaskTypeEnum.CreateBackup)
            {
                this.MaximizeBox = true;
                this.FormBorderStyle = FormBorderStyle.Sizable;

                ShowTab(pageCreateBackupParams, true);//Создание резервной копии
                // Position 1 puts the script page after the parameters page, which was just
                // inserted at 0.
                ShowTab(pageScript, true, 1);  //Скрипт для выполнения операции

                this.radPageView.SelectedPage = this.pageCreateBackupParams;
                // This is the reverse of the SqlCommand swap: the SQL text is stored and the
                // backup script is shown again.
                if (!this._codeEditorHoldsArcScript)
                {
                    this._sqlTypeTaskScritpt = codeEditor.Text;
                    this.codeEditor.Text = this._arcCopyTypeTaskScritpt;
                    this._codeEditorHoldsArcScript = true;
                }
            }
            else if (taskType == TaskTypeEnum.RestoreBackup)
            {
                // Restore tasks keep the fixed-size border set above and do not touch the code
                // editor's contents.
                ShowTab(pageRestoreBackupParams, true);        //Восстановление резервной копии
                this.radPageView.SelectedPage = this.pageRestoreBackupParams;
            }
            else if (taskType == TaskTypeEnum.ExecuteShellScript)
            {
                this.MaximizeBox = true;
                this.FormBorderStyle = FormBorderStyle.Sizable;

                // Both pages go to position 0, so the parameters page, inserted second, ends up
                // before the commands page.
                ShowTab(pageShellScriptExecCommands, true);//Выполнение Shell скриптов
                ShowTab(pageShellScriptExecParams, true);

                this.radPageView.SelectedPage = this.pageShellScriptExecParams;
            }
            else if (taskType == TaskTypeEnum.BackupCopingTo)
            {
                ShowTab(pageBackupCopingParams, true);
                // The copy page has no explicit selection. ShowCopyKindInfo refreshes its label
                // each time the page is shown.
                ShowCopyKindInfo();
            }
            else if (taskType == TaskTypeEnum.Upload1CToDt)//задача "Выгрузка из 1С"
            {
                ShowUpload1CPages();
            }
            else if (taskType == TaskTypeEnum.CreateBackupRestorationPlan)
            {
                ShowTab(pageCreateRestorationPlan, true);
                this.radPageView.SelectedPage = this.pageCreateRestorationPlan;
            }
            else if (taskType == TaskTypeEnum.ApplyBackupRestorationPlan)
            {
                ShowTab(pageApplyRestorationPlan, true);
                this.radPageView.SelectedPage = this.pageApplyRestorationPlan;
            }
            else if (taskType == TaskTypeEnum.ExecuteSelnorenJob)
            {
                ShowTab(pageExecuteSELNORENJob, true);
                this.radPageView.SelectedPage = this.pageExecuteSELNORENJob;
            }
            // The check button exists only once the 1C pages have built it, so a null reference is
            // skipped. It is visible only for the 1C upload type.
            if (_up1cBtnCheck != null)
            {
                _up1cBtnCheck.Visible = taskType == TaskTypeEnum.Upload1CToDt;
            }
        }

        /// <summary>
        /// Включение/выключение чекбокса определяющего можно ли использовать задачу в автономном сценарии
        /// </summary>
        private void CheckStandaloneCheckBox()
        {
            // Create-backup tasks always allow standalone use. For other types, the macro button
            // and the database check box are enabled only while the standalone check box is
            // unchecked.
            var taskType = GetSelectedTaskType();

            if (taskType == TaskTypeEnum.CreateBackup)
            {//Если задача создания резервных копий
                //то такая задача всегда может быть запущена автономно (т.е. - НЕ из сценария), поскольку не зависит ни от каких внешних факторов
                this.checkUseTSQLScriptInStandaloneSelnorenJob.Visible = false;

                EnableControlsForStandaloneScenario(true);
            }
            else
            {
                this.checkUseTSQLScriptInStandaloneSelnorenJob.Visible = true;

                // Checking the standalone box disables the controls that add database-dependent
                // macros.
                EnableControlsForStandaloneScenario(!this.checkUseTSQLScriptInStandaloneSelnorenJob.IsChecked);
            }

           
        }

        /// <summary>
        /// Обновление контролов по полям класса и наоборот
        /// Используется при загрузке формы (fromControls=false) и при сохранении (true)
        /// </summary>
        /// <param name="fromControls"></param>
        private void UpdateData(bool fromControls)
        {
            // When saving, a predefined task only gets its backup check flag and backup type from
            // the form. Every other field is written only for non-predefined tasks.
            if (fromControls)
            {
                if (GetSelectedTaskType() == TaskTypeEnum.CreateBackup)
                {
                    TaskInfo.CheckBackup = this.checkBackupCopy.IsChecked;
                    // This runs before the reset further down, which forces Full for every other
                    // type.
                    GetBackupArchCopyType();
                }
                if (!TaskInfo.IsPredefined)
                {
                    TaskInfo.Name = this.tbTaskName.Text;
                    TaskInfo.Type = GetSelectedTaskType();
                    TaskInfo.Comment = this.tbNotes.Text;
                    // This value may be overwritten twice below: it is forced to false for the
                    // listed types, and for shell tasks it is then taken from the non-T-SQL check
                    // box.
                    TaskInfo.UseDatabase = this.checkPassDbName.IsChecked;
                    if (TaskInfo.Type == TaskTypeEnum.ExecuteShellScript
                        || TaskInfo.Type == TaskTypeEnum.BackupCopingTo
                        || TaskInfo.Type == TaskTypeEnum.ApplyBackupRestorationPlan
                        || TaskInfo.Type == TaskTypeEnum.Upload1CToDt)
                    {
                        //В shell скриптах не используем макроподстановку в проверку текущей БД.
                        //Также в скриптах применения плана восстановления и выполнения сценария.
                        TaskInfo.UseDatabase = false;
                    }

                    //Параметры выгрузки из 1С:УТ
                    if (TaskInfo.Type == TaskTypeEnum.Upload1CToDt)
                    {
                        UpdateUpload1CPage(fromControls: true);
                    }
                    else
                    {
                        TaskInfo.Upload1CParams = null;
                    }

                    // The shell-script settings are stored for every task type, not only for shell
                    // tasks.
                    TaskInfo.ExecShellScriptOnSelnorenSide = this.rbExecuteShellOnSelnorenSide.IsChecked;
                    TaskInfo.ExecShellScriptExtension = this.dropDownScriptExtension.Text;
                    TaskInfo.ExecShellScriptOutputLogInScript = cbExecShellMsgLogInScript.IsChecked;
                    // The selected encoding item's Tag holds the code page number.
                    // SelectExecShellEncoding finds the item again by that number when the form
                    // loads.
                    TaskInfo.ExecShellScriptCodePage = Convert.ToInt32(dropDownExecShellEncodings.SelectedItem.Tag);

                    if (TaskInfo.Type == TaskTypeEnum.ExecuteShellScript)
                    {
                        // The script text is stored encrypted in SqlCommand, taken from the shell
                        // editor or from the code editor depending on the type.
                        TaskInfo.SqlCommand = SELNORENEncryptor.Encrypt(tbShellScript.Text);

                        TaskInfo.UseDatabase = checkPassDbName_NonTSQL.Checked;
                    }
                    else
                    {
                        TaskInfo.SqlCommand = SELNORENEncryptor.Encrypt(codeEditor.Text);
                    }
                    if (TaskInfo.Type == TaskTypeEnum.ExecuteSelnorenJob)
                    {
                        // The chosen scenario's id is kept in the text box's Tag rather than in
                        // its text.
                        TaskInfo.ScenarioIdToExecute = Convert.ToInt32(tbScenarioToExecute.Tag);
                    }
                    // Backup type is reset to Full for every non-predefined task except CreateBackup,
                    // which keeps the value just read from the radio buttons.
                    if (TaskInfo.Type != TaskTypeEnum.CreateBackup)
                        TaskInfo.BackupType = ScriptManagerServer.Core.Types.BackupType.Full;
                    // Index 0 and no selection (-1) both mean no folder. Only entries from index 1
                    // on are stored as a folder name.
                    if (this.listFolders.SelectedIndex < 1)
                    {
                        TaskInfo.FolderName = null;
                    }
                    else
                    {
                        TaskInfo.FolderName = this.listFolders.Text;
                    }

                    // The standalone flag comes from the shell check box for shell tasks and from
                    // the T-SQL check box for every other type.
                    TaskInfo.MayUsedInStandaloneSelnorenJobs = TaskInfo.Type == TaskTypeEnum.ExecuteShellScript ? checkUseShellScriptInStandaloneSelnorenJob.IsChecked : checkUseTSQLScriptInStandaloneSelnorenJob.IsChecked;
                }
            }
            else
            {

                this.tbTaskName.Text = TaskInfo.Name;
                // The combo is first set to SqlCommand, so selecting the stored type always starts
                // from a known selection.
                SetSelectedTaskType(TaskTypeEnum.SqlCommand);//Генератор событий OnSelectedIndexChanged
                SetSelectedTaskType(TaskInfo.Type);
                this.tbNotes.Text = TaskInfo.Comment;
                this.checkPassDbName.IsChecked = TaskInfo.UseDatabase;
                this.rbExecuteShellOnSelnorenSide.IsChecked = TaskInfo.ExecShellScriptOnSelnorenSide;
                this.rbExecuteShellOnServerSide.IsChecked = !TaskInfo.ExecShellScriptOnSelnorenSide;
                cbExecShellMsgLogInScript.IsChecked = TaskInfo.ExecShellScriptOutputLogInScript;
                // If no list item carries the stored code page, the encoding selection is left as
                // it is.
                SelectExecShellEncoding();
                
                if (TaskInfo.Type == TaskTypeEnum.ExecuteShellScript)
                {
                    // The stored script is decrypted into the editor that matches the type. For
                    // non-shell types this replaces whatever the constructor put into the code
                    // editor.
                    this.tbShellScript.Text = SELNORENEncryptor.Decrypt(TaskInfo.SqlCommand);
                    this.checkPassDbName_NonTSQL.IsChecked = TaskInfo.UseDatabase;
                }
                else
                {
                    this.codeEditor.Text = SELNORENEncryptor.Decrypt(TaskInfo.SqlCommand);
                }
                // Clearing the text first makes the next assignment always a change, even when the
                // stored extension equals the current text.
                this.dropDownScriptExtension.Text = "";
                this.dropDownScriptExtension.Text = TaskInfo.ExecShellScriptExtension;
                if (TaskInfo.Type == TaskTypeEnum.CreateBackup)
                {
                    this.checkBackupCopy.IsChecked = TaskInfo.CheckBackup;
                    SetBackupArchCopyType();
                }
                // The folder is matched ignoring case, and the first match wins. If no item
                // matches, the selection stays as it was.
                if (TaskInfo.FolderName != null)
                {
                    foreach (RadListDataItem item in listFolders.Items)
                    {
                        if (item.Text.Equals(TaskInfo.FolderName, StringComparison.OrdinalIgnoreCase))
                        {
                            listFolders.SelectedItem = item;
                            break;
                        }
                    }
                }
                SetLabelStringsForExecuteScenarioTask();
            }
            // These page-specific transfers run in both directions for their types. The 1C page is
            // read back only on load, because saving it happens in the non-predefined branch
            // above.
            TaskTypeEnum taskType = GetSelectedTaskType();

            if (taskType == TaskTypeEnum.RestoreBackup)
            {
                UpdateRestoreBackupPage(fromControls);
            }
            else if (taskType == TaskTypeEnum.CreateBackupRestorationPlan)
            {
                UpdateCreateRestorationPlanPage(fromControls);
            }
            else if (taskType == TaskTypeEnum.ApplyBackupRestorationPlan)
            {
                UpdateApplyRestorationPlanPage(fromControls);
            }
            else if (taskType == TaskTypeEnum.Upload1CToDt && !fromControls)
            {
                UpdateUpload1CPage(fromControls: false);
            }

            // On save this writes the flag just read back into the same check box. On load it sets
            // the check box that matches the type from TaskInfo.
            if (taskType == TaskTypeEnum.ExecuteShellScript)
            {
                checkUseShellScriptInStandaloneSelnorenJob.IsChecked = TaskInfo.MayUsedInStandaloneSelnorenJobs;
            }
            else
            {
                checkUseTSQLScriptInStandaloneSelnorenJob.IsChecked = TaskInfo.MayUsedInStandaloneSelnorenJobs;
            }
        }

        /// <summary>
        /// Selects the first encoding whose Tag, converted to int, equals the task's stored code
        /// page.
        /// </summary>
        private void SelectExecShellEncoding()
        {
            int codePage;
            foreach (Telerik.WinControls.UI.RadListDataItem item in dropDownExecShellEncodings.Items)
            {
                codePage = Convert.ToInt32(item.Tag);
                if (codePage == TaskInfo.ExecShellScriptCodePage)
                {
                    dropDownExecShellEncodings.SelectedItem = item;
                    break;
                }
            }
        }
        /// <summary>
        /// Устанавливает тип архивной копии (если есть),выбранной в задаче
        /// </summary>
        private void SetBackupArchCopyType()
        {
            // A backup type other than these three leaves all radio buttons unchanged.
            if (TaskInfo.BackupType == BackupType.Full)
                (this.radioFull).IsChecked = true;
            else if (TaskInfo.BackupType == BackupType.Differential)
                (this.radioDiff).IsChecked = true;
            else if (TaskInfo.BackupType == BackupType.Log)
                (this.radioTransactionLog).IsChecked = true;
        }

        /// <summary>
        /// Передает в класс тип архивной копии,выбранной на форме
        /// </summary>
        private void GetBackupArchCopyType()
        {
            // The checks run in the order Full, Log, Differential. If no radio button is checked,
            // BackupType keeps its previous value.
            if (this.radioFull.IsChecked)
                TaskInfo.BackupType = BackupType.Full;
            else if (this.radioTransactionLog.IsChecked)
                TaskInfo.BackupType = BackupType.Log;
            else if (this.radioDiff.IsChecked)
                TaskInfo.BackupType = BackupType.Differential;
        }

        /// <summary>
        /// Подставляет имя компьютера+имя учетной записи под которой выполняется SELNOREN
        /// </summary>
        private void SetExecuteShellOnSelnorenSidetext()
        {
            // The label shows this computer's name and the account name that the server reports
            // for the service.
            string userName = ServerWrapper.Instance.Server.GetSeriveUsername();

            this.rbExecuteShellOnSelnorenSide.Text = string.Format(
                strings.OnThisComputerUnderCurrentUser, Environment.MachineName, userName);
        }

        /// <summary>
        /// Скрывает все страницы radPageView
        /// </summary>
        void HideAllTabs()
        {
            // Every page that ShowAppropriateTab can show is removed here, including the 1C pages,
            // so pages from the previous type never remain.
            ShowTab(pageCreateBackupParams, false);
            ShowTab(pageScript, false);
            ShowTab(pageRestoreBackupParams, false);
            ShowTab(pageBackupCopingParams, false);
            ShowTab(pageShellScriptExecParams, false);
            ShowTab(pageShellScriptExecCommands, false);
            ShowTab(pageCreateRestorationPlan, false);
            ShowTab(pageApplyRestorationPlan, false);
            ShowTab(pageExecuteSELNORENJob, false);

            HideUpload1CPages();
        }

        /// <summary>
        /// Удаляет или крепит определённую страницу в зависимости от выбранного типа задачи
        /// </summary>
        /// <param name="page">страница, которую требуется удалить, или наоборот, прикрепить в зависимости от задачи</param>
        void ShowTab(RadPageViewPage page, bool show, int pos = 0)
        {
            // Contains checks keep a page from being inserted twice or removed when it is absent,
            // so repeated calls do nothing.
            if (show && !radPageView.Pages.Contains(page))
            {
                // The position counts among the pages already present. Inserting at 0 pushes
                // existing pages to the right.
                radPageView.Pages.Insert(pos, page);
            }
            else if (!show && radPageView.Pages.Contains(page))
            {
                radPageView.Pages.Remove(page);
            }
        }

        /// <summary>
        /// Keeps only the text before the first "(", trimmed. For example, "bat (batch)" becomes
        /// "bat". Text without "(" is left as it is.
        /// </summary>
        void ChangeScriptExtensionText()
        {
            if (this.dropDownScriptExtension.Text.Contains("("))
            {
                var ss = this.dropDownScriptExtension.Text.Split('(');
                this.dropDownScriptExtension.Text = ss[0].Trim();
            }
        }

        /// <summary>
        /// Проверяет валидность задачи
        /// </summary>
        /// <returns>true - валидна, false - не валид!</returns>
        private bool CheckTaskValid()
        {
            // Checks stop at the first failure, and each one shows its own message. A name of only
            // spaces counts as empty.
            bool isValid = this.tbTaskName.Text.Trim().Length > 0;

            if (!isValid)
            {//Задано пустое имя задачи
                RadMessageBox.Show(this, strings.TaskForm_NameEmptyError, strings.WarningWord 
                    , MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            else
            {
                var taskType = GetSelectedTaskType();
                // These two types keep their script in the shared code editor. Other types have
                // their own validators or only need a name.
                if (taskType == TaskTypeEnum.SqlCommand || taskType == TaskTypeEnum.CreateBackup)
                {
                    isValid = this.codeEditor.Text.Trim().Length > 0;
                    if (!isValid)
                    {//Задан пустой скрипт
                        RadMessageBox.Show(this, strings.TaskForm_SqriptEmptyError, strings.WarningWord
                            , MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                }
                else if (taskType == TaskTypeEnum.ExecuteShellScript)
                {
                    // The file extension is checked before the script text, so an empty extension
                    // is reported even when the script is empty too.
                    isValid = this.dropDownScriptExtension.Text.Trim().Length > 0;
                    if (!isValid)
                    {//Задано пустое расширение файла Shell-скрипта
                        RadMessageBox.Show(this, strings.TaskForm_SqriptFileExtensionError, strings.WarningWord
                            , MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                    else
                    {
                        isValid = this.tbShellScript.Text.Trim().Length > 0;
                        if (!isValid)
                        {//Задан пустой скрипт
                            RadMessageBox.Show(this, strings.TaskForm_ShellSqriptEmptyError, strings.WarningWord
                                , MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }//if - ExecuteShellScript
                else if (taskType == TaskTypeEnum.Upload1CToDt)
                {
                    isValid = CheckUpload1CValid();
                }
                else if (taskType == TaskTypeEnum.RestoreBackup)
                {
                    isValid = ValidateRestoreBackupDataPage();
                }
                else if (taskType == TaskTypeEnum.CreateBackupRestorationPlan)
                {
                    isValid = ValidateCreateRestorationPlanPage();
                }
                else if (taskType == TaskTypeEnum.ApplyBackupRestorationPlan)
                {
                    isValid = ValidateApplyRestorationPlanPage();
                }
                else if (taskType == TaskTypeEnum.ExecuteSelnorenJob)
                {
                    isValid = ValidateExecuteScenarioPage();
                }

                // This runs only for a task already saved (Id > 0). It fails when the task no
                // longer allows standalone use but standalone scenarios still include it.
                if (isValid && TaskInfo.Id > 0)
                {//Редактируется существующая задача (т.е. не добавляется новая)
                    isValid = !NonStandaloneTaskUsedInStandaloneScenarios();
                    if (!isValid)
                    {//Проверка типа "Задача не позволяет использования в сценарии выполнения"
                        RadMessageBox.Show(this, strings.NonStandaloneTaskCannotBeUsedInStandaloneSelnorenJobs, strings.WarningWord
                            , MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                }

                if (isValid)
                {//Если валидна, используется в автономных запусках и задача содержит макроподстановки, не доступные при запусках "из сценария"
                    // Even a valid task needs confirmation when it is standalone and its script
                    // contains macros. Answering No blocks the save.
                    var hasMacros = HasStandaloneTaskAnySelnorenMacros();
                    if (hasMacros)
                    {
                        var dlgResult = RadMessageBox.Show(this, strings.StandaloneTaskScriptHasPlaceholders, strings.WarningWord
                            , MessageBoxButtons.YesNo, RadMessageIcon.Error);
                        if (dlgResult == System.Windows.Forms.DialogResult.No)
                        {
                            isValid = false;
                        }
                    }
                }

            }


            return isValid;
        }

        /// <summary>
        /// Runs before a backup-type radio button changes state. A button that is unchecked now is
        /// about to become checked. If the editor text differs from the predefined script of the
        /// type being left, the user is asked. Yes lets the change go ahead, and No cancels it. In
        /// every other case the change goes ahead.
        /// </summary>
        private void CancelArchCopyTypeChangingIfNeeded(object sender, StateChangingEventArgs args)
        {
            System.Windows.Forms.DialogResult dlgResult;
            bool cancel = true;
            RadRadioButton s = (sender as RadRadioButton);
            if (!s.IsChecked && IsArchCopyTypeScriptChanged())
            {
                dlgResult = RadMessageBox.Show(this, strings.TaskEditForm_SqlScriptChanged, strings.AttentionWord
                    , MessageBoxButtons.YesNo, RadMessageIcon.Info);
                cancel = dlgResult == System.Windows.Forms.DialogResult.Yes;
            }
            // The local variable means "allow", so Cancel receives its negation.
            args.Cancel = !cancel;
        }
        
        /// <summary>
        /// Метод проверяет является ли выбранный пользователем в редакторе скрипт отличным от предустановленного
        /// </summary>
        /// <returns>True - если выбранный пользователем в редакторе скрипт отличается от предустановленного</returns>
        private bool IsArchCopyTypeScriptChanged()
        {
            // While the state-changing event runs, the old radio button is still checked, so this
            // compares against the script of the type being left.
            var rawSql = GetArchCopyTypePredefinedScript();

            // The comparison ignores case. When supressBackupScriptChangingAlert is set, the
            // script is never reported as changed.
            var res = !rawSql.Equals(this.codeEditor.Text, StringComparison.OrdinalIgnoreCase) && !supressBackupScriptChangingAlert;
            return res;
        }

        /// <summary>
        /// Returns the server's script for whichever radio button is checked, or an empty string if
        /// none is checked.
        /// </summary>
        private string GetArchCopyTypePredefinedScript()
        {
            string sql = "";

            if (this.radioFull.IsChecked)
            {
                sql = GetBackupTaskSql(BackupType.Full);
            }
            else if (this.radioDiff.IsChecked)
            {
                sql = GetBackupTaskSql(BackupType.Differential);
            }
            else if (this.radioTransactionLog.IsChecked)
            {
                sql = GetBackupTaskSql(BackupType.Log);
            }

            return sql;
        }
        /// <summary>
        /// Метод получает текст задачи запуска
        /// резервного копирования из сервера
        /// </summary>
        /// <returns>текст задачи резервного копирования</returns>
        private static string GetBackupTaskSql(ScriptManagerServer.Core.Types.BackupType bt)
        {
            TaskInfo ti;
            // The script is asked from the server each time and is not cached.
            SmError err = ServerWrapper.Instance.Server.GetBackupTask(out ti, bt);

            string sqlScript = "";
            // On an error, a null task or an empty command, the empty string is passed to Decrypt
            // instead.
            if (err == SmError.Success && ti != null && !string.IsNullOrEmpty(ti.SqlCommand))
            {
                sqlScript = ti.SqlCommand;
            }
            sqlScript = SELNORENEncryptor.Decrypt(sqlScript);

            return sqlScript;
        }

        /// <summary>
        /// Goes through every control recursively. Controls on the list stay enabled, and all
        /// others are disabled. The code editor stays enabled but becomes read-only, so the script
        /// can still be read and scrolled.
        /// </summary>
        private void DisableControls(Control control)
        {
            bool enabled = control == pictureBoxHelp || control == linkHelp || control == bntCancel || control == codeEditor
                || control == this.radPageView || control is RadPageViewPage || control is Form
                || control == checkBackupCopy || control == radLabel7 || control == pictureBox2 || control == radLabel8
                || control == radLabel9 || control == radLabel10 || control == pageBackupCopingParams;
            if (control == codeEditor)
                codeEditor.IsReadOnly = true;
            control.Enabled = enabled;
            // Children are visited even under a control that was just disabled, so each one gets
            // its own Enabled value.
            if (control.Controls != null && control.Controls.Count != 0)
            {
                foreach (Control ctrl in control.Controls)
                    DisableControls(ctrl);
            }
        }

        /// <summary>
        /// Включение/выключение управляющих элементов, касающихся задач типа 'Task.SQLCommand', 'Task.CreateBackup' isStandalone или нет
        /// `true`: автономная задача : это может быть только задача 'Task.CreateBackup', поскольку резервные копии создаются без зависимости от каких-либо параметров
        /// </summary>
        /// <param name="enable"></param>
        private void EnableControlsForStandaloneScenario(bool enable)
        {
            // Both controls get the same state, so the macro button and the database check box are
            // always enabled or disabled together.
            checkPassDbName.Enabled = btnAddMacrosToTSQLScript.Enabled 
                = enable;
        }

        /// <summary>
        /// Метод для получения выбранного на форме типа задачи
        /// </summary>
        /// <returns>выбранный на форме тип задачи</returns>
        private TaskTypeEnum GetSelectedTaskType()
        {
            // Assumes an item is selected and that its Tag holds a TaskTypeEnum.
            var taskType = (TaskTypeEnum)comboTaskType.SelectedItem.Tag;

            return taskType;
        }

        /// <summary>
        /// вспомогательный метод для установки типа выбранной задачи в соответствующем comboTaskType'e
        /// </summary>
        /// <param name="taskTypeEnum">тип задачи на совпадение с которым производить проверку</param>
        private void SetSelectedTaskType(TaskTypeEnum taskTypeEnum)
        {
            TaskTypeEnum type;
            // The loop does not stop at the first match, so the last item with that type and
            // non-empty text is selected. Items with empty text are never selected.
            foreach (var item in comboTaskType.Items)
            {
                type = (TaskTypeEnum)item.Tag;
                if (type == taskTypeEnum && !string.IsNullOrEmpty(item.Text))
                {
                    comboTaskType.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Формирует контекстное меню, содержащее в себе варианты подстановки в скрипт имён макросов-пустышек
        /// </summary>
        /// <param name="editor">Редактор, в который будет производится вставка макроподстановки из меню.</param>
        private void ShowContextMenuWithMacros(ScintillaNET.Scintilla editor)
        {
            // A new menu is built on each call, so the macro list comes fresh from the server core
            // every time.
            Telerik.WinControls.UI.RadContextMenu contextMenu = new Telerik.WinControls.UI.RadContextMenu();
            
            var scriptMacrosNames = ScriptManagerServerCore.MacrosNames.GetAllScriptMacros();
            AddMenuItems(contextMenu, scriptMacrosNames, editor);
            
            // Only the shell editor also gets shell-specific macros, placed after a separator.
            if (editor == this.tbShellScript)
            {
                contextMenu.Items.Add(new Telerik.WinControls.UI.RadMenuSeparatorItem());

                var ssMacros = ScriptManagerServerCore.MacrosNames.GetAllShellScriptMacros();
                AddMenuItems(contextMenu, ssMacros, editor);
            }
            
            contextMenu.Show(Cursor.Position);
        }

        private Telerik.WinControls.UI.RadContextMenu AddMenuItems(Telerik.WinControls.UI.RadContextMenu menu
            , IEnumerable<String> macrosNames, ScintillaNET.Scintilla editor)
        {
            // Each item carries the target editor in its Tag and shares the same click handler.
            // The menu passed in is returned.
            foreach (string venderName in macrosNames)
            {
                var item = new Telerik.WinControls.UI.RadMenuItem(venderName);
                item.Tag = editor;
                item.Click += OnSelectServerMenuItem;

                menu.Items.Add(item);
            }

            return menu;
        }

        /// <summary>
        /// Метод проверяет основной скрипт на наличие любых макросов
        /// </summary>
        /// <returns></returns>
        private bool HasStandaloneTaskAnySelnorenMacros()
        {
            // Only standalone-enabled tasks are checked. For other tasks this returns false
            // without looking at the script.
            bool hasMacros = false;

            var taskType = GetSelectedTaskType();

            //Для Task.ShellScript - проверяем скрипт Shell
            //Для остальных Task - проверяем только скрипт из поля "Выполнить скрипт"
            if (MayTaskBeUsedInStandaloneSelnorenJob())
            {
                var sql = this.codeEditor.Text;
                var macroses = ScriptManagerServerCore.MacrosNames.GetAllScriptMacros();

                // For shell tasks the shell script text is checked against both the script macros
                // and the shell macros.
                if (taskType == TaskTypeEnum.ExecuteShellScript)
                {
                    sql = this.tbShellScript.Text;
                    macroses.AddRange(ScriptManagerServerCore.MacrosNames.GetAllShellScriptMacros());
                }
                    

                foreach(var selnorenMacros in macroses)
                {
                    // The match is an ordinal substring search, so it is case-sensitive, and one
                    // match is enough.
                    if (sql.Contains(selnorenMacros))
                    {
                        hasMacros = true;
                        break;
                    }
                }
            }

            return hasMacros;
        }

        private bool NonStandaloneTaskUsedInStandaloneScenarios()
        {
            bool val = false;

            var taskType = GetSelectedTaskType();

            // Only SQL-command and shell tasks can be blocked. Any other type returns false
            // without asking the server.
            if (taskType == TaskTypeEnum.SqlCommand || taskType == TaskTypeEnum.ExecuteShellScript)
            {//Только задачи запуска SQL-скрипта и Shell-скрипта
                if (!MayTaskBeUsedInStandaloneSelnorenJob() && TaskInfo.Id > 0)
                {//автономное использование задачи запрещено
                    // Only scenarios that can run standalone are counted here.
                    val = IsTaskIncludeInAnyScenario(checkStandaloneOnly: true);
                }
            }

            return val;
        }

        /// <summary>
        /// Проверка задачи на предмет использования в сценариях
        /// </summary>
        /// <param name="checkStandaloneOnly">Если true - только в сценариях, могущих быть запущенными автономно</param>
        /// <returns></returns>
        private bool IsTaskIncludeInAnyScenario(bool checkStandaloneOnly)
        {
            // A new task (Id 0) cannot be in any scenario, so the server is not called.
            if (TaskInfo.Id == 0) return false;//задача новая

            int taskCntInScenario = 0;
            // The returned error code is not checked. If the count stays 0, the result is false.
            ServerWrapper.Instance.Server.GetScenariosCountForTask(out taskCntInScenario, TaskInfo.Id, checkStandaloneOnly);

            return taskCntInScenario > 0;
        }

        /// <summary>
        /// Метод проверяет - может ли данная задача запускаться из автономных сценариев
        /// </summary>
        /// <returns></returns>
        private bool MayTaskBeUsedInStandaloneSelnorenJob()
        {
            var taskType = GetSelectedTaskType();
            // Only SQL-command and shell types can be standalone, and each is controlled by its
            // own check box. Every other type returns false.
            bool s = (taskType == TaskTypeEnum.SqlCommand && checkUseTSQLScriptInStandaloneSelnorenJob.IsChecked)
                || (taskType == TaskTypeEnum.ExecuteShellScript && checkUseShellScriptInStandaloneSelnorenJob.IsChecked);

            return s;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Help button was pressed:
            if (keyData == Keys.F1)
            {
                SelnorenShowHelp.Instance.ShowHelp(GetHelpTopic());
            }

            // Returning false reports the key as not handled, so F1 opens help without consuming
            // other keys.
            return false;
        }

        private void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the same help topic as the F1 key.
            SelnorenShowHelp.Instance.ShowHelp(GetHelpTopic());
        }
    }
}
