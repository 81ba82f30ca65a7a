/*
 * Provides a collapsible panel with a coloured header strip holding an image, a bold caption, an
 * optional info icon with tooltip and a triangle that toggles the body. At load the panel records
 * the header height as its collapsed height and its current height as its expanded height. A
 * triangle click animates between the two in steps and raises HeighChanged with each step's height
 * change, so a container can move the controls below it. With ControlBottomBound on, the panel
 * stretches its bottom to 2 pixels above the parent's bottom when it is moved or expanded.
 * GuiDesignInfo is a shared set of colours.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ScriptManager.GUI.Custom
{
    /// <summary>
    /// Public static fields, not readonly, so any code can reassign these colours at run time.
    /// </summary>
    internal class GuiDesignInfo
    {
        public static Color INFO_BLOCK_HEADER_COLOR = Color.FromArgb(255, 229, 235, 242);
        public static Color INFO_BLOCK_ALTERNATE_COLOR = Color.FromArgb(255, 245, 247, 250);
        public static Color LINK_COLOR = Color.FromArgb(255, 100, 113, 128);

        public static Color SERVER_FORM_NOTIFICATION_DISABLED_COLOR = Color.FromArgb(255, 233, 137, 122);

        public static Color POLICY_FORM_SCENARIO_NORMAL_COLOR = Color.Black;
        public static Color POLICY_FORM_SCENARIO_DISABLED_COLOR = Color.Gray;
        public static Color POLICY_FORM_SCENARIO_STATUS_OK_COLOR = Color.Green;
        public static Color POLICY_FORM_SCENARIO_STATUS_ERROR_COLOR = Color.Red;
        public static Color POLICY_FORM_SCENARIO_STATUS_OK_DISABLED_COLOR = Color.FromArgb(255, 110, 190, 110);
        public static Color POLICY_FORM_SCENARIO_STATUS_ERROR_DISABLED_COLOR = Color.FromArgb(255, 220, 100, 10);

        public static Color MAIN_TREE_DISABLE_POLICY_COLOR = Color.DarkGray;
        public static Color MAIN_TREE_BACKGROUND = Color.FromArgb(255, 245, 248, 252);
    }

    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public class SelnorenPanel : UserControl {

        public SelnorenPanel() {
            InitializeComponent();
            _isExpanded = true;
        }

        [Category("Action")]
        [Description("Fires when panel change its size.")]
        public event HeighChangedHandler HeighChanged;

        /// <summary>
        /// difference is the signed height change in pixels since the previous notification,
        /// truncated to int, and negative while collapsing.
        /// </summary>
        public delegate void HeighChangedHandler(System.Windows.Forms.Control control, int difference);

        [Bindable(true), Category("Selnoren"), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color HeaderColor {
            get { return panelHeader.BackColor; }

            //a new value has been set, apply it to the background
            set { panelHeader.BackColor = value; }
        }

        [Bindable(true), Category("Selnoren"), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image HeaderImage {
            get { return imageHeader.Image; }
            set { imageHeader.Image = value; }
        }

        [Bindable(true), Category("Selnoren"), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string HeaderTitle {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        /// <summary>
        /// Maps to BorderStyle: true gives FixedSingle and false gives None. Any border style other
        /// than None reads back as true.
        /// </summary>
        [Bindable(true), Category("Selnoren"), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool DrawBorder {
            get { return !(BorderStyle == BorderStyle.None); }

            set {
                if (value)
                    BorderStyle = BorderStyle.FixedSingle;
                else
                    BorderStyle = BorderStyle.None;
            }
        }

        /// <summary>
        /// Turning this on snapshots the current size, whose height FitSize later uses as a
        /// minimum; turning it off clears the snapshot and makes FitSize do nothing.
        /// </summary>
        [Bindable(true), Category("Selnoren"), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ControlBottomBound {
            get { return _controlledSize != null; }

            set {
                if (value)
                    _controlledSize = new Size(Width, Height);
                else
                    _controlledSize = null;
            }
        }

        [Bindable(true), Category("Selnoren"), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ShowInfoIcon {
            get { return pictureBoxInfo.Visible; }

            set {
                pictureBoxInfo.Visible = value;
            }
        }

        [Bindable(true), Category("Selnoren"), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ShowExpandButton {
            get { return pictureTriangle.Visible; }

            set {
                pictureTriangle.Visible = value;
            }
        }

        public string InfoTooltipText {
            get { return _infoTooltipText; }

            set {
                _infoTooltipText = value;
                toolTip.SetToolTip(pictureBoxInfo, _infoTooltipText);
            }
        }

        public static class DesignTimeHelper
        {
            /// <summary>
            /// True when the license manager reports design time or, failing that, when the current
            /// process name contains the string checked below. The Process object is disposed after
            /// its name is read.
            /// </summary>
            public static bool IsInDesignMode
            {
                get
                {
                    var isInDesignMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
                    if (!isInDesignMode)
                    {
                        using (var process = Process.GetCurrentProcess())
                        {
                            return process.ProcessName.ToLowerInvariant().Contains("devenv");
                        }
                    }
                    return isInDesignMode;
                }
            }
        }

        /// <summary>
        /// Moves the bottom edge to 2 pixels above the parent's bottom, and only while the panel is
        /// expanded and bound. Example: parent height 400, Y 100 and Height 200 give 300 &lt; 398,
        /// so Height becomes 298. An overshooting panel is shrunk to fit, but never below the
        /// height snapshotted by ControlBottomBound; at or below that height it is reset to it.
        /// </summary>
        public void FitSize() {
            if (!ControlBottomBound || Parent == null || !_isExpanded) return;

            if (Location.Y + Height < Parent.Height - 2) {
                Height = Parent.Height - 2 - Location.Y;
            }
            else if (Location.Y + Height > Parent.Height - 2) {
                // _controlledSize is non-null here because ControlBottomBound was checked at the
                // top.
                if (Height > _controlledSize.Value.Height)
                    Height = Height - (Location.Y + Height - Parent.Height + 2);
                else
                    Height = _controlledSize.Value.Height;
            }
        }

        /// <summary>
        /// The two heights recorded here are the collapse and expand targets used by the triangle
        /// click. The bound snapshot is retaken from the loaded size.
        /// </summary>
        private void SelnorenPanelControl_Load(object sender, EventArgs e) {
            panelHeader.Width = Width;
            panelHeader.SendToBack();
            _collapsibleHeigh = panelHeader.Height;
            _expandedHeight = Height;
            if (ControlBottomBound)
                _controlledSize = Size;
        }

        private void SelnorenPanel_LocationChanged(object sender, EventArgs e) {
            FitSize();
        }

        private void pictureTriangle_Click(object sender, EventArgs e) {
            // Application.DoEvents below lets further clicks reach this handler during the
            // animation; this flag makes those clicks return at once.
            if (_isAnimating) return;
            _isAnimating = true;
            var newHeight = _expandedHeight;

            if (_isExpanded == false) {
                if (ControlBottomBound) {
                    // When bound, the expand target reaches down to 2 pixels above the parent's
                    // bottom if the stored expanded height would stop short of it.
                    if (Location.Y + _expandedHeight < Parent.Height - 2) {
                        var height = Parent.Height - 2 - Location.Y;
                        newHeight = height;
                    }
                }
            } else {
                newHeight = _collapsibleHeigh;
            }

            // Step size is one tenth of the expanded-minus-header span, and its sign is flipped
            // when shrinking. Example: 155 and 25 give steps of 13, so collapsing goes 142, 129
            // and on down to about 25 in ten steps, 20 ms apart.
            var diff = (_expandedHeight - _collapsibleHeigh) / 10f;

            if (Size.Height > newHeight) {
                diff = -1*diff;
            }

            var compareResult = true;
            float height1 = Height;
            float oldHeight = height1;

            while (compareResult) {
                // Called on every step. It records the bottom anchor only while the panel still
                // counts as expanded, since _isExpanded flips only after the loop.
                ExpandCollapseBegin();
                height1 = height1 + diff;
                Thread.Sleep(20);
                Application.DoEvents();

                // The loop continues while the truncated height has not passed the target; a step
                // that would pass it is not applied.
                compareResult = diff > 0 ? (int) height1 <= newHeight : newHeight <= (int) height1;

                if (compareResult) {
                    Height = (int) height1;
                    var diff1 = height1 - oldHeight;
                    CallbackHeightChanges(diff1);
                    oldHeight = height1;
                }
            }

            // Snaps to the exact target and reports the last partial step, measured from the last
            // applied height; this can be zero.
            Height = newHeight;
            _isExpanded = !_isExpanded;
            CallbackHeightChanges(Height - oldHeight);

            ChnageTriangleButton();
            ExpandCollapseEnd();
            _isAnimating = false;
        }

        private void ChnageTriangleButton() {
            pictureTriangle.Image = _isExpanded ? Properties.Resources.triangle_up : Properties.Resources.triangle_down;
        }

        /// <summary>
        /// The cast truncates toward zero: 12.5 becomes 12 and -12.5 becomes -12.
        /// </summary>
        private void CallbackHeightChanges(float diff) {
            if (HeighChanged != null)
                HeighChanged(this, (int)diff);
        }

        protected virtual void ExpandCollapseBegin() {
            if (_isExpanded)
                _bottomBoundsAnchored = (Anchor & AnchorStyles.Bottom) != 0;
        }


        /// <summary>
        /// A collapsed panel drops its bottom anchor so that resizing the parent does not stretch
        /// it open again. On expand, the anchor is restored only if it was set when collapsing
        /// began.
        /// </summary>
        protected virtual void ExpandCollapseEnd() {
            if (_isExpanded == false) {
                Anchor &= ~AnchorStyles.Bottom;
            } else {
                if (_bottomBoundsAnchored)
                    Anchor |= AnchorStyles.Bottom;
            }
        }

        private void SelnorenPanelControl_VisibleChanged(object sender, EventArgs e) {
        }

        private void SelnorenPanel_SizeChanged(object sender, EventArgs e) {
        }

        private void SelnorenPanel_Resize(object sender, EventArgs e) {
        }

        private void SelnorenPanel_MouseEnter(object sender, EventArgs e) {
            Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            // In design mode the base disposal is skipped; the components container above is still
            // disposed.
            if (DesignTimeHelper.IsInDesignMode) return;

            base.Dispose(disposing);
        }

        protected void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(SelnorenPanel));
            this.panelHeader = new System.Windows.Forms.Panel();
            this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.pictureTriangle = new System.Windows.Forms.PictureBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.imageHeader = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTriangle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeader.BackColor = System.Drawing.Color.Coral;
            this.panelHeader.Controls.Add(this.pictureBoxInfo);
            this.panelHeader.Controls.Add(this.pictureTriangle);
            this.panelHeader.Controls.Add(this.lblCaption);
            this.panelHeader.Controls.Add(this.imageHeader);
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(525, 25);
            this.panelHeader.TabIndex = 0;
            // 
            // pictureBoxInfo
            // 
            this.pictureBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxInfo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxInfo.Image")));
            this.pictureBoxInfo.Location = new System.Drawing.Point(480, 4);
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.Size = new System.Drawing.Size(17, 18);
            this.pictureBoxInfo.TabIndex = 3;
            this.pictureBoxInfo.TabStop = false;
            this.pictureBoxInfo.Visible = false;
            // 
            // pictureTriangle
            // 
            this.pictureTriangle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureTriangle.Image = ((System.Drawing.Image)(resources.GetObject("pictureTriangle.Image")));
            this.pictureTriangle.Location = new System.Drawing.Point(503, 3);
            this.pictureTriangle.Name = "pictureTriangle";
            this.pictureTriangle.Size = new System.Drawing.Size(17, 18);
            this.pictureTriangle.TabIndex = 2;
            this.pictureTriangle.TabStop = false;
            this.pictureTriangle.Click += new System.EventHandler(this.pictureTriangle_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCaption.Location = new System.Drawing.Point(25, 6);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(58, 13);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "Block title";
            // 
            // imageHeader
            // 
            this.imageHeader.Location = new System.Drawing.Point(4, 5);
            this.imageHeader.Name = "imageHeader";
            this.imageHeader.Size = new System.Drawing.Size(16, 16);
            this.imageHeader.TabIndex = 0;
            this.imageHeader.TabStop = false;
            // 
            // SelnorenPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelHeader);
            this.Name = "SelnorenPanel";
            this.Size = new System.Drawing.Size(525, 155);
            this.Load += new System.EventHandler(this.SelnorenPanelControl_Load);
            this.LocationChanged += new System.EventHandler(this.SelnorenPanel_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.SelnorenPanel_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.SelnorenPanelControl_VisibleChanged);
            this.MouseEnter += new System.EventHandler(this.SelnorenPanel_MouseEnter);
            this.Resize += new System.EventHandler(this.SelnorenPanel_Resize);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTriangle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageHeader)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Header height captured at load; this is the collapse target.
        /// </summary>
        private int _collapsibleHeigh = 0;
        private int _expandedHeight = 0;
        /// <summary>
        /// The constructor sets this to true after field initializers run, so the panel starts
        /// expanded.
        /// </summary>
        private bool _isExpanded = false;

        /// <summary>
        /// Non-null exactly when ControlBottomBound is on; its height is the floor used by FitSize.
        /// </summary>
        private Size? _controlledSize = null;

        private IContainer components = null;
        protected System.Windows.Forms.Panel panelHeader;
        protected System.Windows.Forms.Label lblCaption;
        protected System.Windows.Forms.PictureBox imageHeader;
        protected System.Windows.Forms.PictureBox pictureTriangle;
        protected System.Windows.Forms.PictureBox pictureBoxInfo;
        private System.Windows.Forms.ToolTip toolTip;
        private string _infoTooltipText;
        private bool _bottomBoundsAnchored;
        private bool _isAnimating;
    }
}
