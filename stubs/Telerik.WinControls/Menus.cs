// Stand-in for Telerik UI for WinForms (not served here): menus, drop-down buttons, the command bar and the
// status strip. Written from the GUI's own calls only. Menus are shown as WinForms ContextMenuStrips built
// from the menu items when they open; the command bar and status strip paint their element trees and click
// the button element under the mouse.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public enum FadeAnimationType { None, FadeIn, FadeOut }

    public class RadItemOwnerCollection : Collection<RadItem>
    {
        /// <summary>The item with that Name.</summary>
        public RadItem this[string name] => this.FirstOrDefault(i => i.Name == name);
        public void AddRange(params RadItem[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>A drop-down menu: shown as a ContextMenuStrip made from its items.</summary>
    public class RadDropDownMenu
    {
        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
        /// <summary>
        /// FadeAnimationType is stored but never read, so menus open at once without the fade
        /// Telerik can apply.
        /// </summary>
        public FadeAnimationType FadeAnimationType { get; set; }
        public event CancelEventHandler DropDownOpening;
        internal bool HasOpeningHandlers => DropDownOpening != null;

        internal bool Opening()
        {
            var e = new CancelEventArgs();
            DropDownOpening?.Invoke(this, e);
            return !e.Cancel;
        }

        public void Show(Control control, Point location)
        {
            if (!Opening()) return;
            var strip = new ContextMenuStrip();
            Fill(strip.Items, Items);
            strip.Closed += (s, e) => strip.BeginInvoke(new MethodInvoker(strip.Dispose));
            if (control != null) strip.Show(control, location); else strip.Show(location);
        }

        internal static void Fill(ToolStripItemCollection target, RadItemOwnerCollection items)
        {
            foreach (var item in items)
            {
                if (item.Visibility != ElementVisibility.Visible) continue;
                if (item is RadMenuSeparatorItem) { target.Add(new ToolStripSeparator()); continue; }
                if (item is RadMenuHeaderItem h) { target.Add(new ToolStripLabel(RadElement.PlainText(h.Text)) { Font = h.Font ?? Control.DefaultFont }); continue; }
                if (!(item is RadMenuItem mi)) continue;
                var tsi = new ToolStripMenuItem(RadElement.PlainText(mi.Text), mi.Image) { Enabled = mi.Enabled, Checked = mi.IsChecked, ToolTipText = mi.ToolTipText };
                if (mi.Font != null) tsi.Font = mi.Font;
                tsi.Click += (s, e) => mi.PerformClick();
                if (mi.Items.Count > 0 || mi.DropDown.HasOpeningHandlers)
                {
                    tsi.DropDownItems.Add(new ToolStripMenuItem());
                    tsi.DropDownOpening += (s, e) =>
                    {
                        tsi.DropDownItems.Clear();
                        if (mi.DropDown.Opening()) Fill(tsi.DropDownItems, mi.Items);
                    };
                }
                target.Add(tsi);
            }
        }
    }

    public class RadMenuItemBase : LightVisualElement
    {
        public RadMenuItemBase() { Font = null; }
    }

    public class RadMenuItem : RadMenuItemBase
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }
        public RadDropDownMenu DropDown { get; } = new RadDropDownMenu();
        public RadItemOwnerCollection Items => DropDown.Items;
        public bool IsChecked { get; set; }
        public event CancelEventHandler DropDownOpening { add => DropDown.DropDownOpening += value; remove => DropDown.DropDownOpening -= value; }
        public void PerformClick() => RaiseClick();
    }

    public class RadMenuSeparatorItem : RadMenuItemBase { }
    public class RadMenuHeaderItem : RadMenuItemBase { }

    /// <summary>A context menu component: Show opens its items at a screen point.</summary>
    public class RadContextMenu : Component
    {
        public RadContextMenu() { }
        public RadContextMenu(IContainer container) { container?.Add(this); }
        public RadDropDownMenu DropDown { get; } = new RadDropDownMenu();
        public RadItemOwnerCollection Items => DropDown.Items;
        public void Show(Point screenLocation) => DropDown.Show(null, screenLocation);
        public void Show(Control control, Point location) => DropDown.Show(control, location);
    }

    /// <summary>
    /// This manager is empty here, whereas Telerik's manager attaches a RadContextMenu to controls.
    /// Nothing opens a menu through it in this stub.
    /// </summary>
    public class RadContextMenuManager : Component { }

    /// <summary>A button that opens its items as a menu below it.</summary>
    public class RadDropDownButton : RadButton
    {
        public RadDropDownButton() { ButtonElement.TextAlignment = ContentAlignment.MiddleLeft; }
        public RadDropDownMenu DropDownMenu { get; } = new RadDropDownMenu();
        public RadItemOwnerCollection Items => DropDownMenu.Items;
        protected override void OnClick(EventArgs e) { base.OnClick(e); DropDownMenu.Show(this, new Point(0, Height)); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - 12, y = Height / 2 - 2;
            e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }
    }
    /// <summary>
    /// The split button adds nothing to RadDropDownButton, so a click anywhere on it opens the
    /// menu. Telerik splits the button into an action part that only clicks and an arrow part that
    /// opens the menu.
    /// </summary>
    public class RadSplitButton : RadDropDownButton { }

    // ---- command bar: RadCommandBar > RadCommandBarElement (GetChildAt(0)) > CommandBarRowElement > CommandBarStripElement > items

    public class RadCommandBarBaseItem : LightVisualElement
    {
        /// <summary>
        /// VisibleInOverflowMenu is stored but never read, because this stub has no overflow menu.
        /// </summary>
        public bool VisibleInOverflowMenu { get; set; } = true;
    }

    public class CommandBarButton : RadCommandBarBaseItem
    {
        private bool _drawText;
        public CommandBarButton() { TextImageRelation = TextImageRelation.ImageBeforeText; ImageAlignment = ContentAlignment.MiddleLeft; Padding = new Padding(3); }
        public bool DrawText { get => _drawText; set { _drawText = value; OnChanged(); } }
        public SizeF PositionOffset { get; set; }
        public void PerformClick() => RaiseClick();
        protected override void PaintSelf(Graphics g, Rectangle b, Font font, Color fore)
        {
            var text = Text;
            if (!DrawText) Text = string.Empty;
            base.PaintSelf(g, b, font, fore);
            if (!DrawText) Text = text;
        }
        internal Size Measure(Graphics g, Font font)
        {
            var s = DrawText ? TextRenderer.MeasureText(PlainText(Text), Font ?? font) : Size.Empty;
            int w = (Image?.Width ?? 0) + (DrawText ? s.Width + 4 : 0), h = Math.Max(Image?.Height ?? 0, s.Height);
            return new Size(Math.Max(w, 16) + Padding.Horizontal + Margin.Horizontal, Math.Max(h, 16) + Padding.Vertical + Margin.Vertical);
        }
    }

    public class CommandBarSeparator : RadCommandBarBaseItem
    {
        protected override void PaintSelf(Graphics g, Rectangle b, Font font, Color fore) => g.DrawLine(SystemPens.ControlDark, b.X + b.Width / 2, b.Y + 3, b.X + b.Width / 2, b.Bottom - 3);
    }

    public class RadCommandBarGrip : LightVisualElement
    {
        protected override void PaintSelf(Graphics g, Rectangle b, Font font, Color fore)
        {
            for (int y = b.Y + 4; y < b.Bottom - 4; y += 4) g.FillRectangle(SystemBrushes.ControlDark, b.X + 2, y, 2, 2);
        }
    }
    public class RadCommandBarOverflowButton : LightVisualElement { }

    public class CommandBarStripElement : UIItemBase
    {
        private StackLayoutPanel _items;
        protected override void CreateChildElements()
        {
            Children.Add(Grip = new RadCommandBarGrip { MinSize = new Size(8, 0) });
            Children.Add(_items = new StackLayoutPanel { Orientation = Orientation.Horizontal });
            // The overflow button is added but never painted or hit by a click here. Telerik's
            // overflow button lists the items that do not fit and lets the user show or hide
            // items.
            Children.Add(OverflowButton = new RadCommandBarOverflowButton { MinSize = new Size(0, 0) });
        }
        public RadCommandBarGrip Grip { get; private set; }
        public RadCommandBarOverflowButton OverflowButton { get; private set; }
        public RadElementCollection Items => _items.Children;

        private static int ItemWidth(RadElement item, Graphics g, Font font) =>
            item is CommandBarButton cb ? cb.Measure(g, font).Width : item is CommandBarSeparator ? 8 : StackLayoutPanel.Measure(item, g, font).Width;

        /// <summary>The width the strip's grip and visible items take.</summary>
        internal int MeasureWidth(Graphics g, Font font) =>
            (Grip.Visibility == ElementVisibility.Visible ? 8 : 0) + Items.Where(i => i.Visibility != ElementVisibility.Collapsed).Sum(i => ItemWidth(i, g, font));

        protected override void PaintChildren(Graphics g, Rectangle b, Font font, Color fore)
        {
            int x = b.X;
            if (Grip.Visibility == ElementVisibility.Visible) { Grip.Paint(g, new Rectangle(x, b.Y, 8, b.Height), font, fore); x += 8; }
            _items.ControlBoundingRectangle = new Rectangle(x, b.Y, b.Right - x, b.Height);
            foreach (var item in Items)
            {
                if (item.Visibility == ElementVisibility.Collapsed) continue;
                int w = ItemWidth(item, g, font);
                item.Paint(g, new Rectangle(x, b.Y, w, b.Height), font, fore);
                x += w;
            }
        }
    }

    public class CommandBarRowElement : UIItemBase
    {
        public TypedElementList<CommandBarStripElement> Strips => new TypedElementList<CommandBarStripElement>(Children);
        /// <summary>The row's strips one after another, each as wide as its items; a strip that does not fit
        /// starts a new line.</summary>
        internal System.Collections.Generic.List<System.Collections.Generic.List<CommandBarStripElement>> Lines(Graphics g, Font font, int width)
        {
            var lines = new System.Collections.Generic.List<System.Collections.Generic.List<CommandBarStripElement>>();
            int x = 0;
            foreach (var strip in Strips.Where(s => s.Visibility != ElementVisibility.Collapsed))
            {
                int w = strip.MeasureWidth(g, font);
                if (lines.Count == 0 || (x > 0 && x + w > width)) { lines.Add(new System.Collections.Generic.List<CommandBarStripElement>()); x = 0; }
                lines[lines.Count - 1].Add(strip);
                x += w;
            }
            return lines;
        }

        protected override void PaintChildren(Graphics g, Rectangle b, Font font, Color fore)
        {
            var lines = Lines(g, font, b.Width);
            int h = lines.Count == 0 ? 0 : b.Height / lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                int x = b.X;
                foreach (var strip in lines[i])
                {
                    int w = Math.Min(strip.MeasureWidth(g, font), Math.Max(0, b.Right - x));
                    strip.Paint(g, new Rectangle(x, b.Y + i * h, w, h), font, fore);
                    x += w;
                }
            }
        }
    }

    public class RadCommandBarElement : UIItemBase
    {
        public TypedElementList<CommandBarRowElement> Rows => new TypedElementList<CommandBarRowElement>(Children);
        protected override void PaintChildren(Graphics g, Rectangle b, Font font, Color fore)
        {
            int h = Rows.Count == 0 ? 0 : b.Height / Rows.Count;
            for (int i = 0; i < Rows.Count; i++) Rows[i].Paint(g, new Rectangle(b.X, b.Y + i * h, b.Width, h), font, fore);
        }
    }

    /// <summary>Paints the element tree and clicks the element under the mouse (walking up to the one with Click handlers).</summary>
    public class ElementHostControl : RadControlBase
    {
        private RadElement _down;
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); _down = ElementTree.GetElementAtPoint(e.Location); }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var hit = ElementTree.GetElementAtPoint(e.Location);
            if (e.Button == MouseButtons.Left && hit != null && hit == _down)
                for (var el = hit; el != null; el = el.Parent)
                    if (el is CommandBarButton || el is RadImageButtonElement || el is RadMenuItem || el is RadButtonElement) { if (el.Enabled) el.RaiseClick(); break; }
            _down = null;
        }
    }

    public class RadCommandBar : ElementHostControl
    {
        private const int LineHeight = 30;
        public RadCommandBar() { Height = LineHeight; }

        /// <summary>The bar grows by a line for each line of strips that does not fit beside the others.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int lines = Rows.Sum(r => Math.Max(1, r.Lines(e.Graphics, Font, ClientSize.Width).Count));
            if (lines > 0 && Height != lines * LineHeight) { Height = lines * LineHeight; return; }
            base.OnPaint(e);
        }
        protected override void CreateChildItems(RadElement parent) { parent.Children.Add(CommandBarElement = new RadCommandBarElement()); }
        public RadCommandBarElement CommandBarElement { get; private set; }
        public TypedElementList<CommandBarRowElement> Rows => CommandBarElement.Rows;
        /// <summary>
        /// DragSize is only stored. The grip is painted, but strips cannot be dragged here as they
        /// can by Telerik's grip.
        /// </summary>
        public Size DragSize { get; set; }
        public RadDropDownMenu CustomizeContextMenu { get; } = new RadDropDownMenu();
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && CustomizeContextMenu.Items.Count > 0) CustomizeContextMenu.Show(this, e.Location);
            else if (e.Button == MouseButtons.Right) CustomizeContextMenu.Opening();
        }
    }

    /// <summary>A typed view of an element's children (command bar rows, strips).</summary>
    public class TypedElementList<T> : System.Collections.Generic.IEnumerable<T> where T : RadElement
    {
        private readonly RadElementCollection _children;
        internal TypedElementList(RadElementCollection children) { _children = children; }
        public T this[int index] => (T)_children[index];
        public int Count => _children.Count;
        public void Add(T item) => _children.Add(item);
        public void AddRange(params T[] items) { foreach (var i in items) _children.Add(i); }
        public System.Collections.Generic.IEnumerator<T> GetEnumerator() => _children.Cast<T>().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    // ---- status strip

    public class RadStatusBarElement : UIItemBase
    {
        internal readonly System.Collections.Generic.HashSet<RadElement> Springs = new System.Collections.Generic.HashSet<RadElement>();
        protected override void CreateChildElements() { Children.Add(new UIItemBase()); }
        internal RadElementCollection Items => Children[0].Children;
        protected override void PaintChildren(Graphics g, Rectangle b, Font font, Color fore)
        {
            Children[0].ControlBoundingRectangle = b;
            var widths = Items.Select(i => i.Visibility == ElementVisibility.Collapsed ? 0 : StackLayoutPanel.Measure(i, g, font).Width + 6).ToArray();
            int springs = Items.Count(i => Springs.Contains(i) && i.Visibility != ElementVisibility.Collapsed);
            int extra = springs == 0 ? 0 : Math.Max(0, b.Width - widths.Sum()) / springs;
            int x = b.X;
            for (int i = 0; i < Items.Count; i++)
            {
                int w = widths[i] + (Springs.Contains(Items[i]) ? extra : 0);
                Items[i].Paint(g, new Rectangle(x, b.Y, w, b.Height), font, fore);
                x += w;
            }
        }
    }

    public class RadStatusStrip : ElementHostControl
    {
        public RadStatusStrip() { Dock = DockStyle.Bottom; Height = 24; }
        protected override void CreateChildItems(RadElement parent) { parent.Children.Add(StatusBarElement = new RadStatusBarElement()); }
        public RadStatusBarElement StatusBarElement { get; private set; }
        public RadElementCollection Items => StatusBarElement.Items;
        public void SetSpring(RadElement item, bool spring) { if (spring) StatusBarElement.Springs.Add(item); else StatusBarElement.Springs.Remove(item); Invalidate(); }
    }
}
