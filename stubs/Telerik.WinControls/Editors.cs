// Stand-in for Telerik UI for WinForms (not served here): text boxes, spin editors, date/time pickers,
// drop-down lists and list controls. Written from the GUI's own calls only; each one hosts the matching
// WinForms control (TextBox, NumericUpDown, DateTimePicker, ComboBox, ListBox) and passes its events on.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position) { Position = position; }
        public int Position { get; }
    }
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
    public class PositionChangingCancelEventArgs : CancelEventArgs
    {
        public PositionChangingCancelEventArgs(int position) { Position = position; }
        public int Position { get; }
    }
    public delegate void PositionChangingEventHandler(object sender, PositionChangingCancelEventArgs e);
}

namespace Telerik.WinControls.UI
{
    public class TextChangingEventArgs : CancelEventArgs
    {
        public TextChangingEventArgs(string oldValue, string newValue) { OldValue = oldValue; NewValue = newValue; }
        public string OldValue { get; }
        public string NewValue { get; }
    }
    public delegate void TextChangingEventHandler(object sender, TextChangingEventArgs e);

    public class ValueChangingEventArgs : CancelEventArgs
    {
        public ValueChangingEventArgs(object newValue, object oldValue) { NewValue = newValue; OldValue = oldValue; }
        public object NewValue { get; set; }
        public object OldValue { get; }
    }
    public delegate void ValueChangingEventHandler(object sender, ValueChangingEventArgs e);

    public class RadTextBoxItem : LightVisualElement
    {
        public FillPrimitive Fill { get; } = new FillPrimitive();
    }

    /// <summary>Base of the text boxes: a WinForms TextBox inside.</summary>
    public class RadTextBoxBase : RadControlBase
    {
        protected readonly TextBox Box;
        private string _lastText = string.Empty;
        private bool _reverting;

        public RadTextBoxBase()
        {
            Box = Host(new TextBox { BorderStyle = BorderStyle.FixedSingle });
            Box.TextChanged += (s, e) =>
            {
                if (_reverting) return;
                var args = new TextChangingEventArgs(_lastText, Box.Text);
                // In Telerik, TextChanging fires before the text changes, but here the hosted box
                // already holds the new text. A cancel writes the old text back, which raises the
                // box's TextChanged again, and _reverting makes that second call do nothing.
                TextChanging?.Invoke(this, args);
                if (args.Cancel) { _reverting = true; Box.Text = _lastText; _reverting = false; return; }
                _lastText = Box.Text;
                OnTextChanged(e);
            };
            Height = 20;
            TextBoxElement.Changed += (s, e) => { if (!TextBoxElement.ForeColor.IsEmpty) Box.ForeColor = TextBoxElement.ForeColor; if (!TextBoxElement.Fill.BackColor.IsEmpty && TextBoxElement.Fill.BackColor != Color.Transparent) Box.BackColor = TextBoxElement.Fill.BackColor; };
        }

        public RadTextBoxItem TextBoxElement { get; } = new RadTextBoxItem();
        public override string Text { get => Box.Text; set { Box.Text = value ?? string.Empty; } }
        public event TextChangingEventHandler TextChanging;
        public bool Multiline { get => Box.Multiline; set => Box.Multiline = value; }
        public bool AcceptsReturn { get => Box.AcceptsReturn; set => Box.AcceptsReturn = value; }
        public int MaxLength { get => Box.MaxLength; set => Box.MaxLength = value; }
        public char PasswordChar { get => Box.PasswordChar; set => Box.PasswordChar = value; }
        public bool ReadOnly { get => Box.ReadOnly; set => Box.ReadOnly = value; }
        public bool IsReadOnly { get => Box.ReadOnly; set => Box.ReadOnly = value; }
        public ScrollBars ScrollBars { get => Box.ScrollBars; set => Box.ScrollBars = value; }
        public HorizontalAlignment TextAlign { get => Box.TextAlign; set => Box.TextAlign = value; }
        public bool WordWrap { get => Box.WordWrap; set => Box.WordWrap = value; }
        public bool HideSelection { get => Box.HideSelection; set => Box.HideSelection = value; }
        public int SelectionStart { get => Box.SelectionStart; set => Box.SelectionStart = value; }
        public int SelectionLength { get => Box.SelectionLength; set => Box.SelectionLength = value; }
        /// <summary>The hint shown while the box is empty (kept; shown as the tool tip).</summary>
        public string NullText { get => _nullText; set { _nullText = value; RootElement.ToolTipText = value; } }
        private string _nullText;
        public void Select(int start, int length) => Box.Select(start, length);
        public void AppendText(string text) => Box.AppendText(text);
        public void Clear() => Box.Clear();
        public void Copy() => Box.Copy();
        public void Cut() => Box.Cut();
        public void Paste() => Box.Paste();
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Box.Focus(); }
    }

    public class RadTextBox : RadTextBoxBase { }
    public class RadTextBoxControl : RadTextBoxBase { }

    public class TextBlockElement : LightVisualElement
    {
        public int Index { get; set; }
    }
    public class TextBlockFormattingEventArgs : EventArgs
    {
        public TextBlockFormattingEventArgs(object textBlock) { TextBlock = textBlock; }
        public object TextBlock { get; }
    }

    public class RadEditorElement : LightVisualElement { }

    /// <summary>A number field (with arrows) drawn inside an element tree, e.g. in list view items.</summary>
    public class RadSpinElement : RadEditorElement
    {
        private decimal _value;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; } = 100;
        public decimal Value
        {
            get => _value;
            set { value = Math.Max(MinValue, Math.Min(MaxValue, value)); if (_value == value) return; _value = value; OnChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }
        }
        public event EventHandler ValueChanged;
        protected override Size ContentSize(Graphics g, Font font) => TextRenderer.MeasureText(g, MaxValue.ToString(), font) + new Size(16, 4);
        protected override void PaintSelf(Graphics g, Rectangle b, Font font, Color fore)
        {
            g.FillRectangle(SystemBrushes.Window, b);
            g.DrawRectangle(SystemPens.ControlDark, b.X, b.Y, b.Width - 1, b.Height - 1);
            TextRenderer.DrawText(g, Value.ToString(), Font ?? font, new Rectangle(b.X + 2, b.Y, b.Width - 14, b.Height), Enabled ? fore : SystemColors.GrayText, TextFormatFlags.VerticalCenter);
            ControlPaint.DrawScrollButton(g, b.Right - 12, b.Y + 1, 11, b.Height / 2 - 1, ScrollButton.Up, Enabled ? ButtonState.Normal : ButtonState.Inactive);
            ControlPaint.DrawScrollButton(g, b.Right - 12, b.Y + b.Height / 2, 11, b.Height / 2 - 1, ScrollButton.Down, Enabled ? ButtonState.Normal : ButtonState.Inactive);
        }
        /// <summary>A click on the arrows steps the value.</summary>
        internal void ClickAt(Point p)
        {
            var b = ControlBoundingRectangle;
            if (!Enabled || p.X < b.Right - 12) return;
            Value += p.Y < b.Y + b.Height / 2 ? 1 : -1;
        }
    }

    /// <summary>A number editor: a NumericUpDown inside.</summary>
    public class RadSpinEditor : RadControlBase
    {
        private readonly NumericUpDown _spin;
        private decimal _last;
        private bool _reverting;
        public RadSpinEditor()
        {
            _spin = Host(new NumericUpDown());
            _spin.ValueChanged += (s, e) =>
            {
                if (_reverting) return;
                var args = new ValueChangingEventArgs(_spin.Value, _last);
                // As with TextChanging, this fires after the NumericUpDown has already taken the
                // new value, not before as in Telerik. A cancel restores _last, and _reverting
                // makes the resulting ValueChanged do nothing.
                ValueChanging?.Invoke(this, args);
                if (args.Cancel) { _reverting = true; _spin.Value = _last; _reverting = false; return; }
                _last = _spin.Value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            };
            Height = 20;
        }
        public decimal Value { get => _spin.Value; set => _spin.Value = Math.Max(_spin.Minimum, Math.Min(_spin.Maximum, value)); }
        public decimal Minimum { get => _spin.Minimum; set => _spin.Minimum = value; }
        public decimal Maximum { get => _spin.Maximum; set => _spin.Maximum = value; }
        public event EventHandler ValueChanged;
        public event ValueChangingEventHandler ValueChanging;
    }

    public class RadDateTimePickerCalendar : RadItem
    {
        public Size DropDownMinSize { get; set; }
    }

    public class RadDateTimePickerElement : LightVisualElement
    {
        internal RadDateTimePicker Owner;
        public RadDateTimePickerCalendar CurrentBehavior { get; } = new RadDateTimePickerCalendar();
        /// <summary>With the time picker the date and time are both edited (the custom format carries the time part).</summary>
        public bool ShowTimePicker { get; set; }
    }

    /// <summary>A date editor: a DateTimePicker inside. SetToNullValue empties it (Value is then null).</summary>
    public class RadDateTimePicker : RadControlBase
    {
        protected readonly DateTimePicker Picker;
        private bool _isNull, _setting;

        public RadDateTimePicker()
        {
            Picker = Host(new DateTimePicker());
            Picker.ValueChanged += (s, e) => { if (_setting) return; ShowNull(false); ValueChanged?.Invoke(this, EventArgs.Empty); };
            DateTimePickerElement = new RadDateTimePickerElement { Owner = this };
            Height = 20;
        }

        public RadDateTimePickerElement DateTimePickerElement { get; }
        private DateTimePickerFormat _format = DateTimePickerFormat.Long;
        private string _customFormat;
        public DateTimePickerFormat Format { get => _format; set { _format = value; if (!_isNull) Picker.Format = value; } }
        public string CustomFormat { get => _customFormat; set { _customFormat = value; if (!_isNull) Picker.CustomFormat = value; } }

        /// <summary>The date shown; after SetToNullValue (nothing shown) it is NullDate.</summary>
        public DateTime Value { get => _isNull ? NullDate : Picker.Value; set => SetValue(value); }
        public DateTime NullDate { get; set; } = DateTimePicker.MinimumDateTime;
        internal bool IsNull => _isNull;

        internal void SetValue(DateTime? value)
        {
            if (value == null) { SetToNullValue(); return; }
            // Below the picker's range the date moves to its first day and the time of day is kept (a time picker's 01:00 of year 1).
            var v = value.Value < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime.Date + value.Value.TimeOfDay : value.Value > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : value.Value;
            bool changed = _isNull || Picker.Value != v;
            _setting = true; Picker.Value = v; _setting = false;
            ShowNull(false);
            if (changed) ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public void SetToNullValue()
        {
            if (_isNull) return;
            ShowNull(true);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ShowNull(bool isNull)
        {
            if (_isNull == isNull) return;
            _isNull = isNull;
            if (isNull) { Picker.Format = DateTimePickerFormat.Custom; Picker.CustomFormat = " "; }
            else { Picker.CustomFormat = _customFormat; Picker.Format = _format; }
        }

        public event EventHandler ValueChanged;
    }

    /// <summary>A time editor: the picker in time format with arrows.</summary>
    public class RadTimePicker : RadDateTimePicker
    {
        public RadTimePicker() { Format = DateTimePickerFormat.Time; Picker.ShowUpDown = true; }
        public new DateTime? Value { get => IsNull ? (DateTime?)null : base.Value; set => SetValue(value); }
        public DateTime MinValue { get; set; }
        /// <summary>
        /// Only stored in this stub and not applied to the picker, unlike Telerik's time picker,
        /// where they limit the time that can be chosen.
        /// </summary>
        public DateTime MaxValue { get; set; }
    }

    public class RadListDataItem : RadObject
    {
        public RadListDataItem() { }
        public RadListDataItem(string text) { Text = text; }
        internal Action Changed;
        private string _text;
        public string Text { get => _text; set { _text = value; Changed?.Invoke(); } }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public override string ToString() => RadElement.PlainText(Text);
    }

    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        internal Action<int, RadListDataItem> Inserted;
        internal Action<int> Removed;
        internal Action Cleared;
        public void Add(string text) => Add(new RadListDataItem(text));
        public void AddRange(params RadListDataItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, RadListDataItem item) { base.InsertItem(index, item); Inserted?.Invoke(index, item); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Removed?.Invoke(index); }
        protected override void ClearItems() { base.ClearItems(); Cleared?.Invoke(); }
        protected override void SetItem(int index, RadListDataItem item) { RemoveItem(index); InsertItem(index, item); }
    }

    public class RadListVisualItem : LightVisualElement
    {
        public RadListDataItem Data { get; internal set; }
    }

    public class VisualItemFormattingEventArgs : EventArgs
    {
        public VisualItemFormattingEventArgs(RadListVisualItem item) { VisualItem = item; }
        public RadListVisualItem VisualItem { get; }
    }
    public delegate void VisualListItemFormattingEventHandler(object sender, VisualItemFormattingEventArgs args);

    /// <summary>Keeps a WinForms list (ComboBox items or ListBox items) in step with a RadListDataItemCollection,
    /// draws each entry after the owner's formatting handler has had its say, and raises the position events.</summary>
    internal sealed class ListBinding
    {
        private readonly Control _owner;
        private readonly System.Collections.IList _list;
        private readonly Func<int> _getIndex;
        private readonly Action<int> _setIndex;
        private int _last = -1;
        private bool _reverting;
        public readonly RadListDataItemCollection Items = new RadListDataItemCollection();
        public Action<VisualItemFormattingEventArgs> Formatting;
        public Action<PositionChangingCancelEventArgs> Changing;
        public Action<PositionChangedEventArgs> Changed;

        public ListBinding(Control owner, System.Collections.IList list, Func<int> getIndex, Action<int> setIndex)
        {
            _owner = owner; _list = list; _getIndex = getIndex; _setIndex = setIndex;
            Items.Inserted = (i, item) => { _list.Insert(i, item); item.Changed = () => { int k = Items.IndexOf(item); if (k >= 0) _list[k] = item; }; };
            Items.Removed = i => { _list.RemoveAt(i); };
            Items.Cleared = () => { _list.Clear(); IndexChanged(); };
        }

        public RadListVisualItem Format(int index)
        {
            var item = Items[index];
            var visual = new RadListVisualItem { Data = item, Text = item.Text, Image = item.Image, Enabled = item.Enabled, TextAlignment = item.TextAlignment };
            Formatting?.Invoke(new VisualItemFormattingEventArgs(visual));
            return visual;
        }

        public void DrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count) return;
            var v = Format(e.Index);
            var r = RadElement.Deflate(e.Bounds, v.Padding);
            if (v.ShowHorizontalLine)
                using (var pen = new Pen(SystemColors.ControlDark, v.HorizontalLineWidth)) e.Graphics.DrawLine(pen, r.Left, r.Top + r.Height / 2, r.Right, r.Top + r.Height / 2);
            var color = !v.Enabled ? SystemColors.GrayText : (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : v.ForeColor.IsEmpty ? _owner.ForeColor : v.ForeColor;
            if (v.Image != null) { e.Graphics.DrawImage(v.Image, r.X, r.Y + (r.Height - v.Image.Height) / 2); r = new Rectangle(r.X + v.Image.Width + 2, r.Y, Math.Max(0, r.Width - v.Image.Width - 2), r.Height); }
            TextRenderer.DrawText(e.Graphics, RadElement.PlainText(v.Text), v.Font ?? e.Font, r, color, LightVisualElement.ToFlags(v.TextAlignment) | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }

        public void IndexChanged()
        {
            if (_reverting) return;
            int now = _getIndex();
            if (now == _last) return;
            if (now >= 0 && now < Items.Count && !Items[now].Enabled) { Revert(); return; }
            var changing = new PositionChangingCancelEventArgs(now);
            Changing?.Invoke(changing);
            if (changing.Cancel) { Revert(); return; }
            _last = now;
            Changed?.Invoke(new PositionChangedEventArgs(now));
        }

        private void Revert() { _reverting = true; _setIndex(_last < Items.Count ? _last : -1); _reverting = false; }
    }

    public class RadDropDownListElement : LightVisualElement
    {
        internal ComboBox Combo;
        public RadDropDownStyle DropDownStyle
        {
            get => Combo == null || Combo.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown;
            set { if (Combo != null) Combo.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
    }

    /// <summary>A drop-down list: a ComboBox inside, holding RadListDataItems.</summary>
    public class RadDropDownList : RadControlBase
    {
        private readonly ComboBox _combo;
        private readonly ListBinding _binding;
        private RadDropDownListElement _element;

        public RadDropDownList()
        {
            _combo = Host(new ComboBox { DrawMode = DrawMode.OwnerDrawFixed, DropDownStyle = ComboBoxStyle.DropDown });
            _element.Combo = _combo;
            _binding = new ListBinding(this, _combo.Items, () => _combo.SelectedIndex, i => _combo.SelectedIndex = i)
            {
                Formatting = a => VisualListItemFormatting?.Invoke(this, a),
                Changing = a => SelectedIndexChanging?.Invoke(this, a),
                Changed = a => SelectedIndexChanged?.Invoke(this, a),
            };
            _combo.DrawItem += (s, e) => _binding.DrawItem(e);
            _combo.SelectedIndexChanged += (s, e) => _binding.IndexChanged();
            _combo.TextChanged += (s, e) => OnTextChanged(e);
            Height = 20;
        }

        protected override void CreateChildItems(RadElement parent) { parent.Children.Add(_element = new RadDropDownListElement()); }
        public RadListDataItemCollection Items => _binding.Items;
        public int SelectedIndex { get => _combo.SelectedIndex; set => _combo.SelectedIndex = value; }
        public RadListDataItem SelectedItem { get => _combo.SelectedIndex >= 0 ? Items[_combo.SelectedIndex] : null; set => _combo.SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        public RadDropDownStyle DropDownStyle { get => _element.DropDownStyle; set => _element.DropDownStyle = value; }
        public override string Text { get => _combo.Text; set => _combo.Text = value; }
        public AutoCompleteMode AutoCompleteMode { get => _combo.AutoCompleteMode; set => _combo.AutoCompleteMode = value; }
        public int DefaultItemsCountInDropDown { get => _combo.MaxDropDownItems; set => _combo.MaxDropDownItems = Math.Max(1, Math.Min(100, value)); }
        public int DropDownHeight { get => _combo.DropDownHeight; set => _combo.DropDownHeight = Math.Max(1, value); }
        /// <summary>
        /// Only stored in this stub; Telerik's drop-down list uses these members for its
        /// auto-complete.
        /// </summary>
        public string AutoCompleteDisplayMember { get; set; }
        public string AutoCompleteValueMember { get; set; }
        public event PositionChangedEventHandler SelectedIndexChanged;
        public event PositionChangingEventHandler SelectedIndexChanging;
        public event VisualListItemFormattingEventHandler VisualListItemFormatting;
    }

    /// <summary>A list box of RadListDataItems: a ListBox inside.</summary>
    public class RadListControl : RadControlBase
    {
        private readonly ListBox _box;
        private readonly ListBinding _binding;

        public RadListControl()
        {
            _box = Host(new ListBox { DrawMode = DrawMode.OwnerDrawFixed, IntegralHeight = false });
            // No Changing handler is set, so unlike Telerik's list control this one has no
            // SelectedIndexChanging event. A move onto a disabled item is still undone by
            // ListBinding.
            _binding = new ListBinding(this, _box.Items, () => _box.SelectedIndex, i => _box.SelectedIndex = i)
            {
                Formatting = a => VisualItemFormatting?.Invoke(this, a),
                Changed = a => SelectedIndexChanged?.Invoke(this, a),
            };
            _box.DrawItem += (s, e) => _binding.DrawItem(e);
            _box.SelectedIndexChanged += (s, e) => _binding.IndexChanged();
        }

        public RadListDataItemCollection Items => _binding.Items;
        public int ItemHeight { get => _box.ItemHeight; set => _box.ItemHeight = value; }
        public int SelectedIndex { get => _box.SelectedIndex; set => _box.SelectedIndex = value; }
        public RadListDataItem SelectedItem { get => _box.SelectedIndex >= 0 ? Items[_box.SelectedIndex] : null; set => _box.SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        public event PositionChangedEventHandler SelectedIndexChanged;
        public event VisualListItemFormattingEventHandler VisualItemFormatting;
    }
}
