// Stand-in for Telerik UI for WinForms (not served here): the control base, forms, labels, buttons,
// check boxes, radio buttons and panels. Written from the GUI's own calls only; each control is a
// System.Windows.Forms control (painting its element tree, or hosting the matching WinForms control).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ContentAlignment = System.Drawing.ContentAlignment;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace Telerik.WinControls
{
    /// <summary>Finds the element under a point of a control.</summary>
    public class ComponentElementTree
    {
        private readonly Func<Point, RadElement> _hitTest;
        internal ComponentElementTree(Func<Point, RadElement> hitTest) { _hitTest = hitTest; }
        public RadElement GetElementAtPoint(Point point) => _hitTest(point);
    }

    /// <summary>What the forms reach through a RadControl: its root element and element tree (controls and RadForm).</summary>
    public interface RadControl
    {
        RootRadElement RootElement { get; }
        RadElement GetChildAt(int index);
    }

    /// <summary>Base of the stand-in controls: a WinForms control with a root element.</summary>
    public class RadControlBase : ScrollableControl, ISupportInitialize, RadControl
    {
        private static readonly ToolTip SharedToolTip = new ToolTip();
        private string _shownToolTip;
        private ComponentElementTree _elementTree;

        public RadControlBase()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            RootElement = new RootRadElement { OwnerControl = this };
            CreateChildItems(RootElement);
        }

        public RootRadElement RootElement { get; }
        public virtual ComponentElementTree ElementTree => _elementTree ?? (_elementTree = new ComponentElementTree(p => RootElement.HitTest(p)));
        public string ThemeName { get; set; }
        public bool ShowItemToolTips { get; set; } = true;

        public RadElement GetChildAt(int index) => RootElement.Children[index];

        /// <summary>Builds the control's element tree under the root element.</summary>
        protected virtual void CreateChildItems(RadElement parent) { }

        public virtual void BeginInit() { }
        public virtual void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RootElement.Paint(e.Graphics, ClientRectangle, Font, Enabled ? ForeColor : SystemColors.GrayText);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ShowToolTipOf(ElementTree.GetElementAtPoint(e.Location));
        }

        internal void ShowToolTipOf(RadElement element)
        {
            string text = null;
            for (var el = element; el != null && string.IsNullOrEmpty(text); el = el.Parent) text = el.ToolTipText;
            if (ShowItemToolTips && text != _shownToolTip) { _shownToolTip = text; SharedToolTip.SetToolTip(this, RadElement.PlainText(text)); }
        }

        /// <summary>Puts a WinForms control inside, filling this one, and passes its input events on as this control's.</summary>
        protected T Host<T>(T inner) where T : Control
        {
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            MouseEventArgs Out(MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + inner.Left, e.Y + inner.Top, e.Delta);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseClick += (s, e) => OnMouseClick(Out(e));
            inner.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Out(e));
            inner.MouseDown += (s, e) => OnMouseDown(Out(e));
            inner.MouseUp += (s, e) => OnMouseUp(Out(e));
            inner.MouseMove += (s, e) => OnMouseMove(Out(e));
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
            inner.MouseHover += (s, e) => OnMouseHover(e);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            return inner;
        }
    }

    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    /// <summary>Button captions of message boxes; ids Abort, Cancel, Ignore, No, OK, Retry, Yes.</summary>
    public class RadMessageLocalizationProvider
    {
        public virtual string GetLocalizedString(string id) => id == "OK" ? "OK" : id;
    }
}

namespace Telerik.WinControls.Localization
{
    public static class LocalizationProvider<T> where T : class, new()
    {
        private static T _current;
        public static T CurrentProvider { get => _current ?? (_current = new T()); set => _current = value; }
    }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>
    /// This stub's theme component is empty, so creating it registers and loads no theme, and the
    /// ThemeName values set on these controls are only stored and change nothing. In Telerik, the
    /// theme component makes the theme available, and ThemeName restyles the control with it.
    /// </summary>
    public class TelerikMetroBlueTheme : Component { }
}

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize, RadControl
    {
        public RadForm() { RootElement = new RootRadElement(); }
        public RootRadElement RootElement { get; }
        public RadElement GetChildAt(int index) => RootElement.Children[index];
        public string ThemeName { get; set; }
        public bool ShowItemToolTips { get; set; }
        public ImageList ImageList { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Mono's ShowDialog disables every open form, also those placed inside the dialog (TopLevel false), which
        /// Windows leaves enabled: a dialog enables them again as it loads.
        /// Mono also raises Load again each time the window of a form placed in a parent is made anew: such a form raises it
        /// once, as on Windows.</summary>
        protected override void OnLoad(EventArgs e)
        {
            if (Modal) EnableEmbeddedForms(this);
            if (!TopLevel && _loadedInParent) return;
            _loadedInParent = !TopLevel;
            base.OnLoad(e);
        }
        private bool _loadedInParent;
        /// <summary>Mono makes a form's window anew when the form is put into a parent again and leaves the old windows of
        /// its controls above the new ones: a form taken out of its parent (TopLevel false) lets its window go, so that it is
        /// made cleanly when the form is put back.</summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent == null && !TopLevel && IsHandleCreated) DestroyHandle();
            base.OnParentChanged(e);
        }
        private static void EnableEmbeddedForms(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Form f && !f.TopLevel) f.Enabled = true;
                EnableEmbeddedForms(c);
            }
        }

        /// <summary>As Windows places a CenterParent or default-located form, it is kept inside the screen's working area.</summary>
        protected override void OnShown(EventArgs e)
        {
            var area = Screen.FromControl(this).WorkingArea;
            if (StartPosition == FormStartPosition.CenterParent || StartPosition == FormStartPosition.WindowsDefaultLocation)
                Location = new Point(Math.Max(area.X, Math.Min(Left, area.Right - Width)), Math.Max(area.Y, Math.Min(Top, area.Bottom - Height)));
            base.OnShown(e);
        }
    }

    /// <summary>A borderless form with a thin border of BorderColor; GetHitTest answers the window's hit tests.</summary>
    public class ShapedForm : Form, ISupportInitialize
    {
        public ShapedForm() { FormBorderStyle = FormBorderStyle.None; }
        public void BeginInit() { }
        public void EndInit() { }
        public Color BorderColor { get; set; } = Color.Gray;
        protected virtual int GetHitTest(Point point) => 1;

        protected override void WndProc(ref Message m)
        {
            const int WM_NCHITTEST = 0x84;
            if (m.Msg == WM_NCHITTEST)
            {
                long lp = m.LParam.ToInt64();
                m.Result = (IntPtr)GetHitTest(PointToClient(new Point((short)(lp & 0xFFFF), (short)((lp >> 16) & 0xFFFF))));
                return;
            }
            base.WndProc(ref m);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(BorderColor)) e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }

    public class LightVisualElement : RadItem
    {
        public static readonly RadProperty DrawFillProperty = new RadProperty("DrawFill", false);
        public static readonly RadProperty ImageProperty = new RadProperty("Image", null);
        public static readonly RadProperty ImageAlignmentProperty = new RadProperty("ImageAlignment", ContentAlignment.MiddleLeft);
        public static readonly RadProperty TextImageRelationProperty = new RadProperty("TextImageRelation", TextImageRelation.Overlay);
        public static readonly RadProperty ShowHorizontalLineProperty = new RadProperty("ShowHorizontalLine", false);
        public static readonly RadProperty HorizontalLineWidthProperty = new RadProperty("HorizontalLineWidth", 1);

        public Image Image { get; set; }
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public TextImageRelation TextImageRelation { get; set; } = TextImageRelation.Overlay;
        public bool TextWrap { get; set; }
        public bool AutoEllipsis { get; set; }
        /// <summary>
        /// This stub always draws text through PlainText, so DisableHTMLRendering has no effect
        /// here. Telerik renders HTML-like markup in the text when this property is false.
        /// </summary>
        public bool DisableHTMLRendering { get; set; } = true;
        public bool UseCompatibleTextRendering { get; set; }
        public bool DrawFill { get; set; }
        public bool DrawBorder { get; set; }
        public float BorderWidth { get; set; } = 1f;
        public Color BorderColor { get; set; } = Color.Empty;
        /// <summary>
        /// This stub never reads BorderDashStyle, so PaintSelf always draws the border as a solid
        /// line. Telerik draws the border with the dash style set here.
        /// </summary>
        public System.Drawing.Drawing2D.DashStyle BorderDashStyle { get; set; }
        /// <summary>
        /// This stub stores ShowHorizontalLine and HorizontalLineWidth but never paints the line.
        /// Telerik draws a horizontal line across the element when ShowHorizontalLine is true.
        /// </summary>
        public bool ShowHorizontalLine { get; set; }
        public int HorizontalLineWidth { get; set; } = 1;

        protected override void PaintSelf(Graphics g, Rectangle b, Font font, Color fore)
        {
            if (DrawFill && !BackColor.IsEmpty) using (var br = new SolidBrush(BackColor)) g.FillRectangle(br, b);
            if (DrawBorder && BorderWidth > 0) using (var pen = new Pen(BorderColor.IsEmpty ? SystemColors.ControlDark : BorderColor, BorderWidth)) g.DrawRectangle(pen, b.X, b.Y, b.Width - 1, b.Height - 1);
            PaintContent(g, b, Font ?? font, !Enabled ? SystemColors.GrayText : ForeColor.IsEmpty ? fore : ForeColor);
        }

        /// <summary>Draws the image and the (plain) text in the rectangle.</summary>
        protected void PaintContent(Graphics g, Rectangle b, Font font, Color fore)
        {
            Rectangle textRect = b;
            if (Image != null)
            {
                var ir = Align(new Size(Image.Width, Image.Height), b, ImageAlignment);
                g.DrawImage(Image, ir);
                if (TextImageRelation == TextImageRelation.ImageBeforeText) textRect = new Rectangle(ir.Right + 2, b.Y, Math.Max(0, b.Right - ir.Right - 2), b.Height);
            }
            var flags = TextFormatFlags.NoPrefix | ToFlags(TextAlignment) | (TextWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine) | (AutoEllipsis ? TextFormatFlags.EndEllipsis : 0);
            TextRenderer.DrawText(g, PlainText(Text), font, textRect, fore, flags);
        }

        internal static Rectangle Align(Size s, Rectangle b, ContentAlignment a)
        {
            int x = (a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0 ? b.X + (b.Width - s.Width) / 2
                  : (a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0 ? b.Right - s.Width : b.X;
            int y = (a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0 ? b.Y + (b.Height - s.Height) / 2
                  : (a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0 ? b.Bottom - s.Height : b.Y;
            return new Rectangle(new Point(x, y), s);
        }

        internal static TextFormatFlags ToFlags(ContentAlignment a)
        {
            var f = TextFormatFlags.Left;
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) f = TextFormatFlags.HorizontalCenter;
            if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) f = TextFormatFlags.Right;
            if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) f |= TextFormatFlags.VerticalCenter;
            if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Bottom;
            return f;
        }
    }

    public class UIItemBase : LightVisualElement
    {
        /// <summary>
        /// This stub ignores BorderBottomColor and the per-side border widths, because
        /// LightVisualElement.PaintSelf draws one rectangle with BorderWidth and BorderColor.
        /// Telerik uses these per-side values when the element's border box style draws four
        /// separate borders.
        /// </summary>
        public Color BorderBottomColor { get; set; }
        public float BorderLeftWidth { get; set; }
        public float BorderTopWidth { get; set; }
        public float BorderRightWidth { get; set; }
        public float BorderBottomWidth { get; set; }
    }

    /// <summary>An element with a fill, a content part and a border: GetChildAt(0) fill, (1) content, (2) border.</summary>
    public class BorderedElement : UIItemBase
    {
        protected override void CreateChildElements()
        {
            Children.Add(new FillPrimitive());
            Children.Add(new Layouts.LayoutPanel());
            Children.Add(new BorderPrimitive { Width = 0 });
        }
    }

    public class RadLabelElement : LightVisualElement { }

    public class RadButtonItem : BorderedElement { }
    public class RadButtonElement : RadButtonItem
    {
        public RadButtonElement() { TextAlignment = ContentAlignment.MiddleCenter; ImageAlignment = ContentAlignment.MiddleLeft; }
        public bool ShowBorder { get; set; } = true;
    }
    /// <summary>Shows its image only; its Text is not drawn.</summary>
    public class RadImageButtonElement : RadButtonElement
    {
        protected override Size ContentSize(Graphics g, Font font) => Image == null ? Size.Empty : Image.Size;
        protected override void PaintSelf(Graphics g, Rectangle b, Font font, Color fore) { if (Image != null) g.DrawImage(Image, Align(Image.Size, b, ContentAlignment.MiddleCenter)); }
    }

    public class RadCheckBoxElement : RadButtonElement
    {
        private ToggleState _state;
        public RadCheckBoxElement() { TextAlignment = ContentAlignment.MiddleLeft; }
        public ToggleState ToggleState
        {
            get => _state;
            set
            {
                if (_state == value) return;
                var changing = new StateChangingEventArgs(value);
                ToggleStateChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                _state = value; OnChanged();
                ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(value));
            }
        }
        public bool IsChecked { get => ToggleState == ToggleState.On; set => ToggleState = value ? ToggleState.On : ToggleState.Off; }
        public event StateChangingEventHandler ToggleStateChanging;
        public event StateChangedEventHandler ToggleStateChanged;

        protected override Size ContentSize(Graphics g, Font font)
        {
            var s = base.ContentSize(g, font);
            return new Size(s.Width + 17, Math.Max(s.Height, 15));
        }

        protected override void PaintSelf(Graphics g, Rectangle b, Font font, Color fore)
        {
            var box = new Rectangle(b.X, b.Y + (b.Height - 13) / 2, 13, 13);
            CheckBoxRenderer.DrawCheckBox(g, box.Location, IsChecked ? (Enabled ? CheckBoxState.CheckedNormal : CheckBoxState.CheckedDisabled) : (Enabled ? CheckBoxState.UncheckedNormal : CheckBoxState.UncheckedDisabled));
            TextRenderer.DrawText(g, PlainText(Text), Font ?? font, new Rectangle(b.X + 17, b.Y, Math.Max(0, b.Width - 17), b.Height), Enabled ? fore : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState state) { ToggleState = state; }
        public ToggleState ToggleState { get; }
    }
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);
    public class StateChangingEventArgs : CancelEventArgs
    {
        public StateChangingEventArgs(ToggleState newValue) { NewValue = newValue; }
        public ToggleState NewValue { get; }
    }
    public delegate void StateChangingEventHandler(object sender, StateChangingEventArgs args);
    public delegate void CheckStateChangingEventHandler(object sender, CheckStateChangingEventArgs args);
    public class CheckStateChangingEventArgs : CancelEventArgs
    {
        public CheckStateChangingEventArgs(CheckState newValue) { NewValue = newValue; }
        public CheckState NewValue { get; }
    }

    public class RadLabel : RadControlBase
    {
        public RadLabel() { AutoSize = true; }
        public RadLabelElement LabelElement { get; private set; }
        protected override void CreateChildItems(RadElement parent)
        {
            LabelElement = new RadLabelElement { TextWrap = true };
            parent.Children.Add(LabelElement);
        }
        public override string Text { get => base.Text; set { base.Text = value; LabelElement.Text = value; if (AutoSize) Size = GetPreferredSize(Size.Empty); } }
        public ContentAlignment TextAlignment { get => LabelElement.TextAlignment; set => LabelElement.TextAlignment = value; }
        public bool TextWrap { get => LabelElement.TextWrap; set => LabelElement.TextWrap = value; }
        public override Size GetPreferredSize(Size proposedSize) =>
            TextRenderer.MeasureText(RadElement.PlainText(Text), Font) + new Size(Padding.Horizontal + 2, Padding.Vertical + 2);
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (AutoSize) Size = GetPreferredSize(Size.Empty); }
        protected override void OnPaint(PaintEventArgs e)
        {
            LabelElement.ForeColor = ForeColor;
            LabelElement.Font = Font;
            base.OnPaint(e);
        }
    }

    public abstract class RadButtonBase : RadControlBase
    {
        public RadButtonElement ButtonElement { get; private set; }
        protected override void CreateChildItems(RadElement parent)
        {
            ButtonElement = CreateButtonElement();
            parent.Children.Add(ButtonElement);
        }
        protected virtual RadButtonElement CreateButtonElement() => new RadButtonElement();
        public override string Text { get => base.Text; set { base.Text = value; ButtonElement.Text = value; } }
        public Image Image { get => ButtonElement.Image; set { ButtonElement.Image = value; Invalidate(); } }
        public ContentAlignment ImageAlignment { get => ButtonElement.ImageAlignment; set => ButtonElement.ImageAlignment = value; }
        public ContentAlignment TextAlignment { get => ButtonElement.TextAlignment; set => ButtonElement.TextAlignment = value; }
        public TextImageRelation TextImageRelation { get => ButtonElement.TextImageRelation; set => ButtonElement.TextImageRelation = value; }
        public bool TextWrap { get => ButtonElement.TextWrap; set => ButtonElement.TextWrap = value; }
        public void PerformClick() { if (Enabled && Visible) OnClick(EventArgs.Empty); }
        protected override void OnEnabledChanged(EventArgs e) { ButtonElement.Enabled = Enabled; base.OnEnabledChanged(e); }
    }

    /// <summary>A push button: clicking raises Click and, when DialogResult is set, closes its form with it.</summary>
    public class RadButton : RadButtonBase, IButtonControl
    {
        private bool _pressed, _isDefault;
        public RadButton() { SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true); TabStop = true; }
        public DialogResult DialogResult { get; set; }
        public void NotifyDefault(bool value) { _isDefault = value; Invalidate(); }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
        }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); _pressed = true; Focus(); Invalidate(); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); _pressed = false; Invalidate(); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); if (e.KeyCode == Keys.Space) PerformClick(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            var state = !Enabled ? PushButtonState.Disabled : _pressed ? PushButtonState.Pressed : _isDefault ? PushButtonState.Default : PushButtonState.Normal;
            ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, Focused, state);
            ButtonElement.ForeColor = ForeColor; ButtonElement.Font = Font;
            ButtonElement.Paint(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -2), Font, Enabled ? ForeColor : SystemColors.GrayText);
        }
    }

    public class RadToggleButton : RadButtonBase
    {
        public RadToggleButton() { SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true); TabStop = true; }
        protected override RadButtonElement CreateButtonElement()
        {
            var el = new RadCheckBoxElement();
            el.ToggleStateChanging += (s, e) =>
            {
                ToggleStateChanging?.Invoke(this, e);
                if (CheckStateChanging == null || e.Cancel) return;
                var a = new CheckStateChangingEventArgs(e.NewValue == ToggleState.On ? CheckState.Checked : e.NewValue == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate);
                CheckStateChanging(this, a);
                e.Cancel = a.Cancel;
            };
            el.ToggleStateChanged += (s, e) => { Invalidate(); OnToggled(); ToggleStateChanged?.Invoke(this, e); CheckStateChanged?.Invoke(this, EventArgs.Empty); };
            return el;
        }
        private RadCheckBoxElement Toggle => (RadCheckBoxElement)ButtonElement;
        public ToggleState ToggleState { get => Toggle.ToggleState; set => Toggle.ToggleState = value; }
        public bool IsChecked { get => Toggle.IsChecked; set => Toggle.IsChecked = value; }
        public bool Checked { get => IsChecked; set => IsChecked = value; }
        public CheckState CheckState
        {
            get => ToggleState == ToggleState.On ? CheckState.Checked : ToggleState == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate;
            set => ToggleState = value == CheckState.Checked ? ToggleState.On : value == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate;
        }
        public event StateChangedEventHandler ToggleStateChanged;
        public event StateChangingEventHandler ToggleStateChanging;
        public event EventHandler CheckStateChanged;
        public event CheckStateChangingEventHandler CheckStateChanging;
        protected virtual void OnToggled() { }
        public override Size GetPreferredSize(Size proposedSize) =>
            TextRenderer.MeasureText(RadElement.PlainText(Text), Font) + new Size(Padding.Horizontal + 20, Padding.Vertical + 2);
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); if (e.KeyCode == Keys.Space) PerformClick(); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (CanFocus) Focus(); }
    }

    public class RadCheckBox : RadToggleButton
    {
        /// <summary>As on Windows, Click is raised before the box toggles: its handlers see the state it had.</summary>
        protected override void OnClick(EventArgs e) { base.OnClick(e); IsChecked = !IsChecked; }
        protected override void OnPaint(PaintEventArgs e)
        {
            var b = ClientRectangle;
            var st = IsChecked ? (Enabled ? CheckBoxState.CheckedNormal : CheckBoxState.CheckedDisabled)
                : ToggleState == ToggleState.Indeterminate ? CheckBoxState.MixedNormal : (Enabled ? CheckBoxState.UncheckedNormal : CheckBoxState.UncheckedDisabled);
            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(b.X + 1, b.Y + (b.Height - 13) / 2), st);
            TextRenderer.DrawText(e.Graphics, RadElement.PlainText(ButtonElement.Text), Font, new Rectangle(b.X + 18, b.Y, Math.Max(0, b.Width - 18), b.Height),
                Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | (ButtonElement.TextWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine));
        }
    }

    /// <summary>A radio button: clicking turns it on; turning on turns off the radio buttons beside it in the same parent.</summary>
    public class RadRadioButton : RadToggleButton
    {
        protected override void OnClick(EventArgs e) { IsChecked = true; base.OnClick(e); }
        protected override void OnToggled()
        {
            if (!IsChecked || Parent == null) return;
            foreach (Control c in Parent.Controls)
                if (c != this && c is RadRadioButton r && r.IsChecked) r.IsChecked = false;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            var b = ClientRectangle;
            var st = IsChecked ? (Enabled ? RadioButtonState.CheckedNormal : RadioButtonState.CheckedDisabled) : (Enabled ? RadioButtonState.UncheckedNormal : RadioButtonState.UncheckedDisabled);
            RadioButtonRenderer.DrawRadioButton(e.Graphics, new Point(b.X + 1, b.Y + (b.Height - 13) / 2), st);
            TextRenderer.DrawText(e.Graphics, RadElement.PlainText(ButtonElement.Text), Font, new Rectangle(b.X + 18, b.Y, Math.Max(0, b.Width - 18), b.Height),
                Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | (ButtonElement.TextWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine));
        }
    }

    /// <summary>A panel: its PanelElement's GetChildAt(1) is the border (PanelBorder).</summary>
    public class RadPanelElement : UIItemBase
    {
        protected override void CreateChildElements()
        {
            Children.Add(new FillPrimitive());
            Children.Add(PanelBorder = new BorderPrimitive());
        }
        public BorderPrimitive PanelBorder { get; private set; }
    }

    public class RadPanel : RadControlBase
    {
        public RadPanelElement PanelElement { get; private set; }
        protected override void CreateChildItems(RadElement parent) { parent.Children.Add(PanelElement = new RadPanelElement()); }
        public override string Text { get => base.Text; set { base.Text = value; PanelElement.Text = value; } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, RadElement.PlainText(Text), Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }
    }

    /// <summary>A group box: a frame with the caption on its top edge.</summary>
    public class RadGroupBox : RadControlBase
    {
        public RadGroupBox() { Padding = new Padding(4, 18, 4, 4); }
        protected override void OnPaint(PaintEventArgs e)
        {
            GroupBoxRenderer.DrawGroupBox(e.Graphics, ClientRectangle, RadElement.PlainText(Text), Font, ForeColor, Enabled ? GroupBoxState.Normal : GroupBoxState.Disabled);
        }
        public override Rectangle DisplayRectangle => new Rectangle(Padding.Left, Padding.Top, Math.Max(0, Width - Padding.Horizontal), Math.Max(0, Height - Padding.Vertical));
    }

    /// <summary>A line across (or down) the control.</summary>
    public class RadSeparator : RadControlBase
    {
        public Orientation Orientation { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Orientation == Orientation.Horizontal) { e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height / 2, Width, Height / 2); e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, Height / 2 + 1, Width, Height / 2 + 1); }
            else { e.Graphics.DrawLine(SystemPens.ControlDark, Width / 2, 0, Width / 2, Height); e.Graphics.DrawLine(SystemPens.ControlLightLight, Width / 2 + 1, 0, Width / 2 + 1, Height); }
        }
    }

    /// <summary>A panel whose PanelContainer scrolls the controls put into it.</summary>
    public class RadScrollablePanel : RadControlBase
    {
        public RadScrollablePanel()
        {
            PanelContainer = Host(new Panel { AutoScroll = true });
            Padding = new Padding(1);
        }
        protected override void CreateChildItems(RadElement parent) { parent.Children.Add(new RadPanelElement()); }
        public Panel PanelContainer { get; }
    }

    public class RadProgressBarElement : LightVisualElement
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        private int _value1;
        public int Value1 { get => _value1; set { _value1 = Math.Max(Minimum, Math.Min(Maximum, value)); OnChanged(); } }
        protected override void PaintSelf(Graphics g, Rectangle b, Font font, Color fore)
        {
            if (b.Width <= 2 || b.Height <= 2) return;
            g.FillRectangle(SystemBrushes.Window, b);
            int w = Maximum > Minimum ? (int)((long)(b.Width - 2) * (Value1 - Minimum) / (Maximum - Minimum)) : 0;
            g.FillRectangle(SystemBrushes.Highlight, b.X + 1, b.Y + 1, w, b.Height - 2);
            g.DrawRectangle(SystemPens.ControlDark, b.X, b.Y, b.Width - 1, b.Height - 1);
            PaintContent(g, b, Font ?? font, fore);
        }
    }

    public class RadProgressBar : RadControlBase
    {
        private RadProgressBarElement _bar;
        protected override void CreateChildItems(RadElement parent) { parent.Children.Add(_bar = new RadProgressBarElement { TextAlignment = ContentAlignment.MiddleCenter }); }
        public int Value1 { get => _bar.Value1; set => _bar.Value1 = value; }
        public override string Text { get => base.Text; set { base.Text = value; _bar.Text = value; } }
    }
}
