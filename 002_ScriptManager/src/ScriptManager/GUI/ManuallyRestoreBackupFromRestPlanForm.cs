using System;
using System.Drawing;
using System.Windows.Forms;
using ScriptManagerServer;
using ScriptManagerServer.Core;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using ScriptManager.GUI;
using ScriptManager.GUI.ScenarioPropsForm;
using ScriptManager.Helpers;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    /// <summary>
    /// Ручное восстановление резервной копии по плану восстановления
    /// </summary>
    internal partial class ManuallyRestoreBackupFromRestPlanForm : RadForm
    {
        #region Поля класса
        /// <summary>
        /// Информация о сервере.
        /// </summary>
        private readonly ServerInfo _serverInfo;

        /// <summary>
        /// Хелпер обработки подключений
        /// </summary>
        private ConnectionsListHelper _connectionsListHelper;

        /// <summary>
        /// Закешированный список подключений серверов
        /// </summary>
        private ServerInfo _cachedServerInfo;

        #endregion

        #region Конструкторы
        /// <summary>
        /// Конструктор
        /// </summary>
        public ManuallyRestoreBackupFromRestPlanForm(ServerInfo serverInfo)
        {
            // The helper is built before InitializeComponent, but it can only fill the drop-down
            // after that call creates ddConnections.
            _serverInfo = serverInfo;
            _connectionsListHelper = new ConnectionsListHelper(serverInfo, this);
            InitializeComponent();
            SetTitle();

            _connectionsListHelper.FillDropDownConnections(ddConnections);

            // The plan file box starts empty, so the source databases button starts disabled and
            // waits for a plan file and a connection.
            EnableDisableChangeSourceRestPlanDbs();

        }
        #endregion

        void ManuallyRestoreBackupFromRestPlanForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Выставляем заголовок
        /// </summary>
        private void SetTitle()
        {
            Text = String.Format(Properties.strings.RestoreUsingXMLRestPlanFormTitle, _serverInfo.Name);
        }

        /// <summary>
        /// Вызывается перед изменением выбора в списке соединений.
        /// Позволяет отменить изменение.
        /// </summary>
        private void ddConnections_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            _connectionsListHelper.dropDownConnections_SelectedIndexChanging(sender as RadDropDownList, e);
        }

        /// <summary>
        /// Вызывается после изменения выбора в списке соединений
        /// </summary>
        private void ddConnections_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            _connectionsListHelper.dropDownConnections_SelectedIndexChanged(this.btnEditConnection, sender as RadDropDownList, e);
            // Index 0 does not count as a usable connection. ValidateApplyRestorationPlanPage
            // applies the same rule, so a plan can only be picked when validation could pass on
            // the connection.
            btnSelectXmlRestorationPlan.Enabled = ddConnections.SelectedIndex > 0;

        }

        /// <summary>
        /// Редактируем выбранное подключение
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditConnection_Click(object sender, EventArgs e)
        {
            _connectionsListHelper.OnEditConnection(ddConnections);
        }


        private void tbPlanFileName_TextChanged(object sender, EventArgs e)
        {
            EnableDisableChangeSourceRestPlanDbs();
        }

        /// <summary>
        /// Вызывает диалог выбора XML-файла плана восстановления
        /// </summary>
        private void btnSelectXmlRestorationPlan_Click(object sender, EventArgs e)
        {
            // Теперь создаем  диалоговое окно выбора файла плана восстановления
            SelectRestorationPlanFileForm frm = new SelectRestorationPlanFileForm(_cachedServerInfo ?? _serverInfo, ddConnections.SelectedItem.Tag as ConnectionInfo);
            // The file dialog is modeless, so the plan name and server info arrive later through
            // this callback rather than on return.
            frm.OnFileSelected = OnXmlPlanFileSelected;

            Point location = tbPlanFileName.Parent.PointToScreen(tbPlanFileName.Location);

            // Places the dialog 5 pixels below the plan file box, in screen coordinates.
            frm.Location = new Point(location.X, location.Y + tbPlanFileName.Height + 5);
            frm.Show();

        }

        private void OnXmlPlanFileSelected(string xmlRestorationPlanFilename, ServerInfo serverInfo)
        {
            tbPlanFileName.Text = xmlRestorationPlanFilename;
            // Later dialogs and the source database dialog use this cached server info instead of
            // _serverInfo, which avoids another server request.
            _cachedServerInfo = serverInfo;
        }

        /// <summary>
        /// Вызывает диалог выбора списка исходных баз для плана восстановления
        /// </summary>
        private void btnChooseSrcDatabases_Click(object sender, EventArgs e)
        {
            SelectRestorationPlanDbForm frm = new SelectRestorationPlanDbForm(
                _cachedServerInfo ?? _serverInfo, ddConnections.SelectedItem.Tag as ConnectionInfo, tbPlanFileName.Text, tbSourceDatabases.Text);
            // The cache and the source list change only when the dialog returns OK. Cancelling
            // keeps the previous values.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // Запоминаем информацию о сервере дабы не делать еще одно обращение
                _cachedServerInfo = frm.ServerInfo;
                tbSourceDatabases.Text = frm.SelectedDatabases;
            }
        }

        private void rbSpecifiedRestoreBackupDb_CheckStateChanged(object sender, EventArgs e)
        {
            // The destination box and its button are usable only while the specified database
            // option is checked.
            tbDstDatabase.Enabled = btnChooseDstDatabase.Enabled = rbSpecifiedRestoreBackupDb.IsChecked;
        }

        /// <summary>
        /// Выбор базы назначения
        /// </summary>
        private void btnChooseDstDatabase_Click(object sender, EventArgs e)
        {
            // Вызываем диалог выбора базы ддя резервного копирования
            _connectionsListHelper.SelectDatabaseToTextBox(tbDstDatabase, null, false, null);
        }

        private void btnShowScript_Click(object sender, EventArgs e)
        {
            if (ValidateApplyRestorationPlanPage())
            {
                // Формируем информацию о задаче
                string script;
                string error;

                // Показываем диалог ожидания
                PleaseWaitSimpleForm frm = new PleaseWaitSimpleForm();
                // The wait form is shown before the synchronous server call on the UI thread and
                // closed right after it.
                frm.Show(this);

                var ti = GetTaskInfo();
                // error is read only when res is not NoErrors; otherwise script holds the text to
                // show.
                SmError res = Singleton<ServerWrapper>.Instance.Server.GetRestoreScriptUsingRestorationPlan(out script, out error, _serverInfo, ti);

                frm.Close();

                // выводим сообщение об ошибке либо полученный скрипт
                if (res != SmError.Success)
                {
                    RadMessageBox.Show(this, error, Properties.strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
                else
                {
                    // Показываем скрипт в окошке
                    using (var frm2 = new ViewTSqlScriptForm(script))
                    {
                        frm2.ShowDialog(this);
                    }
                }
            }
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            if (ValidateApplyRestorationPlanPage())
            {
                // The dialog is hidden while the modal progress form runs, then closed whatever
                // the task outcome.
                Hide();

                // Формируем информацию о задаче
                TaskInfo ti = GetTaskInfo();

                // запускаем задачу на выполнение
                SqlTaskProgressForm frm = new SqlTaskProgressForm();
                // The task starts before the progress form is shown modally.
                frm.ExecuteSqlTask(_serverInfo, null, ti, null);
                frm.ShowDialog(this);
                Close();
            }
        }

        /// <summary>
        /// Вызывается при изменении значений тектового 
        /// поля списка файлов плана восстановления
        /// </summary>
        private void EnableDisableChangeSourceRestPlanDbs()
        {
            // Проверка заполнности полей
            btnChooseSrcDatabases.Enabled = 
                tbPlanFileName.Text.Length > 0 
                && SomeConnectionSelected();
        }

        /// <summary>
        /// Выбрано ли соединение?
        /// </summary>
        /// <returns></returns>
        private bool SomeConnectionSelected()
        {
            // An item counts only if its Tag is a ConnectionInfo; items with other tags leave the
            // source button disabled.
            return ddConnections.SelectedItem != null && ddConnections.SelectedItem.Tag as ConnectionInfo != null;
        }

        /// <summary>
        /// Проверяет заполненность полей формы
        /// </summary>
        private bool ValidateApplyRestorationPlanPage()
        {
            // Проверяем что все заполнено!!
            bool isOk;


            // Checks run in order and the first failure stops the rest, so at most one message is
            // shown.
            string error = null;

            // Выбранное соединение (=папка)
            isOk = ddConnections.SelectedIndex > 0;
            if (!isOk)
            {
                error = Properties.strings.TaskForm_ErrorNoFolderSpecified;
            }

            // Источники резервной копии заполнены
            if (isOk)
            {
                isOk = tbSourceDatabases.Text.Length > 0;
                if (!isOk)
                {
                    error = Properties.strings.TaskForm_ErrorNoSourceSpecifiedForRestorationPlan;
                }
            }

            // Выбрана БД назначения
            if (isOk)
            {
                if (rbSpecifiedRestoreBackupDb.IsChecked)
                {
                    // Whitespace-only names fail, but only when the specified database option is
                    // checked. With the other options isOk stays true from the earlier check.
                    isOk = tbDstDatabase.Text.Trim().Length > 0;
                }

                if (!isOk)
                {
                    error = Properties.strings.Error_NoDatabaseSpecified;
                }
            }

            // выбран файл XML
            if (isOk)
            {
                // The plan file is checked last, so a missing connection or source list is
                // reported before a missing plan file.
                isOk = !string.IsNullOrEmpty(tbPlanFileName.Text);
                if (!isOk)
                {
                    error = Properties.strings.TaskForm_ErrorNoRestorationPlanFilenameSpecified;
                }
            }

            // Выводим сообщение если почему-то нельзя продолжить.
            if (!isOk && !string.IsNullOrEmpty(error))
            {
                RadMessageBox.Show(this, error, Properties.strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }

            return isOk;
        }

        /// <summary>
        /// Cоздает и возвращает TaskInfo
        /// </summary>
        /// <returns></returns>
        private TaskInfo GetTaskInfo()
        {
            // НАчинаем формировать TaskInfo
            TaskInfo ti = new TaskInfo();

            ti.Name = Properties.strings.TaskTypeName_ApplyRestorationPlan;

            ti.Type = TaskTypeEnum.ApplyBackupRestorationPlan;
            ti.UseDatabase = false;
            ti.RB_FolderConnection = ddConnections.SelectedItem.Tag as ConnectionInfo;

            // The raw text box value is not stored; it always passes through
            // SMUtils.ProcessXmlRestorationPlanFilename first.
            ti.RestorationPlanFileName = SMUtils.ProcessXmlRestorationPlanFilename(tbPlanFileName.Text);
            ti.RestorationPlanNeedSpecifiedSourceDatabases = true;
            ti.RestorationPlanSourceDatabases = tbSourceDatabases.Text;
            // The destination stays null when restoring to the same database.
            ti.BackupDestinationDatabase = null;
            ti.RestorationPlanRestoreToTheSameDatabase = rbRestoreToTheSameDb.IsChecked;

            ti.CheckBackup = cbCheckRestoredDatabase.IsChecked;

            if (!rbRestoreToTheSameDb.IsChecked)
            {
                // Either of the other two options copies the box text as typed, without trimming.
                ti.BackupDestinationDatabase = tbDstDatabase.Text;
            }

            return ti;

        }

        #region Обработка нажатия F1

        /// <summary>
        /// Поддержка F1 (на форме не предусмотрены элементы, на которые можно было бы указать курсором).
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.F1))
            {
                SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.SHOW_SCRIPT_FORM);
            }

            // Returning false leaves every key, F1 included, unhandled by this override.
            return false;
        }
        #endregion

        /// <summary>
        /// Показываем страницу помощи по скриптам
        /// </summary>
        private void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.SHOW_SCRIPT_FORM);
        }
    }
}
