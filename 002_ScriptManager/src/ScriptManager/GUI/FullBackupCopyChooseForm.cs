#region

using System;
using System.Diagnostics.CodeAnalysis;
using ScriptManager.Properties;
using ScriptManagerServer.Core.SQLServerHelper;
using Telerik.WinControls;
using Telerik.WinControls.UI;

#endregion

namespace ScriptManager.GUI
{
    /// <summary>
    /// Форма, предлагающая выбрать необходимые бэкапы для восстановления
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public partial class FullBackupCopyChooseForm : RadForm
    {
        /// <summary>
        /// Индекс выбранной строки в списке бэкапов
        /// </summary>
        public int SelectedItemIndex;

        /// <summary>
        /// Список с блоками полного бэкапа
        /// </summary>
        readonly FullBackupBlockInfo[] _fullBackupBlockInfos;

        /// <summary>
        /// Имя восстанавливаемого файла
        /// </summary>
        readonly string _fileName;

        /// <summary>
        /// Конструктор
        /// </summary>
        public FullBackupCopyChooseForm(FullBackupBlockInfo[] fullBackupBlockInfos, string fileName)
        {
            _fullBackupBlockInfos = fullBackupBlockInfos;
            _fileName = fileName;
            InitializeComponent();
            SetColumsName();
            gridBackups.ContextMenu = null;
        }

        /// <summary>
        /// Устанавливает имена колонок
        /// </summary>
        void SetColumsName()
        {
            gridBackups.Columns["columnBackupName"].HeaderText = strings.ColumnName_BackupName;
            gridBackups.Columns["columnDbName"].HeaderText = strings.ColumnName_Database;
            gridBackups.Columns["columnCreationDate"].HeaderText = strings.ColumnName_CreatingName;
        }

        /// <summary>
        /// Вызывается при загрузке формы, заполняет список бэкапов
        /// </summary>
        private void FullBackupCopyChooseForm_Load(object sender, EventArgs e)
        {
            lblInfo.Text = string.Format(strings.RestoreDbBackup_ChooseOneBackup, _fileName);
            lblInfo.ShowItemToolTips = true;
            // The tooltip repeats the label text, so a long file name that doesn't fit can still
            // be read.
            lblInfo.LabelElement.ToolTipText = lblInfo.Text;
            FillList();
        }

        /// <summary>
        /// Заполняет список бэкапов
        /// </summary>
        void FillList()
        {
            foreach (var info in _fullBackupBlockInfos)
            {
                gridBackups.Rows.Add(info.BackupName, info.DbName, info.Creation);
            }
            // Assumes at least one backup block. With an empty array, Rows[0] throws when the form
            // loads.
            gridBackups.Rows[0].IsSelected = true;
        }

        /// <summary>
        /// Вызывается при нажатии кнопки 'Выбрать'
        /// </summary>
        private void btnChoose_Click(object sender, EventArgs e)
        {
            // The row index equals the position in _fullBackupBlockInfos. Rows are added in array
            // order, and the designer disables sorting and grouping, so the order never changes.
            SelectedItemIndex = gridBackups.SelectedRows[0].Index;
            // SelectedItemIndex is set only on this path. Cancel closes through bntCancel's
            // DialogResult and leaves the field at 0.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        void gridBackups_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.IsCurrent)
            {
                // Clears the current-cell marking so only the row selection is highlighted.
                e.CellElement.IsCurrent = false;
            }
        }
    }
}
