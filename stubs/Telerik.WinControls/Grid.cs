// Stand-in for Telerik UI for WinForms (not served here): RadGridView. Written from the GUI's own calls only.
// The grid keeps its own model (MasterTemplate with Columns and Rows of GridViewRowInfo/cells) and shows it
// in a WinForms DataGridView in virtual mode: CellFormatting is raised per shown cell with a GridCellElement
// and what the handler sets (colours, font, text, image, enabled) is applied; check box cells raise
// ValueChanging/ValueChanged through a RadCheckBoxEditor; filter descriptors and the filtering row filter
// the shown rows; a self-reference relation shows child rows under their expanded parent.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.Data
{
    public enum FilterOperator { None, IsEqualTo, IsNotEqualTo, Contains, StartsWith }

    public class FilterDescriptor
    {
        public string PropertyName { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }

        /// <summary>True when the row passes: a descriptor without a column or value lets every row pass.</summary>
        internal bool Accepts(Telerik.WinControls.UI.GridViewRowInfo row)
        {
            if (string.IsNullOrEmpty(PropertyName) || Value == null || Operator == FilterOperator.None) return true;
            var cell = row.Cells[PropertyName];
            if (cell == null) return true;
            string v = Convert.ToString(cell.Value), f = Convert.ToString(Value);
            switch (Operator)
            {
                case FilterOperator.IsEqualTo: return string.Equals(v, f, StringComparison.CurrentCultureIgnoreCase);
                case FilterOperator.IsNotEqualTo: return !string.Equals(v, f, StringComparison.CurrentCultureIgnoreCase);
                case FilterOperator.StartsWith: return v.StartsWith(f, StringComparison.CurrentCultureIgnoreCase);
                default: return v.IndexOf(f, StringComparison.CurrentCultureIgnoreCase) >= 0;
            }
        }
    }

    public class FilterDescriptorCollection : ObservableCollection<FilterDescriptor>
    {
        public void AddRange(params FilterDescriptor[] items) { foreach (var i in items) Add(i); }
    }
}

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { None, Fill }
    public enum GridViewSelectionMode { FullRowSelect, CellSelect }
    public enum GridUINotifyAction { DataChanged, Reset }
    public enum ScrollState { AutoHide, AlwaysHide, AlwaysShow }

    public class GridViewColumn : RadObject
    {
        private string _header;
        private int _width = 100;
        private bool _visible = true;
        private ContentAlignment _align = ContentAlignment.MiddleLeft;
        public string Name { get; set; }
        public string HeaderText { get => _header ?? Name; set { _header = value; Changed(); } }
        public int Width { get => _width; set { _width = value; Changed(); } }
        public int MinWidth { get; set; }
        public bool IsVisible { get => _visible; set { _visible = value; Changed(); } }
        public bool ReadOnly { get; set; }
        public bool WrapText { get; set; }
        public ContentAlignment TextAlignment { get => _align; set { _align = value; Changed(); } }
        public bool AllowFiltering { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowReorder { get; set; } = true;
        public bool AllowResize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool EnableExpressionEditor { get; set; }
        public bool VisibleInColumnChooser { get; set; } = true;
        public bool DisableHTMLRendering { get; set; } = true;
        public GridViewTemplate OwnerTemplate { get; internal set; }
        public int Index => OwnerTemplate == null ? -1 : OwnerTemplate.Columns.IndexOf(this as GridViewDataColumn);
        private void Changed() => OwnerTemplate?.Owner?.RebuildColumns();
        internal virtual DataGridViewColumn CreateShownColumn() => new DataGridViewTextBoxColumn();
        internal virtual string FormatValue(object value) => RadElement.PlainText(Convert.ToString(value));
    }

    public class GridViewDataColumn : GridViewColumn
    {
        /// <summary>The values offered by this column's filter list.</summary>
        protected virtual GridViewColumnValuesCollection GetDistinctValues()
        {
            var values = new GridViewColumnValuesCollection();
            if (OwnerTemplate != null)
                foreach (var row in OwnerTemplate.Rows) { var v = row.Cells[Index].Value; if (!values.Contains(v)) values.Add(v); }
            return values;
        }
        internal GridViewColumnValuesCollection DistinctValues() => GetDistinctValues();
    }

    public class GridViewTextBoxColumn : GridViewDataColumn { }
    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        internal override DataGridViewColumn CreateShownColumn() => new DataGridViewCheckBoxColumn();
    }
    public class GridViewImageColumn : GridViewDataColumn
    {
        internal override DataGridViewColumn CreateShownColumn() => new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
    }
    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        public DateTimePickerFormat Format { get; set; } = DateTimePickerFormat.Long;
        public string CustomFormat { get; set; }
        internal override string FormatValue(object value)
        {
            if (!(value is DateTime d)) return base.FormatValue(value);
            return Format == DateTimePickerFormat.Short ? d.ToShortDateString() : Format == DateTimePickerFormat.Time ? d.ToLongTimeString()
                : Format == DateTimePickerFormat.Custom && CustomFormat != null ? d.ToString(CustomFormat) : d.ToString();
        }
    }

    public class GridViewColumnValuesCollection : List<object> { }

    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        private readonly GridViewTemplate _owner;
        internal GridViewColumnCollection(GridViewTemplate owner) { _owner = owner; }
        public GridViewDataColumn this[string name] => this.FirstOrDefault(c => c.Name == name);
        public void AddRange(params GridViewDataColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Add(string name) => Add(new GridViewTextBoxColumn { Name = name, HeaderText = name });
        protected override void InsertItem(int index, GridViewDataColumn item)
        {
            item.OwnerTemplate = _owner;
            base.InsertItem(index, item);
            foreach (var r in _owner.Rows) r.Cells.InsertCell(index);
            _owner.Owner?.RebuildColumns();
        }
        protected override void RemoveItem(int index) { this[index].OwnerTemplate = null; base.RemoveItem(index); _owner.Owner?.RebuildColumns(); }
        protected override void ClearItems() { foreach (var c in this) c.OwnerTemplate = null; base.ClearItems(); _owner.Owner?.RebuildColumns(); }
    }

    public class GridViewCellInfo : RadObject
    {
        private object _value;
        internal GridViewCellInfo(GridViewRowInfo row) { RowInfo = row; }
        public GridViewRowInfo RowInfo { get; }
        public GridViewDataColumn ColumnInfo => RowInfo.ViewTemplate?.Columns.ElementAtOrDefault(RowInfo.Cells.IndexOf(this));
        public object Value { get => _value; set { _value = value; RowInfo.ViewTemplate?.Owner?.RowChanged(RowInfo); } }
    }

    public class GridViewCellInfoCollection : Collection<GridViewCellInfo>
    {
        private readonly GridViewRowInfo _row;
        internal GridViewCellInfoCollection(GridViewRowInfo row) { _row = row; }
        internal void InsertCell(int index) => Insert(Math.Min(index, Count), new GridViewCellInfo(_row));
        internal void Fit(int count) { while (Count < count) Add(new GridViewCellInfo(_row)); }
        public new GridViewCellInfo this[int index] { get { Fit(index + 1); return base[index]; } }
        public GridViewCellInfo this[string name]
        {
            get
            {
                int i = _row.ViewTemplate == null ? -1 : _row.ViewTemplate.Columns.IndexOf(_row.ViewTemplate.Columns[name]);
                return i < 0 ? null : this[i];
            }
        }
    }

    public class GridViewInfo
    {
        internal GridViewInfo(GridViewTemplate template) { ViewTemplate = template; }
        public GridViewTemplate ViewTemplate { get; }
    }

    public class GridViewRowInfo : RadObject
    {
        private bool _expanded;
        public GridViewRowInfo(GridViewInfo viewInfo)
        {
            ViewTemplate = viewInfo?.ViewTemplate;
            Cells = new GridViewCellInfoCollection(this);
            Cells.Fit(ViewTemplate?.Columns.Count ?? 0);
        }
        public GridViewTemplate ViewTemplate { get; internal set; }
        public GridViewCellInfoCollection Cells { get; }
        public int Index => ViewTemplate == null ? -1 : ViewTemplate.Rows.IndexOf(this);
        public bool IsSelected
        {
            get => ViewTemplate?.Owner?.IsRowSelected(this) ?? false;
            set => ViewTemplate?.Owner?.SelectRow(this, value, false);
        }
        public bool IsCurrent
        {
            get => ViewTemplate?.Owner?.CurrentRow == this;
            set { if (value && ViewTemplate?.Owner != null) ViewTemplate.Owner.CurrentRow = this; }
        }
        public bool IsExpanded { get => _expanded; set { _expanded = value; ViewTemplate?.Owner?.RefreshRows(); } }
        private int _height = -1;
        /// <summary>The row's own height (-1: the grid's row height).</summary>
        public int Height { get => _height < 0 ? (ViewTemplate?.Owner?.TableElement.RowHeight ?? 24) : _height; set { _height = value; ViewTemplate?.Owner?.RowChanged(this); } }
        internal int OwnHeight => _height;
        /// <summary>Removes the row from its grid.</summary>
        public void Delete() => ViewTemplate?.Rows.Remove(this);
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        public GridViewDataRowInfo(GridViewInfo viewInfo) : base(viewInfo) { }
    }

    public class GridViewRowCollection : Collection<GridViewRowInfo>
    {
        private readonly GridViewTemplate _owner;
        internal GridViewRowCollection(GridViewTemplate owner) { _owner = owner; }

        /// <summary>Adds a row with the values in column order and returns its index.</summary>
        public int Add(params object[] values)
        {
            var row = new GridViewDataRowInfo(_owner.MasterView);
            for (int i = 0; i < values.Length; i++) row.Cells[i].Value = values[i];
            Add(row);
            return Count - 1;
        }
        public new int Add(GridViewRowInfo row) { base.Add(row); return Count - 1; }
        public GridViewRowInfo AddNew() { var row = new GridViewDataRowInfo(_owner.MasterView); Add(row); return row; }
        public void Move(int oldIndex, int newIndex) { var r = this[oldIndex]; base.RemoveItem(oldIndex); base.InsertItem(newIndex, r); _owner.Owner?.RefreshRows(); }
        protected override void InsertItem(int index, GridViewRowInfo item)
        {
            item.ViewTemplate = _owner;
            item.Cells.Fit(_owner.Columns.Count);
            base.InsertItem(index, item);
            _owner.Owner?.RefreshRows();
        }
        protected override void RemoveItem(int index) { base.RemoveItem(index); _owner.Owner?.RefreshRows(); }
        protected override void ClearItems() { base.ClearItems(); _owner.Owner?.RefreshRows(); }
    }

    public class GridViewTemplate : ISupportInitialize
    {
        internal RadGridView Owner;
        internal GridViewTemplate(RadGridView owner)
        {
            Owner = owner;
            Columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
            MasterView = new GridViewInfo(this);
            FilterDescriptors.CollectionChanged += (s, e) => Owner?.RefreshRows();
        }
        public GridViewInfo MasterView { get; }
        public void BeginInit() => Owner?.BeginUpdate();
        public void EndInit() => Owner?.EndUpdate();
        public GridViewColumnCollection Columns { get; }
        public GridViewRowCollection Rows { get; }
        public FilterDescriptorCollection FilterDescriptors { get; } = new FilterDescriptorCollection();
        public string Caption { get; set; }
        /// <summary>
        /// Only stored in this stub, so no row for typing a new record is ever shown. In Telerik,
        /// turning this on shows a new-row line at the top of the grid.
        /// </summary>
        public bool AllowAddNewRow { get; set; }
        public bool AllowCellContextMenu { get; set; } = true;
        public bool AllowColumnChooser { get; set; }
        public bool AllowColumnHeaderContextMenu { get; set; }
        public bool AllowColumnReorder { get => Owner.Grid.AllowUserToOrderColumns; set => Owner.Grid.AllowUserToOrderColumns = value; }
        public bool AllowColumnResize { get => Owner.Grid.AllowUserToResizeColumns; set => Owner.Grid.AllowUserToResizeColumns = value; }
        public bool AllowRowResize { get => Owner.Grid.AllowUserToResizeRows; set => Owner.Grid.AllowUserToResizeRows = value; }
        /// <summary>
        /// Only stored in this stub. The shown DataGridView keeps AllowUserToDeleteRows false, so
        /// the Delete key never removes a row, unlike Telerik, where enabling this lets the user
        /// delete rows.
        /// </summary>
        public bool AllowDeleteRow { get; set; }
        public bool AllowDragToGroup { get; set; }
        public bool AllowEditRow { get; set; } = true;
        public bool AllowMultiColumnSorting { get; set; }
        public bool AutoGenerateColumns { get; set; }
        /// <summary>
        /// Only stored in this stub, so rows are never grouped, unlike Telerik, which groups rows
        /// when grouping is enabled.
        /// </summary>
        public bool EnableGrouping { get; set; }
        /// <summary>
        /// Only stored in this stub. RebuildColumns also makes every shown column NotSortable, so
        /// clicking a header never sorts, unlike Telerik, where enabling sorting lets a header
        /// click sort the rows.
        /// </summary>
        public bool EnableSorting { get; set; }
        /// <summary>
        /// The stub keeps this flag but nothing reads it. An AlternatingRowColor set on
        /// TableElement is applied to the DataGridView style at once, so it shows whether this is
        /// on or off. Telerik only uses that colour while this is enabled.
        /// </summary>
        public bool EnableAlternatingRowColor { get => Owner.EnableAlternatingRowColor; set => Owner.EnableAlternatingRowColor = value; }
        public bool ShowColumnHeaders { get => Owner.Grid.ColumnHeadersVisible; set => Owner.Grid.ColumnHeadersVisible = value; }
        public bool ShowRowHeaderColumn { get => Owner.Grid.RowHeadersVisible; set => Owner.Grid.RowHeadersVisible = value; }
        public bool ShowFilteringRow { get => Owner.ShowFilteringRow; set => Owner.ShowFilteringRow = value; }
        /// <summary>
        /// Only stored in this stub, so no filter buttons are drawn in the headers. The value list
        /// opens only by double-clicking a box in the filtering row (see ShowFilterPopup).
        /// </summary>
        public bool ShowHeaderCellButtons { get; set; }
        /// <summary>
        /// Only stored in this stub. The shown grid is created with FullRowSelect and never
        /// changed, so CellSelect has no effect, unlike Telerik, where it selects single cells.
        /// </summary>
        public GridViewSelectionMode SelectionMode { get; set; }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get => Owner.Grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? GridViewAutoSizeColumnsMode.Fill : GridViewAutoSizeColumnsMode.None;
            set => Owner.Grid.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }
    }

    /// <summary>A self reference: rows whose parent column holds another row's id show under that row.</summary>
    public class GridViewRelationCollection
    {
        internal string IdColumn, ParentColumn;
        internal RadGridView Owner;
        /// <summary>
        /// The template argument is ignored and the relation always applies to the master rows.
        /// Unlike Telerik's expander buttons, children are shown with indentation and a "+ " or "-
        /// " prefix in the first visible column's text. A click anywhere in that cell toggles
        /// IsExpanded.
        /// </summary>
        public void AddSelfReference(GridViewTemplate template, string idColumn, string parentColumn) { IdColumn = idColumn; ParentColumn = parentColumn; Owner.RefreshRows(); }
        public void Clear() { IdColumn = ParentColumn = null; Owner.RefreshRows(); }
    }

    public class GridCellElement : LightVisualElement
    {
        public GridViewRowInfo RowInfo { get; internal set; }
        public GridViewDataColumn ColumnInfo { get; internal set; }
        public int ColumnIndex => ColumnInfo?.Index ?? -1;
        public object Value { get; internal set; }
        /// <summary>Whether this is the grid's current cell; a formatting handler may clear it to drop the current-cell look.</summary>
        public bool IsCurrent { get; set; }
        public int NumberOfColors { get; set; } = 2;
    }
    public class GridDataCellElement : GridCellElement { }
    public class GridCheckBoxCellElement : GridDataCellElement
    {
        protected override void CreateChildElements() { Children.Add(new RadCheckBoxEditorElement()); }
    }

    public class RadCheckmark : RadItem
    {
        public VisualElement CheckElement { get; } = new VisualElement();
    }
    public class RadCheckBoxEditorElement : LightVisualElement
    {
        public RadCheckmark Checkmark { get; } = new RadCheckmark();
    }

    public class BaseGridEditor
    {
        public event EventHandler ValueChanged;
        public event ValueChangingEventHandler ValueChanging;
        internal void RaiseChanged() => ValueChanged?.Invoke(this, EventArgs.Empty);
        internal void RaiseChanging(ValueChangingEventArgs e) => ValueChanging?.Invoke(this, e);
    }
    /// <summary>The editor of a check box cell (the sender of the grid's ValueChanging/ValueChanged for such cells).</summary>
    public class RadCheckBoxEditor : BaseGridEditor { }

    public class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(GridCellElement cell) { CellElement = cell; }
        public GridCellElement CellElement { get; }
        public GridViewRowInfo Row => CellElement.RowInfo;
        public GridViewDataColumn Column => CellElement.ColumnInfo;
        public int RowIndex => CellElement.RowInfo.Index;
        public int ColumnIndex => CellElement.ColumnIndex;
    }
    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewDataColumn column, BaseGridEditor editor) { Row = row; Column = column; ActiveEditor = editor; }
        public GridViewRowInfo Row { get; }
        public GridViewDataColumn Column { get; }
        public BaseGridEditor ActiveEditor { get; }
        public int RowIndex => Row?.Index ?? -1;
        public int ColumnIndex => Column?.Index ?? -1;
        public object Value => Column == null || Row == null ? null : Row.Cells[Column.Index].Value;
    }
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public ContextMenuOpeningEventArgs(RadDropDownMenu menu) { ContextMenu = menu; }
        public RadDropDownMenu ContextMenu { get; set; }
    }
    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);
    public class CurrentRowChangingEventArgs : CancelEventArgs { }
    public delegate void CurrentRowChangingEventHandler(object sender, CurrentRowChangingEventArgs e);

    public class FilterPopupRequiredEventArgs : EventArgs
    {
        public GridViewDataColumn Column { get; internal set; }
        public object FilterPopup { get; set; }
    }
    public class FilterPopupInitializedEventArgs : EventArgs
    {
        public GridViewDataColumn Column { get; internal set; }
        public object FilterPopup { get; internal set; }
    }

    /// <summary>The list of a column's values offered as a filter; its tree holds one check box per value.</summary>
    public class RadListFilterPopup : RadItem
    {
        public RadTreeViewMenuElement MenuTreeElement { get; } = new RadTreeViewMenuElement();
        public event EventHandler PopupOpened, PopupClosed;
        internal void RaiseOpened() => PopupOpened?.Invoke(this, EventArgs.Empty);
        internal void RaiseClosed() => PopupClosed?.Invoke(this, EventArgs.Empty);
    }
    public class RadTreeViewMenuElement : RadItem
    {
        public RadTreeView TreeView { get; } = new RadTreeView { CheckBoxes = true };
    }

    public class GridTableElement : UIItemBase
    {
        internal RadGridView Owner;
        public Color AlternatingRowColor { get => Owner.Grid.AlternatingRowsDefaultCellStyle.BackColor; set => Owner.Grid.AlternatingRowsDefaultCellStyle.BackColor = value; }
        public int RowHeight { get => Owner.Grid.RowTemplate.Height; set { Owner.Grid.RowTemplate.Height = Math.Max(2, value); foreach (DataGridViewRow r in Owner.Grid.Rows) r.Height = Math.Max(2, value); } }
        public VisualElement VScrollBar { get; } = new VisualElement();
        public void BeginUpdate() => Owner.BeginUpdate();
        public void EndUpdate() => Owner.EndUpdate();
        /// <summary>
        /// The action is ignored: every call works out the shown rows again, the same as
        /// RefreshRows.
        /// </summary>
        public void Update(GridUINotifyAction action) => Owner.RefreshRows();
        public void ScrollToRow(GridViewRowInfo row) => Owner.ScrollTo(row);
    }

    public class RadGridViewElement : UIItemBase { }

    public class RadGridView : RadControlBase
    {
        internal readonly DataGridView Grid;
        private readonly List<GridViewRowInfo> _shown = new List<GridViewRowInfo>();
        private readonly Dictionary<GridViewRowInfo, int> _depth = new Dictionary<GridViewRowInfo, int>();
        private readonly Panel _filterRow = new Panel { Dock = DockStyle.Top, Height = 22, Visible = false };
        private readonly Dictionary<GridViewDataColumn, string> _filterTexts = new Dictionary<GridViewDataColumn, string>();
        private readonly Dictionary<GridViewDataColumn, List<string>> _filterValues = new Dictionary<GridViewDataColumn, List<string>>();
        private readonly RadCheckBoxEditor _checkEditor = new RadCheckBoxEditor();
        private int _updates;
        private bool _enableFiltering, _showFilteringRow, _refreshing;
        private ScrollState _vScroll;

        public RadGridView()
        {
            Grid = Host(new DataGridView
            {
                VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None,
                EditMode = DataGridViewEditMode.EditOnEnter, MultiSelect = false,
            });
            Controls.Add(_filterRow);
            MasterTemplate = new GridViewTemplate(this);
            Relations = new GridViewRelationCollection { Owner = this };
            TableElement = new GridTableElement { Owner = this };
            Grid.CellValueNeeded += (s, e) => { var r = ShownRow(e.RowIndex); if (r != null) e.Value = CellValue(r, e.ColumnIndex); };
            Grid.CellValuePushed += (s, e) => { var r = ShownRow(e.RowIndex); if (r != null) r.Cells[e.ColumnIndex].Value = e.Value; };
            Grid.CellFormatting += OnGridCellFormatting;
            Grid.CellPainting += OnGridCellPainting;
            Grid.CellBeginEdit += OnGridCellBeginEdit;
            Grid.CurrentCellDirtyStateChanged += OnGridDirty;
            Grid.CellClick += (s, e) =>
            {
                var r = ShownRow(e.RowIndex);
                if (r == null) return;
                if (e.ColumnIndex == FirstShownColumn() && HasChildren(r)) r.IsExpanded = !r.IsExpanded;
                CellClick?.Invoke(this, new GridViewCellEventArgs(r, Column(e.ColumnIndex), null));
            };
            Grid.SelectionChanged += (s, e) => { if (!_refreshing) SelectionChanged?.Invoke(this, EventArgs.Empty); };
            // A handler that cancels CurrentRowChanging keeps the grid without a current row.
            Grid.SelectionChanged += (s, e) =>
            {
                // This runs after the selection has already moved, and its args carry no current
                // or new row. Cancelling therefore clears the selection instead of keeping the
                // previous current row, which is what Telerik does with its
                // CurrentRowChangingEventArgs (CurrentRow, NewRow).
                if (_refreshing || CurrentRowChanging == null || Grid.SelectedCells.Count == 0) return;
                var a = new CurrentRowChangingEventArgs();
                CurrentRowChanging(this, a);
                if (a.Cancel) Grid.ClearSelection();
            };
            Grid.ColumnWidthChanged += (s, e) => LayoutFilterRow();
            Grid.Scroll += (s, e) => LayoutFilterRow();
            Grid.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) OpenContextMenu(e.Location); };
        }

        protected override void CreateChildItems(RadElement parent) { parent.Children.Add(GridViewElement = new RadGridViewElement()); }

        public GridViewTemplate MasterTemplate { get; }
        public GridViewInfo MasterView => MasterTemplate.MasterView;
        public GridTableElement CurrentView => TableElement;
        public GridTableElement TableElement { get; }
        public RadGridViewElement GridViewElement { get; private set; }
        public GridViewRelationCollection Relations { get; }
        public GridViewColumnCollection Columns => MasterTemplate.Columns;
        public GridViewRowCollection Rows => MasterTemplate.Rows;
        public int RowCount => Rows.Count;
        public bool ReadOnly { get => Grid.ReadOnly; set => Grid.ReadOnly = value; }
        public bool AllowAddNewRow { get => MasterTemplate.AllowAddNewRow; set => MasterTemplate.AllowAddNewRow = value; }
        public bool EnableAlternatingRowColor { get; set; }
        public bool EnableHotTracking { get; set; }
        public bool EnableAnalytics { get; set; }
        public bool ShowGroupPanel { get; set; }
        /// <summary>
        /// Only stored in this stub, so an empty grid shows no text, unlike Telerik, which shows a
        /// no-data message when this is on.
        /// </summary>
        public bool ShowNoDataText { get; set; }
        public bool EnableFiltering { get => _enableFiltering; set { _enableFiltering = value; ShowFilterRowIfOn(); } }
        internal bool ShowFilteringRow { get => _showFilteringRow; set { _showFilteringRow = value; ShowFilterRowIfOn(); } }
        public ScrollState VerticalScrollState
        {
            get => _vScroll;
            // AutoHide and AlwaysShow both map to ScrollBars.Both, and DataGridView shows that bar
            // only when the rows overflow. So AlwaysShow does not force the bar as it does in
            // Telerik.
            set { _vScroll = value; Grid.ScrollBars = value == ScrollState.AlwaysHide ? ScrollBars.Horizontal : ScrollBars.Both; }
        }
        public override ComponentElementTree ElementTree => new ComponentElementTree(p =>
        {
            var hit = Grid.HitTest(p.X, p.Y - Grid.Top);
            var r = ShownRow(hit.RowIndex);
            return r == null || hit.ColumnIndex < 0 ? null : MakeCell(r, hit.ColumnIndex);
        });

        public IList<GridViewRowInfo> SelectedRows => Grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => ShownRow(r.Index)).Where(r => r != null).ToList();

        public GridViewRowInfo CurrentRow
        {
            get => Grid.CurrentCell == null ? null : ShownRow(Grid.CurrentCell.RowIndex);
            set
            {
                int i = value == null ? -1 : _shown.IndexOf(value);
                if (i < 0) { Grid.CurrentCell = null; Grid.ClearSelection(); return; }
                int c = Math.Max(0, FirstShownColumn());
                if (c < Grid.ColumnCount) Grid.CurrentCell = Grid.Rows[i].Cells[c];
            }
        }

        public event GridViewCellEventHandler CellClick;
        public event GridViewCellEventHandler CellEditorInitialized;
        public event GridViewCellEventHandler CellValueChanged;
        public event CellFormattingEventHandler CellFormatting;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;
        public event EventHandler SelectionChanged;
        public event CurrentRowChangingEventHandler CurrentRowChanging;
        public event EventHandler ValueChanged;
        public event ValueChangingEventHandler ValueChanging;
        public event EventHandler<FilterPopupRequiredEventArgs> FilterPopupRequired;
        public event EventHandler<FilterPopupInitializedEventArgs> FilterPopupInitialized;

        public void BeginUpdate() => _updates++;
        public void EndUpdate() { if (_updates > 0) _updates--; if (_updates == 0) { RebuildColumns(); } }
        public void EndEdit() { if (Grid.IsCurrentCellDirty) Grid.CommitEdit(DataGridViewDataErrorContexts.Commit); Grid.EndEdit(); }

        private GridViewRowInfo ShownRow(int index) => index >= 0 && index < _shown.Count ? _shown[index] : null;
        private GridViewDataColumn Column(int index) => index >= 0 && index < Columns.Count ? Columns[index] : null;
        private int FirstShownColumn() { for (int i = 0; i < Columns.Count; i++) if (Columns[i].IsVisible) return i; return -1; }
        private bool HasChildren(GridViewRowInfo r) => Relations.IdColumn != null && Rows.Any(o => o != r && Equals(o.Cells[Relations.ParentColumn]?.Value, r.Cells[Relations.IdColumn]?.Value) && r.Cells[Relations.IdColumn]?.Value != null);

        private object CellValue(GridViewRowInfo r, int column)
        {
            var col = Column(column);
            object v = r.Cells[column].Value;
            if (col is GridViewCheckBoxColumn) return v is bool ? v : false;
            if (col is GridViewImageColumn) return v as Image;
            string text = col == null ? Convert.ToString(v) : col.FormatValue(v);
            if (column == FirstShownColumn() && Relations.IdColumn != null)
            {
                int depth = _depth.TryGetValue(r, out var d) ? d : 0;
                text = new string(' ', depth * 4) + (HasChildren(r) ? (r.IsExpanded ? "- " : "+ ") : depth > 0 ? "  " : "") + text;
            }
            return text;
        }

        internal void RebuildColumns()
        {
            if (_updates > 0) return;
            _refreshing = true;
            Grid.RowCount = 0;
            Grid.Columns.Clear();
            foreach (var c in Columns)
            {
                var dc = c.CreateShownColumn();
                dc.Name = c.Name; dc.HeaderText = RadElement.PlainText(c.HeaderText); dc.Visible = c.IsVisible; dc.ReadOnly = c.ReadOnly;
                dc.Width = Math.Max(c.Width, Math.Max(c.MinWidth, 5)); dc.MinimumWidth = Math.Max(2, c.MinWidth); dc.FillWeight = Math.Max(1, c.Width);
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                dc.DefaultCellStyle.Alignment = ToCellAlignment(c.TextAlignment);
                if (c.WrapText) dc.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                Grid.Columns.Add(dc);
            }
            _refreshing = false;
            RefreshRows();
            BuildFilterRow();
        }

        /// <summary>Works out which rows are shown (filters, expanded parents) and shows them again.</summary>
        internal void RefreshRows()
        {
            if (_updates > 0 || Grid.ColumnCount != Columns.Count) { if (_updates == 0) RebuildColumns(); return; }
            var selected = SelectedRows;
            var current = CurrentRow;
            _shown.Clear(); _depth.Clear();
            var passing = Rows.Where(Passes).ToList();
            if (Relations.IdColumn == null) _shown.AddRange(passing);
            else
            {
                var ids = new HashSet<object>(passing.Select(r => r.Cells[Relations.IdColumn]?.Value).Where(v => v != null));
                void AddWithChildren(GridViewRowInfo r, int depth)
                {
                    _shown.Add(r); _depth[r] = depth;
                    if (!r.IsExpanded) return;
                    var id = r.Cells[Relations.IdColumn]?.Value;
                    foreach (var c in passing.Where(o => o != r && id != null && Equals(o.Cells[Relations.ParentColumn]?.Value, id))) AddWithChildren(c, depth + 1);
                }
                foreach (var r in passing.Where(o => { var p = o.Cells[Relations.ParentColumn]?.Value; return p == null || !ids.Contains(p); })) AddWithChildren(r, 0);
            }
            if (Grid.ColumnCount == 0) _shown.Clear();
            _refreshing = true;
            Grid.RowCount = 0;
            Grid.RowCount = _shown.Count;
            for (int i = 0; i < _shown.Count; i++) if (_shown[i].OwnHeight > 0) Grid.Rows[i].Height = _shown[i].OwnHeight;
            Grid.ClearSelection();
            foreach (var r in selected) SelectRow(r, true, true);
            if (current != null && _shown.Contains(current) && FirstShownColumn() >= 0) Grid.CurrentCell = Grid.Rows[_shown.IndexOf(current)].Cells[FirstShownColumn()];
            else if (selected.Count == 0) Grid.ClearSelection();
            _refreshing = false;
            Grid.Invalidate();
        }

        internal void RowChanged(GridViewRowInfo row)
        {
            int i = _shown.IndexOf(row);
            if (i < 0 || _updates > 0) return;
            if (row.OwnHeight > 0 && Grid.Rows[i].Height != row.OwnHeight) Grid.Rows[i].Height = row.OwnHeight;
            Grid.InvalidateRow(i);
        }

        internal bool IsRowSelected(GridViewRowInfo row) { int i = _shown.IndexOf(row); return i >= 0 && Grid.Rows[i].Selected; }
        internal void SelectRow(GridViewRowInfo row, bool selected, bool quiet)
        {
            int i = _shown.IndexOf(row);
            if (i < 0) return;
            if (selected && !Grid.MultiSelect && !quiet && FirstShownColumn() >= 0) Grid.CurrentCell = Grid.Rows[i].Cells[FirstShownColumn()];
            Grid.Rows[i].Selected = selected;
        }
        internal void ScrollTo(GridViewRowInfo row) { int i = _shown.IndexOf(row); if (i >= 0) Grid.FirstDisplayedScrollingRowIndex = i; }

        private bool Passes(GridViewRowInfo r)
        {
            if (!MasterTemplate.FilterDescriptors.All(f => f.Accepts(r))) return false;
            foreach (var kv in _filterTexts)
            {
                int c = Columns.IndexOf(kv.Key);
                if (c >= 0 && !string.IsNullOrEmpty(kv.Value) && kv.Key.FormatValue(r.Cells[c].Value).IndexOf(kv.Value, StringComparison.CurrentCultureIgnoreCase) < 0) return false;
            }
            foreach (var kv in _filterValues)
            {
                int c = Columns.IndexOf(kv.Key);
                if (c >= 0 && kv.Value.Count > 0 && !kv.Value.Contains(kv.Key.FormatValue(r.Cells[c].Value))) return false;
            }
            return true;
        }

        private GridCellElement MakeCell(GridViewRowInfo r, int column)
        {
            var col = Column(column);
            // A fresh cell element is built for each cell on each formatting or painting pass, so
            // styles a CellFormatting handler sets never carry over to another cell. Telerik
            // reuses cell elements while scrolling, and handlers there must reset what they set.
            GridCellElement cell = col is GridViewCheckBoxColumn ? new GridCheckBoxCellElement() : new GridDataCellElement();
            cell.RowInfo = r; cell.ColumnInfo = col; cell.Value = r.Cells[column].Value;
            cell.Text = col == null ? Convert.ToString(cell.Value) : col.FormatValue(cell.Value);
            cell.IsCurrent = Grid.CurrentCell != null && Grid.CurrentCell.RowIndex == _shown.IndexOf(r) && Grid.CurrentCell.ColumnIndex == column;
            cell.Font = null; cell.DisableHTMLRendering = col?.DisableHTMLRendering ?? true;
            cell.TextAlignment = col?.TextAlignment ?? ContentAlignment.MiddleLeft;
            return cell;
        }

        private GridCellElement Formatted(int row, int column)
        {
            var r = ShownRow(row);
            if (r == null || column < 0 || column >= Columns.Count) return null;
            var cell = MakeCell(r, column);
            CellFormatting?.Invoke(this, new CellFormattingEventArgs(cell));
            return cell;
        }

        private void OnGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var cell = Formatted(e.RowIndex, e.ColumnIndex);
            if (cell == null) return;
            if (!cell.ForeColor.IsEmpty) e.CellStyle.ForeColor = cell.Enabled ? cell.ForeColor : SystemColors.GrayText;
            else if (!cell.Enabled) e.CellStyle.ForeColor = SystemColors.GrayText;
            if (!cell.BackColor.IsEmpty && (cell.DrawFill || cell.NumberOfColors == 1)) e.CellStyle.BackColor = cell.BackColor;
            if (cell.Font != null) e.CellStyle.Font = cell.Font;
            if (!(Columns[e.ColumnIndex] is GridViewCheckBoxColumn) && !(Columns[e.ColumnIndex] is GridViewImageColumn))
            {
                string before = Columns[e.ColumnIndex].FormatValue(cell.Value);
                if (cell.Text != before) { e.Value = cell.Text; e.FormattingApplied = true; }
            }
            var tip = RadElement.PlainText(cell.ToolTipText);
            var shownCell = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (shownCell.ToolTipText != tip) shownCell.ToolTipText = tip;
        }

        /// <summary>Draws cells the formatting handler gave an image: background, image, then text.</summary>
        private void OnGridCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || Columns[e.ColumnIndex] is GridViewImageColumn) return;
            var cell = Formatted(e.RowIndex, e.ColumnIndex);
            if (cell?.Image == null) return;
            e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
            var b = Rectangle.Inflate(e.CellBounds, -2, -1);
            var ir = LightVisualElement.Align(cell.Image.Size, b, cell.ImageAlignment);
            e.Graphics.DrawImage(cell.Image, ir);
            if (cell.TextImageRelation == TextImageRelation.ImageBeforeText) b = new Rectangle(ir.Right + 2, b.Y, Math.Max(0, b.Right - ir.Right - 2), b.Height);
            if (!(Columns[e.ColumnIndex] is GridViewCheckBoxColumn))
                TextRenderer.DrawText(e.Graphics, cell.Text, e.CellStyle.Font, b, (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, LightVisualElement.ToFlags(cell.TextAlignment) | TextFormatFlags.NoPrefix);
            e.Handled = true;
        }

        private void OnGridCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var cell = Formatted(e.RowIndex, e.ColumnIndex);
            if (cell == null || !cell.Enabled || ReadOnly || !MasterTemplate.AllowEditRow || Columns[e.ColumnIndex].ReadOnly) { e.Cancel = true; return; }
            if (Columns[e.ColumnIndex] is GridViewCheckBoxColumn)
                CellEditorInitialized?.Invoke(this, new GridViewCellEventArgs(ShownRow(e.RowIndex), Column(e.ColumnIndex), _checkEditor));
        }

        /// <summary>A check box cell was clicked: ask ValueChanging (sender: the editor), then commit and tell ValueChanged.</summary>
        private void OnGridDirty(object sender, EventArgs e)
        {
            var cc = Grid.CurrentCell;
            if (cc == null || !Grid.IsCurrentCellDirty || !(Column(cc.ColumnIndex) is GridViewCheckBoxColumn)) return;
            var row = ShownRow(cc.RowIndex);
            object oldValue = row.Cells[cc.ColumnIndex].Value, newValue = cc.EditedFormattedValue;
            var changing = new ValueChangingEventArgs(newValue, oldValue);
            ValueChanging?.Invoke(_checkEditor, changing);
            _checkEditor.RaiseChanging(changing);
            if (changing.Cancel) { Grid.CancelEdit(); Grid.RefreshEdit(); return; }
            Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            ValueChanged?.Invoke(_checkEditor, EventArgs.Empty);
            _checkEditor.RaiseChanged();
            CellValueChanged?.Invoke(this, new GridViewCellEventArgs(row, Column(cc.ColumnIndex), _checkEditor));
        }

        private void OpenContextMenu(Point p)
        {
            var hit = Grid.HitTest(p.X, p.Y);
            if (hit.RowIndex >= 0 && hit.RowIndex < _shown.Count && !Grid.Rows[hit.RowIndex].Selected) SelectRow(_shown[hit.RowIndex], true, false);
            // The menu passed is null, so only a menu that a ContextMenuOpening handler assigns is
            // shown. Telerik passes its default context menu, which handlers may change or
            // replace.
            var args = new ContextMenuOpeningEventArgs(null);
            ContextMenuOpening?.Invoke(this, args);
            if (!args.Cancel && args.ContextMenu != null) args.ContextMenu.Show(Grid, p);
        }

        private static DataGridViewContentAlignment ToCellAlignment(ContentAlignment a) => (DataGridViewContentAlignment)(int)a;

        // ---- the filtering row: one text box per shown column; a row shows when each column's text contains the typed text
        private void ShowFilterRowIfOn() { _filterRow.Visible = _enableFiltering && _showFilteringRow; BuildFilterRow(); }

        private void BuildFilterRow()
        {
            _filterRow.Controls.Clear();
            if (!_filterRow.Visible) return;
            foreach (var c in Columns)
            {
                if (!c.AllowFiltering || !c.IsVisible) continue;
                var col = c;
                var box = new TextBox { Tag = col, Text = _filterTexts.TryGetValue(col, out var t) ? t : string.Empty };
                box.TextChanged += (s, e) => { _filterTexts[col] = box.Text; RefreshRows(); };
                box.DoubleClick += (s, e) => ShowFilterPopup(col, box);
                _filterRow.Controls.Add(box);
            }
            LayoutFilterRow();
        }

        private void LayoutFilterRow()
        {
            if (!_filterRow.Visible) return;
            foreach (Control box in _filterRow.Controls)
            {
                int i = Columns.IndexOf((GridViewDataColumn)box.Tag);
                if (i < 0 || i >= Grid.ColumnCount) continue;
                var r = Grid.GetColumnDisplayRectangle(i, false);
                box.Visible = r.Width > 0;
                box.SetBounds(r.X, 0, r.Width, _filterRow.Height);
            }
        }

        /// <summary>Double-clicking a filter box opens the column's value list (GetDistinctValues, or what the popup handlers
        /// put in its tree); the values ticked there filter the column when it closes.</summary>
        private void ShowFilterPopup(GridViewDataColumn col, Control box)
        {
            var required = new FilterPopupRequiredEventArgs { Column = col };
            FilterPopupRequired?.Invoke(this, required);
            var popup = required.FilterPopup as RadListFilterPopup ?? new RadListFilterPopup();
            var tree = popup.MenuTreeElement.TreeView;
            tree.Nodes.Clear();
            foreach (var v in col.DistinctValues() ?? new GridViewColumnValuesCollection()) tree.Nodes.Add(new RadTreeNode(col.FormatValue(v)));
            FilterPopupInitialized?.Invoke(this, new FilterPopupInitializedEventArgs { Column = col, FilterPopup = popup });
            tree.Size = new Size(Math.Max(box.Width, 180), 200);
            var host = new ToolStripDropDown();
            host.Items.Add(new ToolStripControlHost(tree) { AutoSize = false, Size = tree.Size });
            host.Closed += (s, e) =>
            {
                IEnumerable<RadTreeNode> All(IEnumerable<RadTreeNode> nodes) => nodes.SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
                _filterValues[col] = All(tree.Nodes).Where(n => n.Checked).Select(n => n.Text).ToList();
                popup.RaiseClosed();
                host.Items.Clear();
                RefreshRows();
            };
            host.Show(box, new Point(0, box.Height));
            popup.RaiseOpened();
        }
    }
}
