/*
 * Shows one database's status, recovery model, last backup times, file sizes and size history, and
 * hosts an embedded maintenance-log view. A caller picks the database through SetData, which finds
 * or creates a cached entry keyed by server and database name and then calls RefreshGUI.
 * RefreshGUI moves each entry through the Unknown, Checking and DataRecieved states: it starts a
 * BackgroundWorker that fills the entry off the UI thread, and a half-second timer that animates
 * the wait text until the data arrives. When the worker finishes, the blocks are redrawn only if
 * the finished entry is still the current one. The size block switches between a grid of current
 * sizes and a stacked-area chart of daily history, and a label under it shows average growth for
 * either the chart period or the whole history.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using ScriptManager.GUI.Custom;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;

namespace ScriptManager.GUI.MainContentSubForms.DatabaseForm
{
    public partial class DatabaseInfoForm : RadForm
    {
        #region CONSTS / STATIC

        private const string DATA_SERIES_NAME = "Data";
        private const string RESERVED_SERIES_NAME = "Reserved";
        private const string LOG_SERIES_NAME = "Log";

        /// <summary>
        /// Chart button geometry in unscaled pixels; PlaceChartButton passes each value through
        /// SMUtils.GetWithRatio before using it.
        /// </summary>
        private const int CHART_BUTTON_SIZE = 16;
        private const int CHART_BUTTON_RIGHT_MARGIN = 4;
        private const int CHART_BUTTON_TOP_MARGIN = 3;
        private const int CHART_BUTTON_SPACING = 2;

        /// <summary>
        /// Indexes into dbStatusImageList that match the order in which the designer adds the
        /// normal icon and then the error icon.
        /// </summary>
        private const int DB_OK_IMAGE_INDEX = 0;
        private const int DB_ERR_IMAGE_INDEX = 1;

        /// <summary>
        /// Item indexes in selnorenPanelDbInfo, matching the order set in InitializeCommonInfoBlock.
        /// </summary>
        private const int DB_INFO_BLOCK_STATUS_INDEX = 0;
        private const int DB_INFO_BLOCK_REC_MODEL_INDEX = 1;
        private const int DB_INFO_BLOCK_LAST_BACKUP_INDEX = 2;
        private const int DB_INFO_BLOCK_TRANSLOG_LAST_BACKUP_INDEX = 3;

        /// <summary>
        /// The flag is static, so hiding or showing the legend on one instance carries over to
        /// every instance and to every database shown later.
        /// </summary>
        private static bool _showLegend = true;

        #endregion

        #region FIELDS

        /// <summary>
        /// Cache of per-database entries keyed by GetDbInfoKey. This class only adds entries, so a
        /// database that is revisited reuses its earlier state and fetched data.
        /// </summary>
        private readonly Dictionary<string, DatabaseChacheInfo> m_dictDbInfos = new Dictionary<string, DatabaseChacheInfo>();
        /// <summary>
        /// Guards the dictionary and the state checks in linkRefresh_LinkClicked, because
        /// backgroundWorker_DoWork reads the dictionary on a worker thread while the UI thread adds
        /// entries.
        /// </summary>
        private readonly object _objLocker = new object();

        /// <summary>
        /// These chart controls are built in code rather than by the designer, and
        /// AddChartControlsToForm gives them their parents.
        /// </summary>
        private RadButton btnHideShowLegend;
        private RadButton btnChangeInterval;
        private Chart stdChartControl;
        private RadLabel lblNoData;

        /// <summary>
        /// Number of dots in the animated wait text. It cycles from 0 to 5 across timer ticks.
        /// </summary>
        private DatabaseServiceLogForm _logForm;
        private int _dotsCount;

        #endregion

        #region CTORS

        /// <summary>
        /// Order matters here. The chart copies gridSizes' designer size and location before
        /// InitializeGridSize changes the grid, and CreateServiceLogForm sizes the log view from
        /// logPanel's designer size.
        /// </summary>
        public DatabaseInfoForm()
        {
            Program.Log("Constructs DatabaseInfoForm ...");

            InitializeComponent();

            MoveIncreaseDbSizeLabel();
            // Each call moves the growth label 3 pixels down, so the two calls move it 6 pixels in
            // total.
            MoveIncreaseDbSizeLabel(); // fo down sized db labels

            lblIncreaseForPeriods.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;

            radSplitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // Fixes the top split panel at its current designer height (344). The bottom panel,
            // which holds the service log, takes whatever space remains when the form resizes.
            radSplitContainer.SplitPanels[0].SizeInfo.AbsoluteSize = new System.Drawing.Size(0, radSplitContainer.SplitPanels[0].Height);
            radSplitContainer.SplitPanels[0].SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;

            radSplitContainer.SplitPanels[1].SizeInfo.SizeMode = SplitPanelSizeMode.Fill;

            InitializeSizeChartComponent();
            InitializeCommonInfoBlock();

            InitializeGridSize();

            CreateServiceLogForm();

            // Starts as a single space. FillChartWithSizeHistory resets it to the same value when
            // no chart can be drawn.
            lblIncreaseForPeriods.Text = " ";

            SetColors();
        }

        /// <summary>
        /// Rows 0 to 3 set here are the positions that the DB_INFO_BLOCK_* constants address later.
        /// The status row starts blank; UpdateGUIExceptServiceLog and SetDbState fill the values.
        /// </summary>
        private void InitializeCommonInfoBlock()
        {
            selnorenPanelDbInfo.ChangeItem(0, strings.StatusWord, "", null);
            selnorenPanelDbInfo.ChangeItem(1, strings.RecoveryModelWord, "", null);
            selnorenPanelDbInfo.ChangeItem(2, strings.DBForm_LastBackupWord, "", null);
            selnorenPanelDbInfo.ChangeItem(3, strings.DBForm_LastBackupLogWord, "", null);
        }

        /// <summary>
        /// Scrolling is switched off because FillTableWithSize and the Resize handler set the row
        /// height to the grid height divided by the row count, so all rows fit without scrolling.
        /// </summary>
        private void InitializeGridSize()
        {
            gridSizes.VerticalScroll.Enabled = gridSizes.HorizontalScroll.Enabled = false;
            gridSizes.VerticalScrollState = ScrollState.AlwaysShow;
            gridSizes.VerticalScroll.Maximum = gridSizes.VerticalScroll.Minimum = 0;

            gridSizes.GridViewElement.BorderWidth = 1;
            gridSizes.GridViewElement.DrawBorder = true;

            // The designer size (690 by 120) becomes the minimum, so anchoring can grow the grid
            // but not shrink it.
            gridSizes.MinimumSize = gridSizes.Size;

            gridSizes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        private void DatabaseInfoForm_Load(object sender, EventArgs e)
        {
            selnorenPanelDbInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            selnorenPanelDbFileSize.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            selnorenPanelServiceLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            selnorenPanelDbInfo.HeaderTitle = strings.DBForm_DbInfoBlockTitle;
            selnorenPanelDbFileSize.HeaderTitle = strings.DBForm_DbFileSizeBlockTitle;
            selnorenPanelServiceLog.HeaderTitle = strings.DBForm_ServiceLogBlockTitle;

            // The file-size panel keeps its designer size as a minimum and cannot be collapsed,
            // since its expand button is hidden.
            selnorenPanelDbFileSize.MinimumSize = selnorenPanelDbFileSize.Size;
            selnorenPanelDbFileSize.ControlBottomBound = true;
            // When this panel changes height, the sibling controls below it in the same parent
            // move by the same difference (see ChangeYPosForControlsBelow).
            selnorenPanelDbFileSize.HeighChanged += selnorenPanelControl_HeighChanged;
            selnorenPanelDbFileSize.ShowExpandButton = false;
        }

        #region SELNOREN Panels

        /// <summary>
        /// Embeds a DatabaseServiceLogForm in logPanel with a 2-pixel inset on every side. For the
        /// designer's 750 by 125 panel, the log view is 746 by 121 at (2, 2). Its content is loaded
        /// later through RefreshAsync in RefreshGUI.
        /// </summary>
        private void CreateServiceLogForm()
        {
            _logForm = new DatabaseServiceLogForm();
            logPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;

            _logForm.Location = new System.Drawing.Point(2, 2);
            _logForm.Size = new System.Drawing.Size(logPanel.Size.Width - 4, logPanel.Size.Height - 4);
            _logForm.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            logPanel.Controls.Add(_logForm);
            _logForm.Show();
        }

        #endregion SELNOREN

        private void SetColors()
        {
            selnorenPanelDbInfo.HeaderColor = selnorenPanelDbFileSize.HeaderColor = selnorenPanelServiceLog.HeaderColor = (GuiDesignInfo.INFO_BLOCK_HEADER_COLOR);
            selnorenPanelDbInfo.AlternateColor = 
            selnorenPanelDbFileSize.AlternateColor =
            selnorenPanelServiceLog.HeaderColor = GuiDesignInfo.INFO_BLOCK_ALTERNATE_COLOR;

            // All three action links take GuiDesignInfo's link color; linkErrorDetails keeps the
            // red set by the designer.
            linkBackupDatabase.LinkColor = linkRestoreFrombackup.LinkColor = linkRefresh.LinkColor = GuiDesignInfo.LINK_COLOR;
        }

        #region BackgroundWorker
        /// <summary>
        /// Runs on a worker thread. The argument is the dictionary key captured when the worker was
        /// started, so this fills the entry that was current at that moment, even if the user has
        /// since picked another database. The lock covers only the lookup; the entry's fields are
        /// then written here while the UI thread holds the same object.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Program.Log(" -- НАЧАЛО: Асинхронный запрос данных по базе -- ");

            var dbHashKey = e.Argument as string;

            DatabaseChacheInfo objDatabaseChacheInfo = null;
            lock (_objLocker)
            {
                m_dictDbInfos.TryGetValue(dbHashKey, out objDatabaseChacheInfo);
            }

            // One server call fills DbInfo, QueryErrorMessage and QueryErrorCode on the cached
            // entry. Chart history is gathered only on success; otherwise the lists stay as
            // RefreshGUI cleared them.
            objDatabaseChacheInfo.QueryErrorCode = Singleton<ServerWrapper>.Instance.Server.GetFullDbInfo(out objDatabaseChacheInfo.DbInfo, out objDatabaseChacheInfo.QueryErrorMessage, objDatabaseChacheInfo.ServerInfo, objDatabaseChacheInfo.DbName, true);

            // Set before the chart step, so ChartDataControlInTrialMode reports a drawable chart
            // for every entry filled here.
            objDatabaseChacheInfo.DbSizeHistoryForChartInfo.IsLicence_Pro = true;
            if (objDatabaseChacheInfo.QueryErrorCode == SmError.Success)
            {
                GetChartData(objDatabaseChacheInfo);
            }

            // The same entry object is handed back, so RunWorkerCompleted can compare it with
            // _curDbInfo.
            e.Result = objDatabaseChacheInfo;

            Program.Log(" -- КОНЕЦ: Асинхронный запрос данных по базе -- ");
        }
        /// <summary>
        /// Runs on the UI thread, because the worker was started from it. The handlers are detached
        /// because RefreshGUI creates a new worker for each query.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Program.Log(" -- НАЧАЛО: Обрабатываем асинхронно полученные данные по базе -- ");

            var bw = sender as BackgroundWorker;
            if (bw != null)
            {
                bw.DoWork -= backgroundWorker_DoWork;
                bw.RunWorkerCompleted -= backgroundWorker_RunWorkerCompleted;
            }

            var dbChacheInfo = e.Result as DatabaseChacheInfo;
            // The entry is marked DataRecieved even when the user has moved to another database. A
            // later SetData for this database then shows the cached result without a new query.
            dbChacheInfo.DbState = DbState.DataRecieved;
            if (dbChacheInfo == _curDbInfo)
            {
                // The state is now DataRecieved, so RefreshGUI fills the blocks from the entry and
                // leaves the service log alone.
                RefreshGUI(true, false);
            }

            Program.Log(" -- КОНЕЦ: Обрабатываем асинхронно полученные данные по базе -- ");
        }
        #endregion

        #region CHART

        /// <summary>
        /// Order matters here: PlaceChartButton reads the chart's width, so the chart must exist
        /// first, and AddChartControlsToForm expects all four objects to be built.
        /// </summary>
        private void InitializeSizeChartComponent()
        {
            CreateChartControl();
            CreateChangeIntervalButton();
            CreateShowHideLegendButton();
            CreateNoDataLable();
            AddChartControlsToForm();
        }

        /// <summary>
        /// Lays the chart over gridSizes with the same size and location. The Table and Chart
        /// buttons then toggle which of the two is visible.
        /// </summary>
        private void CreateChartControl()
        {
            stdChartControl = new Chart();
            stdChartControl.Size = gridSizes.Size;
            stdChartControl.Location = gridSizes.Location;
            stdChartControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            var chartArea = new ChartArea();
            chartArea.AxisX.TitleFont = new Font("Microsoft Sans Serif", 6.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            chartArea.AxisY.TitleFont = new Font("Microsoft Sans Serif", 6f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            // With Auto off, the inner plot position is given in percent of the chart area: it
            // starts 8% from the left and 4% from the top and is 80% high.
            chartArea.InnerPlotPosition.Auto = false;
            chartArea.InnerPlotPosition.Height = 80f;
            chartArea.InnerPlotPosition.Width = 100f;
            chartArea.InnerPlotPosition.X = 8f;
            chartArea.InnerPlotPosition.Y = 4f;
            chartArea.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            chartArea.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            chartArea.AxisY.MajorGrid.LineColor = Color.Silver;
            chartArea.AxisX.MajorGrid.LineColor = Color.Silver;
            chartArea.BackColor = Color.GhostWhite;

            stdChartControl.MouseClick += stdChartControl_MouseClick;
            stdChartControl.GetToolTipText += stdChartControl_GetToolTipText;
            stdChartControl.ChartAreas.Add(chartArea);

            var legend = new Legend();
            stdChartControl.Legends.Add(legend);

            stdChartControl.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Trebuchet MS", 7.2f, FontStyle.Bold);
            stdChartControl.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Trebuchet MS", 7.5f, FontStyle.Bold);
            // The X axis is not forced to start at zero, because its values are OLE Automation
            // dates for the checkpoints.
            stdChartControl.ChartAreas[0].AxisX.IsStartedFromZero = false;
        }

        private void CreateNoDataLable()
        {
            lblNoData = new RadLabel();
            lblNoData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lblNoData.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
            lblNoData.Location = new System.Drawing.Point(280, 64);
            lblNoData.Size = new System.Drawing.Size(49, 18);
            lblNoData.TextAlignment = ContentAlignment.MiddleCenter;
            lblNoData.Visible = false;
            lblNoData.Text = strings.NoData;
            lblNoData.BringToFront();
        }

        /// <summary>
        /// Starts disabled. ChartDataControlInTrialMode and PopulateChartData enable it once there
        /// is something to chart.
        /// </summary>
        private void CreateShowHideLegendButton()
        {
            btnHideShowLegend = new RadButton();
            btnHideShowLegend.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PlaceChartButton(btnHideShowLegend, 0);
            btnHideShowLegend.Text = ">";
            btnHideShowLegend.Click += HideShowChartLegend_Click;
            btnHideShowLegend.Enabled = false;
        }

        /// <summary>
        /// Starts disabled, like the legend button, and is enabled only when
        /// ChartDataControlInTrialMode finds the chart drawable.
        /// </summary>
        private void CreateChangeIntervalButton()
        {
            btnChangeInterval = new RadButton();
            btnChangeInterval.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PlaceChartButton(btnChangeInterval, 1);
            btnChangeInterval.Text = "...";
            btnChangeInterval.Click += ChangeChartInterval_Click;
            btnChangeInterval.Enabled = false;
        }

        /// <summary>
        /// Puts a square button in the chart's top-right corner, with row choosing the vertical
        /// slot. Before scaling, row 0 sits at y = 3 and row 1 at y = 3 + 1 × (16 + 2) = 21. With
        /// unscaled sizes, x is 690 − 16 − 4 = 670 for the 690-pixel chart.
        /// </summary>
        private void PlaceChartButton(RadButton button, int row)
        {
            var buttonSize = SMUtils.GetWithRatio(CHART_BUTTON_SIZE);
            var x = stdChartControl.Width - buttonSize - SMUtils.GetWithRatio(CHART_BUTTON_RIGHT_MARGIN);
            var y = SMUtils.GetWithRatio(CHART_BUTTON_TOP_MARGIN + row * (CHART_BUTTON_SIZE + CHART_BUTTON_SPACING));

            button.Size = new System.Drawing.Size(buttonSize, buttonSize);
            button.Location = new System.Drawing.Point(x, y);
        }

        /// <summary>
        /// lblNoData is added to the panel before the chart, so it gets the lower index in Controls
        /// and is drawn above the chart.
        /// </summary>
        private void AddChartControlsToForm()
        {
            stdChartControl.Controls.Add(btnChangeInterval);
            stdChartControl.Controls.Add(btnHideShowLegend);
            stdChartControl.Visible = true;
            stdChartControl.Show();

            selnorenPanelDbFileSize.Controls.Add(lblNoData);
            selnorenPanelDbFileSize.Controls.Add(stdChartControl);
        }

        /// <summary>
        /// Returns the chart to its blank state: no series, both buttons disabled and the no-data
        /// label hidden. UpdateGUIExceptServiceLog uses this while a query runs or after it fails.
        /// </summary>
        private void ClearChartControl()
        {
            stdChartControl.Series.Clear();
            btnHideShowLegend.Enabled = false;
            btnChangeInterval.Enabled = false;
            lblNoData.Visible = false;
        }

        /// <summary>
        /// Returns true when the current entry is not flagged IsLicence_Pro. In that case the chart
        /// is cleared and the label says it cannot be drawn. Otherwise both chart buttons are
        /// enabled and the label is hidden.
        /// </summary>
        private bool ChartDataControlInTrialMode()
        {
            var isPro = _curDbInfo.DbSizeHistoryForChartInfo.IsLicence_Pro;
            if (!isPro)
            {
                stdChartControl.Series.Clear();
                btnHideShowLegend.Enabled = false;
                btnChangeInterval.Enabled = false;
                lblNoData.Visible = true;

                SetNoDataLableText(strings.DbForm_CannotDrawChart);
            }
            else
            {
                btnHideShowLegend.Enabled = true;
                btnChangeInterval.Enabled = true;
                lblNoData.Visible = false;
            }

            return !isPro;
        }

        /// <summary>
        /// Centers the label horizontally in its parent by measuring the text with this form's font
        /// metrics. For a 752-pixel panel and a 100-pixel text width, x = 376 − 50 = 326; the Y
        /// position is kept.
        /// </summary>
        private void SetNoDataLableText(string text)
        {
            lblNoData.Text = text;

            var textSize = CreateGraphics().MeasureString(text, lblNoData.Font);
            var x = lblNoData.Parent.Width / 2 - (int)textSize.Width / 2;
            lblNoData.Location = new System.Drawing.Point(x, lblNoData.Location.Y);
        }

        /// <summary>
        /// Rebuilds three stacked-area series from the cached history, in the order used, reserved,
        /// log. The tooltip and ShowHideLegend address the series by index 0, 1 and 2, so this
        /// order must be kept. With fewer than two history points, only the no-data label is shown.
        /// </summary>
        private void PopulateChartData()
        {
            stdChartControl.Series.Clear();

            if (_curDbInfo.DbSizeHistoryForChartInfo.IsdbSizeCharIsEmpty)
            {
                btnHideShowLegend.Enabled = false;
                lblNoData.Visible = true;
                SetNoDataLableText(strings.NoData);
                return;
            }

            btnHideShowLegend.Enabled = true;
            lblNoData.Visible = false;

            // The sizes are whole megabytes, as produced by GetChartData.
            var unitSuffix = string.Format(" ({0})", strings.MbWord);

            var usedSeries = stdChartControl.Series.Add(strings.DataSize + unitSuffix);
            usedSeries.Color = Color.RoyalBlue;
            usedSeries.XValueType = ChartValueType.DateTime;
            usedSeries.YValueType = ChartValueType.Int64;
            usedSeries.ChartType = SeriesChartType.StackedArea;

            var reservedSeries = stdChartControl.Series.Add(strings.ReseivedSize + unitSuffix);
            reservedSeries.XValueType = ChartValueType.DateTime;
            reservedSeries.YValueType = ChartValueType.Int64;
            reservedSeries.ChartType = SeriesChartType.StackedArea;
            reservedSeries.Color = Color.FromArgb(115, 155, 255);

            var logSeries = stdChartControl.Series.Add(strings.LogSize + unitSuffix);
            logSeries.XValueType = ChartValueType.DateTime;
            logSeries.YValueType = ChartValueType.Int64;
            logSeries.ChartType = SeriesChartType.StackedArea;
            logSeries.Color = Color.Khaki;

            var history = _curDbInfo.DbSizeHistoryForChartInfo;
            // LogDataCollection's count is the loop bound. GetChartData appends to all three lists
            // in the same iteration, so the lists have equal length.
            for (var i = 0; i < history.LogDataCollection.Count; i++)
            {
                usedSeries.Points.AddXY(history.UsedDataCollection[i].CheckPoint.ToOADate(), (double)history.UsedDataCollection[i].Size);
                reservedSeries.Points.AddXY(history.ReservedDataCollection[i].CheckPoint.ToOADate(), (double)history.ReservedDataCollection[i].Size);
                logSeries.Points.AddXY(history.LogDataCollection[i].CheckPoint.ToOADate(), (double)history.LogDataCollection[i].Size);
            }

            // Axis-end margins are shown only for fewer than five points, for example the
            // four-point series that GetCheckPointData pads out from two or three days.
            stdChartControl.ChartAreas[0].AxisX.IsMarginVisible = usedSeries.Points.Count < 5;

            ShowHideLegend();
        }

        /// <summary>
        /// Flips the static flag. The arrow reads "&gt;" while the legend is shown and "&lt;" while
        /// it is hidden.
        /// </summary>
        private void HideShowChartLegend_Click(object sender, EventArgs e)
        {
            _showLegend = !_showLegend;
            btnHideShowLegend.Text = _showLegend ? ">" : "<";
            ShowHideLegend();
        }

        /// <summary>
        /// A right click anywhere on the chart opens the same period menu as the "..." button.
        /// </summary>
        private void stdChartControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ChangeChartInterval_Click(sender, e);
            }
        }

        /// <summary>
        /// For a hovered point, reads the value at the same index in all three series and lists the
        /// log, reserved and data sizes in MB. Casting to int drops any fractional part.
        /// </summary>
        private void stdChartControl_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                var pointIndex = e.HitTestResult.PointIndex;
                var dataSize = (int)stdChartControl.Series[0].Points[pointIndex].YValues[0];
                var reservedSize = (int)stdChartControl.Series[1].Points[pointIndex].YValues[0];
                var logSize = (int)stdChartControl.Series[2].Points[pointIndex].YValues[0];

                e.Text = string.Format("{0}: {1} ({6})\n{2}: {3} ({6})\n{4}: {5} ({6})",
                                       strings.LogSize, logSize,
                                       strings.ReseivedSize, reservedSize,
                                       strings.DataSize, dataSize,
                                       strings.MbWord);
            }
        }

        /// <summary>
        /// Needs the three series that PopulateChartData adds; the legend button that leads here is
        /// disabled while they are missing.
        /// </summary>
        private void ShowHideLegend()
        {
            stdChartControl.Series[0].IsVisibleInLegend =
            stdChartControl.Series[1].IsVisibleInLegend =
            stdChartControl.Series[2].IsVisibleInLegend = _showLegend;
        }

        /// <summary>
        /// Opens the period menu at the cursor only when the server is online and no worker is
        /// filling the entry, because picking a period queries the server.
        /// </summary>
        private void ChangeChartInterval_Click(object sender, EventArgs e)
        {
            if (_curDbInfo.ServerInfo.ConnectionStatus == ConnectionStatus.Online && _curDbInfo.DbState != DbState.Checking)
            {
                var menu = new RadContextMenu();
                AddContextMenuItems(menu);
                menu.Show(System.Windows.Forms.Cursor.Position);
            }
        }

        /// <summary>
        /// The Tag holds the ViewChartMode set in AddContextMenuItems. The history is fetched again
        /// synchronously on the UI thread and redrawn, and the growth label then covers the chosen
        /// interval.
        /// </summary>
        private void OnChangeChartInterval(object sender, EventArgs e)
        {
            var menuItem = sender as RadMenuItem;
            _curDbInfo.DbSizeHistoryForChartInfo.ViewChartMode = (ViewChartMode)menuItem.Tag;

            GetChartData(_curDbInfo);
            PopulateChartData();
            SetIncreaseDbSizeValues(_curDbInfo.IntervalInfoDataSize);
        }

        /// <summary>
        /// A new menu is built each time it opens. It has five period items, with the current mode
        /// checked, and each item routes its click to OnChangeChartInterval.
        /// </summary>
        private void AddContextMenuItems(RadContextMenu menu)
        {
            var currentMode = _curDbInfo.DbSizeHistoryForChartInfo.ViewChartMode;

            var items = new[]
            {
                new RadMenuItem(strings.ShowFor10Days) { Tag = ViewChartMode.Last10Days },
                new RadMenuItem(strings.ShowForLastMonth) { Tag = ViewChartMode.LastMonth },
                new RadMenuItem(strings.ShowForLast3Month) { Tag = ViewChartMode.Last3Month },
                new RadMenuItem(strings.ShowForLast6Month) { Tag = ViewChartMode.Last6Month },
                new RadMenuItem(strings.ShowForLastYear) { Tag = ViewChartMode.LastYear }
            };

            foreach (var item in items)
            {
                item.IsChecked = (ViewChartMode)item.Tag == currentMode;
                item.Click += OnChangeChartInterval;
            }

            foreach (var item in items)
            {
                menu.Items.Add(item);
            }
        }

        #endregion

        #region DATABASE_DATA
        /// <summary>
        /// Called after a successful query. When the chart can be drawn, it is populated and a view
        /// is picked by simulating a button click, so the click handler also sets the growth label.
        /// Fewer than two history points give the table with whole-history stats; otherwise the
        /// chart is shown with interval stats.
        /// </summary>
        private void FillChartWithSizeHistory()
        {
            var chartReady = !ChartDataControlInTrialMode();

            if (chartReady)
            {
                PopulateChartData();

                if (_curDbInfo.DbSizeHistoryForChartInfo.IsdbSizeCharIsEmpty)
                {
                    btnShowTable.PerformClick();
                }
                else
                {
                    btnShowChart.PerformClick();
                }
            }
            else
            {
                lblIncreaseForPeriods.Text = " ";
            }
        }

        /// <summary>
        /// Computes the start of the chart window from the current time. For example, Last10Days
        /// gives ten days back at the same time of day and LastMonth gives the same day one month
        /// back. Any other mode value leaves the current time.
        /// </summary>
        private static DateTime GetDateFrom(DatabaseChacheInfo dbInfo)
        {
            var dateFrom = DateTime.Now;

            switch (dbInfo.DbSizeHistoryForChartInfo.ViewChartMode)
            {
                case ViewChartMode.Last10Days:
                    dateFrom = DateTime.Now.AddDays(-10);
                    break;
                case ViewChartMode.LastMonth:
                    dateFrom = DateTime.Now.AddMonths(-1);
                    break;
                case ViewChartMode.Last3Month:
                    dateFrom = DateTime.Now.AddMonths(-3);
                    break;
                case ViewChartMode.Last6Month:
                    dateFrom = DateTime.Now.AddMonths(-6);
                    break;
                case ViewChartMode.LastYear:
                    dateFrom = DateTime.Now.AddYears(-1);
                    break;
            }

            return dateFrom;
        }

        /// <summary>
        /// Static and touching no controls, so the worker thread can call it as well as the UI
        /// thread. It clears the entry's three lists and refills them from GetCheckPointData.
        /// </summary>
        private static void GetChartData(DatabaseChacheInfo dbInfo)
        {
            Program.Log("НАЧАЛО: Пересчитываем данные для графиков размеров баз данных");

            var checkPoints = GetCheckPointData(dbInfo);

            Program.Log("Обрабатываем сырые данные");

            dbInfo.DbSizeHistoryForChartInfo.ClearData();

            if (checkPoints != null && checkPoints.Count > 0)
            {
                foreach (var checkPoint in checkPoints)
                {
                    // Integer division turns bytes into whole megabytes, so 5,767,168 bytes
                    // becomes 5 MB.
                    var logSize = checkPoint.LogFileSize / 1024L / 1024L;
                    var dataSize = checkPoint.DataFileSize / 1024L / 1024L;
                    var usedSize = checkPoint.UsedDataFileSpace / 1024L / 1024L;

                    var usedPoint = new ChartPointInfo { CheckPoint = checkPoint.CheckPoint, Size = usedSize };
                    // Reserved is the allocated data file size minus the used space. For example,
                    // a 500 MB data file with 320 MB used gives 180 MB.
                    var reservedPoint = new ChartPointInfo { CheckPoint = checkPoint.CheckPoint, Size = dataSize - usedSize };
                    var logPoint = new ChartPointInfo { CheckPoint = checkPoint.CheckPoint, Size = logSize };

                    // The three lists are appended together, so index i in each list refers to the
                    // same checkpoint.
                    dbInfo.DbSizeHistoryForChartInfo.LogDataCollection.Add(logPoint);
                    dbInfo.DbSizeHistoryForChartInfo.ReservedDataCollection.Add(reservedPoint);
                    dbInfo.DbSizeHistoryForChartInfo.UsedDataCollection.Add(usedPoint);
                }
            }

            Program.Log("КОНЕЦ: Пересчитываем данные для графиков размеров баз данных");
        }

        /// <summary>
        /// Queries size history from dateFrom onward and reduces it to one sample per calendar day,
        /// keeping the last sample seen for each day. It also sets IntervalInfoDataSize, which
        /// stays null when the server returns nothing. The returned list may be empty but is not
        /// null.
        /// </summary>
        private static List<DbSizeInfo> GetCheckPointData(DatabaseChacheInfo dbInfo)
        {
            Program.Log("НАЧАЛО: Получаем сырые данные");

            var dateFrom = GetDateFrom(dbInfo);
            var result = new List<DbSizeInfo>();
            dbInfo.IntervalInfoDataSize = null;

            Program.Log("Отправляем запрос в конфигурационную базу данных");

            DbSizeInfo[] history;
            Singleton<ServerWrapper>.Instance.Server.GetDatabaseSizeHistoryChanges(out history, dbInfo.ServerInfo.Id, dbInfo.DbName, dateFrom);

            if (history != null && history.Length > 0)
            {
                Program.Log("Полученны данные из конфигурационной базы данных. {0} результатов. Обрабатываем ...", history.Length);

                // Trace with samples Mon 08:00, Mon 20:00 and Tue 09:00. Mon 08:00 is held first.
                // Mon 20:00 falls on the same day and replaces it. Tue 09:00 starts a new day, so
                // Mon 20:00 is added and Tue 09:00 is held.
                DbSizeInfo lastOfDay = null;
                foreach (var sizeInfo in history)
                {
                    // Rows earlier than dateFrom are skipped here, in addition to the date passed
                    // to the server.
                    if (sizeInfo.CheckPoint >= dateFrom)
                    {
                        if (lastOfDay != null && !IsOneDay(sizeInfo.CheckPoint, lastOfDay.CheckPoint))
                        {
                            result.Add(ChangeDateAsNoon(lastOfDay));
                        }
                        lastOfDay = sizeInfo;
                    }
                }

                // The held sample is added unless the last result already falls on the same
                // calendar day. In the trace, this adds Tue 09:00 and gives two points.
                if (lastOfDay != null)
                {
                    var addLast = result.Count == 0;
                    if (!addLast)
                    {
                        addLast = !IsOneDay(result[result.Count - 1].CheckPoint, lastOfDay.CheckPoint);
                    }
                    if (addLast)
                    {
                        result.Add(ChangeDateAsNoon(lastOfDay));
                    }
                }

                // Two points become four: a copy of the first one day earlier is inserted, and the
                // count is then three, so a copy of the last one day later is appended. Three
                // points get only the earlier copy and also end at four. The trace becomes Sun
                // 20:00, Mon 20:00, Tue 09:00, Wed 09:00. A single point stays single, and
                // IsdbSizeCharIsEmpty treats it as empty.
                if (result.Count == 2 || result.Count == 3)
                {
                    AddCheckPointCopy(result, true);
                    if (result.Count == 3)
                    {
                        AddCheckPointCopy(result, false);
                    }
                }

                // Interval growth uses only the used data space, taken from the first and last
                // rows of the whole returned history before the per-day reduction.
                dbInfo.IntervalInfoDataSize = new DbSizeInfo
                {
                    FirstCheckPoint = history[0].CheckPoint,
                    FirstUsedDataFileSpace = history[0].UsedDataFileSpace,
                    LastCheckPoint = history.Last().CheckPoint,
                    LastUsedDataFileSpace = history.Last().UsedDataFileSpace
                };
            }

            Program.Log("КОНЕЦ: Получаем сырые данные");

            return result;
        }

        /// <summary>
        /// Adds a copy of an end point, shifted one day outward. The copy is a new object, so the
        /// original point's date is left unchanged.
        /// </summary>
        private static void AddCheckPointCopy(List<DbSizeInfo> checkPoints, bool firstPoint)
        {
            DbSizeInfo copy;
            if (firstPoint)
            {
                copy = GetShallowCopy(checkPoints[0]);
                copy.CheckPoint = copy.CheckPoint.AddDays(-1);
                checkPoints.Insert(0, copy);
                return;
            }

            copy = GetShallowCopy(checkPoints[checkPoints.Count - 1]);
            copy.CheckPoint = copy.CheckPoint.AddDays(1);
            checkPoints.Add(copy);
        }

        /// <summary>
        /// Creates a new instance with only the six listed fields; the First/Last fields are not
        /// carried over.
        /// </summary>
        private static DbSizeInfo GetShallowCopy(DbSizeInfo other)
        {
            return new DbSizeInfo
            {
                CheckPoint = other.CheckPoint,
                ServerId = other.ServerId,
                DataBaseName = other.DataBaseName,
                DataFileSize = other.DataFileSize,
                LogFileSize = other.LogFileSize,
                UsedDataFileSpace = other.UsedDataFileSpace
            };
        }

        private static DbSizeInfo ChangeDateAsNoon(DbSizeInfo dbSize)
        {
            return dbSize;
        }

        /// <summary>
        /// True when both values fall on the same calendar date, whatever the time of day.
        /// </summary>
        private static bool IsOneDay(DateTime one, DateTime two)
        {
            return one.Day == two.Day && one.Month == two.Month && one.Year == two.Year;
        }
        #endregion

        #region Software Logic
        /// <summary>
        /// Public entry point. It makes the named database current and refreshes every block,
        /// including the service log, checking the server's known connection status first.
        /// </summary>
        public void SetData(ServerInfo serverInfo, MaintenancePolicyInfo mpInfo, string dbName)
        {
            Program.Log(" ========= Setting new database info for " + dbName + " ========= ");

            SetCurrentDbInfo(serverInfo, mpInfo, dbName);

            RefreshGUI(true, true);

            Program.Log(" ========= Setting new database info for " + dbName + " ========= ");
        }

        /// <summary>
        /// The entry on display. Only SetCurrentDbInfo replaces it, and the timer, the handlers and
        /// the worker's completion all compare against it.
        /// </summary>
        private DatabaseChacheInfo _curDbInfo;
        /// <summary>
        /// Created once in StartCheckStatusTimer and reused afterwards.
        /// </summary>
        private Timer _timerCheckStatus;

        private void SetCurrentDbInfo(ServerInfo serverInfo, MaintenancePolicyInfo mpInfo, string dbName)
        {
            Program.Log("НАЧАЛО: Устанавливаем текущую базу данных (" + dbName + ")");

            DatabaseChacheInfo prevDbInfo;

            Program.Log("Находим кешированные данные по базе ...");

            // The lock is needed because a running worker may read the dictionary. New entries
            // start in the Unknown state, so RefreshGUI will start a query for them.
            lock (_objLocker)
            {
                prevDbInfo = _curDbInfo;
                var dbKey = GetDbInfoKey(serverInfo.Name, dbName);
                if (!m_dictDbInfos.TryGetValue(dbKey, out _curDbInfo))
                {
                    _curDbInfo = new DatabaseChacheInfo(serverInfo, mpInfo, dbName);
                    m_dictDbInfos.Add(dbKey, _curDbInfo);
                }
            }

            // The chart period carries over from the previous database. Unless the worker is still
            // filling this entry, the chart data is recomputed here with a synchronous server call
            // on the UI thread.
            if (prevDbInfo != null)
            {
                _curDbInfo.DbSizeHistoryForChartInfo.ViewChartMode = prevDbInfo.DbSizeHistoryForChartInfo.ViewChartMode;
                if (_curDbInfo.DbState != DbState.Checking)
                {
                    GetChartData(_curDbInfo);
                }
            }

            Program.Log("КОНЕЦ: Устанавливаем текущую базу данных (" + dbName + ")");
        }

        /// <summary>
        /// Chooses the work from the entry's state. Unknown starts a query, unless the server is
        /// known to be offline and checkServerStatus is set. Checking shows blank blocks while the
        /// query runs. DataRecieved fills the blocks from the cache.
        /// </summary>
        private void RefreshGUI(bool checkServerStatus, bool refreshServceLog)
        {
            Program.Log("НАЧАЛО: Обновление данных формы базы (checkServerStatus:" + checkServerStatus + ", refreshServceLog: " + refreshServceLog + ")");

            // Stops any wait animation left over from the previous entry before deciding what to
            // show.
            StopCheckStatusTimer();
            linkErrorDetails.Visible = false;

            if (_curDbInfo.DbState == DbState.Unknown)
            {
                // No worker is started here. The blocks are cleared, the status shows no
                // connection, and the size block shows no-connection labels. The entry stays
                // Unknown, so the next visit tries again.
                if (_curDbInfo.ServerInfo.ConnectionStatus == ConnectionStatus.Offline && checkServerStatus)
                {
                    UpdateGUIExceptServiceLog(true);
                    SetConnectionStatusUsingServerStatus();
                    SetNoConnectionLabelsForDbSizeBlock();
                }
                else
                {
                    var worker = new BackgroundWorker();
                    worker.DoWork += backgroundWorker_DoWork;
                    worker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;

                    // The key is captured before the worker starts, so the result lands in this
                    // entry even if _curDbInfo changes meanwhile.
                    var dbHashKey = GetDbInfoKey();

                    // Set before the worker starts. The Refresh link and the period menu then
                    // ignore requests, and SetCurrentDbInfo skips recomputing chart data, until
                    // RunWorkerCompleted moves the entry on.
                    _curDbInfo.DbState = DbState.Checking;
                    _curDbInfo.QueryErrorCode = SmError.Unknown;
                    _curDbInfo.DbSizeHistoryForChartInfo.ClearData();

                    UpdateGUIExceptServiceLog(true);
                    StartCheckStatusTimer();

                    Program.Log("Отправляем асинхронный запрос на получение данных по базе ... ");
                    worker.RunWorkerAsync(dbHashKey);
                }
            }
            else if (_curDbInfo.DbState == DbState.Checking)
            {
                // Reached when a database is selected again while its worker is still running. The
                // blocks stay blank and the animation resumes until RunWorkerCompleted redraws
                // them.
                UpdateGUIExceptServiceLog(true);
                StartCheckStatusTimer();
            }
            else if (_curDbInfo.DbState == DbState.DataRecieved)
            {
                UpdateGUIExceptServiceLog(false);
            }

            SetTitleString();

            // The service log is loaded through its own form, whatever the database state.
            if (refreshServceLog)
            {
                Program.Log("Отправляем асинхронный запрос на получение данных по журналу обслуживания ... ");
                _logForm.RefreshAsync(_curDbInfo.MpInfo.Id, _curDbInfo.DbName);
            }

            Program.Log("КОНЕЦ: Обновление данных формы базы (checkServerStatus:" + checkServerStatus + ", refreshServceLog: " + refreshServceLog + ")");
        }

        /// <summary>
        /// With clearAll, blanks everything. After a successful query, fills the status, the table
        /// and the chart. Otherwise shows the error state. The last three info rows are rewritten
        /// on every call and stay blank unless the query succeeded.
        /// </summary>
        private void UpdateGUIExceptServiceLog(bool clearAll = false)
        {
            Program.Log("НАЧАЛО: Обновляем данные бызы на форме кроме журнала обслуживания (clearAll: " + clearAll + ")");

            var recoveryModel = "";
            var lastBackup = "";
            var lastLogBackup = "";

            if (clearAll)
            {
                SetDbState(false, "");
                gridSizes.Rows.Clear();
                ClearChartControl();
            }
            else if (_curDbInfo.QueryErrorCode == SmError.Success)
            {
                SetDbState(false, strings.OkWord);

                recoveryModel = _curDbInfo.DbInfo.RecoveryModel;
                lastBackup = DateStringConverter.Convert(_curDbInfo.DbInfo.LastBackupDataFile);
                lastLogBackup = DateStringConverter.Convert(_curDbInfo.DbInfo.LastBackupLogFile);

                FillTableWithSize();
                FillChartWithSizeHistory();
            }
            else
            {
                SetDbState(true, strings.ErrorWord);
                ClearChartControl();
                SetNoConnectionLabelsForDbSizeBlock();
            }

            selnorenPanelDbInfo.ChangeItem(DB_INFO_BLOCK_REC_MODEL_INDEX, strings.RecoveryModelWord, GetRevoveryModelString(recoveryModel), null);
            selnorenPanelDbInfo.ChangeItem(DB_INFO_BLOCK_LAST_BACKUP_INDEX, strings.DBForm_LastBackupWord, lastBackup, null);
            selnorenPanelDbInfo.ChangeItem(DB_INFO_BLOCK_TRANSLOG_LAST_BACKUP_INDEX, strings.DBForm_LastBackupLogWord, lastLogBackup, null);

            Program.Log("КОНЕЦ: Обновляем данные бызы на форме кроме журнала обслуживания");
        }

        /// <summary>
        /// Builds four rows: a header of column captions, the data file, the log file and the
        /// total. Column 3 holds the total MB. For example, 300 MB used of 400 MB shows "300.00
        /// (75%)" as used and "100.00 (25%)" as reserved.
        /// </summary>
        private void FillTableWithSize()
        {
            lblDbSizeTableInfo.Visible = false;

            DbServerFullInfo dbInfo = _curDbInfo.DbInfo;

            gridSizes.Rows.Clear();
            gridSizes.Rows.Add("", strings.DBForm_FST_UsedInMbWord, strings.DBForm_FST_ReservedInMb, strings.DBForm_FST_TotalSizeInMb);

            var dataUsed = GetAsStringWithPercent(dbInfo.MbDataFileSizeUsed, dbInfo.MbDataFileSizeTotal);
            var dataReserved = GetAsStringWithPercent(dbInfo.MbDataFileSizeTotal - dbInfo.MbDataFileSizeUsed, dbInfo.MbDataFileSizeTotal);
            var logUsed = GetAsStringWithPercent(dbInfo.MbLogFileSizeUsed, dbInfo.MbLogFileSizeTotal);
            var logReserved = GetAsStringWithPercent(dbInfo.MbLogFileSizeTotal - dbInfo.MbLogFileSizeUsed, dbInfo.MbLogFileSizeTotal);

            gridSizes.Rows.Add(strings.DataFileWord, dataUsed, dataReserved, dbInfo.MbDataFileSizeTotal);
            gridSizes.Rows.Add(strings.LogFileWord, logUsed, logReserved, dbInfo.MbLogFileSizeTotal);

            decimal totalSize = dbInfo.MbDataFileSizeTotal + dbInfo.MbLogFileSizeTotal;
            decimal totalUsed = dbInfo.MbDataFileSizeUsed + dbInfo.MbLogFileSizeUsed;

            var totalUsedText = GetAsStringWithPercent(totalUsed, totalSize);
            var totalReservedText = GetAsStringWithPercent(totalSize - totalUsed, totalSize);

            gridSizes.Rows.Add(strings.TotalWord, totalUsedText, totalReservedText, totalSize);

            // The row height fills the grid, for example 120 pixels / 4 rows = 30.
            if (gridSizes.RowCount > 0)
            {
                gridSizes.TableElement.RowHeight = gridSizes.Height / gridSizes.RowCount;
            }

            // The table view shows whole-history growth, which comes from a server query, rather
            // than growth for the chart interval.
            SetIncreaseDbSizeValues(null);
        }

        private void SetTitleString()
        {
            lblTitle.Text = string.Format(strings.DatabaseParameters, _curDbInfo.DbName);
        }

        /// <summary>
        /// Fills only the empty places: the chart label when there are fewer than two history
        /// points, and the grid label when the grid has no rows.
        /// </summary>
        private void SetNoConnectionLabelsForDbSizeBlock()
        {
            if (_curDbInfo.DbSizeHistoryForChartInfo.IsdbSizeCharIsEmpty)
            {
                SetNoDataLableText(strings.NoConnectionWithServer);
                lblNoData.Visible = true;
            }

            if (gridSizes.RowCount < 1)
            {
                lblDbSizeTableInfo.Text = strings.NoConnectionWithServer;
                lblDbSizeTableInfo.Visible = true;
            }
        }

        /// <summary>
        /// Offline copies the server's connection error text into the entry, so the Error details
        /// link can show it.
        /// </summary>
        private void SetConnectionStatusUsingServerStatus()
        {
            if (_curDbInfo.ServerInfo.ConnectionStatus == ConnectionStatus.Offline)
            {
                SetDbState(true, SMUtils.FirstCharToUpper(strings.NoConnectionWord));
                _curDbInfo.QueryErrorMessage = _curDbInfo.ServerInfo.ConnectionErrorDescription;
                return;
            }

            if (_curDbInfo.ServerInfo.ConnectionStatus == ConnectionStatus.Online)
            {
                SetDbState(false, strings.OkWord);
                return;
            }

            SetDbState(false, strings.UnknownWord);
        }

        /// <summary>
        /// Sets the text of the status row, shows the Error details link only for errors, and picks
        /// the matching icon.
        /// </summary>
        private void SetDbState(bool isError, string statusString)
        {
            selnorenPanelDbInfo.ChangeItemText(DB_INFO_BLOCK_STATUS_INDEX, statusString, false);
            linkErrorDetails.Visible = isError;

            dbImage.Image = dbStatusImageList.Images[isError ? DB_ERR_IMAGE_INDEX : DB_OK_IMAGE_INDEX];
        }

        /// <summary>
        /// A null argument asks the server for stats over the whole history; otherwise the given
        /// first/last values are used and labelled with the chart period. Daily growth is the
        /// used-space increase divided by the whole days between the checkpoints, with weekly =
        /// daily × 7 and monthly = daily × 30. For example, +3,000,000 bytes over 10 days gives
        /// 300,000, 2,100,000 and 9,000,000. Under one day gives zeros, and a failed query shows
        /// the unknown word.
        /// </summary>
        private void SetIncreaseDbSizeValues(DbSizeInfo dbSizeCanges = null)
        {
            Program.Log("НАЧАЛО: Изменяем строчку со средними значениями для базы");

            var forAllPeriod = dbSizeCanges == null;
            string dailyIncrease, weeklyIncrease, monthlyIncrease;
            var queryError = SmError.Success;

            if (dbSizeCanges == null)
            {
                Program.Log("Получаем средние значения из базы");
                queryError = Singleton<ServerWrapper>.Instance.Server.GetDatabaseChangeSizeStats(out dbSizeCanges, _curDbInfo.ServerInfo.Id, _curDbInfo.DbName);
                Program.Log("Средние значения из базы получены");
            }

            if (dbSizeCanges != null && queryError == SmError.Success)
            {
                // TimeSpan.Days counts whole days only, so a span of 1.9 days counts as 1.
                var days = (dbSizeCanges.LastCheckPoint - dbSizeCanges.FirstCheckPoint).Days;
                long increase = dbSizeCanges.LastUsedDataFileSpace - dbSizeCanges.FirstUsedDataFileSpace;

                long daily = 0;
                long weekly = 0;
                long monthly = 0;
                if (days > 0)
                {
                    daily = increase / days;
                    weekly = daily * 7;
                    monthly = daily * 30;
                }

                dailyIncrease = SMUtils.GetBytesAsString(daily);
                weeklyIncrease = SMUtils.GetBytesAsString(weekly);
                monthlyIncrease = SMUtils.GetBytesAsString(monthly);
            }
            else
            {
                dailyIncrease = weeklyIncrease = monthlyIncrease = strings.UnknownWord;
            }

            // The leading <html> makes the Telerik label render its span tags, which turn the
            // captions gray while the values stay in the default color.
            lblIncreaseForPeriods.Text = string.Format("<html><span style=\"color:#606060\">{0}:</span> {1}, <span style=\"color:#606060\">{2}:</span> {3}, <span style=\"color:#606060\">{4}:</span> {5}",
                                                       strings.DBForm_AverageDailyIncrease, dailyIncrease,
                                                       strings.DBForm_AverageWeeklyIncrease, weeklyIncrease,
                                                       strings.DBForm_AverageMonthlyIncrease, monthlyIncrease);

            var period = strings.ForAllPeriod;
            if (!forAllPeriod)
            {
                period = GetPeriodString();
            }

            lblIncreaseForPeriods.Text += string.Format(" ({0})", period);

            Program.Log("КОНЕЦ: Изменяем строчку со средними значениями");
        }

        private string GetPeriodString()
        {
            var period = "";

            switch (_curDbInfo.DbSizeHistoryForChartInfo.ViewChartMode)
            {
                case ViewChartMode.Last10Days:
                    period = strings.ShowFor10Days;
                    break;
                case ViewChartMode.LastMonth:
                    period = strings.ShowForLastMonth;
                    break;
                case ViewChartMode.Last3Month:
                    period = strings.ShowForLast3Month;
                    break;
                case ViewChartMode.Last6Month:
                    period = strings.ShowForLast6Month;
                    break;
                case ViewChartMode.LastYear:
                    period = strings.ShowForLastYear;
                    break;
            }

            return period;
        }

        /// <summary>
        /// A Windows Forms timer, so its ticks run on the UI thread every 500 ms. It is created
        /// once and reused, so its handler is attached only once.
        /// </summary>
        private void StartCheckStatusTimer()
        {
            if (_timerCheckStatus == null)
            {
                _timerCheckStatus = new Timer();
                _timerCheckStatus.Interval = 500;
                _timerCheckStatus.Tick += OnCheckStatus;
            }

            _timerCheckStatus.Start();
        }

        private void StopCheckStatusTimer()
        {
            if (_timerCheckStatus != null)
            {
                _timerCheckStatus.Stop();
            }
        }

        /// <summary>
        /// Stops itself once the current entry has its data; otherwise it hides the error link and
        /// advances the animation. It reads _curDbInfo on each tick, so after a database switch it
        /// follows the new entry.
        /// </summary>
        private void OnCheckStatus(object objTimer, EventArgs eventArgs)
        {
            if (_curDbInfo.DbState == DbState.DataRecieved)
            {
                _timerCheckStatus.Stop();
                return;
            }

            linkErrorDetails.Visible = false;
            SetStatusTextWhilePleaseWait();
        }

        /// <summary>
        /// Counts 1 to 5 show the PleaseWait text followed by that many dots. The tick after 5
        /// resets the count and shows the text alone, so one cycle is six ticks, or 3 seconds.
        /// </summary>
        private void SetStatusTextWhilePleaseWait()
        {
            var dots = new[] { ".", "..", "...", "....", "....." };
            string statusText;

            if (_dotsCount == dots.Length)
            {
                _dotsCount = 0;
                statusText = strings.PleaseWait;
            }
            else
            {
                _dotsCount++;
                statusText = string.Format("{0} {1}", strings.PleaseWait, dots[_dotsCount - 1]);
            }

            selnorenPanelDbInfo.ChangeItemText(DB_INFO_BLOCK_STATUS_INDEX, statusText, false);
        }
        #endregion

        #endregion

        #region EXTERNAL METHODS

        /// <summary>
        /// Static, so callers outside this form can open the manual backup dialog for any database,
        /// owned by the given window.
        /// </summary>
        public static void BackupDatabase(ServerInfo serverInfo, string dbName, MaintenancePolicyInfo maintenancePolicyInfo, IWin32Window owner)
        {
            ManuallyBackupForm.ShowForm(owner, serverInfo, dbName, maintenancePolicyInfo);
        }
        #endregion

        #region EVENT_HANDLERS_AND_OTHER

        private void DatabaseInfoForm_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void MoveIncreaseDbSizeLabel()
        {
            lblIncreaseForPeriods.Location = new System.Drawing.Point(lblIncreaseForPeriods.Location.X, lblIncreaseForPeriods.Location.Y + 3);
        }

        private void linkBackupDatabase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BackupDatabase(_curDbInfo.ServerInfo, _curDbInfo.DbName, _curDbInfo.MpInfo, this);
        }

        /// <summary>
        /// The restore dialog gets the backup path from the entry's maintenance policy.
        /// </summary>
        private void linkRestoreFrombackup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ManuallyRestoreBackupForm.ShowForm(this, _curDbInfo.ServerInfo, _curDbInfo.DbName, _curDbInfo.MpInfo.BackupPath);
        }

        /// <summary>
        /// Under the lock, reads the current entry's state. A click while a worker runs is ignored.
        /// Otherwise the state is reset to Unknown, so RefreshGUI starts a new worker.
        /// checkServerStatus is false, so the query is sent even when the server is marked offline,
        /// and the service log is reloaded too.
        /// </summary>
        private void linkRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var bIsDbRefreshing = false;

            lock (_objLocker)
            {
                DatabaseChacheInfo objDbInfo;
                if (m_dictDbInfos.TryGetValue(GetDbInfoKey(), out objDbInfo))
                {
                    bIsDbRefreshing = objDbInfo.DbState == DbState.Checking;
                    if (!bIsDbRefreshing)
                    {
                        objDbInfo.DbState = DbState.Unknown;
                    }
                }
            }

            if (!bIsDbRefreshing)
            {
                RefreshGUI(false, true);

                SelnorenEventsRedirector.Instance.CheckDatabaseStatus(
                    _curDbInfo.ServerInfo, _curDbInfo.DbName);
            }
        }

        /// <summary>
        /// Shows the message stored by the worker query or copied from the server's connection
        /// error.
        /// </summary>
        private void linkErrorDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RadMessageBox.Show(this, _curDbInfo.QueryErrorMessage, strings.ErrorDescriptionWord);
        }

        /// <summary>
        /// Row 0 is the caption row and gets dark gray text. Row 3 (the totals) and column 3 (the
        /// total sizes) below the caption are drawn bold on a light fill. IsCurrent is cleared so
        /// that no cell shows the current-cell highlight.
        /// </summary>
        private void MasterTemplate_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.IsCurrent)
            {
                e.CellElement.IsCurrent = false;
            }
            if ((e.ColumnIndex == 3 && e.RowIndex != 0) || e.RowIndex == 3)
            {
                var font = new System.Drawing.Font(e.CellElement.Font.Name, e.CellElement.Font.Size,
                                                   System.Drawing.FontStyle.Bold);
                e.CellElement.DrawFill = true;
                e.CellElement.BackColor = System.Drawing.Color.FromArgb(244, 246, 244);
                e.CellElement.NumberOfColors = 1;
                e.CellElement.Font = font;
            }
            if (e.RowIndex == 0)
            {
                e.CellElement.ForeColor = System.Drawing.Color.DarkSlateGray;
            }
        }

        private void selnorenPanelControl_HeighChanged(Control control, int difference)
        {
            ChangeYPosForControlsBelow(control, difference);
        }

        /// <summary>
        /// Cancelling every current-row change keeps the grid free of any selection, so it works as
        /// a plain display.
        /// </summary>
        private void MasterTemplate_CurrentRowChanging(object sender, CurrentRowChangingEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Lets the panels in the top split panel refit themselves, then spreads the grid height
        /// over its rows again.
        /// </summary>
        private void DatabaseInfoForm_Resize(object sender, EventArgs e)
        {
            FitSelnorenControls(radSplitContainer.SplitPanels[0]);
            if (gridSizes.RowCount > 0)
            {
                gridSizes.TableElement.RowHeight = gridSizes.Height / gridSizes.RowCount;
            }
        }

        /// <summary>
        /// Shows the grid and labels the growth with whole-history stats fetched from the server.
        /// </summary>
        private void ShowTableSizeInfoAsTable_Click(object sender, EventArgs e)
        {
            gridSizes.Visible = true;
            stdChartControl.Visible = false;

            // Set values is deisaplyed
            SetIncreaseDbSizeValues(null);
        }

        /// <summary>
        /// Shows the chart and labels the growth for the chart period. When IntervalInfoDataSize is
        /// null, this falls back to the whole-history query.
        /// </summary>
        private void ShowTableSizeInfoAsChart_Click(object sender, EventArgs e)
        {
            gridSizes.Visible = false;
            stdChartControl.Visible = true;

            // Set values is deisaplyed
            SetIncreaseDbSizeValues(_curDbInfo.IntervalInfoDataSize);
        }
        #endregion

        #region HELP_METHODS

        /// <summary>
        /// Moves every sibling whose top lies below the control's top by diff. For example, if the
        /// control at Y = 4 grows by 20, a sibling at Y = 138 moves to 158.
        /// </summary>
        private void ChangeYPosForControlsBelow(Control control, int diff)
        {
            var parent = control.Parent;
            foreach (Control controlChild in parent.Controls)
            {
                if (controlChild.Location.Y > control.Location.Y)
                {
                    controlChild.Location = new System.Drawing.Point(controlChild.Location.X, controlChild.Location.Y + diff);
                }
            }
        }
        /// <summary>
        /// Refits only the direct children that are SelnorenPanel or derive from it; deeper
        /// descendants are not visited.
        /// </summary>
        private void FitSelnorenControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is SelnorenPanel)
                    (control as SelnorenPanel).FitSize();
            }
        }

        /// <summary>
        /// Matches case-insensitively. "Simple" and "BULK_LOGGED" get their own names, any other
        /// non-empty value is shown as Full, and an empty value stays empty.
        /// </summary>
        private string GetRevoveryModelString(string modelId)
        {
            if (string.IsNullOrEmpty(modelId))
            {
                return "";
            }

            var modelName = strings.RecoveryModelName_Full;
            if (modelId.Equals("Simple", StringComparison.OrdinalIgnoreCase))
            {
                modelName = strings.RecoveryModelName_Simple;
            }
            else if (modelId.Equals("BULK_LOGGED", StringComparison.OrdinalIgnoreCase))
            {
                modelName = strings.RecoveryModelName_Bulk;
            }

            return modelName;
        }

        /// <summary>
        /// Builds the cache key from server and database name, falling back to the current entry
        /// for a missing argument. For example, "SRV1" and "Sales" give "SRV1_Sales".
        /// </summary>
        private string GetDbInfoKey(string serverName = null, string dbName = null)
        {
            if (serverName == null)
            {
                serverName = _curDbInfo.ServerInfo.Name;
            }
            if (dbName == null)
            {
                dbName = _curDbInfo.DbName;
            }

            return serverName + "_" + dbName;
        }

        /// <summary>
        /// Returns "0" whenever the total truncates to zero, which includes totals under 1 MB. The
        /// percent is truncated, not rounded: 1 of 3 gives "1.00 (33%)".
        /// </summary>
        private static string GetAsStringWithPercent(decimal part, decimal all)
        {
            if ((int)all == 0)
            {
                return "0";
            }

            var percent = (int)(part / all * 100m);
            return string.Format("{0:0.00} ({1}%)", part, percent);
        }

        #endregion

        #region NESTED TYPES

        private class ChartPointInfo
        {
            public DateTime CheckPoint { get; set; }
            public long Size { get; set; }
        }

        /// <summary>
        /// The cache entry for one server and database. The UI thread and the worker share the same
        /// object; it holds the query result, its state and its chart history.
        /// </summary>
        private class DatabaseChacheInfo
        {
            public string DbName;
            public MaintenancePolicyInfo MpInfo;
            public ServerInfo ServerInfo;
            public DbState DbState;
            public string QueryErrorMessage;
            public SmError QueryErrorCode;
            public DbServerFullInfo DbInfo;
            public DbSizeHistoryForChartInfo DbSizeHistoryForChartInfo;
            /// <summary>
            /// First and last used space over the fetched chart interval, as set by
            /// GetCheckPointData; it is null when the server returned no history.
            /// </summary>
            public DbSizeInfo IntervalInfoDataSize;

            public DatabaseChacheInfo(ServerInfo serverInfo, MaintenancePolicyInfo mpInfo, string dbName)
            {
                ServerInfo = serverInfo;
                MpInfo = mpInfo;
                DbName = dbName;
                QueryErrorCode = SmError.Unknown;
                DbState = DbState.Unknown;
                DbInfo = null;
                DbSizeHistoryForChartInfo = new DbSizeHistoryForChartInfo();
            }
        }

        /// <summary>
        /// Chart history kept as three parallel lists in whole MB, plus the period mode and the
        /// flag that enables drawing.
        /// </summary>
        private class DbSizeHistoryForChartInfo
        {
            public ViewChartMode ViewChartMode;
            /// <summary>
            /// False until backgroundWorker_DoWork sets it; ChartDataControlInTrialMode reads it.
            /// </summary>
            public bool IsLicence_Pro;

            public List<ChartPointInfo> LogDataCollection = new List<ChartPointInfo>();
            public List<ChartPointInfo> ReservedDataCollection = new List<ChartPointInfo>();
            public List<ChartPointInfo> UsedDataCollection = new List<ChartPointInfo>();

            /// <summary>
            /// True when there are fewer than two log points, because a single point cannot form an
            /// area chart.
            /// </summary>
            public bool IsdbSizeCharIsEmpty
            {
                get
                {
                    var isEmpty = true;
                    if (LogDataCollection != null)
                    {
                        isEmpty = LogDataCollection.Count < 2;
                    }
                    return isEmpty;
                }
            }

            public void ClearData()
            {
                LogDataCollection.Clear();
                ReservedDataCollection.Clear();
                UsedDataCollection.Clear();
            }
        }

        /// <summary>
        /// Unknown means no query yet or a reset through Refresh. Checking means a worker is
        /// running. DataRecieved means the worker has filled the entry, successfully or not.
        /// </summary>
        private enum DbState
        {
            Unknown = 0,
            Checking = 1,
            DataRecieved = 2
        }

        /// <summary>
        /// The zero value, Last10Days, is the period for a new entry until SetCurrentDbInfo copies
        /// the previous entry's mode.
        /// </summary>
        private enum ViewChartMode
        {
            Last10Days = 0,
            LastMonth = 1,
            Last3Month = 2,
            Last6Month = 3,
            LastYear = 4
        }

        #endregion
    }
}
