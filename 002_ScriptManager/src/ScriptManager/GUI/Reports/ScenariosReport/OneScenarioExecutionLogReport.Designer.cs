namespace ScriptManager.GUI.Reports.ScenariosReport
{
  public class OneScenarioExecutionLogReport : Telerik.Reporting.Report
  {
    public OneScenarioExecutionLogReport()
    {
      //
      // Required for telerik Reporting designer support
      //
      this.InitializeComponent();
      this.InitActions();

      this.Localize();
     }

    private void InitActions()
    {
        Telerik.Reporting.InstanceReportSource datasource = this.GetDatasource("=Fields.DbName");

        Telerik.Reporting.NavigateToReportAction nextReport = new Telerik.Reporting.NavigateToReportAction();
        nextReport.ReportSource = datasource;

        this.dbNameDataTextBox.Action =
            this.startTimeDataTextBox.Action =
            this.endTimeDataTextBox.Action =
            this.textBoxDbDurationTime.Action =
            this.textBoxDbResult.Action = nextReport;

        Telerik.Reporting.InstanceReportSource datasourceTask = this.GetDatasource("");

        Telerik.Reporting.NavigateToReportAction nextReportTask = new Telerik.Reporting.NavigateToReportAction();
        nextReportTask.ReportSource = datasourceTask;

        this.taskIdDataTextBox.Action =
            this.textBoxTaskStartTime.Action =
            this.textBoxTaskEndTime.Action =
            this.textBoxTaskDurationTime.Action =
            this.textBoxTaskResult.Action = nextReportTask;
    }

    private Telerik.Reporting.InstanceReportSource GetDatasource(string dbName)
    {
        Telerik.Reporting.InstanceReportSource datasource = new Telerik.Reporting.InstanceReportSource();

        datasource.Parameters.Add(new Telerik.Reporting.Parameter("execRowId", "= Fields.ExecRowId"));
        datasource.Parameters.Add(new Telerik.Reporting.Parameter("taskLineNumber", "= Fields.TaskLineNumber"));
        datasource.Parameters.Add(new Telerik.Reporting.Parameter("dbName", dbName));
        datasource.Parameters.Add(new Telerik.Reporting.Parameter("taskName", "= Fields.TaskName"));
        datasource.Parameters.Add(new Telerik.Reporting.Parameter("scenarioName", "= Parameters.scenarioName.Value"));

            TaskOutputReport subreport = new TaskOutputReport();
            subreport.Name = "TaskOutputReport";
            datasource.ReportDocument = subreport;

        return datasource;
    }

    private void Localize()
    {
      this.textBoxPageNumber.Value = ScriptManager.Properties.strings.PageWord + ": {PageNumber}";

      this.startTimeCaptionTextBox.Value = ScriptManager.Properties.strings.ColumnName_StartTime;
      this.endTimeCaptionTextBox.Value = ScriptManager.Properties.strings.ColumnName_FinishTime;
      this.durationCaptionTextBox.Value = ScriptManager.Properties.strings.ColumnName_Duration;
      this.errorCaptionTextBox.Value = ScriptManager.Properties.strings.ColumnName_Status;

      this.taskDBNameCaptionTextBox.Value = ScriptManager.Properties.strings.Report_OneScenarioExecution_DbTaskNameColumn;
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for telerik Reporting designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
      Telerik.Reporting.Group labelsGroup = new Telerik.Reporting.Group();
      Telerik.Reporting.Group taskIdGroup = new Telerik.Reporting.Group();
      Telerik.Reporting.Group taskLineNumberGroup = new Telerik.Reporting.Group();
      Telerik.Reporting.ReportParameter reportParameter1 = new Telerik.Reporting.ReportParameter();
      Telerik.Reporting.ReportParameter reportParameter2 = new Telerik.Reporting.ReportParameter();
      Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
      Telerik.Reporting.Drawing.StyleRule styleRule2 = new Telerik.Reporting.Drawing.StyleRule();
      Telerik.Reporting.Drawing.StyleRule styleRule3 = new Telerik.Reporting.Drawing.StyleRule();
      Telerik.Reporting.Drawing.StyleRule styleRule4 = new Telerik.Reporting.Drawing.StyleRule();
      this.labelsGroupFooterSection = new Telerik.Reporting.GroupFooterSection();
      this.labelsGroupHeaderSection = new Telerik.Reporting.GroupHeaderSection();
      this.taskDBNameCaptionTextBox = new Telerik.Reporting.TextBox();
      this.startTimeCaptionTextBox = new Telerik.Reporting.TextBox();
      this.endTimeCaptionTextBox = new Telerik.Reporting.TextBox();
      this.errorCaptionTextBox = new Telerik.Reporting.TextBox();
      this.durationCaptionTextBox = new Telerik.Reporting.TextBox();
      this.shape1 = new Telerik.Reporting.Shape();
      this.shape2 = new Telerik.Reporting.Shape();
      this.taskIdGroupFooterSection = new Telerik.Reporting.GroupFooterSection();
      this.taskIdGroupHeaderSection = new Telerik.Reporting.GroupHeaderSection();
      this.taskIdDataTextBox = new Telerik.Reporting.TextBox();
      this.textBoxTaskStartTime = new Telerik.Reporting.TextBox();
      this.textBoxTaskEndTime = new Telerik.Reporting.TextBox();
      this.textBoxTaskDurationTime = new Telerik.Reporting.TextBox();
      this.textBoxTaskResult = new Telerik.Reporting.TextBox();
      this.taskLineNumberGroupFooterSection = new Telerik.Reporting.GroupFooterSection();
      this.taskLineNumberGroupHeaderSection = new Telerik.Reporting.GroupHeaderSection();
      this.objectDataSource = new Telerik.Reporting.ObjectDataSource();
      this.pageFooter = new Telerik.Reporting.PageFooterSection();
      this.currentTimeTextBox = new Telerik.Reporting.TextBox();
      this.textBoxPageNumber = new Telerik.Reporting.TextBox();
      this.reportHeader = new Telerik.Reporting.ReportHeaderSection();
      this.titleTextBox = new Telerik.Reporting.TextBox();
      this.reportFooter = new Telerik.Reporting.ReportFooterSection();
      this.detail = new Telerik.Reporting.DetailSection();
      this.dbNameDataTextBox = new Telerik.Reporting.TextBox();
      this.startTimeDataTextBox = new Telerik.Reporting.TextBox();
      this.endTimeDataTextBox = new Telerik.Reporting.TextBox();
      this.textBoxDbResult = new Telerik.Reporting.TextBox();
      this.textBoxDbDurationTime = new Telerik.Reporting.TextBox();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      // 
      // labelsGroupFooterSection
      // 
      this.labelsGroupFooterSection.Height = Telerik.Reporting.Drawing.Unit.Cm(0.7143749594688416);
      this.labelsGroupFooterSection.Name = "labelsGroupFooterSection";
      this.labelsGroupFooterSection.Style.Visible = false;
      // 
      // labelsGroupHeaderSection
      // 
      this.labelsGroupHeaderSection.Height = Telerik.Reporting.Drawing.Unit.Cm(1.6000000238418579);
      this.labelsGroupHeaderSection.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.taskDBNameCaptionTextBox,
            this.startTimeCaptionTextBox,
            this.endTimeCaptionTextBox,
            this.errorCaptionTextBox,
            this.durationCaptionTextBox,
            this.shape1,
            this.shape2});
      this.labelsGroupHeaderSection.Name = "labelsGroupHeaderSection";
      this.labelsGroupHeaderSection.PrintOnEveryPage = true;
      // 
      // taskDBNameCaptionTextBox
      // 
      this.taskDBNameCaptionTextBox.CanGrow = true;
      this.taskDBNameCaptionTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.052916664630174637), Telerik.Reporting.Drawing.Unit.Cm(0.35291692614555359));
      this.taskDBNameCaptionTextBox.Name = "taskDBNameCaptionTextBox";
      this.taskDBNameCaptionTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.203374862670898), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.taskDBNameCaptionTextBox.Style.BackgroundColor = System.Drawing.Color.White;
      this.taskDBNameCaptionTextBox.Style.Color = System.Drawing.Color.Olive;
      this.taskDBNameCaptionTextBox.Style.Font.Name = "Segoe UI";
      this.taskDBNameCaptionTextBox.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
      this.taskDBNameCaptionTextBox.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
      this.taskDBNameCaptionTextBox.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
      this.taskDBNameCaptionTextBox.StyleName = "Caption";
      this.taskDBNameCaptionTextBox.Value = "Task name \\ Database name";
      // 
      // startTimeCaptionTextBox
      // 
      this.startTimeCaptionTextBox.CanGrow = true;
      this.startTimeCaptionTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(5.3117504119873047), Telerik.Reporting.Drawing.Unit.Cm(0.35291692614555359));
      this.startTimeCaptionTextBox.Name = "startTimeCaptionTextBox";
      this.startTimeCaptionTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5739583969116211), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.startTimeCaptionTextBox.Style.BackgroundColor = System.Drawing.Color.White;
      this.startTimeCaptionTextBox.Style.Color = System.Drawing.Color.Olive;
      this.startTimeCaptionTextBox.Style.Font.Name = "Segoe UI";
      this.startTimeCaptionTextBox.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
      this.startTimeCaptionTextBox.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
      this.startTimeCaptionTextBox.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
      this.startTimeCaptionTextBox.StyleName = "Caption";
      this.startTimeCaptionTextBox.Value = "Start Time";
      // 
      // endTimeCaptionTextBox
      // 
      this.endTimeCaptionTextBox.CanGrow = true;
      this.endTimeCaptionTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(7.9411673545837402), Telerik.Reporting.Drawing.Unit.Cm(0.35291692614555359));
      this.endTimeCaptionTextBox.Name = "endTimeCaptionTextBox";
      this.endTimeCaptionTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5739583969116211), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.endTimeCaptionTextBox.Style.BackgroundColor = System.Drawing.Color.White;
      this.endTimeCaptionTextBox.Style.Color = System.Drawing.Color.Olive;
      this.endTimeCaptionTextBox.Style.Font.Name = "Segoe UI";
      this.endTimeCaptionTextBox.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
      this.endTimeCaptionTextBox.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
      this.endTimeCaptionTextBox.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
      this.endTimeCaptionTextBox.StyleName = "Caption";
      this.endTimeCaptionTextBox.Value = "End Time";
      // 
      // errorCaptionTextBox
      // 
      this.errorCaptionTextBox.CanGrow = true;
      this.errorCaptionTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(13.200000762939453), Telerik.Reporting.Drawing.Unit.Cm(0.35291692614555359));
      this.errorCaptionTextBox.Name = "errorCaptionTextBox";
      this.errorCaptionTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5739583969116211), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.errorCaptionTextBox.Style.BackgroundColor = System.Drawing.Color.White;
      this.errorCaptionTextBox.Style.Color = System.Drawing.Color.Olive;
      this.errorCaptionTextBox.Style.Font.Name = "Segoe UI";
      this.errorCaptionTextBox.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
      this.errorCaptionTextBox.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
      this.errorCaptionTextBox.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
      this.errorCaptionTextBox.StyleName = "Caption";
      this.errorCaptionTextBox.Value = "Result";
      // 
      // durationCaptionTextBox
      // 
      this.durationCaptionTextBox.CanGrow = true;
      this.durationCaptionTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.570584297180176), Telerik.Reporting.Drawing.Unit.Cm(0.35291692614555359));
      this.durationCaptionTextBox.Name = "durationCaptionTextBox";
      this.durationCaptionTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5739583969116211), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.durationCaptionTextBox.Style.BackgroundColor = System.Drawing.Color.White;
      this.durationCaptionTextBox.Style.Color = System.Drawing.Color.Olive;
      this.durationCaptionTextBox.Style.Font.Name = "Segoe UI";
      this.durationCaptionTextBox.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
      this.durationCaptionTextBox.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
      this.durationCaptionTextBox.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
      this.durationCaptionTextBox.StyleName = "Caption";
      this.durationCaptionTextBox.Value = "Duration";
      // 
      // shape1
      // 
      this.shape1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.052916664630174637), Telerik.Reporting.Drawing.Unit.Cm(1.5));
      this.shape1.Name = "shape1";
      this.shape1.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
      this.shape1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.708333015441895), Telerik.Reporting.Drawing.Unit.Cm(0.10000000149011612));
      this.shape1.Style.LineColor = System.Drawing.Color.Olive;
      this.shape1.Style.LineStyle = Telerik.Reporting.Drawing.LineStyle.Solid;
      this.shape1.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(2D);
      // 
      // shape2
      // 
      this.shape2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.052916664630174637), Telerik.Reporting.Drawing.Unit.Cm(0.099999949336051941));
      this.shape2.Name = "shape2";
      this.shape2.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
      this.shape2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.708333015441895), Telerik.Reporting.Drawing.Unit.Cm(0.10000000149011612));
      this.shape2.Style.LineColor = System.Drawing.Color.Olive;
      this.shape2.Style.LineStyle = Telerik.Reporting.Drawing.LineStyle.Solid;
      this.shape2.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(2D);
      // 
      // taskIdGroupFooterSection
      // 
      this.taskIdGroupFooterSection.Height = Telerik.Reporting.Drawing.Unit.Cm(0.7143749594688416);
      this.taskIdGroupFooterSection.Name = "taskIdGroupFooterSection";
      // 
      // taskIdGroupHeaderSection
      // 
      this.taskIdGroupHeaderSection.Height = Telerik.Reporting.Drawing.Unit.Cm(1.1354172229766846);
      this.taskIdGroupHeaderSection.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.taskIdDataTextBox,
            this.textBoxTaskStartTime,
            this.textBoxTaskEndTime,
            this.textBoxTaskDurationTime,
            this.textBoxTaskResult});
      this.taskIdGroupHeaderSection.Name = "taskIdGroupHeaderSection";
      // 
      // taskIdDataTextBox
      // 
      this.taskIdDataTextBox.CanGrow = true;
      this.taskIdDataTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.052916664630174637), Telerik.Reporting.Drawing.Unit.Cm(0.052916664630174637));
      this.taskIdDataTextBox.Name = "taskIdDataTextBox";
      this.taskIdDataTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.2033748626708984), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.taskIdDataTextBox.Style.Color = System.Drawing.Color.Black;
      this.taskIdDataTextBox.Style.Font.Name = "Segoe UI";
      this.taskIdDataTextBox.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
      this.taskIdDataTextBox.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
      this.taskIdDataTextBox.StyleName = "Data";
      this.taskIdDataTextBox.Value = "= Fields.TaskName";
      // 
      // textBoxTaskStartTime
      // 
      this.textBoxTaskStartTime.CanGrow = true;
      this.textBoxTaskStartTime.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(5.311750888824463), Telerik.Reporting.Drawing.Unit.Cm(0.03541692718863487));
      this.textBoxTaskStartTime.Name = "textBoxTaskStartTime";
      this.textBoxTaskStartTime.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5739583969116211), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.textBoxTaskStartTime.Style.Color = System.Drawing.Color.Black;
      this.textBoxTaskStartTime.Style.Font.Name = "Segoe UI";
      this.textBoxTaskStartTime.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
      this.textBoxTaskStartTime.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
      this.textBoxTaskStartTime.StyleName = "Data";
      this.textBoxTaskStartTime.Value = "= Min(Fields.StartTime)";
      // 
      // textBoxTaskEndTime
      // 
      this.textBoxTaskEndTime.CanGrow = true;
      this.textBoxTaskEndTime.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(7.94116735458374), Telerik.Reporting.Drawing.Unit.Cm(0.03541692718863487));
      this.textBoxTaskEndTime.Name = "textBoxTaskEndTime";
      this.textBoxTaskEndTime.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5739583969116211), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.textBoxTaskEndTime.Style.Color = System.Drawing.Color.Black;
      this.textBoxTaskEndTime.Style.Font.Name = "Segoe UI";
      this.textBoxTaskEndTime.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
      this.textBoxTaskEndTime.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
      this.textBoxTaskEndTime.StyleName = "Data";
      this.textBoxTaskEndTime.Value = "= Max(Fields.EndTime)";
      // 
      // textBoxTaskDurationTime
      // 
      this.textBoxTaskDurationTime.CanGrow = true;
      this.textBoxTaskDurationTime.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.57058334350586), Telerik.Reporting.Drawing.Unit.Cm(0.03541692718863487));
      this.textBoxTaskDurationTime.Name = "textBoxTaskDurationTime";
      this.textBoxTaskDurationTime.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5739583969116211), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.textBoxTaskDurationTime.Style.Color = System.Drawing.Color.Black;
      this.textBoxTaskDurationTime.Style.Font.Name = "Segoe UI";
      this.textBoxTaskDurationTime.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
      this.textBoxTaskDurationTime.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
      this.textBoxTaskDurationTime.StyleName = "Data";
      this.textBoxTaskDurationTime.Value = "= Max(Fields.EndTime) - Min(Fields.StartTime)";
      // 
      // textBoxTaskResult
      // 
      this.textBoxTaskResult.CanGrow = true;
      this.textBoxTaskResult.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(13.199999809265137), Telerik.Reporting.Drawing.Unit.Cm(0.03541692718863487));
      this.textBoxTaskResult.Name = "textBoxTaskResult";
      this.textBoxTaskResult.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5739583969116211), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.textBoxTaskResult.Style.Color = System.Drawing.Color.Black;
      this.textBoxTaskResult.Style.Font.Name = "Segoe UI";
      this.textBoxTaskResult.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
      this.textBoxTaskResult.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
      this.textBoxTaskResult.StyleName = "Data";
      this.textBoxTaskResult.Value = "= ScriptManager.GUI.Reports.ScenariosReport.DataSource.OneScenarioExecutionLogDat" +
          "aSource.GetErrorString(Max(Fields.Result))";
      // 
      // taskLineNumberGroupFooterSection
      // 
      this.taskLineNumberGroupFooterSection.Height = Telerik.Reporting.Drawing.Unit.Cm(0.7143749594688416);
      this.taskLineNumberGroupFooterSection.Name = "taskLineNumberGroupFooterSection";
      // 
      // taskLineNumberGroupHeaderSection
      // 
      this.taskLineNumberGroupHeaderSection.Height = Telerik.Reporting.Drawing.Unit.Cm(0.13229165971279144);
      this.taskLineNumberGroupHeaderSection.Name = "taskLineNumberGroupHeaderSection";
      this.taskLineNumberGroupHeaderSection.Style.Visible = false;
      // 
      // objectDataSource
      // 
      this.objectDataSource.DataMember = "GetTaskServiceLogItems";
      this.objectDataSource.DataSource = typeof(ScriptManager.GUI.Reports.ScenariosReport.DataSource.OneScenarioExecutionLogDataSource);
      this.objectDataSource.Name = "objectDataSource";
      this.objectDataSource.Parameters.AddRange(new Telerik.Reporting.ObjectDataSourceParameter[] {
            new Telerik.Reporting.ObjectDataSourceParameter("execRowId", typeof(int), "=Parameters.execRowId.Value")});
      // 
      // pageFooter
      // 
      this.pageFooter.Height = Telerik.Reporting.Drawing.Unit.Cm(1.1058331727981567);
      this.pageFooter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.currentTimeTextBox,
            this.textBoxPageNumber});
      this.pageFooter.Name = "pageFooter";
      // 
      // currentTimeTextBox
      // 
      this.currentTimeTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.052916664630174637), Telerik.Reporting.Drawing.Unit.Cm(0.052916664630174637));
      this.currentTimeTextBox.Name = "currentTimeTextBox";
      this.currentTimeTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.8277082443237305), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.currentTimeTextBox.StyleName = "PageInfo";
      this.currentTimeTextBox.Value = "= ScriptManager.GUI.Reports.ScenariosReport.MainScenariosReport.GetCurrentDate()";
      // 
      // textBoxPageNumber
      // 
      this.textBoxPageNumber.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(7.933541774749756), Telerik.Reporting.Drawing.Unit.Cm(0.052916664630174637));
      this.textBoxPageNumber.Name = "textBoxPageNumber";
      this.textBoxPageNumber.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.8277082443237305), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.textBoxPageNumber.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
      this.textBoxPageNumber.StyleName = "PageInfo";
      this.textBoxPageNumber.Value = "=PageNumber";
      // 
      // reportHeader
      // 
      this.reportHeader.Height = Telerik.Reporting.Drawing.Unit.Cm(1.4000002145767212);
      this.reportHeader.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.titleTextBox});
      this.reportHeader.Name = "reportHeader";
      // 
      // titleTextBox
      // 
      this.titleTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0D));
      this.titleTextBox.Name = "titleTextBox";
      this.titleTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.814167022705078), Telerik.Reporting.Drawing.Unit.Cm(1.2999999523162842));
      this.titleTextBox.Style.Color = System.Drawing.Color.Black;
      this.titleTextBox.Style.Font.Name = "Segoe UI";
      this.titleTextBox.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(16D);
      this.titleTextBox.StyleName = "Title";
      this.titleTextBox.Value = "= Parameters.scenarioName.Value";
      // 
      // reportFooter
      // 
      this.reportFooter.Height = Telerik.Reporting.Drawing.Unit.Cm(0.7143749594688416);
      this.reportFooter.Name = "reportFooter";
      // 
      // detail
      // 
      formattingRule1.Filters.Add(new Telerik.Reporting.Filter("= Len(Fields.DbName)", Telerik.Reporting.FilterOperator.Equal, "0"));
      formattingRule1.Style.Visible = false;
      this.detail.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
      this.detail.Height = Telerik.Reporting.Drawing.Unit.Cm(1.1058331727981567);
      this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.dbNameDataTextBox,
            this.startTimeDataTextBox,
            this.endTimeDataTextBox,
            this.textBoxDbResult,
            this.textBoxDbDurationTime});
      this.detail.Name = "detail";
      // 
      // dbNameDataTextBox
      // 
      this.dbNameDataTextBox.CanGrow = true;
      this.dbNameDataTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.7000000476837158), Telerik.Reporting.Drawing.Unit.Cm(0.050208497792482376));
      this.dbNameDataTextBox.Name = "dbNameDataTextBox";
      this.dbNameDataTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.556291580200195), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.dbNameDataTextBox.Style.Font.Name = "Segoe UI";
      this.dbNameDataTextBox.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
      this.dbNameDataTextBox.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
      this.dbNameDataTextBox.StyleName = "Data";
      this.dbNameDataTextBox.Value = "=Fields.DbName";
      // 
      // startTimeDataTextBox
      // 
      this.startTimeDataTextBox.CanGrow = true;
      this.startTimeDataTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(5.326871395111084), Telerik.Reporting.Drawing.Unit.Cm(0.052916664630174637));
      this.startTimeDataTextBox.Name = "startTimeDataTextBox";
      this.startTimeDataTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5739583969116211), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.startTimeDataTextBox.Style.Font.Name = "Segoe UI";
      this.startTimeDataTextBox.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
      this.startTimeDataTextBox.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
      this.startTimeDataTextBox.StyleName = "Data";
      this.startTimeDataTextBox.Value = "=Fields.StartTime";
      // 
      // endTimeDataTextBox
      // 
      this.endTimeDataTextBox.CanGrow = true;
      this.endTimeDataTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(7.9537453651428223), Telerik.Reporting.Drawing.Unit.Cm(0.052916664630174637));
      this.endTimeDataTextBox.Name = "endTimeDataTextBox";
      this.endTimeDataTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5739583969116211), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.endTimeDataTextBox.Style.Font.Name = "Segoe UI";
      this.endTimeDataTextBox.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
      this.endTimeDataTextBox.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
      this.endTimeDataTextBox.StyleName = "Data";
      this.endTimeDataTextBox.Value = "=Fields.EndTime";
      // 
      // textBoxDbResult
      // 
      this.textBoxDbResult.CanGrow = true;
      this.textBoxDbResult.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(13.187292098999023), Telerik.Reporting.Drawing.Unit.Cm(0.052916664630174637));
      this.textBoxDbResult.Name = "textBoxDbResult";
      this.textBoxDbResult.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5739583969116211), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.textBoxDbResult.Style.Font.Name = "Segoe UI";
      this.textBoxDbResult.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
      this.textBoxDbResult.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
      this.textBoxDbResult.StyleName = "Data";
      this.textBoxDbResult.Value = "=Fields.ErrorString";
      // 
      // textBoxDbDurationTime
      // 
      this.textBoxDbDurationTime.CanGrow = true;
      this.textBoxDbDurationTime.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.613133430480957), Telerik.Reporting.Drawing.Unit.Cm(0.050208497792482376));
      this.textBoxDbDurationTime.Name = "textBoxDbDurationTime";
      this.textBoxDbDurationTime.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5739583969116211), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.textBoxDbDurationTime.Style.Font.Name = "Segoe UI";
      this.textBoxDbDurationTime.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
      this.textBoxDbDurationTime.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
      this.textBoxDbDurationTime.StyleName = "Data";
      this.textBoxDbDurationTime.Value = "=Fields.EndTime - Fields.StartTime";
      // 
      // OneScenarioExecutionLogReport
      // 
      this.DataSource = this.objectDataSource;
      labelsGroup.GroupFooter = this.labelsGroupFooterSection;
      labelsGroup.GroupHeader = this.labelsGroupHeaderSection;
      labelsGroup.Name = "labelsGroup";
      taskIdGroup.GroupFooter = this.taskIdGroupFooterSection;
      taskIdGroup.GroupHeader = this.taskIdGroupHeaderSection;
      taskIdGroup.Groupings.Add(new Telerik.Reporting.Grouping("=Fields.TaskId"));
      taskIdGroup.Name = "taskIdGroup";
      taskLineNumberGroup.GroupFooter = this.taskLineNumberGroupFooterSection;
      taskLineNumberGroup.GroupHeader = this.taskLineNumberGroupHeaderSection;
      taskLineNumberGroup.Groupings.Add(new Telerik.Reporting.Grouping("=Fields.TaskLineNumber"));
      taskLineNumberGroup.Name = "taskLineNumberGroup";
      this.Groups.AddRange(new Telerik.Reporting.Group[] {
            labelsGroup,
            taskIdGroup,
            taskLineNumberGroup});
      this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.labelsGroupHeaderSection,
            this.labelsGroupFooterSection,
            this.taskIdGroupHeaderSection,
            this.taskIdGroupFooterSection,
            this.taskLineNumberGroupHeaderSection,
            this.taskLineNumberGroupFooterSection,
            this.pageFooter,
            this.reportHeader,
            this.reportFooter,
            this.detail});
      this.Name = "OneScenarioExecutionLogReport";
      this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Telerik.Reporting.Drawing.Unit.Mm(25.399999618530273), Telerik.Reporting.Drawing.Unit.Mm(25.399999618530273), Telerik.Reporting.Drawing.Unit.Mm(25.399999618530273), Telerik.Reporting.Drawing.Unit.Mm(25.399999618530273));
      this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
      reportParameter1.Name = "execRowId";
      reportParameter1.Text = "execRowId";
      reportParameter1.Type = Telerik.Reporting.ReportParameterType.Integer;
      reportParameter2.Name = "scenarioName";
      this.ReportParameters.Add(reportParameter1);
      this.ReportParameters.Add(reportParameter2);
      this.Style.BackgroundColor = System.Drawing.Color.White;
      styleRule1.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.StyleSelector("Title")});
      styleRule1.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(58)))), ((int)(((byte)(112)))));
      styleRule1.Style.Font.Name = "Tahoma";
      styleRule1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(18D);
      styleRule2.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.StyleSelector("Caption")});
      styleRule2.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(58)))), ((int)(((byte)(112)))));
      styleRule2.Style.Color = System.Drawing.Color.White;
      styleRule2.Style.Font.Name = "Tahoma";
      styleRule2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
      styleRule2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
      styleRule3.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.StyleSelector("Data")});
      styleRule3.Style.Color = System.Drawing.Color.Black;
      styleRule3.Style.Font.Name = "Tahoma";
      styleRule3.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
      styleRule3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
      styleRule4.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.StyleSelector("PageInfo")});
      styleRule4.Style.Color = System.Drawing.Color.Black;
      styleRule4.Style.Font.Name = "Tahoma";
      styleRule4.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
      styleRule4.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
      this.StyleSheet.AddRange(new Telerik.Reporting.Drawing.StyleRule[] {
            styleRule1,
            styleRule2,
            styleRule3,
            styleRule4});
      this.Width = Telerik.Reporting.Drawing.Unit.Cm(15.920000076293945);
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    }
    #endregion
    private Telerik.Reporting.ObjectDataSource objectDataSource;
    private Telerik.Reporting.GroupHeaderSection labelsGroupHeaderSection;
    private Telerik.Reporting.TextBox taskDBNameCaptionTextBox;
    private Telerik.Reporting.TextBox startTimeCaptionTextBox;
    private Telerik.Reporting.TextBox endTimeCaptionTextBox;
    private Telerik.Reporting.TextBox errorCaptionTextBox;
    private Telerik.Reporting.TextBox durationCaptionTextBox;
    private Telerik.Reporting.GroupFooterSection labelsGroupFooterSection;
    private Telerik.Reporting.GroupHeaderSection taskIdGroupHeaderSection;
    private Telerik.Reporting.TextBox taskIdDataTextBox;
    private Telerik.Reporting.GroupFooterSection taskIdGroupFooterSection;
    private Telerik.Reporting.GroupHeaderSection taskLineNumberGroupHeaderSection;
    private Telerik.Reporting.GroupFooterSection taskLineNumberGroupFooterSection;
    private Telerik.Reporting.PageFooterSection pageFooter;
    private Telerik.Reporting.TextBox currentTimeTextBox;
    private Telerik.Reporting.TextBox textBoxPageNumber;
    private Telerik.Reporting.ReportHeaderSection reportHeader;
    private Telerik.Reporting.TextBox titleTextBox;
    private Telerik.Reporting.ReportFooterSection reportFooter;
    private Telerik.Reporting.DetailSection detail;
    private Telerik.Reporting.TextBox dbNameDataTextBox;
    private Telerik.Reporting.TextBox startTimeDataTextBox;
    private Telerik.Reporting.TextBox endTimeDataTextBox;
    private Telerik.Reporting.TextBox textBoxDbResult;
    private Telerik.Reporting.TextBox textBoxDbDurationTime;
    private Telerik.Reporting.TextBox textBoxTaskStartTime;
    private Telerik.Reporting.TextBox textBoxTaskEndTime;
    private Telerik.Reporting.TextBox textBoxTaskDurationTime;
    private Telerik.Reporting.TextBox textBoxTaskResult;
    private Telerik.Reporting.Shape shape1;
    private Telerik.Reporting.Shape shape2;
  }
}
