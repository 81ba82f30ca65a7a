using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.Helpers;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Custom
{
    /// <summary>
    /// List panel
    /// </summary>
    public partial class SelnorenPanelListView : SelnorenPanel
    {
        /// <summary>
        /// What view mode can the cell have
        /// </summary>
        private enum ViewCellMode
        {
            /// <summary>
            /// Simple one line view
            /// </summary>
            NormalOneLine,

            /// <summary>
            /// A custom height that leads to several lines
            /// and tooltip to show the entire text
            /// </summary>
            CustomHeightWithTooltip,

            /// <summary>
            /// A one line view that cuts the long text
            /// and shows the whole text in a tooltip
            /// </summary>
            OneLineAndCutWithTooltip
        };

        /// <summary>
        /// The rows of two lines view has this height
        /// </summary>
        public static int TWO_LINE_HEIGHT = 35;

        /// <summary>
        /// Represent empty column index
        /// </summary>
        private const int EMPTY_COLUMN_INDEX = 0;

        /// <summary>
        /// Represent status column index
        /// </summary>
        private const int STATUS_COLUMN_INDEX = 1;

        /// <summary>
        /// Represent value column index
        /// </summary>
        private const int VALUE_COLUMN_INDEX = 2;

        /// <summary>
        /// A handler when the row is clicked
        /// </summary>
        /// <param name="row">The row number</param>
        /// <param name="tag">Any sort of object that was attached to the row when it was added</param>
        public delegate void SelnorenPanelRowClickedHandler(int row, object tag);

        /// <summary>
        /// Fires when panel cell clicked
        /// </summary>
        [Description("Fires when panel cell clicked.")]
        [Category("Action")]
        public event SelnorenPanelRowClickedHandler SelnorenPanelRowClicked;

        /// <summary>
        /// Create panel
        /// </summary>
        public SelnorenPanelListView()
        {
            InitializeComponent();
            ((ScrollableControl) radGridView).VerticalScroll.Enabled = false;
            // The grid never shows a vertical scrollbar, so the panel's height, not scrolling,
            // decides how many rows can be seen.
            radGridView.VerticalScrollState = ScrollState.AlwaysHide;
        }

        /// <summary>
        /// Gets or sets the background color of the alternate rows
        /// </summary>
        [Category("Selnoren"), Bindable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public Color AlternateColor
        {
            set { radGridView.TableElement.AlternatingRowColor = value; }
            get { return radGridView.TableElement.AlternatingRowColor; }
        }

        /// <summary>
        /// Gets or sets the title strings alignment
        /// </summary>
        [Category("Selnoren"), Bindable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public ContentAlignment TitleStringsAlignment
        {
            // Column 0 is a narrow empty spacer, so the title text lives in column 1 and the
            // description in column 2.
            get { return radGridView.Columns[1].TextAlignment; }
            set { radGridView.Columns[1].TextAlignment = value; }
        }

        /// <summary>
        /// Gets or sets the description strings alignment
        /// </summary>
        [Category("Selnoren"), Bindable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public ContentAlignment DecriptionStringsAlignment
        {
            get { return radGridView.Columns[2].TextAlignment; }
            set { radGridView.Columns[2].TextAlignment = value; }
        }

        /// <summary>
        /// Panel control on load
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event data</param>
        private void SelnorenPanelListView_Load(object sender, EventArgs e)
        {
            // Set size
            radGridView.Width = Width;
            // The grid fills the area below the header.
            radGridView.Height = Height - panelHeader.Height;

            // Grid view
            radGridView.GridViewElement.DrawBorder = false;
            radGridView.EnableAlternatingRowColor = true;
            // Only the description column renders markup in its text; titles are shown as plain
            // text.
            radGridView.Columns[VALUE_COLUMN_INDEX].DisableHTMLRendering = false;
            // Keeps the header above the grid in the z-order where the two overlap.
            radGridView.SendToBack();
        }

        /// <summary>
        /// Add item to list
        /// </summary>
        /// <param name="title">Item title</param>
        /// <param name="description">Item description</param>
        /// <param name="tag">Any object type connected to the string</param>
        /// <param name="height">Custom height for that item</param>
        /// <param name="cutLongText">Cut long test for that item</param>
        public void AddItem(string title, string description, object tag = null, int height = 0, bool cutLongText = false)
        {
            // The empty string fills the spacer column. The returned index is always in range, so
            // ChangeItem takes its update branch and does not call back into AddItem.
            var index = radGridView.Rows.Add("", title, description);
            ChangeItem(index, title, description, tag, height, cutLongText);
        }

        /// <summary>
        /// Set item text to list
        /// </summary>
        /// <param name="index">Item index</param>       
        /// <param name="description">Item description</param>
        /// <param name="cutLongText">Cut long test for that item</param>
        public void ChangeItemText(int index, string description, bool cutLongText = false)
        {
            // An index past the end is ignored here, while ChangeItem appends a new row in that
            // case.
            if (index >= radGridView.Rows.Count)
            {
                return;
            }

            var row = radGridView.Rows[index];
            row.Cells[VALUE_COLUMN_INDEX].Value = description;
            // Height 0 is passed, so a row added with a custom height keeps that height but loses
            // its tooltip unless cutLongText is true.
            row.Cells[VALUE_COLUMN_INDEX].Tag = GetViewCellMode(0, cutLongText);
        }

        /// <summary>
        /// Change item
        /// </summary>
        /// <param name="index">Item index</param>
        /// <param name="title">Item title</param>
        /// <param name="description">Item description</param>
        /// <param name="tag">Any object type connected to the string</param>
        /// <param name="height">Custom height for that item</param>
        /// <param name="cutLongText">Cut long test for that item</param>
        public void ChangeItem(int index, string title, string description, object tag = null, int height = 0, bool cutLongText = false)
        {
            // An index at or past the end appends instead. For example, index 10 with 3 rows adds
            // the item as row 3, not row 10.
            if (index < radGridView.Rows.Count)
            {
                var row = radGridView.Rows[index];
                row.Cells[1].Value = title;
                row.Cells[VALUE_COLUMN_INDEX].Value = description;
                // CellFormatting casts this tag back to ViewCellMode on every row. Rows must
                // therefore be added through AddItem or ChangeItem so the tag is never null.
                row.Cells[VALUE_COLUMN_INDEX].Tag = GetViewCellMode(height, cutLongText);
                // This object is handed back unchanged through SelnorenPanelRowClicked.
                row.Tag = tag;

                // Set height and mode setting
                if (height > 0)
                {
                    // A negative height falls to the default row height below, yet GetViewCellMode
                    // still treats it as a custom height.
                    row.Height = SMUtils.GetWithRatio(height);
                }
                else
                {
                    // This also resets a row that was earlier given a custom height.
                    row.Height = SMUtils.GetWithRatio(radGridView.TableElement.RowHeight);
                }
            }
            else
            {
                AddItem(title, description, tag, height, cutLongText);
            }
        }

        /// <summary>
        /// Occurs before the Panel gets expanded or collapsed. Use this event to adjust VS.NET anchoring of child elements.
        /// </summary>
        protected override void ExpandCollapseBegin()
        {
            // Without the bottom anchor the grid keeps its height while the panel resizes during
            // the animation.
            radGridView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            base.ExpandCollapseBegin();
        }

        /// <summary>
        /// Occurs after the Panel gets expanded. Use this event to readjust VS.NET anchoring of child elements.
        /// </summary>
        protected override void ExpandCollapseEnd()
        {
            // Restores the anchoring set in the designer so the grid follows the panel's size
            // again.
            radGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            base.ExpandCollapseEnd();
        }

        /// <summary>
        /// Grid view cell need to be formatted
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event data</param>
        private void radGridView_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // The grid reuses cell elements for other rows. A fill turned off here has to be reset
            // locally in the other branch, or the recycled cells would stay unfilled.
            if (e.CellElement.IsCurrent)
            {
                // Hide the current cell highlight
                e.CellElement.IsCurrent = false;
                e.CellElement.DrawFill = false;
            }
            else
            {
                e.CellElement.ResetValue(LightVisualElement.DrawFillProperty,
                    Telerik.WinControls.ValueResetFlags.Local);
            }

            e.CellElement.DrawBorder = false;
            if (e.CellElement.ColumnIndex == VALUE_COLUMN_INDEX)
            {
                // Set tooltip on long messagesand 
                // columns without implicit height
                var cell = e.CellElement.RowInfo.Cells[VALUE_COLUMN_INDEX];
                var viewMode = (ViewCellMode)cell.Tag;
                // Cut mode turns off the column's wrapping so long text stays on one line.
                // Custom-height mode keeps wrapping so the text spans the taller row.
                if (viewMode == ViewCellMode.OneLineAndCutWithTooltip)
                {
                    ((LightVisualElement)e.CellElement).TextWrap = false;
                    ((Telerik.WinControls.RadElement)e.CellElement).ToolTipText = cell.Value as string;
                }
                else if (viewMode == ViewCellMode.CustomHeightWithTooltip)
                {
                    ((Telerik.WinControls.RadElement)e.CellElement).ToolTipText = cell.Value as string;
                }
            }
        }

        /// <summary>
        /// Grid cell click event
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event data</param>
        private void radGridView_CellClick(object sender, GridViewCellEventArgs e)
        {
            // Clicks on the title or spacer column raise no event.
            if (e.ColumnIndex == VALUE_COLUMN_INDEX && SelnorenPanelRowClicked != null)
            {
                SelnorenPanelRowClicked(e.Row.Index, e.Row.Tag);
            }
        }

        /// <summary>
        /// Get cell view mode
        /// </summary>
        /// <param name="height">Cell height</param>
        /// <param name="cutLongText">Cut long text</param>
        /// <returns>View Mode for the cell</returns>
        private ViewCellMode GetViewCellMode(int height, bool cutLongText)
        {
            var viewMode = ViewCellMode.NormalOneLine;
            // Only a height of exactly 0 counts as the default. Any other height, negative
            // included, selects the custom-height mode and ignores cutLongText.
            if (height == 0)
            {
                if (cutLongText)
                {
                    viewMode = ViewCellMode.OneLineAndCutWithTooltip;
                }
            }
            else
            {
                viewMode = ViewCellMode.CustomHeightWithTooltip;
            }

            return viewMode;
        }
    }
}
