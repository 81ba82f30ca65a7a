// Stand-in for Telerik UI for WinForms (not served here): page view, split container and wizard. Written from
// the GUI's own calls only. The page view draws a strip of page tabs and shows the selected page; the split
// container lays its panels side by side (or stacked) by their size info with draggable splitters; the wizard
// shows the selected page's content area under a header, with Back/Next/Finish/Cancel/Help buttons at the bottom.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Docking;

namespace Telerik.WinControls.UI.Docking
{
    public enum SplitPanelSizeMode { Auto, Absolute, Relative, Fill }
}

namespace Telerik.WinControls.UI
{
    public enum StripViewButtons { None = 0, Scroll = 1, Close = 2, ItemList = 4, All = -1 }

    // ---- page view

    public class RadPageViewPage : Panel
    {
        public SizeF ItemSize { get; set; }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Parent?.Invalidate(); }
    }

    public class RadPageViewElement : UIItemBase { }
    public class RadPageViewStripElement : RadPageViewElement
    {
        /// <summary>
        /// Kept only: no scroll, close or item-list buttons are ever drawn. Telerik's strip shows
        /// the buttons that this flags value selects. Tabs that do not fit the width are simply cut
        /// off instead of scrolling.
        /// </summary>
        public StripViewButtons StripButtons { get; set; }
    }

    /// <summary>The pages of a page view: the RadPageViewPage controls inside it, in order.</summary>
    public class RadPageViewPageCollection : IEnumerable<RadPageViewPage>
    {
        private readonly RadPageView _owner;
        internal RadPageViewPageCollection(RadPageView owner) { _owner = owner; }
        private List<RadPageViewPage> List => _owner.Controls.OfType<RadPageViewPage>().ToList();
        public int Count => List.Count;
        public RadPageViewPage this[int index] => List[index];
        public bool Contains(RadPageViewPage page) => page != null && page.Parent == _owner;
        public int IndexOf(RadPageViewPage page) => List.IndexOf(page);
        public void Add(RadPageViewPage page) => _owner.Controls.Add(page);
        public void Insert(int index, RadPageViewPage page)
        {
            var pages = List;
            _owner.Controls.Add(page);
            _owner.Controls.SetChildIndex(page, index < pages.Count ? _owner.Controls.GetChildIndex(pages[index]) : _owner.Controls.Count - 1);
            _owner.LayoutPages();
        }
        public void Remove(RadPageViewPage page) => _owner.Controls.Remove(page);
        public IEnumerator<RadPageViewPage> GetEnumerator() => List.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class RadPageView : RadControlBase
    {
        private const int StripHeight = 28;
        private RadPageViewPage _selected;
        public RadPageView() { Pages = new RadPageViewPageCollection(this); }
        protected override void CreateChildItems(RadElement parent) { parent.Children.Add(new RadPageViewStripElement()); }
        public RadPageViewPageCollection Pages { get; }
        public RadPageViewPage SelectedPage
        {
            get => _selected != null && Pages.Contains(_selected) ? _selected : Pages.FirstOrDefault();
            set { _selected = value; LayoutPages(); }
        }
        public override Rectangle DisplayRectangle => new Rectangle(1, StripHeight + 1, Math.Max(0, Width - 2), Math.Max(0, Height - StripHeight - 2));

        internal void LayoutPages()
        {
            var sel = SelectedPage;
            foreach (var p in Pages) { p.Bounds = DisplayRectangle; p.Visible = p == sel; }
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); LayoutPages(); }
        protected override void OnControlRemoved(ControlEventArgs e) { base.OnControlRemoved(e); if (e.Control == _selected) _selected = null; LayoutPages(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutPages(); }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); LayoutPages(); }

        private IEnumerable<(RadPageViewPage page, Rectangle tab)> Tabs()
        {
            int x = 2;
            using (var g = CreateGraphics())
                foreach (var p in Pages)
                {
                    int w = Math.Max((int)p.ItemSize.Width, TextRenderer.MeasureText(g, p.Text, Font).Width + 16);
                    yield return (p, new Rectangle(x, 2, w, StripHeight - 2));
                    x += w + 1;
                }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var sel = SelectedPage;
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, StripHeight, Width - 1, Height - StripHeight - 1);
            foreach (var (page, tab) in Tabs())
            {
                e.Graphics.FillRectangle(page == sel ? SystemBrushes.Window : SystemBrushes.Control, tab);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, tab.X, tab.Y, tab.Width, tab.Height + (page == sel ? 0 : -1));
                TextRenderer.DrawText(e.Graphics, page.Text, Font, tab, page.Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var (page, tab) in Tabs().ToList()) if (tab.Contains(e.Location) && page.Enabled) { SelectedPage = page; break; }
        }
    }

    // ---- split container

    public class SplitPanelSizeInfo
    {
        internal Action Changed;
        private SplitPanelSizeMode _mode = SplitPanelSizeMode.Auto;
        private Size _absolute, _minimum;
        public SplitPanelSizeMode SizeMode { get => _mode; set { _mode = value; Changed?.Invoke(); } }
        public Size AbsoluteSize { get => _absolute; set { _absolute = value; Changed?.Invoke(); } }
        public Size MinimumSize { get => _minimum; set { _minimum = value; Changed?.Invoke(); } }
        public SizeF AutoSizeScale { get; set; }
        public Size SplitterCorrection { get; set; }
    }

    public class RadPanelBase : RadControlBase { }

    public class SplitPanel : RadPanel
    {
        public SplitPanel() { SizeInfo.Changed = () => (Parent as RadSplitContainer)?.LayoutPanels(); }
        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();
    }

    public class RadSplitContainer : RadControlBase
    {
        private const int Splitter = 4;
        private int _dragging = -1;
        private Orientation _orientation = Orientation.Vertical;
        protected override void CreateChildItems(RadElement parent) { parent.Children.Add(new RadPanelElement()); }
        public Orientation Orientation { get => _orientation; set { _orientation = value; LayoutPanels(); } }
        public IList<SplitPanel> SplitPanels => Controls.OfType<SplitPanel>().ToList();

        /// <summary>Absolute panels get their size, the others share what is left (weighted by AutoSizeScale).</summary>
        internal void LayoutPanels()
        {
            var panels = SplitPanels.Where(p => p.Visible || !IsHandleCreated).ToList();
            if (panels.Count == 0) return;
            bool across = _orientation == Orientation.Vertical;
            int total = (across ? ClientSize.Width : ClientSize.Height) - Splitter * (panels.Count - 1);
            int Fixed(SplitPanel p) => Math.Max(across ? p.SizeInfo.MinimumSize.Width : p.SizeInfo.MinimumSize.Height, across ? p.SizeInfo.AbsoluteSize.Width : p.SizeInfo.AbsoluteSize.Height);
            var abs = panels.Where(p => p.SizeInfo.SizeMode == SplitPanelSizeMode.Absolute).ToList();
            var rest = panels.Except(abs).ToList();
            int left = Math.Max(0, total - abs.Sum(Fixed));
            float weights = rest.Sum(p => Math.Max(0.05f, 1 + (across ? p.SizeInfo.AutoSizeScale.Width : p.SizeInfo.AutoSizeScale.Height)));
            int pos = 0;
            foreach (var p in panels)
            {
                int size = abs.Contains(p) ? Fixed(p) : (int)(left * Math.Max(0.05f, 1 + (across ? p.SizeInfo.AutoSizeScale.Width : p.SizeInfo.AutoSizeScale.Height)) / weights);
                if (p == panels.Last()) size = Math.Max(0, (across ? ClientSize.Width : ClientSize.Height) - pos);
                p.Bounds = across ? new Rectangle(pos, 0, size, ClientSize.Height) : new Rectangle(0, pos, ClientSize.Width, size);
                pos += size + Splitter;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); LayoutPanels(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutPanels(); }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); LayoutPanels(); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var panels = SplitPanels;
            for (int i = 0; i < panels.Count - 1; i++)
            {
                var b = panels[i].Bounds;
                if (_orientation == Orientation.Vertical ? e.X >= b.Right && e.X < b.Right + Splitter : e.Y >= b.Bottom && e.Y < b.Bottom + Splitter) { _dragging = i; Capture = true; }
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = _orientation == Orientation.Vertical ? Cursors.VSplit : Cursors.HSplit;
            if (_dragging < 0) return;
            var p = SplitPanels[_dragging];
            int size = Math.Max(0, _orientation == Orientation.Vertical ? e.X - p.Left : e.Y - p.Top);
            p.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
            p.SizeInfo.AbsoluteSize = _orientation == Orientation.Vertical ? new Size(size, p.Height) : new Size(p.Width, size);
        }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); _dragging = -1; Capture = false; }
    }

    // ---- wizard

    public class WizardCancelEventArgs : CancelEventArgs { }
    public delegate void WizardCancelEventHandler(object sender, WizardCancelEventArgs e);
    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(WizardPage previous, WizardPage selected) { PreviousPage = previous; SelectedPage = selected; }
        public WizardPage PreviousPage { get; }
        public WizardPage SelectedPage { get; }
    }
    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);
    /// <summary>Raised before the wizard leaves SelectedPage for NextPage.</summary>
    public class SelectedPageChangingEventArgs : CancelEventArgs
    {
        public SelectedPageChangingEventArgs(WizardPage selected, WizardPage next) { SelectedPage = selected; NextPage = next; }
        public WizardPage SelectedPage { get; }
        public WizardPage NextPage { get; }
    }
    public delegate void SelectedPageChangingEventHandler(object sender, SelectedPageChangingEventArgs e);

    /// <summary>Texts of the wizard buttons; ids BackButtonText, NextButtonText, CancelButtonText, FinishButtonText, HelpButtonText.</summary>
    public class RadWizardLocalizationProvider
    {
        public virtual string GetLocalizedString(string id)
        {
            switch (id)
            {
                case "BackButtonText": return "< Back";
                case "NextButtonText": return "Next >";
                case "CancelButtonText": return "Cancel";
                case "FinishButtonText": return "Finish";
                case "HelpButtonText": return "Help";
                default: return string.Empty;
            }
        }
    }

    public class WizardPage : LightVisualElement
    {
        private string _title;
        public Panel ContentArea { get; set; }
        public string Title { get => _title; set { _title = value; OnChanged(); } }
        public string Header { get; set; }
        public bool CustomizePageHeader { get; set; }
        public void Dispose() { ContentArea?.Dispose(); }
    }
    public class WizardWelcomePage : WizardPage { }
    public class WizardCompletionPage : WizardPage { }

    public class WizardTextElement : LightVisualElement { }
    public class WizardPageHeaderElement : LightVisualElement
    {
        protected override void CreateChildElements()
        {
            Children.Add(TitleElement = new WizardTextElement { Font = new Font(Control.DefaultFont, FontStyle.Bold) });
            Children.Add(HeaderElement = new WizardTextElement());
        }
        public WizardTextElement TitleElement { get; private set; }
        public WizardTextElement HeaderElement { get; private set; }
        public Image Icon { get; set; }
    }
    public class WizardView : UIItemBase
    {
        protected override void CreateChildElements() { Children.Add(PageHeaderElement = new WizardPageHeaderElement()); }
        public WizardPageHeaderElement PageHeaderElement { get; private set; }
    }
    public class RadWizardElement : UIItemBase
    {
        protected override void CreateChildElements() { Children.Add(View = new WizardView()); }
        internal WizardView View { get; private set; }
        public WizardPageHeaderElement PageHeaderElement => View.PageHeaderElement;
    }

    /// <summary>A wizard button: its Text, Enabled and Visibility drive a real Button.</summary>
    public class WizardCommandArea : LightVisualElement { }

    public class WizardPageCollection : Collection<WizardPage>
    {
        internal Action Changed;
        public void AddRange(params WizardPage[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, WizardPage item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class RadWizard : RadControlBase
    {
        private const int HeaderHeight = 60, CommandHeight = 44;
        private readonly Button _back = new Button(), _next = new Button(), _finish = new Button(), _cancel = new Button(), _help = new Button();
        private WizardPage _selected;

        public RadWizard()
        {
            var provider = LocalizationProvider<RadWizardLocalizationProvider>.CurrentProvider;
            BackButton = Command(_back, provider.GetLocalizedString("BackButtonText"), () => Step(-1));
            NextButton = Command(_next, provider.GetLocalizedString("NextButtonText"), () => Step(1));
            FinishButton = Command(_finish, provider.GetLocalizedString("FinishButtonText"), () => Finish?.Invoke(this, EventArgs.Empty));
            CancelButton = Command(_cancel, provider.GetLocalizedString("CancelButtonText"), () => Cancel?.Invoke(this, EventArgs.Empty));
            HelpButton = Command(_help, provider.GetLocalizedString("HelpButtonText"), () => Help?.Invoke(this, EventArgs.Empty));
            FinishButton.Visibility = ElementVisibility.Hidden;
            Pages.Changed = () => { if (_selected != null && !Pages.Contains(_selected)) _selected = null; LayoutWizard(); };
        }

        protected override void CreateChildItems(RadElement parent) { parent.Children.Add(WizardElement = new RadWizardElement()); }
        public RadWizardElement WizardElement { get; private set; }
        public WizardPageCollection Pages { get; } = new WizardPageCollection();
        public WizardPage WelcomePage { get; set; }
        public WizardPage CompletionPage { get; set; }
        public Image PageHeaderIcon { get => WizardElement.PageHeaderElement.Icon; set => WizardElement.PageHeaderElement.Icon = value; }
        public LightVisualElement BackButton { get; }
        public LightVisualElement NextButton { get; }
        public LightVisualElement FinishButton { get; }
        public LightVisualElement CancelButton { get; }
        public LightVisualElement HelpButton { get; }
        public event WizardCancelEventHandler Next, Previous;
        public event EventHandler Finish, Cancel, Help;
        public event SelectedPageChangedEventHandler SelectedPageChanged;
        public event SelectedPageChangingEventHandler SelectedPageChanging;

        public WizardPage SelectedPage
        {
            get => _selected ?? Pages.FirstOrDefault();
            set
            {
                var old = SelectedPage;
                if (value == null || value == old) { _selected = value ?? _selected; LayoutWizard(); return; }
                var changing = new SelectedPageChangingEventArgs(old, value);
                SelectedPageChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                _selected = value;
                if (value == CompletionPage) FinishButton.Visibility = ElementVisibility.Visible;
                LayoutWizard();
                SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(old, value));
            }
        }

        private LightVisualElement Command(Button button, string text, Action click)
        {
            var el = new WizardCommandArea { Text = text };
            button.Tag = el;
            el.Changed += (s, e) => { button.Text = RadElement.PlainText(el.Text); button.Enabled = el.Enabled; button.Visible = el.Visibility == ElementVisibility.Visible; LayoutButtons(); };
            button.Text = RadElement.PlainText(text);
            button.Click += (s, e) => click();
            Controls.Add(button);
            return el;
        }

        private void Step(int delta)
        {
            var args = new WizardCancelEventArgs();
            var page = SelectedPage;
            if (delta > 0) Next?.Invoke(this, args); else Previous?.Invoke(this, args);
            if (args.Cancel || page != SelectedPage) return;
            int i = Pages.IndexOf(page) + delta;
            if (i >= 0 && i < Pages.Count) SelectedPage = Pages[i];
        }

        private void LayoutWizard()
        {
            var sel = SelectedPage;
            var content = new Rectangle(0, HeaderHeight, Width, Math.Max(0, Height - HeaderHeight - CommandHeight));
            foreach (Control c in Controls)
                if (!(c is Button)) { c.Bounds = content; c.Visible = c == sel?.ContentArea; }
            var header = WizardElement.PageHeaderElement;
            header.TitleElement.Text = sel?.Title ?? sel?.Text ?? string.Empty;
            header.HeaderElement.Text = sel?.Header ?? string.Empty;
            LayoutButtons();
            Invalidate();
        }

        private void LayoutButtons()
        {
            int x = Width - 8, y = Height - CommandHeight + 10;
            foreach (var b in new[] { _cancel, _finish, _next, _back })
                if (((LightVisualElement)b.Tag)?.Visibility == ElementVisibility.Visible) { b.SetBounds(x - 90, y, 85, 25); x -= 90; }
            _help.SetBounds(8, y, 85, 25);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutWizard(); }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); LayoutWizard(); }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (!(e.Control is Button)) LayoutWizard(); }

        /// <summary>
        /// Draws only a plain header band with title, header text and icon, plus two dividing
        /// lines. The Wizard97 and Aero looks of Telerik's RadWizard, with their welcome and
        /// completion page layouts, are not reproduced.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            var header = WizardElement.PageHeaderElement;
            e.Graphics.FillRectangle(SystemBrushes.Window, 0, 0, Width, HeaderHeight);
            int x = 10;
            if (header.Icon != null) { e.Graphics.DrawImage(header.Icon, Width - header.Icon.Width - 10, (HeaderHeight - header.Icon.Height) / 2); }
            header.TitleElement.Paint(e.Graphics, new Rectangle(x, 6, Width - 80, 20), Font, ForeColor);
            header.HeaderElement.Paint(e.Graphics, new Rectangle(x + 10, 28, Width - 90, HeaderHeight - 30), Font, ForeColor);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - CommandHeight, Width, Height - CommandHeight);
        }
    }
}
