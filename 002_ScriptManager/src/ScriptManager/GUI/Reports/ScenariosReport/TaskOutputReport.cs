/*
 * A Telerik report of a task's output messages. Its object data source calls GetTasksOutput on
 * TaskOutputDataSource with the execRowId, taskLineNumber and dbName parameters. The header shows
 * scenarioName, taskName and dbName, and detail rows whose IsError field is True are printed red.
 */
namespace ScriptManager.GUI.Reports.ScenariosReport
{
  /// <summary>
  /// Subreport that OneScenarioExecutionLogReport opens for a task (or one database of it): the task's output
  /// messages from TaskOutputDataSource, error blocks in red. Its parameters are the ones GetDatasource passes.
  /// </summary>
  public class TaskOutputReport : Telerik.Reporting.Report
  {
    public TaskOutputReport()
    {
      this.InitializeComponent();
    }

    private void InitializeComponent()
    {
      Telerik.Reporting.Drawing.FormattingRule errorFormattingRule = new Telerik.Reporting.Drawing.FormattingRule();
      Telerik.Reporting.ReportParameter reportParameter1 = new Telerik.Reporting.ReportParameter();
      Telerik.Reporting.ReportParameter reportParameter2 = new Telerik.Reporting.ReportParameter();
      Telerik.Reporting.ReportParameter reportParameter3 = new Telerik.Reporting.ReportParameter();
      Telerik.Reporting.ReportParameter reportParameter4 = new Telerik.Reporting.ReportParameter();
      Telerik.Reporting.ReportParameter reportParameter5 = new Telerik.Reporting.ReportParameter();
      this.objectDataSource = new Telerik.Reporting.ObjectDataSource();
      this.reportHeader = new Telerik.Reporting.ReportHeaderSection();
      this.titleTextBox = new Telerik.Reporting.TextBox();
      this.taskNameTextBox = new Telerik.Reporting.TextBox();
      this.dbNameTextBox = new Telerik.Reporting.TextBox();
      this.detail = new Telerik.Reporting.DetailSection();
      this.messageTextBox = new Telerik.Reporting.TextBox();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      // 
      // objectDataSource
      // 
      this.objectDataSource.DataMember = "GetTasksOutput";
      this.objectDataSource.DataSource = typeof(ScriptManager.GUI.Reports.ScenariosReport.DataSource.TaskOutputDataSource);
      this.objectDataSource.Name = "objectDataSource";
      this.objectDataSource.Parameters.AddRange(new Telerik.Reporting.ObjectDataSourceParameter[] {
            new Telerik.Reporting.ObjectDataSourceParameter("execRowId", typeof(int), "=Parameters.execRowId.Value"),
            new Telerik.Reporting.ObjectDataSourceParameter("taskLineNumber", typeof(int), "=Parameters.taskLineNumber.Value"),
            new Telerik.Reporting.ObjectDataSourceParameter("dbName", typeof(string), "=Parameters.dbName.Value")});
      // 
      // reportHeader
      // 
      this.reportHeader.Height = Telerik.Reporting.Drawing.Unit.Cm(2.4000000953674316);
      this.reportHeader.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.titleTextBox,
            this.taskNameTextBox,
            this.dbNameTextBox});
      this.reportHeader.Name = "reportHeader";
      // 
      // titleTextBox
      // 
      this.titleTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0D));
      this.titleTextBox.Name = "titleTextBox";
      this.titleTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.814167022705078), Telerik.Reporting.Drawing.Unit.Cm(1.2999999523162842));
      this.titleTextBox.StyleName = "Title";
      this.titleTextBox.Value = "= Parameters.scenarioName.Value";
      // 
      // taskNameTextBox
      // 
      this.taskNameTextBox.CanGrow = true;
      this.taskNameTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(1.2999999523162842));
      this.taskNameTextBox.Name = "taskNameTextBox";
      this.taskNameTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.8277082443237305), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.taskNameTextBox.StyleName = "Caption";
      this.taskNameTextBox.Value = "= Parameters.taskName.Value";
      // 
      // dbNameTextBox
      // 
      this.dbNameTextBox.CanGrow = true;
      this.dbNameTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(7.933541774749756), Telerik.Reporting.Drawing.Unit.Cm(1.2999999523162842));
      this.dbNameTextBox.Name = "dbNameTextBox";
      this.dbNameTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.8277082443237305), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.dbNameTextBox.StyleName = "Caption";
      this.dbNameTextBox.Value = "= Parameters.dbName.Value";
      // 
      // detail
      // 
      errorFormattingRule.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsError", Telerik.Reporting.FilterOperator.Equal, "True"));
      errorFormattingRule.Style.Color = System.Drawing.Color.Red;
      this.detail.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            errorFormattingRule});
      this.detail.Height = Telerik.Reporting.Drawing.Unit.Cm(1.1058331727981567);
      this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.messageTextBox});
      this.detail.Name = "detail";
      // 
      // messageTextBox
      // 
      this.messageTextBox.CanGrow = true;
      this.messageTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.052916664630174637), Telerik.Reporting.Drawing.Unit.Cm(0.052916664630174637));
      this.messageTextBox.Name = "messageTextBox";
      this.messageTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.708333015441895), Telerik.Reporting.Drawing.Unit.Cm(0.99999988079071045));
      this.messageTextBox.StyleName = "Data";
      this.messageTextBox.Value = "= Fields.Message";
      // 
      // TaskOutputReport
      // 
      this.DataSource = this.objectDataSource;
      this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.reportHeader,
            this.detail});
      this.Name = "TaskOutputReport";
      this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Telerik.Reporting.Drawing.Unit.Mm(25.399999618530273), Telerik.Reporting.Drawing.Unit.Mm(25.399999618530273), Telerik.Reporting.Drawing.Unit.Mm(25.399999618530273), Telerik.Reporting.Drawing.Unit.Mm(25.399999618530273));
      this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
      reportParameter1.Name = "execRowId";
      reportParameter1.Type = Telerik.Reporting.ReportParameterType.Integer;
      reportParameter2.Name = "taskLineNumber";
      reportParameter2.Type = Telerik.Reporting.ReportParameterType.Integer;
      reportParameter3.Name = "dbName";
      reportParameter4.Name = "taskName";
      reportParameter5.Name = "scenarioName";
      this.ReportParameters.Add(reportParameter1);
      this.ReportParameters.Add(reportParameter2);
      this.ReportParameters.Add(reportParameter3);
      this.ReportParameters.Add(reportParameter4);
      this.ReportParameters.Add(reportParameter5);
      this.Style.BackgroundColor = System.Drawing.Color.White;
      this.Width = Telerik.Reporting.Drawing.Unit.Cm(15.920000076293945);
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    }

    private Telerik.Reporting.ObjectDataSource objectDataSource;
    private Telerik.Reporting.ReportHeaderSection reportHeader;
    private Telerik.Reporting.TextBox titleTextBox;
    private Telerik.Reporting.TextBox taskNameTextBox;
    private Telerik.Reporting.TextBox dbNameTextBox;
    private Telerik.Reporting.DetailSection detail;
    private Telerik.Reporting.TextBox messageTextBox;
  }
}
