// Stand-in for Telerik UI for WinForms (not served here): RadListView. Written from the GUI's own calls only.
// The control paints its items one under the other; an item is drawn by its visual item (the one a
// VisualItemCreating handler supplies, e.g. the project's own SimpleListViewVisualItem subclasses with their
// element trees, or a plain one), after SynchronizeProperties and VisualItemFormatting. Clicks select items,
// tick check boxes and reach the check box, spin and clickable elements inside a visual item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ContentAlignment = System.Drawing.ContentAlignment;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Layouts;

namespace Telerik.WinControls.UI
{
    public class ListViewDataItem : RadObject
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private ToggleState _check;
        private string _text;
        internal RadListView Owner;
        public ListViewDataItem() { }
        public ListViewDataItem(string text) { _text = text; }
        public string Text { get => _text; set { _text = value; Owner?.Invalidate(); } }
        public Image Image { get; set; }
        public object DataBoundItem { get; internal set; }
        public ToggleState CheckState
        {
            get => _check;
            set { if (_check == value) return; _check = value; Owner?.ItemChecked(this); }
        }
        /// <summary>The bound object's property of that name (or a value kept on the item when it is not bound).</summary>
        public object this[string name]
        {
            get { var p = DataBoundItem?.GetType().GetProperty(name); return p != null ? p.GetValue(DataBoundItem, null) : _values.TryGetValue(name, out var v) ? v : null; }
            set { var p = DataBoundItem?.GetType().GetProperty(name); if (p != null && p.CanWrite) p.SetValue(DataBoundItem, value, null); else _values[name] = value; }
        }
    }

    public class ListViewDataItemCollection : Collection<ListViewDataItem>
    {
        private readonly RadListView _owner;
        internal ListViewDataItemCollection(RadListView owner) { _owner = owner; }
        public ListViewDataItem Add(string text) { var i = new ListViewDataItem(text); Add(i); return i; }
        protected override void InsertItem(int index, ListViewDataItem item) { item.Owner = _owner; base.InsertItem(index, item); _owner.ItemsChanged(item); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); _owner.ItemsChanged(null); }
        protected override void ClearItems() { base.ClearItems(); _owner.ItemsChanged(null); }
    }

    public class ListViewDetailColumn : RadObject
    {
        public ListViewDetailColumn(string name, string headerText) { Name = name; HeaderText = headerText; }
        public string Name { get; set; }
        public string HeaderText { get; set; }
        public float Width { get; set; } = 100;
    }
    public class ListViewColumnCollection : Collection<ListViewDetailColumn>
    {
        public void AddRange(params ListViewDetailColumn[] columns) { foreach (var c in columns) Add(c); }
    }

    public class BaseListViewVisualItem : LightVisualElement
    {
        public ListViewDataItem Data { get; internal set; }
        public bool IsSelected { get; internal set; }
        /// <summary>Puts the data item's values into the visual item; the project's items override this.</summary>
        protected virtual void SynchronizeProperties() { Text = Data?.Text; Image = Data?.Image; }
        internal void Synchronize() => SynchronizeProperties();
        protected virtual Type ThemeEffectiveType => GetType();
    }
    public class SimpleListViewVisualItem : BaseListViewVisualItem { }

    public class ListViewItemEventArgs : EventArgs
    {
        public ListViewItemEventArgs(ListViewDataItem item) { Item = item; }
        public ListViewDataItem Item { get; }
    }
    public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);
    public class ListViewVisualItemEventArgs : EventArgs
    {
        public ListViewVisualItemEventArgs(BaseListViewVisualItem item) { VisualItem = item; }
        public BaseListViewVisualItem VisualItem { get; }
    }
    public delegate void ListViewVisualItemEventHandler(object sender, ListViewVisualItemEventArgs e);
    public class ListViewVisualItemCreatingEventArgs : EventArgs
    {
        public ListViewVisualItemCreatingEventArgs(BaseListViewVisualItem item) { VisualItem = item; }
        public BaseListViewVisualItem VisualItem { get; set; }
    }
    public delegate void ListViewVisualItemCreatingEventHandler(object sender, ListViewVisualItemCreatingEventArgs e);

    public class RadListViewElement : UIItemBase { }

    public class RadListView : RadControlBase
    {
        /// <summary>
        /// Each data item keeps its own visual item here for as long as it stays in Items, so
        /// VisualItemCreating fires once per data item; Telerik's virtualized view instead reuses a
        /// small set of visual items for the rows in view.
        /// </summary>
        private readonly Dictionary<ListViewDataItem, BaseListViewVisualItem> _visuals = new Dictionary<ListViewDataItem, BaseListViewVisualItem>();
        private readonly List<Rectangle> _rows = new List<Rectangle>();
        private object _dataSource;
        private ListViewDataItem _selected;
        private bool _binding;

        public RadListView()
        {
            Items = new ListViewDataItemCollection(this);
            AutoScroll = true;
            BackColor = SystemColors.Window;
            SetStyle(ControlStyles.Selectable, true);
        }

        protected override void CreateChildItems(RadElement parent) { parent.Children.Add(ListViewElement = new RadListViewElement { DrawBorder = true }); }
        public RadListViewElement ListViewElement { get; private set; }
        public ListViewDataItemCollection Items { get; }
        /// <summary>
        /// These columns are stored but never painted, because items are always drawn as one plain
        /// list here; Telerik shows them in its details view.
        /// </summary>
        public ListViewColumnCollection Columns { get; } = new ListViewColumnCollection();
        public Size ItemSize { get; set; } = new Size(200, 20);
        public int ItemSpacing { get; set; }
        public bool AllowArbitraryItemHeight { get; set; }
        public bool AllowArbitraryItemWidth { get; set; }
        /// <summary>
        /// AllowEdit, AllowRemove, AllowColumnReorder and AllowColumnResize are only stored, and no
        /// code in this stub reads them; Telerik uses them to let the user edit items, remove
        /// items, and reorder or resize columns.
        /// </summary>
        public bool AllowEdit { get; set; }
        public bool AllowRemove { get; set; }
        public bool AllowColumnReorder { get; set; }
        public bool AllowColumnResize { get; set; }
        public bool FullRowSelect { get; set; } = true;
        /// <summary>
        /// HotTracking is stored but ignored, so no item is highlighted under the mouse as Telerik
        /// does when it is on.
        /// </summary>
        public bool HotTracking { get; set; }
        public bool SelectLastAddedItem { get; set; }
        public bool ShowCheckBoxes { get; set; }
        public event ListViewItemEventHandler ItemCheckedChanged;
        public event EventHandler SelectedItemChanged;
        public event ListViewVisualItemCreatingEventHandler VisualItemCreating;
        public event ListViewVisualItemEventHandler VisualItemFormatting;

        /// <summary>An IList (a BindingList is followed as it changes): one item per element.</summary>
        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_dataSource is IBindingList old) old.ListChanged -= OnListChanged;
                _dataSource = value;
                if (value is IBindingList bl) bl.ListChanged += OnListChanged;
                Rebind();
            }
        }

        public ListViewDataItem SelectedItem
        {
            get => _selected;
            set { if (_selected == value) return; _selected = value; Invalidate(); SelectedItemChanged?.Invoke(this, EventArgs.Empty); }
        }
        public ListViewDataItem CurrentItem { get => SelectedItem; set => SelectedItem = value; }
        public int SelectedIndex { get => _selected == null ? -1 : Items.IndexOf(_selected); set => SelectedItem = value >= 0 && value < Items.Count ? Items[value] : null; }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) Invalidate(); else Rebind();
        }

        private void Rebind()
        {
            _binding = true;
            Items.Clear();
            _visuals.Clear();
            if (_dataSource is IEnumerable list && !(_dataSource is string))
                foreach (var o in list) Items.Add(new ListViewDataItem { DataBoundItem = o });
            _binding = false;
            ItemsChanged(null);
        }

        internal void ItemsChanged(ListViewDataItem added)
        {
            if (_binding) return;
            foreach (var gone in _visuals.Keys.Where(k => !Items.Contains(k)).ToList()) _visuals.Remove(gone);
            if (_selected != null && !Items.Contains(_selected)) SelectedItem = null;
            if (added != null && SelectLastAddedItem) SelectedItem = added;
            Invalidate();
        }

        internal void ItemChecked(ListViewDataItem item) { Invalidate(); ItemCheckedChanged?.Invoke(this, new ListViewItemEventArgs(item)); }

        private BaseListViewVisualItem Visual(ListViewDataItem item)
        {
            if (!_visuals.TryGetValue(item, out var v))
            {
                var args = new ListViewVisualItemCreatingEventArgs(new SimpleListViewVisualItem());
                VisualItemCreating?.Invoke(this, args);
                v = args.VisualItem ?? new SimpleListViewVisualItem();
                v.OwnerControl = this;
                _visuals[item] = v;
            }
            v.Data = item;
            v.IsSelected = item == _selected;
            v.Synchronize();
            VisualItemFormatting?.Invoke(this, new ListViewVisualItemEventArgs(v));
            return v;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            RadElement.PaintDepth++;
            try { PaintItems(e.Graphics); } finally { RadElement.PaintDepth--; }
        }

        private void PaintItems(Graphics g)
        {
            g.Clear(BackColor);
            _rows.Clear();
            int y = AutoScrollPosition.Y + 1, width = ClientSize.Width - 2;
            foreach (var item in Items)
            {
                var v = Visual(item);
                int h = AllowArbitraryItemHeight ? Math.Max(v.DesiredSize(g, Font).Height, 16) : ItemSize.Height;
                var r = new Rectangle(1, y, width, h);
                _rows.Add(r);
                if (r.Bottom >= 0 && r.Top <= ClientSize.Height) PaintItem(g, item, v, r);
                y += h + ItemSpacing;
            }
            var min = new Size(0, y - AutoScrollPosition.Y);
            if (AutoScrollMinSize != min) AutoScrollMinSize = min;
            if (ListViewElement.DrawBorder) g.DrawRectangle(ListViewElement.BorderColor.IsEmpty ? SystemPens.ControlDark : new Pen(ListViewElement.BorderColor), 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        private void PaintItem(Graphics g, ListViewDataItem item, BaseListViewVisualItem v, Rectangle r)
        {
            bool selected = item == _selected;
            var back = selected ? SystemColors.Highlight : v.BackColor.IsEmpty ? BackColor : v.BackColor;
            using (var br = new SolidBrush(back)) g.FillRectangle(br, r);
            if (ShowCheckBoxes)
            {
                CheckBoxRenderer.DrawCheckBox(g, new Point(r.X + 3, r.Y + (r.Height - 13) / 2), item.CheckState == ToggleState.On ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
                r = new Rectangle(r.X + 20, r.Y, r.Width - 20, r.Height);
            }
            v.Paint(g, r, Font, selected ? SystemColors.HighlightText : ForeColor);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int i = _rows.FindIndex(r => r.Contains(e.Location));
            if (i < 0 || i >= Items.Count) return;
            var item = Items[i];
            SelectedItem = item;
            if (ShowCheckBoxes && e.X < _rows[i].X + 20) { item.CheckState = item.CheckState == ToggleState.On ? ToggleState.Off : ToggleState.On; return; }
            var v = _visuals.TryGetValue(item, out var vis) ? vis : null;
            var hit = v?.HitTest(e.Location);
            for (var el = hit; el != null && el != v; el = el.Parent)
            {
                if (!el.Enabled) break;
                if (el is RadCheckBoxElement cb) { cb.IsChecked = !cb.IsChecked; break; }
                if (el is RadSpinElement sp) { sp.ClickAt(e.Location); break; }
                el.RaiseClick();
                if (!el.NotifyParentOnMouseInput) break;
            }
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); Invalidate(); }
        protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); Invalidate(); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Down && SelectedIndex < Items.Count - 1) SelectedIndex++;
            else if (e.KeyCode == Keys.Up && SelectedIndex > 0) SelectedIndex--;
            else if (e.KeyCode == Keys.Space && ShowCheckBoxes && _selected != null) _selected.CheckState = _selected.CheckState == ToggleState.On ? ToggleState.Off : ToggleState.On;
        }
    }
}
