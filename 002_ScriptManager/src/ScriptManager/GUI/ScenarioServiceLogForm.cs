/*
 * Shows the outcome of one scenario run: a footer with times, policy, launch type and overall
 * status, a grid of the run's task and database rows, and, when the form is expanded, the colored
 * log text of the selected row. The constructor loads task records from the server once, builds
 * the grid rows and a per-row message cache, and then picks the initial selection. Selection
 * changes and the expand button both go through FillOutputLog, which renders cached messages only
 * while the form is expanded. Grid rows nest through a self-reference of the Id and ParentID
 * columns, with ids issued by GetInternalTaskId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using ScriptManager.Helpers;
using ScriptManager.Properties;

namespace ScriptManager.GUI
{
    public class ScenarioServiceLogForm : RadForm
    {
        /// <summary>
        /// Error markers in log lines: a line starting with an open tag or ending with a close tag
        /// is drawn red, and the lines between them stay red too.
        /// </summary>
        public static readonly string ERR_MSG_OPEN_TAG = "<E>";
        public static readonly string ERR_MSG_CLOSE_TAG = "</E>";
        public static readonly string ERR_MSG_OPEN_TAG_LOW = "<e>";
        public static readonly string ERR_MSG_CLOSE_TAG_LOW = "</e>";

        /// <summary>
        /// Normal-message markers do not change the color; RemoveTags only strips them from the
        /// displayed text.
        /// </summary>
        public static readonly string NORM_MSG_OPEN_TAG = "<N>";
        public static readonly string NORM_MSG_CLOSE_TAG = "</N>";
        public static readonly string NORM_MSG_OPEN_TAG_LOW = "<n>";
        public static readonly string NORM_MSG_CLOSE_TAG_LOW = "</n>";
        /// <summary>
        /// Indexes into the RTF color table that ColorizeText builds; index 0 is the default color
        /// before the first entry.
        /// </summary>
        private const int RTF_NORM_COLOR_INDEX = 1;
        private const int RTF_ERR_COLOR_INDEX = 2;

        /// <summary>
        /// Indexes into imageListArrow and imageListStatuses; they must match the image order set
        /// in InitializeComponent.
        /// </summary>
        private const int ARROW_UP_IMAGE = 0;
        private const int ARROW_DOWN_IMAGE = 1;

        private const int STATUS_IN_PROGRESS_IMAGE = 0;
        private const int STATUS_OK_IMAGE = 1;
        private const int STATUS_ERROR_IMAGE = 2;
        private const int STATUS_CANCEL_IMAGE = 3;

        /// <summary>
        /// Column names must equal the Name values given to the grid columns in
        /// InitializeComponent.
        /// </summary>
        private const string ID_COLUMN = "Id";
        private const string PARENT_ID_COLUMN = "ParentID";
        private const string NAME_COLUMN = "Name";
        private const string NAME_STARTTIME_COLUMN = "StartTime";
        private const string NAME_FINISHTIME_COLUMN = "FinishTime";
        private const string NAME_DURATION_COLUMN = "Duration";
        private const string STATUS_TEXT_COLUMN = "Status";

        /// <summary>
        /// The run being shown; it supplies the footer values and the ExecRowId used to load its
        /// task records.
        /// </summary>
        private readonly ScenarioServiceLogItem _scenarioServiceLogItem;
        /// <summary>
        /// The task, line and database to preselect; -1 and null mean no preselection.
        /// </summary>
        private readonly int _taskIdForSelect;
        private readonly string _dbNameForSelect;
        private readonly int _lineNumberForSelect;
        private bool _isExpanded;
        private bool _isAnimating;
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadLabel lblDurationTimeValue;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel lblFinishTimeValue;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel lblStartTimeValue;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private System.Windows.Forms.PictureBox imgStatus;
        private Telerik.WinControls.UI.RadLabel lblPolicyNameValue;
        private Telerik.WinControls.UI.RadLabel lblLaunchType;
        private Telerik.WinControls.UI.RadLabel lblStatusValue;
        private Telerik.WinControls.UI.RadGridView logGrid;
        private Telerik.WinControls.UI.RadLabel lblShowHideTaskLog;
        private Telerik.WinControls.UI.RadButton btnHideCollapse;
        private System.Windows.Forms.ImageList imageListArrow;
        private System.Windows.Forms.ImageList imageListStatuses;
        private Telerik.WinControls.UI.RadSeparator radSeparator1;
        private System.Windows.Forms.RichTextBox logRichTextEdit;
        /// <summary>
        /// Id of the row whose log is in the text box, so reselecting that row does not rebuild the
        /// RTF; -1 forces the first render.
        /// </summary>
        private int _shownLogRowId = -1;
        /// <summary>
        /// Form heights for the collapsed and expanded states; SetSizeConstants may rescale them
        /// before the form is built.
        /// </summary>
        private int COLLAPSIBLE_HEIGHT = 372;
        private int EXPANDABLE_HEIGHT = 592;
        /// <summary>
        /// Maps each database name to a number in order of first appearance; keys use the default
        /// case-sensitive comparison.
        /// </summary>
        private Dictionary<string, int> _dictDbIds = new Dictionary<string, int>();
        /// <summary>
        /// Log text for each grid row id, with the text of several records joined by newlines.
        /// </summary>
        private Dictionary<int, string> _dictMessages = new Dictionary<int, string>();
        /// <summary>
        /// Maps (task id, line number, database number) to a grid row id; database number 0 marks
        /// the task row itself.
        /// </summary>
        private Dictionary<Tuple<int, int, int>, int> _dictInternalIds = new Dictionary<Tuple<int, int, int>, int>();

        public ScenarioServiceLogForm(ScenarioServiceLogItem scenarioServiceLogItem, 
            int taskIdForSelectForSelect = -1, int lineNumberForSelect = -1, string dbNameForSelect = null)
        {
            _scenarioServiceLogItem = scenarioServiceLogItem;
            _taskIdForSelect = taskIdForSelectForSelect;
            _dbNameForSelect = dbNameForSelect;
            _lineNumberForSelect = lineNumberForSelect;

            // The heights must be final before any resize, and InitializeComponent must create the
            // grid columns before SetColumsName renames their headers.
            SetSizeConstants();
            InitializeComponent();

            this.Load += (sender, args) =>
            {
                SMUtils.TrimExtraClientWidth(this);
            };

            SetColumsName();

            InitFooter();

            Text = string.Format("{0}: {1}", strings.ExecutionResult_Word, _scenarioServiceLogItem.ScenarioName);
            // FillGrid may raise SelectionChanged, but FillOutputLog returns at once because
            // _isExpanded is still false.
            FillGrid();
            FillOutputLog();
            SelectRow();

            _isExpanded = false;
            Height = COLLAPSIBLE_HEIGHT;
            // With a preselection the form opens expanded: PerformClick runs the same animation
            // and log fill as a user click, after SelectRow has chosen the row.
            if (SelectedTaskAndDbSpecified())
            {
                this.btnHideCollapse.PerformClick();
            }
        }

        private void SetSizeConstants()
        {
            if (SMUtils.GetRatio() > 1f)
            {
                // Both heights are scaled by the screen ratio and then reduced by 10 pixels, only
                // when the ratio is above 1.
                COLLAPSIBLE_HEIGHT = SMUtils.GetWithRatio(COLLAPSIBLE_HEIGHT) - 10;
                EXPANDABLE_HEIGHT = SMUtils.GetWithRatio(EXPANDABLE_HEIGHT) - 10;
            }
        }

        private void SetColumsName()
        {
            logGrid.Columns[NAME_COLUMN].HeaderText = strings.ColumnName_Scenario;
            logGrid.Columns[NAME_STARTTIME_COLUMN].HeaderText = strings.ColumnName_StartTime;
            logGrid.Columns[NAME_FINISHTIME_COLUMN].HeaderText = strings.ColumnName_FinishTime;
            logGrid.Columns[NAME_DURATION_COLUMN].HeaderText = strings.ColumnName_Duration;
            logGrid.Columns[STATUS_TEXT_COLUMN].HeaderText = strings.ColumnName_Status;
        }

        private void ScenarioServiceLogForm_Shown(object sender, EventArgs e)
        {
        }

        private bool SelectedTaskAndDbSpecified()
        {
            // A task id alone is enough, or a line number together with a non-empty database name;
            // a run opened with neither stays collapsed.
            bool bTaskSpecified = _taskIdForSelect > 0 || (_lineNumberForSelect > 0 && !string.IsNullOrEmpty(_dbNameForSelect));

            return bTaskSpecified;
        }

        private void btnHideCollapse_Click(object sender, EventArgs e)
        {
            // The arrow is chosen from the state before the toggle, since ChangeFormHeigh flips
            // _isExpanded afterward; FillOutputLog then sees the new state, so expanding renders
            // the log and collapsing skips it.
            if (_isExpanded)
            {
                this.btnHideCollapse.Image = this.imageListArrow.Images[ARROW_DOWN_IMAGE];
            }
            else
            {
                this.btnHideCollapse.Image = this.imageListArrow.Images[ARROW_UP_IMAGE];
            }
            ChangeFormHeigh();
            FillOutputLog();

        }

        private void MasterTemplate_SelectionChanged(object sender, EventArgs e)
        {
            FillOutputLog();
        }

        private void FillOutputLog()
        {
            // Nothing is rendered while collapsed or with no selected row.
            if (!_isExpanded || logGrid.SelectedRows.Count == 0)
                return;

            int id = Convert.ToInt32(logGrid.SelectedRows[0].Cells[ID_COLUMN].Value);
            if (id == _shownLogRowId)
                return;

            _shownLogRowId = id;
            Cursor.Current = Cursors.WaitCursor;

            // The text is cleared before the lookup, so a row with no cached messages shows an
            // empty box.
            logRichTextEdit.Text = "";
            string messages;
            if (_dictMessages.TryGetValue(id, out messages))
            {
                ColorizeText(messages);
                // Moves the caret to the start so the view opens at the first log line.
                logRichTextEdit.SelectionStart = 0;
                logRichTextEdit.ScrollToCaret();
            }

            Cursor.Current = Cursors.Default;
        }


        private void ScenarioServiceLogForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the self-reference relation and detaches the handlers that
            // InitializeComponent attached.
            this.logGrid.Relations.Clear();
            this.logGrid.CellFormatting -= new CellFormattingEventHandler(this.logGrid_CellFormatting);
            this.logGrid.SelectionChanged -= new EventHandler(MasterTemplate_SelectionChanged);
            this.btnHideCollapse.Click -= new EventHandler(btnHideCollapse_Click);
        }

        private void logGrid_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Applies to every data column, but only DateTime values pass the cast; any other
            // value gives null and is left as it is.
            var dateColumn = e.CellElement.ColumnInfo as GridViewDataColumn;
            if (dateColumn != null)
            {
                var dtValue = e.CellElement.RowInfo.Cells[dateColumn.Name].Value as DateTime?;
                if (dtValue.HasValue)
                {
                    // DateTime.MinValue is shown as an empty cell instead of the minimum date.
                    if (dtValue.Value == DateTime.MinValue)
                    {
                        e.CellElement.Text = "";
                    }
                }
            }
        }

        void logRichTextEdit_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            SMUtils.ShowInExplorer(e.LinkText);
        }

        private void InitFooter()
        {
            this.lblStartTimeValue.Text = DateStringConverter.Convert(_scenarioServiceLogItem.StartTime);
            this.lblFinishTimeValue.Text = DateStringConverter.Convert(_scenarioServiceLogItem.FinishedtTime);

            // Duration is finish minus start of the whole run, so it is negative when the finish
            // time is earlier than the start.
            TimeSpan dt = _scenarioServiceLogItem.FinishedtTime - _scenarioServiceLogItem.StartTime;
            this.lblDurationTimeValue.Text = DateStringConverter.ConverTime(dt);

            // Shown as "Policy (Server)"; with no policy found the label reads " (Server)". The
            // same text goes into the tooltip, since the designer caps the label size.
            this.lblPolicyNameValue.Text = string.Format("{1} ({0})", _scenarioServiceLogItem.ServerName, GetPolicyName());
            this.lblPolicyNameValue.LabelElement.ToolTipText = this.lblPolicyNameValue.Text;

            this.lblLaunchType.Text = strings.ScenarioLaunchType_Manually;
            // The launch type reads as scheduled only when the flag is true; null and false both
            // leave it as manual.
            if (_scenarioServiceLogItem.LaunchedBySchedule != null)
            {
                if (_scenarioServiceLogItem.LaunchedBySchedule.Value)
                    this.lblLaunchType.Text = strings.ScenarioLaunchType_Scheduled;
            }

            this.lblStatusValue.Text = ErrorMessages.GetServiceLogError(_scenarioServiceLogItem.Result);
            SetStatusImage();
        }
      
        private void ChangeFormHeigh()
        {
            // DoEvents in the loop below can process another click; this flag makes that nested
            // call return instead of starting a second animation.
            if (_isAnimating) return;
            _isAnimating = true;
            // Moves 13 pixels per step toward the target and lets the form repaint between steps.
            // Example: from 372 toward 592 it steps 372, 385, ... 593, stops on passing 592, then
            // snaps to 592.
            int delta = 13;
            int newHeight = EXPANDABLE_HEIGHT;
            if (_isExpanded)
                newHeight = COLLAPSIBLE_HEIGHT;
            if (this.Size.Height > newHeight)
                delta = -1 * delta;

            bool bContinue = true;
            while (bContinue)
            {
                this.Height += delta;
                System.Windows.Forms.Application.DoEvents();
                if (delta > 0)
                {
                    bContinue = this.Height <= newHeight;
                }
                else
                {
                    bContinue = newHeight <= this.Height;
                }
            }

            this.Height = newHeight;
            // The state flips only after the animation ends, so callers read the old state during
            // it.
            _isExpanded = !_isExpanded;
            _isAnimating = false;
        }

        private void SetStatusImage()
        {
            // A null result means the run is still in progress; any result value not listed below
            // leaves the image unchanged.
            if (_scenarioServiceLogItem.Result == null)
                this.imgStatus.Image = this.imageListStatuses.Images[STATUS_IN_PROGRESS_IMAGE];
            else if (_scenarioServiceLogItem.Result == ServiceLogScenarioError.Success)
                this.imgStatus.Image = this.imageListStatuses.Images[STATUS_OK_IMAGE];
            else if (_scenarioServiceLogItem.Result == ServiceLogScenarioError.CompletedWithError |
                _scenarioServiceLogItem.Result == ServiceLogScenarioError.StopWithError)
                this.imgStatus.Image = this.imageListStatuses.Images[STATUS_ERROR_IMAGE];
            else if (_scenarioServiceLogItem.Result == ServiceLogScenarioError.Canceled)
                this.imgStatus.Image = this.imageListStatuses.Images[STATUS_CANCEL_IMAGE];
        }

        private string GetPolicyName()
        {
            string policyName = "";
            MaintenancePolicyInfo policyInfo;
            // The returned error code is not checked; only a non-null policyInfo sets the name.
            Singleton<ServerWrapper>.Instance.Server.GetMaintenancePolicyInfoByScenarioId(out policyInfo, _scenarioServiceLogItem.ScenarioId);
            if (policyInfo != null)
            {
                policyName = policyInfo.Name;
            }
            return policyName;
        }

        private void ColorizeText(string messages)
        {

            if (string.IsNullOrEmpty(messages))
                return;

            // Splitting on "\n" with RemoveEmptyEntries drops blank lines; a trailing '\r' left on
            // a line is stripped in AppendRtfText.
            string[] delimiter = new string[] { "\n" };
            string[] lines = messages.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

            StringBuilder rtf = new StringBuilder(messages.Length + 1024);
            // The empty first entry in the color table makes DarkGreen index 1 and Red index 2,
            // matching the RTF_ constants.
            rtf.Append(@"{\rtf1\ansi{\colortbl ;");
            AppendRtfColor(rtf, Color.DarkGreen);
            AppendRtfColor(rtf, Color.Red);
            rtf.Append(@"}");

            // isErrorMessage carries the open-block state across lines; isError is the color of
            // the current line. Example: lines "<E>Failed", "detail", "done</E>", "ok" come out
            // red, red, red, green.
            bool isErrorMessage = false;
            // Starting at 0 makes the first line always emit a \cf command; later lines emit one
            // only when the color changes.
            int colorIndex = 0;
            foreach (var line in lines)
            {
                bool isError = isErrorMessage;

                // The open tag is checked on the untrimmed line, so leading spaces hide it; the
                // close tag is checked after trimming.
                if (line.StartsWith(ERR_MSG_OPEN_TAG, StringComparison.Ordinal) || line.StartsWith(ERR_MSG_OPEN_TAG_LOW, StringComparison.Ordinal))
                {
                    isError = true;
                    isErrorMessage = true;
                }


                var sline = line.Trim();
                if (sline.EndsWith(ERR_MSG_CLOSE_TAG, StringComparison.Ordinal) || sline.EndsWith(ERR_MSG_CLOSE_TAG_LOW, StringComparison.Ordinal))
                {
                    isError = true;
                    isErrorMessage = false;
                }

                int newColorIndex = isError ? RTF_ERR_COLOR_INDEX : RTF_NORM_COLOR_INDEX;
                if (newColorIndex != colorIndex)
                {
                    rtf.Append(@"\cf").Append(newColorIndex).Append(' ');
                    colorIndex = newColorIndex;
                }

                AppendRtfText(rtf, RemoveTags(line));
                rtf.Append(@"\par").Append("\r\n");
            }

            rtf.Append("}");

            logRichTextEdit.Rtf = rtf.ToString();
        }

        private static void AppendRtfColor(StringBuilder rtf, Color color)
        {
            // Writes one color table entry, for example Color.Red becomes \red255\green0\blue0;.
            rtf.Append(@"\red").Append(color.R).Append(@"\green").Append(color.G).Append(@"\blue").Append(color.B).Append(';');
        }

        private static void AppendRtfText(StringBuilder rtf, string text)
        {
            int len = text.Length;
            // Trailing carriage returns are dropped so a "\r\n" line ending does not add an extra
            // paragraph.
            while (len > 0 && text[len - 1] == '\r')
                len--;

            for (int i = 0; i < len; i++)
            {
                char ch = text[i];
                switch (ch)
                {
                    // Null characters are dropped; backslash and braces are escaped because they
                    // are RTF syntax; a '\r' inside the line starts a new paragraph.
                    case '\0':
                        continue;
                    case '\t':
                        rtf.Append(@"\tab ");
                        continue;
                    case '\\':
                        rtf.Append(@"\\");
                        continue;
                    case '{':
                        rtf.Append(@"\{");
                        continue;
                    case '}':
                        rtf.Append(@"\}");
                        continue;
                    case '\r':
                        rtf.Append(@"\par ");
                        continue;
                }

                if (ch >= 32 && ch < 127)
                {
                    rtf.Append(ch);
                }
                else
                {
                    rtf.Append(@"\u").Append((short)ch).Append('?');
                }
            }
        }

        private void AddOutputMessage(int rowId, string messages)
        {
            string output = messages;
            string oldOutput;
            if (_dictMessages.TryGetValue(rowId, out oldOutput))
            {
                // Messages for a row that already has text are joined with "\n", so ColorizeText
                // later splits them back into lines.
                output = oldOutput + "\n" + messages;
            }

            _dictMessages[rowId] = output;
        }

        private void SelectRow()
        {
            if(logGrid.Rows.Count > 0)
            {
                var selectRow = logGrid.Rows[0];
                // Searching the rows needs both a task id and a line number; otherwise the first
                // row stays selected.
                if (_taskIdForSelect > 0 && _lineNumberForSelect > 0)
                {
                    foreach (var row in logGrid.Rows)
                    {
                        var dbRecord = row.Tag as TaskServiceLogItem;
                        if (dbRecord != null 
                            && dbRecord.TaskId == _taskIdForSelect 
                            && dbRecord.TaskLineNumber == _lineNumberForSelect 
                            && dbRecord.DbName.Equals(_dbNameForSelect, StringComparison.OrdinalIgnoreCase))
                        {
                            selectRow = row;

                            // The parent task row is expanded so that the nested database row is
                            // visible before scrolling to it.
                            var parentRow = this.GetRowWithId(row.Cells[PARENT_ID_COLUMN].Value);
                            parentRow.IsExpanded = true;

                            break;
                        }
                    }
                }

                // Setting both current and selected raises SelectionChanged, which renders the log
                // if the form is already expanded.
                selectRow.IsCurrent = true;
                selectRow.IsSelected = true;
                this.ScrollToRow(selectRow);
            }
        }

        private void ScrollToRow(GridViewRowInfo row)
        {
            // Scrolling works only when the current view is a GridTableElement; otherwise the call
            // does nothing.
            var viewElement = this.logGrid.CurrentView as GridTableElement;
            if (viewElement != null && row != null)
            {
                viewElement.ScrollToRow(row);
            }
        }
        

        private GridViewRowInfo GetRowWithId(object objId)
        {
            int findId = Convert.ToInt32(objId);
            GridViewRowInfo taskRow = null;
            // Scans all rows and keeps the last match, returning null when no row has that id.
            foreach (GridViewRowInfo row in this.logGrid.Rows)
            {

                int id = Convert.ToInt32(row.Cells[ID_COLUMN].Value);
                if (id == findId)
                {
                    taskRow = row;
                }
            }

            return taskRow;
        }


        private string RemoveTags(string line)
        {
            // Each of the eight tag forms is removed wherever it occurs in the line, not only at
            // its ends.
            string reult = line.Replace(ERR_MSG_OPEN_TAG, "");
            reult = reult.Replace(ERR_MSG_CLOSE_TAG, "");
            reult = reult.Replace(NORM_MSG_OPEN_TAG, "");
            reult = reult.Replace(NORM_MSG_CLOSE_TAG, "");
            reult = reult.Replace(ERR_MSG_OPEN_TAG_LOW, "");
            reult = reult.Replace(ERR_MSG_CLOSE_TAG_LOW, "");
            reult = reult.Replace(NORM_MSG_OPEN_TAG_LOW, "");
            reult = reult.Replace(NORM_MSG_CLOSE_TAG_LOW, "");
            return reult;
        }

        #region Init-Fill log grid
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Each child control is disposed first, then the container that owns the image
                // lists.
                foreach (Control c in Controls) c.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and the seven grid columns, of which Id and ParentID are hidden, and
        /// wires the grid, button, link and form events; the designer also makes the grid read-only
        /// and fixes the image order used by the image constants.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScenarioServiceLogForm));
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn2 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.logGrid = new Telerik.WinControls.UI.RadGridView();
            this.lblDurationTimeValue = new Telerik.WinControls.UI.RadLabel();
            this.lblFinishTimeValue = new Telerik.WinControls.UI.RadLabel();
            this.lblStartTimeValue = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.imgStatus = new System.Windows.Forms.PictureBox();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.lblPolicyNameValue = new Telerik.WinControls.UI.RadLabel();
            this.lblLaunchType = new Telerik.WinControls.UI.RadLabel();
            this.lblStatusValue = new Telerik.WinControls.UI.RadLabel();
            this.lblShowHideTaskLog = new Telerik.WinControls.UI.RadLabel();
            this.btnHideCollapse = new Telerik.WinControls.UI.RadButton();
            this.imageListArrow = new System.Windows.Forms.ImageList(this.components);
            this.imageListStatuses = new System.Windows.Forms.ImageList(this.components);
            this.radSeparator1 = new Telerik.WinControls.UI.RadSeparator();
            this.logRichTextEdit = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.logGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logGrid.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDurationTimeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFinishTimeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartTimeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPolicyNameValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLaunchType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowHideTaskLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHideCollapse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // logGrid
            // 
            this.logGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.logGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.logGrid.EnableHotTracking = false;
            resources.ApplyResources(this.logGrid, "logGrid");
            this.logGrid.ForeColor = System.Drawing.Color.Black;
            this.logGrid.MasterTemplate.AllowAddNewRow = false;
            this.logGrid.MasterTemplate.AllowColumnReorder = false;
            this.logGrid.MasterTemplate.AllowDeleteRow = false;
            this.logGrid.MasterTemplate.AllowDragToGroup = false;
            this.logGrid.MasterTemplate.AllowEditRow = false;
            this.logGrid.MasterTemplate.AllowRowResize = false;
            this.logGrid.MasterTemplate.AutoGenerateColumns = false;
            this.logGrid.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "Id";
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            gridViewTextBoxColumn2.IsVisible = false;
            gridViewTextBoxColumn2.Name = "ParentID";
            gridViewTextBoxColumn3.EnableExpressionEditor = false;
            gridViewTextBoxColumn3.Name = "Name";
            gridViewTextBoxColumn3.Width = 212;
            gridViewDateTimeColumn1.AllowGroup = false;
            gridViewDateTimeColumn1.EnableExpressionEditor = false;
            gridViewDateTimeColumn1.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            gridViewDateTimeColumn1.Name = "StartTime";
            gridViewDateTimeColumn1.Width = 134;
            gridViewDateTimeColumn2.EnableExpressionEditor = false;
            gridViewDateTimeColumn2.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            gridViewDateTimeColumn2.Name = "FinishTime";
            gridViewDateTimeColumn2.Width = 134;
            gridViewTextBoxColumn4.EnableExpressionEditor = false;
            gridViewTextBoxColumn4.Name = "Duration";
            gridViewTextBoxColumn4.Width = 116;
            gridViewTextBoxColumn5.EnableExpressionEditor = false;
            gridViewTextBoxColumn5.Name = "Status";
            gridViewTextBoxColumn5.Width = 122;
            this.logGrid.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.logGrid.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.logGrid.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.logGrid.MasterTemplate.Columns.Add(gridViewDateTimeColumn1);
            this.logGrid.MasterTemplate.Columns.Add(gridViewDateTimeColumn2);
            this.logGrid.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.logGrid.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.logGrid.MasterTemplate.EnableAlternatingRowColor = true;
            this.logGrid.MasterTemplate.EnableGrouping = false;
            this.logGrid.MasterTemplate.EnableSorting = false;
            this.logGrid.Name = "logGrid";
            this.logGrid.ReadOnly = true;
            // 
            // logGrid.RootElement
            // 
            this.logGrid.RootElement.AccessibleDescription = resources.GetString("logGrid.RootElement.AccessibleDescription");
            this.logGrid.RootElement.AccessibleName = resources.GetString("logGrid.RootElement.AccessibleName");
            this.logGrid.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("logGrid.RootElement.Alignment")));
            this.logGrid.RootElement.AngleTransform = ((float)(resources.GetObject("logGrid.RootElement.AngleTransform")));
            this.logGrid.RootElement.FlipText = ((bool)(resources.GetObject("logGrid.RootElement.FlipText")));
            this.logGrid.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("logGrid.RootElement.Margin")));
            this.logGrid.RootElement.Text = resources.GetString("logGrid.RootElement.Text");
            this.logGrid.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("logGrid.RootElement.TextOrientation")));
            this.logGrid.ShowGroupPanel = false;
            this.logGrid.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.logGrid_CellFormatting);
            this.logGrid.SelectionChanged += new System.EventHandler(this.MasterTemplate_SelectionChanged);
            // 
            // lblDurationTimeValue
            // 
            resources.ApplyResources(this.lblDurationTimeValue, "lblDurationTimeValue");
            this.lblDurationTimeValue.Name = "lblDurationTimeValue";
            // 
            // lblDurationTimeValue.RootElement
            // 
            this.lblDurationTimeValue.RootElement.AccessibleDescription = resources.GetString("lblDurationTimeValue.RootElement.AccessibleDescription");
            this.lblDurationTimeValue.RootElement.AccessibleName = resources.GetString("lblDurationTimeValue.RootElement.AccessibleName");
            this.lblDurationTimeValue.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDurationTimeValue.RootElement.Alignment")));
            this.lblDurationTimeValue.RootElement.AngleTransform = ((float)(resources.GetObject("lblDurationTimeValue.RootElement.AngleTransform")));
            this.lblDurationTimeValue.RootElement.FlipText = ((bool)(resources.GetObject("lblDurationTimeValue.RootElement.FlipText")));
            this.lblDurationTimeValue.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblDurationTimeValue.RootElement.Margin")));
            this.lblDurationTimeValue.RootElement.Text = resources.GetString("lblDurationTimeValue.RootElement.Text");
            this.lblDurationTimeValue.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblDurationTimeValue.RootElement.TextOrientation")));
            // 
            // lblFinishTimeValue
            // 
            resources.ApplyResources(this.lblFinishTimeValue, "lblFinishTimeValue");
            this.lblFinishTimeValue.Name = "lblFinishTimeValue";
            // 
            // lblFinishTimeValue.RootElement
            // 
            this.lblFinishTimeValue.RootElement.AccessibleDescription = resources.GetString("lblFinishTimeValue.RootElement.AccessibleDescription");
            this.lblFinishTimeValue.RootElement.AccessibleName = resources.GetString("lblFinishTimeValue.RootElement.AccessibleName");
            this.lblFinishTimeValue.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFinishTimeValue.RootElement.Alignment")));
            this.lblFinishTimeValue.RootElement.AngleTransform = ((float)(resources.GetObject("lblFinishTimeValue.RootElement.AngleTransform")));
            this.lblFinishTimeValue.RootElement.FlipText = ((bool)(resources.GetObject("lblFinishTimeValue.RootElement.FlipText")));
            this.lblFinishTimeValue.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblFinishTimeValue.RootElement.Margin")));
            this.lblFinishTimeValue.RootElement.Text = resources.GetString("lblFinishTimeValue.RootElement.Text");
            this.lblFinishTimeValue.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblFinishTimeValue.RootElement.TextOrientation")));
            // 
            // lblStartTimeValue
            // 
            resources.ApplyResources(this.lblStartTimeValue, "lblStartTimeValue");
            this.lblStartTimeValue.Name = "lblStartTimeValue";
            // 
            // lblStartTimeValue.RootElement
            // 
            this.lblStartTimeValue.RootElement.AccessibleDescription = resources.GetString("lblStartTimeValue.RootElement.AccessibleDescription");
            this.lblStartTimeValue.RootElement.AccessibleName = resources.GetString("lblStartTimeValue.RootElement.AccessibleName");
            this.lblStartTimeValue.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStartTimeValue.RootElement.Alignment")));
            this.lblStartTimeValue.RootElement.AngleTransform = ((float)(resources.GetObject("lblStartTimeValue.RootElement.AngleTransform")));
            this.lblStartTimeValue.RootElement.FlipText = ((bool)(resources.GetObject("lblStartTimeValue.RootElement.FlipText")));
            this.lblStartTimeValue.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblStartTimeValue.RootElement.Margin")));
            this.lblStartTimeValue.RootElement.Text = resources.GetString("lblStartTimeValue.RootElement.Text");
            this.lblStartTimeValue.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblStartTimeValue.RootElement.TextOrientation")));
            // 
            // radLabel3
            // 
            resources.ApplyResources(this.radLabel3, "radLabel3");
            this.radLabel3.Name = "radLabel3";
            // 
            // radLabel3.RootElement
            // 
            this.radLabel3.RootElement.AccessibleDescription = resources.GetString("radLabel3.RootElement.AccessibleDescription");
            this.radLabel3.RootElement.AccessibleName = resources.GetString("radLabel3.RootElement.AccessibleName");
            this.radLabel3.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel3.RootElement.Alignment")));
            this.radLabel3.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel3.RootElement.AngleTransform")));
            this.radLabel3.RootElement.FlipText = ((bool)(resources.GetObject("radLabel3.RootElement.FlipText")));
            this.radLabel3.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel3.RootElement.Margin")));
            this.radLabel3.RootElement.Text = resources.GetString("radLabel3.RootElement.Text");
            this.radLabel3.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel3.RootElement.TextOrientation")));
            // 
            // radLabel2
            // 
            resources.ApplyResources(this.radLabel2, "radLabel2");
            this.radLabel2.Name = "radLabel2";
            // 
            // radLabel2.RootElement
            // 
            this.radLabel2.RootElement.AccessibleDescription = resources.GetString("radLabel2.RootElement.AccessibleDescription");
            this.radLabel2.RootElement.AccessibleName = resources.GetString("radLabel2.RootElement.AccessibleName");
            this.radLabel2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel2.RootElement.Alignment")));
            this.radLabel2.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel2.RootElement.AngleTransform")));
            this.radLabel2.RootElement.FlipText = ((bool)(resources.GetObject("radLabel2.RootElement.FlipText")));
            this.radLabel2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel2.RootElement.Margin")));
            this.radLabel2.RootElement.Text = resources.GetString("radLabel2.RootElement.Text");
            this.radLabel2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel2.RootElement.TextOrientation")));
            // 
            // radLabel1
            // 
            resources.ApplyResources(this.radLabel1, "radLabel1");
            this.radLabel1.Name = "radLabel1";
            // 
            // radLabel1.RootElement
            // 
            this.radLabel1.RootElement.AccessibleDescription = resources.GetString("radLabel1.RootElement.AccessibleDescription");
            this.radLabel1.RootElement.AccessibleName = resources.GetString("radLabel1.RootElement.AccessibleName");
            this.radLabel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel1.RootElement.Alignment")));
            this.radLabel1.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel1.RootElement.AngleTransform")));
            this.radLabel1.RootElement.FlipText = ((bool)(resources.GetObject("radLabel1.RootElement.FlipText")));
            this.radLabel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel1.RootElement.Margin")));
            this.radLabel1.RootElement.Text = resources.GetString("radLabel1.RootElement.Text");
            this.radLabel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel1.RootElement.TextOrientation")));
            // 
            // imgStatus
            // 
            resources.ApplyResources(this.imgStatus, "imgStatus");
            this.imgStatus.Name = "imgStatus";
            this.imgStatus.TabStop = false;
            // 
            // radLabel4
            // 
            resources.ApplyResources(this.radLabel4, "radLabel4");
            this.radLabel4.Name = "radLabel4";
            // 
            // radLabel4.RootElement
            // 
            this.radLabel4.RootElement.AccessibleDescription = resources.GetString("radLabel4.RootElement.AccessibleDescription");
            this.radLabel4.RootElement.AccessibleName = resources.GetString("radLabel4.RootElement.AccessibleName");
            this.radLabel4.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel4.RootElement.Alignment")));
            this.radLabel4.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel4.RootElement.AngleTransform")));
            this.radLabel4.RootElement.FlipText = ((bool)(resources.GetObject("radLabel4.RootElement.FlipText")));
            this.radLabel4.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel4.RootElement.Margin")));
            this.radLabel4.RootElement.Text = resources.GetString("radLabel4.RootElement.Text");
            this.radLabel4.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel4.RootElement.TextOrientation")));
            // 
            // radLabel5
            // 
            resources.ApplyResources(this.radLabel5, "radLabel5");
            this.radLabel5.Name = "radLabel5";
            // 
            // radLabel5.RootElement
            // 
            this.radLabel5.RootElement.AccessibleDescription = resources.GetString("radLabel5.RootElement.AccessibleDescription");
            this.radLabel5.RootElement.AccessibleName = resources.GetString("radLabel5.RootElement.AccessibleName");
            this.radLabel5.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel5.RootElement.Alignment")));
            this.radLabel5.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel5.RootElement.AngleTransform")));
            this.radLabel5.RootElement.FlipText = ((bool)(resources.GetObject("radLabel5.RootElement.FlipText")));
            this.radLabel5.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel5.RootElement.Margin")));
            this.radLabel5.RootElement.Text = resources.GetString("radLabel5.RootElement.Text");
            this.radLabel5.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel5.RootElement.TextOrientation")));
            // 
            // radLabel6
            // 
            resources.ApplyResources(this.radLabel6, "radLabel6");
            this.radLabel6.Name = "radLabel6";
            // 
            // radLabel6.RootElement
            // 
            this.radLabel6.RootElement.AccessibleDescription = resources.GetString("radLabel6.RootElement.AccessibleDescription");
            this.radLabel6.RootElement.AccessibleName = resources.GetString("radLabel6.RootElement.AccessibleName");
            this.radLabel6.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel6.RootElement.Alignment")));
            this.radLabel6.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel6.RootElement.AngleTransform")));
            this.radLabel6.RootElement.FlipText = ((bool)(resources.GetObject("radLabel6.RootElement.FlipText")));
            this.radLabel6.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel6.RootElement.Margin")));
            this.radLabel6.RootElement.Text = resources.GetString("radLabel6.RootElement.Text");
            this.radLabel6.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel6.RootElement.TextOrientation")));
            // 
            // lblPolicyNameValue
            // 
            resources.ApplyResources(this.lblPolicyNameValue, "lblPolicyNameValue");
            this.lblPolicyNameValue.Name = "lblPolicyNameValue";
            // 
            // lblPolicyNameValue.RootElement
            // 
            this.lblPolicyNameValue.RootElement.AccessibleDescription = resources.GetString("lblPolicyNameValue.RootElement.AccessibleDescription");
            this.lblPolicyNameValue.RootElement.AccessibleName = resources.GetString("lblPolicyNameValue.RootElement.AccessibleName");
            this.lblPolicyNameValue.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPolicyNameValue.RootElement.Alignment")));
            this.lblPolicyNameValue.RootElement.AngleTransform = ((float)(resources.GetObject("lblPolicyNameValue.RootElement.AngleTransform")));
            this.lblPolicyNameValue.RootElement.FlipText = ((bool)(resources.GetObject("lblPolicyNameValue.RootElement.FlipText")));
            this.lblPolicyNameValue.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblPolicyNameValue.RootElement.Margin")));
            this.lblPolicyNameValue.RootElement.MaxSize = new System.Drawing.Size(335, 15);
            this.lblPolicyNameValue.RootElement.Text = resources.GetString("lblPolicyNameValue.RootElement.Text");
            this.lblPolicyNameValue.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblPolicyNameValue.RootElement.TextOrientation")));
            // 
            // lblLaunchType
            // 
            resources.ApplyResources(this.lblLaunchType, "lblLaunchType");
            this.lblLaunchType.Name = "lblLaunchType";
            // 
            // lblLaunchType.RootElement
            // 
            this.lblLaunchType.RootElement.AccessibleDescription = resources.GetString("lblLaunchType.RootElement.AccessibleDescription");
            this.lblLaunchType.RootElement.AccessibleName = resources.GetString("lblLaunchType.RootElement.AccessibleName");
            this.lblLaunchType.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLaunchType.RootElement.Alignment")));
            this.lblLaunchType.RootElement.AngleTransform = ((float)(resources.GetObject("lblLaunchType.RootElement.AngleTransform")));
            this.lblLaunchType.RootElement.FlipText = ((bool)(resources.GetObject("lblLaunchType.RootElement.FlipText")));
            this.lblLaunchType.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblLaunchType.RootElement.Margin")));
            this.lblLaunchType.RootElement.Text = resources.GetString("lblLaunchType.RootElement.Text");
            this.lblLaunchType.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblLaunchType.RootElement.TextOrientation")));
            // 
            // lblStatusValue
            // 
            resources.ApplyResources(this.lblStatusValue, "lblStatusValue");
            this.lblStatusValue.Name = "lblStatusValue";
            // 
            // lblStatusValue.RootElement
            // 
            this.lblStatusValue.RootElement.AccessibleDescription = resources.GetString("lblStatusValue.RootElement.AccessibleDescription");
            this.lblStatusValue.RootElement.AccessibleName = resources.GetString("lblStatusValue.RootElement.AccessibleName");
            this.lblStatusValue.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStatusValue.RootElement.Alignment")));
            this.lblStatusValue.RootElement.AngleTransform = ((float)(resources.GetObject("lblStatusValue.RootElement.AngleTransform")));
            this.lblStatusValue.RootElement.FlipText = ((bool)(resources.GetObject("lblStatusValue.RootElement.FlipText")));
            this.lblStatusValue.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblStatusValue.RootElement.Margin")));
            this.lblStatusValue.RootElement.Text = resources.GetString("lblStatusValue.RootElement.Text");
            this.lblStatusValue.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblStatusValue.RootElement.TextOrientation")));
            // 
            // lblShowHideTaskLog
            // 
            resources.ApplyResources(this.lblShowHideTaskLog, "lblShowHideTaskLog");
            this.lblShowHideTaskLog.Name = "lblShowHideTaskLog";
            // 
            // lblShowHideTaskLog.RootElement
            // 
            this.lblShowHideTaskLog.RootElement.AccessibleDescription = resources.GetString("lblShowHideTaskLog.RootElement.AccessibleDescription");
            this.lblShowHideTaskLog.RootElement.AccessibleName = resources.GetString("lblShowHideTaskLog.RootElement.AccessibleName");
            this.lblShowHideTaskLog.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblShowHideTaskLog.RootElement.Alignment")));
            this.lblShowHideTaskLog.RootElement.AngleTransform = ((float)(resources.GetObject("lblShowHideTaskLog.RootElement.AngleTransform")));
            this.lblShowHideTaskLog.RootElement.FlipText = ((bool)(resources.GetObject("lblShowHideTaskLog.RootElement.FlipText")));
            this.lblShowHideTaskLog.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblShowHideTaskLog.RootElement.Margin")));
            this.lblShowHideTaskLog.RootElement.Text = resources.GetString("lblShowHideTaskLog.RootElement.Text");
            this.lblShowHideTaskLog.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblShowHideTaskLog.RootElement.TextOrientation")));
            // 
            // btnHideCollapse
            // 
            resources.ApplyResources(this.btnHideCollapse, "btnHideCollapse");
            this.btnHideCollapse.Name = "btnHideCollapse";
            // 
            // btnHideCollapse.RootElement
            // 
            this.btnHideCollapse.RootElement.AccessibleDescription = resources.GetString("btnHideCollapse.RootElement.AccessibleDescription");
            this.btnHideCollapse.RootElement.AccessibleName = resources.GetString("btnHideCollapse.RootElement.AccessibleName");
            this.btnHideCollapse.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnHideCollapse.RootElement.Alignment")));
            this.btnHideCollapse.RootElement.AngleTransform = ((float)(resources.GetObject("btnHideCollapse.RootElement.AngleTransform")));
            this.btnHideCollapse.RootElement.FlipText = ((bool)(resources.GetObject("btnHideCollapse.RootElement.FlipText")));
            this.btnHideCollapse.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnHideCollapse.RootElement.Margin")));
            this.btnHideCollapse.RootElement.Text = resources.GetString("btnHideCollapse.RootElement.Text");
            this.btnHideCollapse.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnHideCollapse.RootElement.TextOrientation")));
            this.btnHideCollapse.Click += new System.EventHandler(this.btnHideCollapse_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnHideCollapse.GetChildAt(0))).Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.btnHideCollapse.GetChildAt(0).GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // imageListArrow
            // 
            this.imageListArrow.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListArrow.ImageStream")));
            this.imageListArrow.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListArrow.Images.SetKeyName(0, "circle_green_up16.png");
            this.imageListArrow.Images.SetKeyName(1, "circle_green_bottom16.png");
            // 
            // imageListStatuses
            // 
            this.imageListStatuses.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatuses.ImageStream")));
            this.imageListStatuses.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStatuses.Images.SetKeyName(0, "execute24.png");
            this.imageListStatuses.Images.SetKeyName(1, "ok24.png");
            this.imageListStatuses.Images.SetKeyName(2, "error24.png");
            this.imageListStatuses.Images.SetKeyName(3, "cancel24.png");
            // 
            // radSeparator1
            // 
            resources.ApplyResources(this.radSeparator1, "radSeparator1");
            this.radSeparator1.Name = "radSeparator1";
            // 
            // radSeparator1.RootElement
            // 
            this.radSeparator1.RootElement.AccessibleDescription = resources.GetString("radSeparator1.RootElement.AccessibleDescription");
            this.radSeparator1.RootElement.AccessibleName = resources.GetString("radSeparator1.RootElement.AccessibleName");
            this.radSeparator1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radSeparator1.RootElement.Alignment")));
            this.radSeparator1.RootElement.AngleTransform = ((float)(resources.GetObject("radSeparator1.RootElement.AngleTransform")));
            this.radSeparator1.RootElement.FlipText = ((bool)(resources.GetObject("radSeparator1.RootElement.FlipText")));
            this.radSeparator1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radSeparator1.RootElement.Margin")));
            this.radSeparator1.RootElement.Text = resources.GetString("radSeparator1.RootElement.Text");
            this.radSeparator1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radSeparator1.RootElement.TextOrientation")));
            // 
            // logRichTextEdit
            // 
            resources.ApplyResources(this.logRichTextEdit, "logRichTextEdit");
            this.logRichTextEdit.Name = "logRichTextEdit";
            this.logRichTextEdit.ReadOnly = true;
            this.logRichTextEdit.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.logRichTextEdit_LinkClicked);
            // 
            // ScenarioServiceLogForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.logRichTextEdit);
            this.Controls.Add(this.radSeparator1);
            this.Controls.Add(this.lblDurationTimeValue);
            this.Controls.Add(this.lblFinishTimeValue);
            this.Controls.Add(this.lblStartTimeValue);
            this.Controls.Add(this.lblShowHideTaskLog);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.btnHideCollapse);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.logGrid);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.lblStatusValue);
            this.Controls.Add(this.lblLaunchType);
            this.Controls.Add(this.lblPolicyNameValue);
            this.Controls.Add(this.radLabel6);
            this.Controls.Add(this.radLabel5);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.imgStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ImageList = this.imageListArrow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScenarioServiceLogForm";
            // 
            // ScenarioServiceLogForm.RootElement
            // 
            this.RootElement.AccessibleDescription = resources.GetString("ScenarioServiceLogForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("ScenarioServiceLogForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ScenarioServiceLogForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("ScenarioServiceLogForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("ScenarioServiceLogForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ScenarioServiceLogForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("ScenarioServiceLogForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ScenarioServiceLogForm.RootElement.TextOrientation")));
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScenarioServiceLogForm_FormClosed);
            this.Shown += new System.EventHandler(this.ScenarioServiceLogForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.logGrid.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDurationTimeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFinishTimeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartTimeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPolicyNameValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLaunchType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowHideTaskLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHideCollapse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        

        private void FillGrid()
        {
            // Rows are cleared before the relation is added and again inside Fill, so the grid
            // always starts empty.
            logGrid.Rows.Clear();

            SetGridParams();
            Fill();
        }

        private void SetGridParams()
        {
            // The grid is made read-only and its columns fill the width again here, after the
            // designer values.
            logGrid.AllowAddNewRow = true;
            logGrid.ReadOnly = true;
            logGrid.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            // Turns the flat rows into a tree: a row whose ParentID equals another row's Id nests
            // under it, and ParentID 0 stays at the top level because issued ids start at 1.
            logGrid.Relations.AddSelfReference(logGrid.MasterTemplate, ID_COLUMN, PARENT_ID_COLUMN);
        }

        private void Fill()
        {
            logGrid.Rows.Clear();

            // Both id maps start empty on each load, so ids are numbered from 1 for this run only.
            _dictDbIds.Clear();
            _dictInternalIds.Clear();

            TaskServiceLogItem[] taskRecords;
            // On a failed call the error is shown and the grid stays empty; the footer is already
            // filled.
            SmError errorCode = ScriptManager.Helpers.Singleton<ServerWrapper>.Instance.Server.GetTaskServiceLogItems(out taskRecords, _scenarioServiceLogItem.ExecRowId);
            if (errorCode != SmError.Success)
            {
                RadMessageBox.Show(this, ErrorMessages.GetMessage(errorCode), strings.ErrorWord);
                return;
            }

            // Records are processed in the order the server returns them; a new task row begins
            // whenever TaskLineNumber differs from the previous record's.
            int lastTaskLine = 0;
            GridViewRowInfo lastTaskRow = null;
            int lastParentInternalTaskId = 0;
            // Holds the EndTime of the latest record, which becomes the finish time of the current
            // task row once the next task row starts or the loop ends.
            DateTime previousFinish = DateTime.Now;

            foreach (var taskRecord in taskRecords)
            {
                // Only the record that opens a task line can skip its database row, when its
                // DbName is empty; later records for the same line always add one.
                bool createDatabaseNode = true;

                if (taskRecord.TaskLineNumber != lastTaskLine)
                {
                    int internalTaskId = this.GetInternalTaskId(taskRecord.TaskId, taskRecord.TaskLineNumber);
                    lastParentInternalTaskId = internalTaskId;
                    if (lastTaskRow != null)
                        UpdateFinishTime(lastTaskRow, previousFinish);

                    // Строка с именем задачи 
                    createDatabaseNode = (string.IsNullOrEmpty(taskRecord.DbName) ? false : true);
                    // The task row gets no finish time yet, so its FinishTime and Duration cells
                    // stay empty until UpdateFinishTime.
                    GridViewRowInfo rowInfoTask = AddNewRow(internalTaskId, 0, taskRecord.TaskName, taskRecord.StartTime, null, taskRecord.Result);
                    lastTaskRow = rowInfoTask;
                }

                lastTaskLine = taskRecord.TaskLineNumber;
                previousFinish = taskRecord.EndTime;
                // Each record's messages go to its task row and, below, to its database row, so
                // selecting a task shows the log of all its databases. Example ids for records
                // (5,1,A), (5,1,B), (5,2,A): task 1, A 2, B 3, then task 4, A 5.
                AddOutputMessage(lastParentInternalTaskId, taskRecord.TaskMessages);
                UpdateTaskStatus(lastTaskRow, taskRecord.Result);

                if (createDatabaseNode)
                {
                    // Строка с именем БД
                    int internalDbId = this.GetInternalTaskId(taskRecord.TaskId, taskRecord.TaskLineNumber, taskRecord.DbName);
                    GridViewRowInfo rowInfoDb = AddNewRow(internalDbId, lastParentInternalTaskId, taskRecord.DbName, taskRecord.StartTime, taskRecord.EndTime, taskRecord.Result);
                    // The record is kept in the Tag so that SelectRow can match task, line and
                    // database name.
                    rowInfoDb.Tag = taskRecord;
                    AddOutputMessage(internalDbId, taskRecord.TaskMessages);
                }
            }

            // Closes the last task row; with no records lastTaskRow is null and UpdateFinishTime
            // does nothing.
            UpdateFinishTime(lastTaskRow, previousFinish);
        }

        private GridViewRowInfo AddNewRow(int id, int parentId, string name, DateTime startTime, DateTime? finishTime, ServiceLogTaskError? status)
        {
            // Values are passed in column order: Id, ParentID, Name, StartTime, FinishTime,
            // Duration, Status.
            if (finishTime == null)
                logGrid.MasterTemplate.Rows.Add(id, parentId, name, startTime, null, null, ErrorMessages.GetTaskLogError(status));
            else
                logGrid.MasterTemplate.Rows.Add(id, parentId, name, startTime, finishTime.Value, DateTimeHelper.GetDuration(startTime, finishTime.Value), ErrorMessages.GetTaskLogError(status));
            // Returns the row just added, which is the last row of the master template.
            return logGrid.MasterTemplate.Rows[logGrid.MasterTemplate.Rows.Count - 1];
        }

        private static void UpdateFinishTime(GridViewRowInfo taskRow, DateTime dtFinish)
        {
            if (taskRow != null)
            {
                // Duration is recomputed from the StartTime already stored in the row.
                var dtStart = taskRow.Cells[NAME_STARTTIME_COLUMN].Value as DateTime?;
                taskRow.Cells[NAME_FINISHTIME_COLUMN].Value = dtFinish;
                taskRow.Cells[NAME_DURATION_COLUMN].Value = DateTimeHelper.GetDuration(dtStart.Value, dtFinish);
            }
        }

        private static void UpdateTaskStatus(GridViewRowInfo taskRow, ServiceLogTaskError? status)
        {
            // The Tag holds the status last applied by this method; rows from AddNewRow start with
            // no Tag.
            var currentStatus = taskRow.Cells[STATUS_TEXT_COLUMN].Tag as ServiceLogTaskError?;

            bool bUpdated = false;
            // Null, Canceled and Error always overwrite; Success writes only when no status is
            // recorded yet. So Success then Error shows Error, while Error then Success keeps
            // Error.
            if (status == null || status == ServiceLogTaskError.Canceled || status == ServiceLogTaskError.Error)
            {
                bUpdated = true;
            }
            else if (status == ServiceLogTaskError.Success && currentStatus == null)
            {
                bUpdated = true;
            }

            if (bUpdated)
            {
                string errorText = ErrorMessages.GetTaskLogError(status);
                taskRow.Cells[STATUS_TEXT_COLUMN].Value = errorText;
                taskRow.Cells[STATUS_TEXT_COLUMN].Tag = status;
            }
        }

        /// <summary>
        /// Maps each distinct task, line and database combination to its own grid id, numbered from
        /// 1 in the order first requested. Fill clears the map before each load. A null dbName
        /// yields the task-row id.
        /// </summary>
        private int GetInternalTaskId(int taskId, int lineNumber, string dbName = null)
        {
            int internalDbId = 0;
            if (dbName != null)
            {
                internalDbId = GetDatabaseId(dbName);
            }
            var key = Tuple.Create(taskId, lineNumber, internalDbId);
            int internalTaskId;
            if (!_dictInternalIds.TryGetValue(key, out internalTaskId))
            {
                // Entries are only added, or all cleared together, so Count + 1 issues 1, 2, 3 and
                // so on in order of first request.
                internalTaskId = _dictInternalIds.Count + 1;
                _dictInternalIds[key] = internalTaskId;
            }
            return internalTaskId;
        }

        private int GetDatabaseId(string dbName)
        {
            int dbId = -1;
            if (dbName != null)
            {
                // The next number is computed before the lookup and kept only when the name is
                // new; a known name returns its first number.
                dbId = _dictDbIds.Count + 1;
                if (_dictDbIds.ContainsKey(dbName))
                {
                    dbId = _dictDbIds[dbName];
                }
                else
                {
                    _dictDbIds[dbName] = dbId;
                }
            }
            return dbId;
        }
        #endregion
    }
}
