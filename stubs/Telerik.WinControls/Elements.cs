// Stand-in for Telerik UI for WinForms (not served here): the element model. Written from the GUI's own calls
// only. Elements are plain objects holding what the forms set; a control paints its element tree simply
// (text and image of each element, layout panels splitting the space), and the GetChildAt(n) trees are built
// so that the designer casts find the element types they expect.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>
    /// Imitates an element model: elements hold what the forms set, and a change walks up the
    /// parents to the first owning control and invalidates it, except while painting. Painting
    /// recurses from an element to its children and records each painted rectangle for HitTest,
    /// while stack and dock panels split the space by each child's measured size.
    /// </summary>
    public enum ElementVisibility { Visible, Hidden, Collapsed }
    public enum ValueResetFlags { None = 0, Local = 1 }
    public enum RadAutoSizeMode { Auto, FitToAvailableSize, WrapAroundChildren }
    public enum BorderBoxStyle { SingleBorder, FourBorders, OuterInnerBorders }
    public enum RadDropDownStyle { DropDown, DropDownList }

    /// <summary>Names a property of an element so that ResetValue can put it back to its default.</summary>
    public class RadProperty
    {
        public RadProperty(string name, object defaultValue) { Name = name; DefaultValue = defaultValue; }
        public string Name { get; }
        public object DefaultValue { get; }
    }

    public class RadObject
    {
        public object Tag { get; set; }

        /// <summary>Puts the named property back to its default value.</summary>
        public void ResetValue(RadProperty property, ValueResetFlags flags = ValueResetFlags.Local)
        {
            // Unlike Telerik, which clears the local value in its own property store so that a
            // theme, inherited or default value applies again, this stub ignores flags and writes
            // DefaultValue through a public CLR property of the same name, and does nothing when
            // no writable one exists.
            var info = GetType().GetProperty(property.Name);
            if (info != null && info.CanWrite) info.SetValue(this, property.DefaultValue, null);
        }
    }

    public class RadElementCollection : Collection<RadElement>
    {
        private readonly RadElement _owner;
        public RadElementCollection(RadElement owner) { _owner = owner; }
        protected override void InsertItem(int index, RadElement item) { item.Parent = _owner; base.InsertItem(index, item); _owner.OnChanged(); }
        protected override void RemoveItem(int index) { this[index].Parent = null; base.RemoveItem(index); _owner.OnChanged(); }
        public void AddRange(params RadElement[] items) { foreach (var i in items) Add(i); }
    }

    public class RadElement : RadObject
    {
        private string _text = string.Empty;
        private ElementVisibility _visibility;
        private bool _enabled = true;
        private RadElementCollection _children;

        public RadElement() { CreateChildElements(); }

        public RadElementCollection Children => _children ?? (_children = new RadElementCollection(this));
        public RadElement Parent { get; internal set; }
        public string Name { get; set; }
        public virtual string Text { get => _text; set { _text = value ?? string.Empty; OnChanged(); } }
        public string ToolTipText { get; set; }
        public ElementVisibility Visibility { get => _visibility; set { _visibility = value; OnChanged(); } }
        public bool Enabled { get => _enabled; set { _enabled = value; OnChanged(); } }
        public Padding Padding { get; set; }
        public Padding Margin { get; set; }
        public ContentAlignment Alignment { get; set; }
        public float AngleTransform { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Size Size { get; set; }
        public bool AutoSize { get; set; } = true;
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public bool StretchHorizontally { get; set; } = true;
        public bool StretchVertically { get; set; } = true;
        public bool ShouldHandleMouseInput { get; set; } = true;
        public bool NotifyParentOnMouseInput { get; set; }
        internal Layouts.Dock DockSide;
        public Rectangle ControlBoundingRectangle { get; internal set; }

        /// <summary>Set by the control that shows this element; changes of shown state are passed to it.</summary>
        internal Control OwnerControl;
        internal event EventHandler Changed;

        /// <summary>While painting, element changes made by the painting itself do not ask for another paint.</summary>
        [ThreadStatic] internal static int PaintDepth;

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
            if (PaintDepth > 0) return;
            for (RadElement e = this; e != null; e = e.Parent)
                if (e.OwnerControl != null) { e.OwnerControl.Invalidate(); break; }
        }

        protected virtual void CreateChildElements() { }

        public RadElement GetChildAt(int index) => Children[index];

        public event MouseEventHandler MouseDown, MouseUp, MouseMove;
        public event EventHandler MouseEnter, MouseLeave, MouseHover, Click;
        internal void RaiseClick() { if (Enabled) Click?.Invoke(this, EventArgs.Empty); }
        internal void RaiseMouse(string kind, MouseEventArgs e)
        {
            switch (kind)
            {
                case "down": MouseDown?.Invoke(this, e); break;
                case "up": MouseUp?.Invoke(this, e); break;
                case "move": MouseMove?.Invoke(this, e); break;
                case "enter": MouseEnter?.Invoke(this, e); break;
                case "leave": MouseLeave?.Invoke(this, e); break;
                case "hover": MouseHover?.Invoke(this, e); break;
            }
        }

        /// <summary>Finds the innermost visible element under a point of the last painted layout.</summary>
        public RadElement HitTest(Point p)
        {
            if (Visibility != ElementVisibility.Visible || !ControlBoundingRectangle.Contains(p)) return null;
            for (int i = Children.Count - 1; i >= 0; i--)
            {
                var hit = Children[i].HitTest(p);
                if (hit != null) return hit;
            }
            return this;
        }

        /// <summary>Paints the element into the rectangle: its own look, then its children one after the other.</summary>
        public virtual void Paint(Graphics g, Rectangle bounds, Font font, Color foreColor)
        {
            ControlBoundingRectangle = bounds;
            if (Visibility != ElementVisibility.Visible) return;
            PaintDepth++;
            try
            {
                bounds = Deflate(bounds, Margin);
                PaintSelf(g, bounds, font, foreColor);
                PaintChildren(g, Deflate(bounds, Padding), font, foreColor);
            }
            finally { PaintDepth--; }
        }

        protected virtual void PaintSelf(Graphics g, Rectangle bounds, Font font, Color foreColor) { }

        protected virtual void PaintChildren(Graphics g, Rectangle bounds, Font font, Color foreColor)
        {
            foreach (var child in Children) child.Paint(g, bounds, font, foreColor);
        }

        /// <summary>The size the element wants: its content (or its children laid over each other), at least MinSize, plus padding and margin.</summary>
        public virtual Size DesiredSize(Graphics g, Font font)
        {
            if (Visibility == ElementVisibility.Collapsed) return Size.Empty;
            var own = ContentSize(g, (this as VisualElement)?.Font ?? font);
            foreach (var c in Children) { var d = c.DesiredSize(g, font); own = new Size(Math.Max(own.Width, d.Width), Math.Max(own.Height, d.Height)); }
            return Outer(own);
        }

        internal Size Outer(Size inner) =>
            new Size(Math.Max(inner.Width + Padding.Horizontal, MinSize.Width) + Margin.Horizontal, Math.Max(inner.Height + Padding.Vertical, MinSize.Height) + Margin.Vertical);

        /// <summary>The size of the element's own text and image.</summary>
        protected virtual Size ContentSize(Graphics g, Font font)
        {
            var text = PlainText(Text);
            var s = text.Length == 0 ? Size.Empty : TextRenderer.MeasureText(g, text, font, Size.Empty, TextFormatFlags.NoPrefix);
            var img = (this as UI.LightVisualElement)?.Image;
            if (img != null) s = new Size(s.Width + img.Width + (s.Width > 0 ? 2 : 0), Math.Max(s.Height, img.Height));
            return s;
        }

        internal static Rectangle Deflate(Rectangle r, Padding p) =>
            new Rectangle(r.X + p.Left, r.Y + p.Top, Math.Max(0, r.Width - p.Horizontal), Math.Max(0, r.Height - p.Vertical));

        /// <summary>Text of a "&lt;html&gt;" label shows as plain text: its tags are dropped.</summary>
        public static string PlainText(string text)
        {
            // Unlike Telerik, which renders the formatting of its HTML-like markup, this stub
            // turns br tags into line breaks, strips every other tag and decodes entities, so
            // "<html><b>A</b><br>B" shows as "A" and "B" on two plain lines.
            if (string.IsNullOrEmpty(text) || !text.TrimStart().StartsWith("<html>", StringComparison.OrdinalIgnoreCase)) return text ?? string.Empty;
            var s = Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]*>", string.Empty);
            return System.Net.WebUtility.HtmlDecode(s);
        }
    }

    public class VisualElement : RadElement
    {
        public static readonly RadProperty ForeColorProperty = new RadProperty("ForeColor", Color.Empty);
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Font Font { get; set; } = Control.DefaultFont;
        public SmoothingMode SmoothingMode { get; set; }
    }

    public class RadItem : VisualElement
    {
        public string AccessibleDescription { get; set; }
        public string AccessibleName { get; set; }
        public bool FlipText { get; set; }
        public Orientation TextOrientation { get; set; }
        public string KeyTip { get; set; }
        public bool RightToLeft { get; set; }
        public bool AutoToolTip { get; set; }
        public string DisplayName { get; set; }
    }

    /// <summary>The element a control's designer settings go to; plain properties.</summary>
    public class RootRadElement : RadItem
    {
        public bool ApplyShapeToControl { get; set; }
    }

    public class ThemeResolutionService
    {
        public static string ApplicationThemeName { get; set; }
    }

    /// <summary>Holds the theme the application names; the stand-in draws with the system look.</summary>
    public class RadThemeManager : System.ComponentModel.Component { }
}

namespace Telerik.WinControls.Primitives
{
    public class BasePrimitive : VisualElement { }

    public class FillPrimitive : BasePrimitive
    {
        protected override void PaintSelf(Graphics g, Rectangle b, Font font, Color fore)
        {
            if (!BackColor.IsEmpty) using (var br = new SolidBrush(BackColor)) g.FillRectangle(br, b);
        }
    }

    /// <summary>A border; Width 0 (or hidden) draws nothing.</summary>
    public class BorderPrimitive : BasePrimitive
    {
        public float Width { get; set; } = 1f;
        public float LeftWidth { get; set; } = 1f;
        public float TopWidth { get; set; } = 1f;
        public float RightWidth { get; set; } = 1f;
        public float BottomWidth { get; set; } = 1f;
        public BorderBoxStyle BoxStyle { get; set; }
        public DashStyle BorderDashStyle { get; set; }

        protected override void PaintSelf(Graphics g, Rectangle b, Font font, Color fore)
        {
            if (Width <= 0 || b.Width < 2 || b.Height < 2) return;
            // With no ForeColor set, this stub draws in the system ControlDark colour with one pen
            // of Width for every side, and for FourBorders it only checks whether each per-side
            // width is above zero rather than drawing each side at its own width.
            using (var pen = new Pen(ForeColor.IsEmpty ? SystemColors.ControlDark : ForeColor, Width) { DashStyle = BorderDashStyle })
            {
                if (BoxStyle != BorderBoxStyle.FourBorders) { g.DrawRectangle(pen, b.X, b.Y, b.Width - 1, b.Height - 1); return; }
                if (LeftWidth > 0) g.DrawLine(pen, b.Left, b.Top, b.Left, b.Bottom - 1);
                if (TopWidth > 0) g.DrawLine(pen, b.Left, b.Top, b.Right - 1, b.Top);
                if (RightWidth > 0) g.DrawLine(pen, b.Right - 1, b.Top, b.Right - 1, b.Bottom - 1);
                if (BottomWidth > 0) g.DrawLine(pen, b.Left, b.Bottom - 1, b.Right - 1, b.Bottom - 1);
            }
        }
    }
}

namespace Telerik.WinControls.Layouts
{
    public class LayoutPanel : RadElement { }

    /// <summary>Lays its children one after the other, across or down, each at its desired size (the last one gets the rest).</summary>
    public class StackLayoutPanel : LayoutPanel
    {
        public Orientation Orientation { get; set; }

        public override Size DesiredSize(Graphics g, Font font)
        {
            int along = 0, across = 0;
            foreach (var c in Children)
            {
                var d = c.DesiredSize(g, font);
                if (Orientation == Orientation.Horizontal) { along += d.Width; across = Math.Max(across, d.Height); }
                else { along += d.Height; across = Math.Max(across, d.Width); }
            }
            return Outer(Orientation == Orientation.Horizontal ? new Size(along, across) : new Size(across, along));
        }

        protected override void PaintChildren(Graphics g, Rectangle b, Font font, Color fore)
        {
            int pos = Orientation == Orientation.Horizontal ? b.Left : b.Top;
            for (int i = 0; i < Children.Count; i++)
            {
                var c = Children[i];
                if (c.Visibility == ElementVisibility.Collapsed) continue;
                bool last = i == Children.Count - 1;
                Size want = c.DesiredSize(g, font);
                Rectangle r = Orientation == Orientation.Horizontal
                    ? new Rectangle(pos, b.Top, last ? Math.Max(0, b.Right - pos) : want.Width, b.Height)
                    : new Rectangle(b.Left, pos, b.Width, last ? Math.Max(0, b.Bottom - pos) : want.Height);
                c.Paint(g, r, font, fore);
                pos += Orientation == Orientation.Horizontal ? r.Width : r.Height;
            }
        }

        internal static Size Measure(RadElement e, Graphics g, Font font) => e.DesiredSize(g, font);
    }

    /// <summary>Docks children to the sides in order; with LastChildFill the last one takes what is left.</summary>
    public class DockLayoutPanel : LayoutPanel
    {
        public bool LastChildFill { get; set; } = true;
        public static void SetDock(RadElement element, Dock dock) { element.DockSide = dock; }

        public override Size DesiredSize(Graphics g, Font font)
        {
            int w = 0, h = 0;
            foreach (var c in Children) { var d = c.DesiredSize(g, font); w += d.Width; h = Math.Max(h, d.Height); }
            return Outer(new Size(w, h));
        }

        protected override void PaintChildren(Graphics g, Rectangle b, Font font, Color fore)
        {
            for (int i = 0; i < Children.Count; i++)
            {
                var c = Children[i];
                if (LastChildFill && i == Children.Count - 1) { c.Paint(g, b, font, fore); break; }
                var s = StackLayoutPanel.Measure(c, g, font);
                switch (c.DockSide)
                {
                    case Dock.Right: c.Paint(g, new Rectangle(b.Right - s.Width, b.Top, s.Width, b.Height), font, fore); b.Width -= s.Width; break;
                    case Dock.Top: c.Paint(g, new Rectangle(b.Left, b.Top, b.Width, s.Height), font, fore); b.Y += s.Height; b.Height -= s.Height; break;
                    case Dock.Bottom: c.Paint(g, new Rectangle(b.Left, b.Bottom - s.Height, b.Width, s.Height), font, fore); b.Height -= s.Height; break;
                    default: c.Paint(g, new Rectangle(b.Left, b.Top, s.Width, b.Height), font, fore); b.X += s.Width; b.Width -= s.Width; break;
                }
                b.Width = Math.Max(0, b.Width); b.Height = Math.Max(0, b.Height);
            }
        }
    }

    public enum Dock { Left, Top, Right, Bottom }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
}
