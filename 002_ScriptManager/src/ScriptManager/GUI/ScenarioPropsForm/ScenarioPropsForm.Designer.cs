namespace ScriptManager.GUI.ScenarioPropsForm
{
    partial class ScenarioPropsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (_scheduleForm != null)
                    _scheduleForm.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScenarioPropsForm));
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn5 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn6 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.pageView = new Telerik.WinControls.UI.RadPageView();
            this.pageTasks = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnCopyTasksFromScript = new Telerik.WinControls.UI.RadButton();
            this.btnDisableAll = new Telerik.WinControls.UI.RadButton();
            this.btnEnableAll = new Telerik.WinControls.UI.RadButton();
            this.btnDown = new Telerik.WinControls.UI.RadButton();
            this.btnUp = new Telerik.WinControls.UI.RadButton();
            this.btnExecuteScenario = new Telerik.WinControls.UI.RadButton();
            this.btnDeleteTask = new Telerik.WinControls.UI.RadButton();
            this.btnEditTask = new Telerik.WinControls.UI.RadButton();
            this.btnAddTask = new Telerik.WinControls.UI.RadButton();
            this.pageNotification = new Telerik.WinControls.UI.RadPageViewPage();
            this.tbScenarioNotes = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.lblExampeSepatatedEmails = new Telerik.WinControls.UI.RadLabel();
            this.lblNeedNetterLicense = new Telerik.WinControls.UI.RadLabel();
            this.tbEmailsOnError = new Telerik.WinControls.UI.RadTextBox();
            this.cbNotifyOnErrorTo = new Telerik.WinControls.UI.RadCheckBox();
            this.rbNotifyOnlyOnComplition = new Telerik.WinControls.UI.RadRadioButton();
            this.rbNotifyOnlyOnErrors = new Telerik.WinControls.UI.RadRadioButton();
            this.lblServerName = new Telerik.WinControls.UI.RadLabel();
            this.lblDatabasesValue = new Telerik.WinControls.UI.RadLabel();
            this.lblMaintenancePolicyName = new Telerik.WinControls.UI.RadLabel();
            this.lblDatabases = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.tbScenarioName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.checkScheduleEnable = new System.Windows.Forms.CheckBox();
            this.lblScheduleDescription = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.linkHelp = new System.Windows.Forms.LinkLabel();
            this.toolTipForScheduleDescription = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageView)).BeginInit();
            this.pageView.SuspendLayout();
            this.pageTasks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopyTasksFromScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDisableAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEnableAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExecuteScenario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddTask)).BeginInit();
            this.pageNotification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbScenarioNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblExampeSepatatedEmails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNeedNetterLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmailsOnError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNotifyOnErrorTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotifyOnlyOnComplition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotifyOnlyOnErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabasesValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaintenancePolicyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbScenarioName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGridView1
            // 
            resources.ApplyResources(this.radGridView1, "radGridView1");
            this.radGridView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.radGridView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.radGridView1.ForeColor = System.Drawing.Color.Black;
            // 
            // 
            // 
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowColumnChooser = false;
            this.radGridView1.MasterTemplate.AllowColumnReorder = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            this.radGridView1.MasterTemplate.AllowDragToGroup = false;
            this.radGridView1.MasterTemplate.AllowRowResize = false;
            this.radGridView1.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.radGridView1.MasterTemplate.Caption = resources.GetString("radGridView1.MasterTemplate.Caption");
            gridViewCheckBoxColumn5.AllowGroup = false;
            gridViewCheckBoxColumn5.AllowReorder = false;
            gridViewCheckBoxColumn5.AllowSort = false;
            gridViewCheckBoxColumn5.EnableExpressionEditor = true;
            resources.ApplyResources(gridViewCheckBoxColumn5, "gridViewCheckBoxColumn5");
            gridViewCheckBoxColumn5.MinWidth = 20;
            gridViewCheckBoxColumn5.Name = "columnOn";
            gridViewCheckBoxColumn5.Width = 60;
            gridViewTextBoxColumn5.AllowGroup = false;
            gridViewTextBoxColumn5.AllowReorder = false;
            gridViewTextBoxColumn5.AllowSort = false;
            gridViewTextBoxColumn5.EnableExpressionEditor = false;
            resources.ApplyResources(gridViewTextBoxColumn5, "gridViewTextBoxColumn5");
            gridViewTextBoxColumn5.Name = "columnNumber";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn6.AllowReorder = false;
            gridViewTextBoxColumn6.AllowSort = false;
            gridViewTextBoxColumn6.EnableExpressionEditor = false;
            resources.ApplyResources(gridViewTextBoxColumn6, "gridViewTextBoxColumn6");
            gridViewTextBoxColumn6.Name = "columntTaskName";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 348;
            gridViewCheckBoxColumn6.AllowReorder = false;
            gridViewCheckBoxColumn6.AllowSort = false;
            gridViewCheckBoxColumn6.DisableHTMLRendering = false;
            gridViewCheckBoxColumn6.EnableExpressionEditor = false;
            resources.ApplyResources(gridViewCheckBoxColumn6, "gridViewCheckBoxColumn6");
            gridViewCheckBoxColumn6.MinWidth = 20;
            gridViewCheckBoxColumn6.Name = "columnContinueOnError";
            gridViewCheckBoxColumn6.Width = 147;
            gridViewCheckBoxColumn6.WrapText = true;
            this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn5,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewCheckBoxColumn6});
            this.radGridView1.MasterTemplate.EnableGrouping = false;
            this.radGridView1.MasterTemplate.EnableSorting = false;
            this.radGridView1.MasterTemplate.ShowFilteringRow = false;
            this.radGridView1.MasterTemplate.ShowRowHeaderColumn = false;
            this.radGridView1.Name = "radGridView1";
            // 
            // 
            // 
            this.radGridView1.RootElement.AccessibleDescription = resources.GetString("radGridView1.RootElement.AccessibleDescription");
            this.radGridView1.RootElement.AccessibleName = resources.GetString("radGridView1.RootElement.AccessibleName");
            this.radGridView1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radGridView1.RootElement.Alignment")));
            this.radGridView1.RootElement.AngleTransform = ((float)(resources.GetObject("radGridView1.RootElement.AngleTransform")));
            this.radGridView1.RootElement.FlipText = ((bool)(resources.GetObject("radGridView1.RootElement.FlipText")));
            this.radGridView1.RootElement.KeyTip = resources.GetString("radGridView1.RootElement.KeyTip");
            this.radGridView1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radGridView1.RootElement.Margin")));
            this.radGridView1.RootElement.Text = resources.GetString("radGridView1.RootElement.Text");
            this.radGridView1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radGridView1.RootElement.TextOrientation")));
            this.radGridView1.RootElement.ToolTipText = resources.GetString("radGridView1.RootElement.ToolTipText");
            this.radGridView1.ShowGroupPanel = false;
            this.toolTipForScheduleDescription.SetToolTip(this.radGridView1, resources.GetString("radGridView1.ToolTip"));
            this.radGridView1.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridView1_CellFormatting);
            this.radGridView1.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridView1_CellEditorInitialized);
            this.radGridView1.SelectionChanged += new System.EventHandler(this.radGridView1_SelectionChanged);
            this.radGridView1.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radGridView1_ContextMenuOpening);
            this.radGridView1.DoubleClick += new System.EventHandler(this.radGridView1_DoubleClick);
            this.radGridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radGridView1_KeyPress);
            // 
            // pageView
            // 
            resources.ApplyResources(this.pageView, "pageView");
            this.pageView.Controls.Add(this.pageTasks);
            this.pageView.Controls.Add(this.pageNotification);
            this.pageView.Name = "pageView";
            // 
            // 
            // 
            this.pageView.RootElement.AccessibleDescription = resources.GetString("pageView.RootElement.AccessibleDescription");
            this.pageView.RootElement.AccessibleName = resources.GetString("pageView.RootElement.AccessibleName");
            this.pageView.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("pageView.RootElement.Alignment")));
            this.pageView.RootElement.AngleTransform = ((float)(resources.GetObject("pageView.RootElement.AngleTransform")));
            this.pageView.RootElement.FlipText = ((bool)(resources.GetObject("pageView.RootElement.FlipText")));
            this.pageView.RootElement.KeyTip = resources.GetString("pageView.RootElement.KeyTip");
            this.pageView.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("pageView.RootElement.Margin")));
            this.pageView.RootElement.Text = resources.GetString("pageView.RootElement.Text");
            this.pageView.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("pageView.RootElement.TextOrientation")));
            this.pageView.RootElement.ToolTipText = resources.GetString("pageView.RootElement.ToolTipText");
            this.pageView.SelectedPage = this.pageNotification;
            this.toolTipForScheduleDescription.SetToolTip(this.pageView, resources.GetString("pageView.ToolTip"));
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pageView.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
            // 
            // pageTasks
            // 
            resources.ApplyResources(this.pageTasks, "pageTasks");
            this.pageTasks.Controls.Add(this.btnCopyTasksFromScript);
            this.pageTasks.Controls.Add(this.btnDisableAll);
            this.pageTasks.Controls.Add(this.btnEnableAll);
            this.pageTasks.Controls.Add(this.btnDown);
            this.pageTasks.Controls.Add(this.btnUp);
            this.pageTasks.Controls.Add(this.btnExecuteScenario);
            this.pageTasks.Controls.Add(this.btnDeleteTask);
            this.pageTasks.Controls.Add(this.btnEditTask);
            this.pageTasks.Controls.Add(this.btnAddTask);
            this.pageTasks.Controls.Add(this.radGridView1);
            this.pageTasks.ItemSize = new System.Drawing.SizeF(53F, 28F);
            this.pageTasks.Name = "pageTasks";
            this.toolTipForScheduleDescription.SetToolTip(this.pageTasks, resources.GetString("pageTasks.ToolTip"));
            // 
            // btnCopyTasksFromScript
            // 
            resources.ApplyResources(this.btnCopyTasksFromScript, "btnCopyTasksFromScript");
            this.btnCopyTasksFromScript.Name = "btnCopyTasksFromScript";
            // 
            // 
            // 
            this.btnCopyTasksFromScript.RootElement.AccessibleDescription = resources.GetString("btnCopyTasksFromScript.RootElement.AccessibleDescription");
            this.btnCopyTasksFromScript.RootElement.AccessibleName = resources.GetString("btnCopyTasksFromScript.RootElement.AccessibleName");
            this.btnCopyTasksFromScript.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCopyTasksFromScript.RootElement.Alignment")));
            this.btnCopyTasksFromScript.RootElement.AngleTransform = ((float)(resources.GetObject("btnCopyTasksFromScript.RootElement.AngleTransform")));
            this.btnCopyTasksFromScript.RootElement.FlipText = ((bool)(resources.GetObject("btnCopyTasksFromScript.RootElement.FlipText")));
            this.btnCopyTasksFromScript.RootElement.KeyTip = resources.GetString("btnCopyTasksFromScript.RootElement.KeyTip");
            this.btnCopyTasksFromScript.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCopyTasksFromScript.RootElement.Margin")));
            this.btnCopyTasksFromScript.RootElement.Text = resources.GetString("btnCopyTasksFromScript.RootElement.Text");
            this.btnCopyTasksFromScript.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCopyTasksFromScript.RootElement.TextOrientation")));
            this.btnCopyTasksFromScript.RootElement.ToolTipText = resources.GetString("btnCopyTasksFromScript.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.btnCopyTasksFromScript, resources.GetString("btnCopyTasksFromScript.ToolTip"));
            this.btnCopyTasksFromScript.Click += new System.EventHandler(this.btnCopyTasksFromScript_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnCopyTasksFromScript.GetChildAt(0))).Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnCopyTasksFromScript.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnCopyTasksFromScript.GetChildAt(0))).TextAlignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.TextAlignment")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnCopyTasksFromScript.GetChildAt(0))).Text = resources.GetString("resource.Text");
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnCopyTasksFromScript.GetChildAt(0))).ToolTipText = resources.GetString("resource.ToolTipText");
            // 
            // btnDisableAll
            // 
            resources.ApplyResources(this.btnDisableAll, "btnDisableAll");
            this.btnDisableAll.Name = "btnDisableAll";
            // 
            // 
            // 
            this.btnDisableAll.RootElement.AccessibleDescription = resources.GetString("btnDisableAll.RootElement.AccessibleDescription");
            this.btnDisableAll.RootElement.AccessibleName = resources.GetString("btnDisableAll.RootElement.AccessibleName");
            this.btnDisableAll.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDisableAll.RootElement.Alignment")));
            this.btnDisableAll.RootElement.AngleTransform = ((float)(resources.GetObject("btnDisableAll.RootElement.AngleTransform")));
            this.btnDisableAll.RootElement.FlipText = ((bool)(resources.GetObject("btnDisableAll.RootElement.FlipText")));
            this.btnDisableAll.RootElement.KeyTip = resources.GetString("btnDisableAll.RootElement.KeyTip");
            this.btnDisableAll.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnDisableAll.RootElement.Margin")));
            this.btnDisableAll.RootElement.Text = resources.GetString("btnDisableAll.RootElement.Text");
            this.btnDisableAll.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnDisableAll.RootElement.TextOrientation")));
            this.btnDisableAll.RootElement.ToolTipText = resources.GetString("btnDisableAll.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.btnDisableAll, resources.GetString("btnDisableAll.ToolTip"));
            this.btnDisableAll.Click += new System.EventHandler(this.btnDisableAll_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnDisableAll.GetChildAt(0))).Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnDisableAll.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnDisableAll.GetChildAt(0))).TextAlignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.TextAlignment1")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnDisableAll.GetChildAt(0))).Text = resources.GetString("resource.Text1");
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnDisableAll.GetChildAt(0))).ToolTipText = resources.GetString("resource.ToolTipText1");
            // 
            // btnEnableAll
            // 
            resources.ApplyResources(this.btnEnableAll, "btnEnableAll");
            this.btnEnableAll.Name = "btnEnableAll";
            // 
            // 
            // 
            this.btnEnableAll.RootElement.AccessibleDescription = resources.GetString("btnEnableAll.RootElement.AccessibleDescription");
            this.btnEnableAll.RootElement.AccessibleName = resources.GetString("btnEnableAll.RootElement.AccessibleName");
            this.btnEnableAll.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEnableAll.RootElement.Alignment")));
            this.btnEnableAll.RootElement.AngleTransform = ((float)(resources.GetObject("btnEnableAll.RootElement.AngleTransform")));
            this.btnEnableAll.RootElement.FlipText = ((bool)(resources.GetObject("btnEnableAll.RootElement.FlipText")));
            this.btnEnableAll.RootElement.KeyTip = resources.GetString("btnEnableAll.RootElement.KeyTip");
            this.btnEnableAll.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnEnableAll.RootElement.Margin")));
            this.btnEnableAll.RootElement.Text = resources.GetString("btnEnableAll.RootElement.Text");
            this.btnEnableAll.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnEnableAll.RootElement.TextOrientation")));
            this.btnEnableAll.RootElement.ToolTipText = resources.GetString("btnEnableAll.RootElement.ToolTipText");
            this.btnEnableAll.TextWrap = true;
            this.toolTipForScheduleDescription.SetToolTip(this.btnEnableAll, resources.GetString("btnEnableAll.ToolTip"));
            this.btnEnableAll.Click += new System.EventHandler(this.btnEnableAll_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnEnableAll.GetChildAt(0))).Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnEnableAll.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnEnableAll.GetChildAt(0))).TextAlignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.TextAlignment2")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnEnableAll.GetChildAt(0))).Text = resources.GetString("resource.Text2");
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnEnableAll.GetChildAt(0))).ToolTipText = resources.GetString("resource.ToolTipText2");
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            // 
            // 
            // 
            this.btnDown.RootElement.AccessibleDescription = resources.GetString("btnDown.RootElement.AccessibleDescription");
            this.btnDown.RootElement.AccessibleName = resources.GetString("btnDown.RootElement.AccessibleName");
            this.btnDown.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDown.RootElement.Alignment")));
            this.btnDown.RootElement.AngleTransform = ((float)(resources.GetObject("btnDown.RootElement.AngleTransform")));
            this.btnDown.RootElement.FlipText = ((bool)(resources.GetObject("btnDown.RootElement.FlipText")));
            this.btnDown.RootElement.KeyTip = resources.GetString("btnDown.RootElement.KeyTip");
            this.btnDown.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnDown.RootElement.Margin")));
            this.btnDown.RootElement.Text = resources.GetString("btnDown.RootElement.Text");
            this.btnDown.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnDown.RootElement.TextOrientation")));
            this.btnDown.RootElement.ToolTipText = resources.GetString("btnDown.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.btnDown, resources.GetString("btnDown.ToolTip"));
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            // 
            // 
            // 
            this.btnUp.RootElement.AccessibleDescription = resources.GetString("btnUp.RootElement.AccessibleDescription");
            this.btnUp.RootElement.AccessibleName = resources.GetString("btnUp.RootElement.AccessibleName");
            this.btnUp.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUp.RootElement.Alignment")));
            this.btnUp.RootElement.AngleTransform = ((float)(resources.GetObject("btnUp.RootElement.AngleTransform")));
            this.btnUp.RootElement.FlipText = ((bool)(resources.GetObject("btnUp.RootElement.FlipText")));
            this.btnUp.RootElement.KeyTip = resources.GetString("btnUp.RootElement.KeyTip");
            this.btnUp.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnUp.RootElement.Margin")));
            this.btnUp.RootElement.Text = resources.GetString("btnUp.RootElement.Text");
            this.btnUp.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnUp.RootElement.TextOrientation")));
            this.btnUp.RootElement.ToolTipText = resources.GetString("btnUp.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.btnUp, resources.GetString("btnUp.ToolTip"));
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnExecuteScenario
            // 
            resources.ApplyResources(this.btnExecuteScenario, "btnExecuteScenario");
            this.btnExecuteScenario.Name = "btnExecuteScenario";
            // 
            // 
            // 
            this.btnExecuteScenario.RootElement.AccessibleDescription = resources.GetString("btnExecuteScenario.RootElement.AccessibleDescription");
            this.btnExecuteScenario.RootElement.AccessibleName = resources.GetString("btnExecuteScenario.RootElement.AccessibleName");
            this.btnExecuteScenario.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnExecuteScenario.RootElement.Alignment")));
            this.btnExecuteScenario.RootElement.AngleTransform = ((float)(resources.GetObject("btnExecuteScenario.RootElement.AngleTransform")));
            this.btnExecuteScenario.RootElement.FlipText = ((bool)(resources.GetObject("btnExecuteScenario.RootElement.FlipText")));
            this.btnExecuteScenario.RootElement.KeyTip = resources.GetString("btnExecuteScenario.RootElement.KeyTip");
            this.btnExecuteScenario.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnExecuteScenario.RootElement.Margin")));
            this.btnExecuteScenario.RootElement.Text = resources.GetString("btnExecuteScenario.RootElement.Text");
            this.btnExecuteScenario.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnExecuteScenario.RootElement.TextOrientation")));
            this.btnExecuteScenario.RootElement.ToolTipText = resources.GetString("btnExecuteScenario.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.btnExecuteScenario, resources.GetString("btnExecuteScenario.ToolTip"));
            this.btnExecuteScenario.Click += new System.EventHandler(this.btnExecuteScenario_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnExecuteScenario.GetChildAt(0))).Image = ((System.Drawing.Image)(resources.GetObject("resource.Image3")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnExecuteScenario.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnExecuteScenario.GetChildAt(0))).TextAlignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.TextAlignment3")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnExecuteScenario.GetChildAt(0))).Text = resources.GetString("resource.Text3");
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnExecuteScenario.GetChildAt(0))).ToolTipText = resources.GetString("resource.ToolTipText3");
            // 
            // btnDeleteTask
            // 
            resources.ApplyResources(this.btnDeleteTask, "btnDeleteTask");
            this.btnDeleteTask.Name = "btnDeleteTask";
            // 
            // 
            // 
            this.btnDeleteTask.RootElement.AccessibleDescription = resources.GetString("btnDeleteTask.RootElement.AccessibleDescription");
            this.btnDeleteTask.RootElement.AccessibleName = resources.GetString("btnDeleteTask.RootElement.AccessibleName");
            this.btnDeleteTask.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeleteTask.RootElement.Alignment")));
            this.btnDeleteTask.RootElement.AngleTransform = ((float)(resources.GetObject("btnDeleteTask.RootElement.AngleTransform")));
            this.btnDeleteTask.RootElement.FlipText = ((bool)(resources.GetObject("btnDeleteTask.RootElement.FlipText")));
            this.btnDeleteTask.RootElement.KeyTip = resources.GetString("btnDeleteTask.RootElement.KeyTip");
            this.btnDeleteTask.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnDeleteTask.RootElement.Margin")));
            this.btnDeleteTask.RootElement.Text = resources.GetString("btnDeleteTask.RootElement.Text");
            this.btnDeleteTask.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnDeleteTask.RootElement.TextOrientation")));
            this.btnDeleteTask.RootElement.ToolTipText = resources.GetString("btnDeleteTask.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.btnDeleteTask, resources.GetString("btnDeleteTask.ToolTip"));
            this.btnDeleteTask.Click += new System.EventHandler(this.btnDeleteTask_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnDeleteTask.GetChildAt(0))).Image = ((System.Drawing.Image)(resources.GetObject("resource.Image4")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnDeleteTask.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnDeleteTask.GetChildAt(0))).TextAlignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.TextAlignment4")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnDeleteTask.GetChildAt(0))).Text = resources.GetString("resource.Text4");
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnDeleteTask.GetChildAt(0))).ToolTipText = resources.GetString("resource.ToolTipText4");
            // 
            // btnEditTask
            // 
            resources.ApplyResources(this.btnEditTask, "btnEditTask");
            this.btnEditTask.Name = "btnEditTask";
            // 
            // 
            // 
            this.btnEditTask.RootElement.AccessibleDescription = resources.GetString("btnEditTask.RootElement.AccessibleDescription");
            this.btnEditTask.RootElement.AccessibleName = resources.GetString("btnEditTask.RootElement.AccessibleName");
            this.btnEditTask.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEditTask.RootElement.Alignment")));
            this.btnEditTask.RootElement.AngleTransform = ((float)(resources.GetObject("btnEditTask.RootElement.AngleTransform")));
            this.btnEditTask.RootElement.FlipText = ((bool)(resources.GetObject("btnEditTask.RootElement.FlipText")));
            this.btnEditTask.RootElement.KeyTip = resources.GetString("btnEditTask.RootElement.KeyTip");
            this.btnEditTask.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnEditTask.RootElement.Margin")));
            this.btnEditTask.RootElement.Text = resources.GetString("btnEditTask.RootElement.Text");
            this.btnEditTask.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnEditTask.RootElement.TextOrientation")));
            this.btnEditTask.RootElement.ToolTipText = resources.GetString("btnEditTask.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.btnEditTask, resources.GetString("btnEditTask.ToolTip"));
            this.btnEditTask.Click += new System.EventHandler(this.btnEditTask_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnEditTask.GetChildAt(0))).Image = ((System.Drawing.Image)(resources.GetObject("resource.Image5")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnEditTask.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnEditTask.GetChildAt(0))).TextAlignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.TextAlignment5")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnEditTask.GetChildAt(0))).Text = resources.GetString("resource.Text5");
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnEditTask.GetChildAt(0))).ToolTipText = resources.GetString("resource.ToolTipText5");
            // 
            // btnAddTask
            // 
            resources.ApplyResources(this.btnAddTask, "btnAddTask");
            this.btnAddTask.Name = "btnAddTask";
            // 
            // 
            // 
            this.btnAddTask.RootElement.AccessibleDescription = resources.GetString("btnAddTask.RootElement.AccessibleDescription");
            this.btnAddTask.RootElement.AccessibleName = resources.GetString("btnAddTask.RootElement.AccessibleName");
            this.btnAddTask.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddTask.RootElement.Alignment")));
            this.btnAddTask.RootElement.AngleTransform = ((float)(resources.GetObject("btnAddTask.RootElement.AngleTransform")));
            this.btnAddTask.RootElement.FlipText = ((bool)(resources.GetObject("btnAddTask.RootElement.FlipText")));
            this.btnAddTask.RootElement.KeyTip = resources.GetString("btnAddTask.RootElement.KeyTip");
            this.btnAddTask.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnAddTask.RootElement.Margin")));
            this.btnAddTask.RootElement.Text = resources.GetString("btnAddTask.RootElement.Text");
            this.btnAddTask.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnAddTask.RootElement.TextOrientation")));
            this.btnAddTask.RootElement.ToolTipText = resources.GetString("btnAddTask.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.btnAddTask, resources.GetString("btnAddTask.ToolTip"));
            this.btnAddTask.Click += new System.EventHandler(this.AddTask_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnAddTask.GetChildAt(0))).Image = ((System.Drawing.Image)(resources.GetObject("resource.Image6")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnAddTask.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnAddTask.GetChildAt(0))).TextAlignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.TextAlignment6")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnAddTask.GetChildAt(0))).Text = resources.GetString("resource.Text6");
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnAddTask.GetChildAt(0))).ToolTipText = resources.GetString("resource.ToolTipText6");
            // 
            // pageNotification
            // 
            resources.ApplyResources(this.pageNotification, "pageNotification");
            this.pageNotification.Controls.Add(this.tbScenarioNotes);
            this.pageNotification.Controls.Add(this.radLabel5);
            this.pageNotification.Controls.Add(this.radGroupBox1);
            this.pageNotification.Controls.Add(this.lblServerName);
            this.pageNotification.Controls.Add(this.lblDatabasesValue);
            this.pageNotification.Controls.Add(this.lblMaintenancePolicyName);
            this.pageNotification.Controls.Add(this.lblDatabases);
            this.pageNotification.Controls.Add(this.radLabel3);
            this.pageNotification.Controls.Add(this.radLabel2);
            this.pageNotification.ItemSize = new System.Drawing.SizeF(56F, 28F);
            this.pageNotification.Name = "pageNotification";
            this.toolTipForScheduleDescription.SetToolTip(this.pageNotification, resources.GetString("pageNotification.ToolTip"));
            // 
            // tbScenarioNotes
            // 
            resources.ApplyResources(this.tbScenarioNotes, "tbScenarioNotes");
            this.tbScenarioNotes.Multiline = true;
            this.tbScenarioNotes.Name = "tbScenarioNotes";
            // 
            // 
            // 
            this.tbScenarioNotes.RootElement.AccessibleDescription = resources.GetString("tbScenarioNotes.RootElement.AccessibleDescription");
            this.tbScenarioNotes.RootElement.AccessibleName = resources.GetString("tbScenarioNotes.RootElement.AccessibleName");
            this.tbScenarioNotes.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbScenarioNotes.RootElement.Alignment")));
            this.tbScenarioNotes.RootElement.AngleTransform = ((float)(resources.GetObject("tbScenarioNotes.RootElement.AngleTransform")));
            this.tbScenarioNotes.RootElement.FlipText = ((bool)(resources.GetObject("tbScenarioNotes.RootElement.FlipText")));
            this.tbScenarioNotes.RootElement.KeyTip = resources.GetString("tbScenarioNotes.RootElement.KeyTip");
            this.tbScenarioNotes.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbScenarioNotes.RootElement.Margin")));
            this.tbScenarioNotes.RootElement.Text = resources.GetString("tbScenarioNotes.RootElement.Text");
            this.tbScenarioNotes.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbScenarioNotes.RootElement.TextOrientation")));
            this.tbScenarioNotes.RootElement.ToolTipText = resources.GetString("tbScenarioNotes.RootElement.ToolTipText");
            this.tbScenarioNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.toolTipForScheduleDescription.SetToolTip(this.tbScenarioNotes, resources.GetString("tbScenarioNotes.ToolTip"));
            // 
            // radLabel5
            // 
            resources.ApplyResources(this.radLabel5, "radLabel5");
            this.radLabel5.Name = "radLabel5";
            // 
            // 
            // 
            this.radLabel5.RootElement.AccessibleDescription = resources.GetString("radLabel5.RootElement.AccessibleDescription");
            this.radLabel5.RootElement.AccessibleName = resources.GetString("radLabel5.RootElement.AccessibleName");
            this.radLabel5.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel5.RootElement.Alignment")));
            this.radLabel5.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel5.RootElement.AngleTransform")));
            this.radLabel5.RootElement.FlipText = ((bool)(resources.GetObject("radLabel5.RootElement.FlipText")));
            this.radLabel5.RootElement.KeyTip = resources.GetString("radLabel5.RootElement.KeyTip");
            this.radLabel5.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel5.RootElement.Margin")));
            this.radLabel5.RootElement.Text = resources.GetString("radLabel5.RootElement.Text");
            this.radLabel5.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel5.RootElement.TextOrientation")));
            this.radLabel5.RootElement.ToolTipText = resources.GetString("radLabel5.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.radLabel5, resources.GetString("radLabel5.ToolTip"));
            // 
            // radGroupBox1
            // 
            resources.ApplyResources(this.radGroupBox1, "radGroupBox1");
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.lblExampeSepatatedEmails);
            this.radGroupBox1.Controls.Add(this.lblNeedNetterLicense);
            this.radGroupBox1.Controls.Add(this.tbEmailsOnError);
            this.radGroupBox1.Controls.Add(this.cbNotifyOnErrorTo);
            this.radGroupBox1.Controls.Add(this.rbNotifyOnlyOnComplition);
            this.radGroupBox1.Controls.Add(this.rbNotifyOnlyOnErrors);
            this.radGroupBox1.Name = "radGroupBox1";
            // 
            // 
            // 
            this.radGroupBox1.RootElement.AccessibleDescription = resources.GetString("radGroupBox1.RootElement.AccessibleDescription");
            this.radGroupBox1.RootElement.AccessibleName = resources.GetString("radGroupBox1.RootElement.AccessibleName");
            this.radGroupBox1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radGroupBox1.RootElement.Alignment")));
            this.radGroupBox1.RootElement.AngleTransform = ((float)(resources.GetObject("radGroupBox1.RootElement.AngleTransform")));
            this.radGroupBox1.RootElement.FlipText = ((bool)(resources.GetObject("radGroupBox1.RootElement.FlipText")));
            this.radGroupBox1.RootElement.KeyTip = resources.GetString("radGroupBox1.RootElement.KeyTip");
            this.radGroupBox1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radGroupBox1.RootElement.Margin")));
            this.radGroupBox1.RootElement.Text = resources.GetString("radGroupBox1.RootElement.Text");
            this.radGroupBox1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radGroupBox1.RootElement.TextOrientation")));
            this.radGroupBox1.RootElement.ToolTipText = resources.GetString("radGroupBox1.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.radGroupBox1, resources.GetString("radGroupBox1.ToolTip"));
            // 
            // lblExampeSepatatedEmails
            // 
            resources.ApplyResources(this.lblExampeSepatatedEmails, "lblExampeSepatatedEmails");
            this.lblExampeSepatatedEmails.ForeColor = System.Drawing.Color.DimGray;
            this.lblExampeSepatatedEmails.Name = "lblExampeSepatatedEmails";
            // 
            // 
            // 
            this.lblExampeSepatatedEmails.RootElement.AccessibleDescription = resources.GetString("lblExampeSepatatedEmails.RootElement.AccessibleDescription");
            this.lblExampeSepatatedEmails.RootElement.AccessibleName = resources.GetString("lblExampeSepatatedEmails.RootElement.AccessibleName");
            this.lblExampeSepatatedEmails.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExampeSepatatedEmails.RootElement.Alignment")));
            this.lblExampeSepatatedEmails.RootElement.AngleTransform = ((float)(resources.GetObject("lblExampeSepatatedEmails.RootElement.AngleTransform")));
            this.lblExampeSepatatedEmails.RootElement.FlipText = ((bool)(resources.GetObject("lblExampeSepatatedEmails.RootElement.FlipText")));
            this.lblExampeSepatatedEmails.RootElement.KeyTip = resources.GetString("lblExampeSepatatedEmails.RootElement.KeyTip");
            this.lblExampeSepatatedEmails.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblExampeSepatatedEmails.RootElement.Margin")));
            this.lblExampeSepatatedEmails.RootElement.Text = resources.GetString("lblExampeSepatatedEmails.RootElement.Text");
            this.lblExampeSepatatedEmails.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblExampeSepatatedEmails.RootElement.TextOrientation")));
            this.lblExampeSepatatedEmails.RootElement.ToolTipText = resources.GetString("lblExampeSepatatedEmails.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.lblExampeSepatatedEmails, resources.GetString("lblExampeSepatatedEmails.ToolTip"));
            // 
            // lblNeedNetterLicense
            // 
            resources.ApplyResources(this.lblNeedNetterLicense, "lblNeedNetterLicense");
            this.lblNeedNetterLicense.ForeColor = System.Drawing.Color.Red;
            this.lblNeedNetterLicense.Name = "lblNeedNetterLicense";
            // 
            // 
            // 
            this.lblNeedNetterLicense.RootElement.AccessibleDescription = resources.GetString("lblNeedNetterLicense.RootElement.AccessibleDescription");
            this.lblNeedNetterLicense.RootElement.AccessibleName = resources.GetString("lblNeedNetterLicense.RootElement.AccessibleName");
            this.lblNeedNetterLicense.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNeedNetterLicense.RootElement.Alignment")));
            this.lblNeedNetterLicense.RootElement.AngleTransform = ((float)(resources.GetObject("lblNeedNetterLicense.RootElement.AngleTransform")));
            this.lblNeedNetterLicense.RootElement.FlipText = ((bool)(resources.GetObject("lblNeedNetterLicense.RootElement.FlipText")));
            this.lblNeedNetterLicense.RootElement.KeyTip = resources.GetString("lblNeedNetterLicense.RootElement.KeyTip");
            this.lblNeedNetterLicense.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblNeedNetterLicense.RootElement.Margin")));
            this.lblNeedNetterLicense.RootElement.Text = resources.GetString("lblNeedNetterLicense.RootElement.Text");
            this.lblNeedNetterLicense.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblNeedNetterLicense.RootElement.TextOrientation")));
            this.lblNeedNetterLicense.RootElement.ToolTipText = resources.GetString("lblNeedNetterLicense.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.lblNeedNetterLicense, resources.GetString("lblNeedNetterLicense.ToolTip"));
            // 
            // tbEmailsOnError
            // 
            resources.ApplyResources(this.tbEmailsOnError, "tbEmailsOnError");
            this.tbEmailsOnError.Name = "tbEmailsOnError";
            // 
            // 
            // 
            this.tbEmailsOnError.RootElement.AccessibleDescription = resources.GetString("tbEmailsOnError.RootElement.AccessibleDescription");
            this.tbEmailsOnError.RootElement.AccessibleName = resources.GetString("tbEmailsOnError.RootElement.AccessibleName");
            this.tbEmailsOnError.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbEmailsOnError.RootElement.Alignment")));
            this.tbEmailsOnError.RootElement.AngleTransform = ((float)(resources.GetObject("tbEmailsOnError.RootElement.AngleTransform")));
            this.tbEmailsOnError.RootElement.FlipText = ((bool)(resources.GetObject("tbEmailsOnError.RootElement.FlipText")));
            this.tbEmailsOnError.RootElement.KeyTip = resources.GetString("tbEmailsOnError.RootElement.KeyTip");
            this.tbEmailsOnError.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbEmailsOnError.RootElement.Margin")));
            this.tbEmailsOnError.RootElement.Text = resources.GetString("tbEmailsOnError.RootElement.Text");
            this.tbEmailsOnError.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbEmailsOnError.RootElement.TextOrientation")));
            this.tbEmailsOnError.RootElement.ToolTipText = resources.GetString("tbEmailsOnError.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.tbEmailsOnError, resources.GetString("tbEmailsOnError.ToolTip"));
            // 
            // cbNotifyOnErrorTo
            // 
            resources.ApplyResources(this.cbNotifyOnErrorTo, "cbNotifyOnErrorTo");
            this.cbNotifyOnErrorTo.Name = "cbNotifyOnErrorTo";
            // 
            // 
            // 
            this.cbNotifyOnErrorTo.RootElement.AccessibleDescription = resources.GetString("cbNotifyOnErrorTo.RootElement.AccessibleDescription");
            this.cbNotifyOnErrorTo.RootElement.AccessibleName = resources.GetString("cbNotifyOnErrorTo.RootElement.AccessibleName");
            this.cbNotifyOnErrorTo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("cbNotifyOnErrorTo.RootElement.Alignment")));
            this.cbNotifyOnErrorTo.RootElement.AngleTransform = ((float)(resources.GetObject("cbNotifyOnErrorTo.RootElement.AngleTransform")));
            this.cbNotifyOnErrorTo.RootElement.FlipText = ((bool)(resources.GetObject("cbNotifyOnErrorTo.RootElement.FlipText")));
            this.cbNotifyOnErrorTo.RootElement.KeyTip = resources.GetString("cbNotifyOnErrorTo.RootElement.KeyTip");
            this.cbNotifyOnErrorTo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("cbNotifyOnErrorTo.RootElement.Margin")));
            this.cbNotifyOnErrorTo.RootElement.Text = resources.GetString("cbNotifyOnErrorTo.RootElement.Text");
            this.cbNotifyOnErrorTo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("cbNotifyOnErrorTo.RootElement.TextOrientation")));
            this.cbNotifyOnErrorTo.RootElement.ToolTipText = resources.GetString("cbNotifyOnErrorTo.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.cbNotifyOnErrorTo, resources.GetString("cbNotifyOnErrorTo.ToolTip"));
            this.cbNotifyOnErrorTo.CheckStateChanged += new System.EventHandler(this.cbNotifyOnErrorTo_CheckStateChanged);
            // 
            // rbNotifyOnlyOnComplition
            // 
            resources.ApplyResources(this.rbNotifyOnlyOnComplition, "rbNotifyOnlyOnComplition");
            this.rbNotifyOnlyOnComplition.Name = "rbNotifyOnlyOnComplition";
            // 
            // 
            // 
            this.rbNotifyOnlyOnComplition.RootElement.AccessibleDescription = resources.GetString("rbNotifyOnlyOnComplition.RootElement.AccessibleDescription");
            this.rbNotifyOnlyOnComplition.RootElement.AccessibleName = resources.GetString("rbNotifyOnlyOnComplition.RootElement.AccessibleName");
            this.rbNotifyOnlyOnComplition.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbNotifyOnlyOnComplition.RootElement.Alignment")));
            this.rbNotifyOnlyOnComplition.RootElement.AngleTransform = ((float)(resources.GetObject("rbNotifyOnlyOnComplition.RootElement.AngleTransform")));
            this.rbNotifyOnlyOnComplition.RootElement.FlipText = ((bool)(resources.GetObject("rbNotifyOnlyOnComplition.RootElement.FlipText")));
            this.rbNotifyOnlyOnComplition.RootElement.KeyTip = resources.GetString("rbNotifyOnlyOnComplition.RootElement.KeyTip");
            this.rbNotifyOnlyOnComplition.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbNotifyOnlyOnComplition.RootElement.Margin")));
            this.rbNotifyOnlyOnComplition.RootElement.Text = resources.GetString("rbNotifyOnlyOnComplition.RootElement.Text");
            this.rbNotifyOnlyOnComplition.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbNotifyOnlyOnComplition.RootElement.TextOrientation")));
            this.rbNotifyOnlyOnComplition.RootElement.ToolTipText = resources.GetString("rbNotifyOnlyOnComplition.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.rbNotifyOnlyOnComplition, resources.GetString("rbNotifyOnlyOnComplition.ToolTip"));
            // 
            // rbNotifyOnlyOnErrors
            // 
            resources.ApplyResources(this.rbNotifyOnlyOnErrors, "rbNotifyOnlyOnErrors");
            this.rbNotifyOnlyOnErrors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbNotifyOnlyOnErrors.Name = "rbNotifyOnlyOnErrors";
            // 
            // 
            // 
            this.rbNotifyOnlyOnErrors.RootElement.AccessibleDescription = resources.GetString("rbNotifyOnlyOnErrors.RootElement.AccessibleDescription");
            this.rbNotifyOnlyOnErrors.RootElement.AccessibleName = resources.GetString("rbNotifyOnlyOnErrors.RootElement.AccessibleName");
            this.rbNotifyOnlyOnErrors.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbNotifyOnlyOnErrors.RootElement.Alignment")));
            this.rbNotifyOnlyOnErrors.RootElement.AngleTransform = ((float)(resources.GetObject("rbNotifyOnlyOnErrors.RootElement.AngleTransform")));
            this.rbNotifyOnlyOnErrors.RootElement.FlipText = ((bool)(resources.GetObject("rbNotifyOnlyOnErrors.RootElement.FlipText")));
            this.rbNotifyOnlyOnErrors.RootElement.KeyTip = resources.GetString("rbNotifyOnlyOnErrors.RootElement.KeyTip");
            this.rbNotifyOnlyOnErrors.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbNotifyOnlyOnErrors.RootElement.Margin")));
            this.rbNotifyOnlyOnErrors.RootElement.Text = resources.GetString("rbNotifyOnlyOnErrors.RootElement.Text");
            this.rbNotifyOnlyOnErrors.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbNotifyOnlyOnErrors.RootElement.TextOrientation")));
            this.rbNotifyOnlyOnErrors.RootElement.ToolTipText = resources.GetString("rbNotifyOnlyOnErrors.RootElement.ToolTipText");
            this.rbNotifyOnlyOnErrors.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.toolTipForScheduleDescription.SetToolTip(this.rbNotifyOnlyOnErrors, resources.GetString("rbNotifyOnlyOnErrors.ToolTip"));
            // 
            // lblServerName
            // 
            resources.ApplyResources(this.lblServerName, "lblServerName");
            this.lblServerName.Name = "lblServerName";
            // 
            // 
            // 
            this.lblServerName.RootElement.AccessibleDescription = resources.GetString("lblServerName.RootElement.AccessibleDescription");
            this.lblServerName.RootElement.AccessibleName = resources.GetString("lblServerName.RootElement.AccessibleName");
            this.lblServerName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblServerName.RootElement.Alignment")));
            this.lblServerName.RootElement.AngleTransform = ((float)(resources.GetObject("lblServerName.RootElement.AngleTransform")));
            this.lblServerName.RootElement.FlipText = ((bool)(resources.GetObject("lblServerName.RootElement.FlipText")));
            this.lblServerName.RootElement.KeyTip = resources.GetString("lblServerName.RootElement.KeyTip");
            this.lblServerName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblServerName.RootElement.Margin")));
            this.lblServerName.RootElement.Text = resources.GetString("lblServerName.RootElement.Text");
            this.lblServerName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblServerName.RootElement.TextOrientation")));
            this.lblServerName.RootElement.ToolTipText = resources.GetString("lblServerName.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.lblServerName, resources.GetString("lblServerName.ToolTip"));
            // 
            // lblDatabasesValue
            // 
            resources.ApplyResources(this.lblDatabasesValue, "lblDatabasesValue");
            this.lblDatabasesValue.Name = "lblDatabasesValue";
            // 
            // 
            // 
            this.lblDatabasesValue.RootElement.AccessibleDescription = resources.GetString("lblDatabasesValue.RootElement.AccessibleDescription");
            this.lblDatabasesValue.RootElement.AccessibleName = resources.GetString("lblDatabasesValue.RootElement.AccessibleName");
            this.lblDatabasesValue.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDatabasesValue.RootElement.Alignment")));
            this.lblDatabasesValue.RootElement.AngleTransform = ((float)(resources.GetObject("lblDatabasesValue.RootElement.AngleTransform")));
            this.lblDatabasesValue.RootElement.FlipText = ((bool)(resources.GetObject("lblDatabasesValue.RootElement.FlipText")));
            this.lblDatabasesValue.RootElement.KeyTip = resources.GetString("lblDatabasesValue.RootElement.KeyTip");
            this.lblDatabasesValue.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblDatabasesValue.RootElement.Margin")));
            this.lblDatabasesValue.RootElement.Text = resources.GetString("lblDatabasesValue.RootElement.Text");
            this.lblDatabasesValue.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblDatabasesValue.RootElement.TextOrientation")));
            this.lblDatabasesValue.RootElement.ToolTipText = resources.GetString("lblDatabasesValue.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.lblDatabasesValue, resources.GetString("lblDatabasesValue.ToolTip"));
            // 
            // lblMaintenancePolicyName
            // 
            resources.ApplyResources(this.lblMaintenancePolicyName, "lblMaintenancePolicyName");
            this.lblMaintenancePolicyName.Name = "lblMaintenancePolicyName";
            // 
            // 
            // 
            this.lblMaintenancePolicyName.RootElement.AccessibleDescription = resources.GetString("lblMaintenancePolicyName.RootElement.AccessibleDescription");
            this.lblMaintenancePolicyName.RootElement.AccessibleName = resources.GetString("lblMaintenancePolicyName.RootElement.AccessibleName");
            this.lblMaintenancePolicyName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMaintenancePolicyName.RootElement.Alignment")));
            this.lblMaintenancePolicyName.RootElement.AngleTransform = ((float)(resources.GetObject("lblMaintenancePolicyName.RootElement.AngleTransform")));
            this.lblMaintenancePolicyName.RootElement.FlipText = ((bool)(resources.GetObject("lblMaintenancePolicyName.RootElement.FlipText")));
            this.lblMaintenancePolicyName.RootElement.KeyTip = resources.GetString("lblMaintenancePolicyName.RootElement.KeyTip");
            this.lblMaintenancePolicyName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblMaintenancePolicyName.RootElement.Margin")));
            this.lblMaintenancePolicyName.RootElement.Text = resources.GetString("lblMaintenancePolicyName.RootElement.Text");
            this.lblMaintenancePolicyName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblMaintenancePolicyName.RootElement.TextOrientation")));
            this.lblMaintenancePolicyName.RootElement.ToolTipText = resources.GetString("lblMaintenancePolicyName.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.lblMaintenancePolicyName, resources.GetString("lblMaintenancePolicyName.ToolTip"));
            // 
            // lblDatabases
            // 
            resources.ApplyResources(this.lblDatabases, "lblDatabases");
            this.lblDatabases.Name = "lblDatabases";
            // 
            // 
            // 
            this.lblDatabases.RootElement.AccessibleDescription = resources.GetString("lblDatabases.RootElement.AccessibleDescription");
            this.lblDatabases.RootElement.AccessibleName = resources.GetString("lblDatabases.RootElement.AccessibleName");
            this.lblDatabases.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDatabases.RootElement.Alignment")));
            this.lblDatabases.RootElement.AngleTransform = ((float)(resources.GetObject("lblDatabases.RootElement.AngleTransform")));
            this.lblDatabases.RootElement.FlipText = ((bool)(resources.GetObject("lblDatabases.RootElement.FlipText")));
            this.lblDatabases.RootElement.KeyTip = resources.GetString("lblDatabases.RootElement.KeyTip");
            this.lblDatabases.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblDatabases.RootElement.Margin")));
            this.lblDatabases.RootElement.Text = resources.GetString("lblDatabases.RootElement.Text");
            this.lblDatabases.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblDatabases.RootElement.TextOrientation")));
            this.lblDatabases.RootElement.ToolTipText = resources.GetString("lblDatabases.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.lblDatabases, resources.GetString("lblDatabases.ToolTip"));
            // 
            // radLabel3
            // 
            resources.ApplyResources(this.radLabel3, "radLabel3");
            this.radLabel3.Name = "radLabel3";
            // 
            // 
            // 
            this.radLabel3.RootElement.AccessibleDescription = resources.GetString("radLabel3.RootElement.AccessibleDescription");
            this.radLabel3.RootElement.AccessibleName = resources.GetString("radLabel3.RootElement.AccessibleName");
            this.radLabel3.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel3.RootElement.Alignment")));
            this.radLabel3.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel3.RootElement.AngleTransform")));
            this.radLabel3.RootElement.FlipText = ((bool)(resources.GetObject("radLabel3.RootElement.FlipText")));
            this.radLabel3.RootElement.KeyTip = resources.GetString("radLabel3.RootElement.KeyTip");
            this.radLabel3.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel3.RootElement.Margin")));
            this.radLabel3.RootElement.Text = resources.GetString("radLabel3.RootElement.Text");
            this.radLabel3.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel3.RootElement.TextOrientation")));
            this.radLabel3.RootElement.ToolTipText = resources.GetString("radLabel3.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.radLabel3, resources.GetString("radLabel3.ToolTip"));
            // 
            // radLabel2
            // 
            resources.ApplyResources(this.radLabel2, "radLabel2");
            this.radLabel2.Name = "radLabel2";
            // 
            // 
            // 
            this.radLabel2.RootElement.AccessibleDescription = resources.GetString("radLabel2.RootElement.AccessibleDescription");
            this.radLabel2.RootElement.AccessibleName = resources.GetString("radLabel2.RootElement.AccessibleName");
            this.radLabel2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel2.RootElement.Alignment")));
            this.radLabel2.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel2.RootElement.AngleTransform")));
            this.radLabel2.RootElement.FlipText = ((bool)(resources.GetObject("radLabel2.RootElement.FlipText")));
            this.radLabel2.RootElement.KeyTip = resources.GetString("radLabel2.RootElement.KeyTip");
            this.radLabel2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel2.RootElement.Margin")));
            this.radLabel2.RootElement.Text = resources.GetString("radLabel2.RootElement.Text");
            this.radLabel2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel2.RootElement.TextOrientation")));
            this.radLabel2.RootElement.ToolTipText = resources.GetString("radLabel2.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.radLabel2, resources.GetString("radLabel2.ToolTip"));
            // 
            // tbScenarioName
            // 
            resources.ApplyResources(this.tbScenarioName, "tbScenarioName");
            this.tbScenarioName.Name = "tbScenarioName";
            // 
            // 
            // 
            this.tbScenarioName.RootElement.AccessibleDescription = resources.GetString("tbScenarioName.RootElement.AccessibleDescription");
            this.tbScenarioName.RootElement.AccessibleName = resources.GetString("tbScenarioName.RootElement.AccessibleName");
            this.tbScenarioName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbScenarioName.RootElement.Alignment")));
            this.tbScenarioName.RootElement.AngleTransform = ((float)(resources.GetObject("tbScenarioName.RootElement.AngleTransform")));
            this.tbScenarioName.RootElement.FlipText = ((bool)(resources.GetObject("tbScenarioName.RootElement.FlipText")));
            this.tbScenarioName.RootElement.KeyTip = resources.GetString("tbScenarioName.RootElement.KeyTip");
            this.tbScenarioName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbScenarioName.RootElement.Margin")));
            this.tbScenarioName.RootElement.Text = resources.GetString("tbScenarioName.RootElement.Text");
            this.tbScenarioName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbScenarioName.RootElement.TextOrientation")));
            this.tbScenarioName.RootElement.ToolTipText = resources.GetString("tbScenarioName.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.tbScenarioName, resources.GetString("tbScenarioName.ToolTip"));
            // 
            // radLabel1
            // 
            resources.ApplyResources(this.radLabel1, "radLabel1");
            this.radLabel1.Name = "radLabel1";
            // 
            // 
            // 
            this.radLabel1.RootElement.AccessibleDescription = resources.GetString("radLabel1.RootElement.AccessibleDescription");
            this.radLabel1.RootElement.AccessibleName = resources.GetString("radLabel1.RootElement.AccessibleName");
            this.radLabel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel1.RootElement.Alignment")));
            this.radLabel1.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel1.RootElement.AngleTransform")));
            this.radLabel1.RootElement.FlipText = ((bool)(resources.GetObject("radLabel1.RootElement.FlipText")));
            this.radLabel1.RootElement.KeyTip = resources.GetString("radLabel1.RootElement.KeyTip");
            this.radLabel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel1.RootElement.Margin")));
            this.radLabel1.RootElement.Text = resources.GetString("radLabel1.RootElement.Text");
            this.radLabel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel1.RootElement.TextOrientation")));
            this.radLabel1.RootElement.ToolTipText = resources.GetString("radLabel1.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.radLabel1, resources.GetString("radLabel1.ToolTip"));
            // 
            // checkScheduleEnable
            // 
            resources.ApplyResources(this.checkScheduleEnable, "checkScheduleEnable");
            this.checkScheduleEnable.Name = "checkScheduleEnable";
            this.toolTipForScheduleDescription.SetToolTip(this.checkScheduleEnable, resources.GetString("checkScheduleEnable.ToolTip"));
            this.checkScheduleEnable.UseVisualStyleBackColor = true;
            this.checkScheduleEnable.CheckedChanged += new System.EventHandler(this.checkScheduleEnable_CheckedChanged);
            // 
            // lblScheduleDescription
            // 
            resources.ApplyResources(this.lblScheduleDescription, "lblScheduleDescription");
            this.lblScheduleDescription.Name = "lblScheduleDescription";
            this.lblScheduleDescription.TabStop = true;
            this.toolTipForScheduleDescription.SetToolTip(this.lblScheduleDescription, resources.GetString("lblScheduleDescription.ToolTip"));
            this.lblScheduleDescription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDescription_LinkClicked);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.toolTipForScheduleDescription.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // 
            // 
            this.btnCancel.RootElement.AccessibleDescription = resources.GetString("btnCancel.RootElement.AccessibleDescription");
            this.btnCancel.RootElement.AccessibleName = resources.GetString("btnCancel.RootElement.AccessibleName");
            this.btnCancel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.RootElement.Alignment")));
            this.btnCancel.RootElement.AngleTransform = ((float)(resources.GetObject("btnCancel.RootElement.AngleTransform")));
            this.btnCancel.RootElement.FlipText = ((bool)(resources.GetObject("btnCancel.RootElement.FlipText")));
            this.btnCancel.RootElement.KeyTip = resources.GetString("btnCancel.RootElement.KeyTip");
            this.btnCancel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCancel.RootElement.Margin")));
            this.btnCancel.RootElement.Text = resources.GetString("btnCancel.RootElement.Text");
            this.btnCancel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCancel.RootElement.TextOrientation")));
            this.btnCancel.RootElement.ToolTipText = resources.GetString("btnCancel.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            // 
            // 
            // 
            this.btnApply.RootElement.AccessibleDescription = resources.GetString("btnApply.RootElement.AccessibleDescription");
            this.btnApply.RootElement.AccessibleName = resources.GetString("btnApply.RootElement.AccessibleName");
            this.btnApply.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnApply.RootElement.Alignment")));
            this.btnApply.RootElement.AngleTransform = ((float)(resources.GetObject("btnApply.RootElement.AngleTransform")));
            this.btnApply.RootElement.FlipText = ((bool)(resources.GetObject("btnApply.RootElement.FlipText")));
            this.btnApply.RootElement.KeyTip = resources.GetString("btnApply.RootElement.KeyTip");
            this.btnApply.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnApply.RootElement.Margin")));
            this.btnApply.RootElement.Text = resources.GetString("btnApply.RootElement.Text");
            this.btnApply.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnApply.RootElement.TextOrientation")));
            this.btnApply.RootElement.ToolTipText = resources.GetString("btnApply.RootElement.ToolTipText");
            this.toolTipForScheduleDescription.SetToolTip(this.btnApply, resources.GetString("btnApply.ToolTip"));
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.toolTipForScheduleDescription.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            // 
            // linkHelp
            // 
            resources.ApplyResources(this.linkHelp, "linkHelp");
            this.linkHelp.Name = "linkHelp";
            this.linkHelp.TabStop = true;
            this.toolTipForScheduleDescription.SetToolTip(this.linkHelp, resources.GetString("linkHelp.ToolTip"));
            this.linkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelp_LinkClicked);
            // 
            // ScenarioPropsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.linkHelp);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblScheduleDescription);
            this.Controls.Add(this.checkScheduleEnable);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.tbScenarioName);
            this.Controls.Add(this.pageView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScenarioPropsForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("ScenarioPropsForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("ScenarioPropsForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ScenarioPropsForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("ScenarioPropsForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("ScenarioPropsForm.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("ScenarioPropsForm.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ScenarioPropsForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("ScenarioPropsForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ScenarioPropsForm.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("ScenarioPropsForm.RootElement.ToolTipText");
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            this.toolTipForScheduleDescription.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.ScenarioPropsForm_Load);
            this.VisibleChanged += new System.EventHandler(this.ScenarioPropsForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageView)).EndInit();
            this.pageView.ResumeLayout(false);
            this.pageTasks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnCopyTasksFromScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDisableAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEnableAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExecuteScenario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddTask)).EndInit();
            this.pageNotification.ResumeLayout(false);
            this.pageNotification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbScenarioNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblExampeSepatatedEmails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNeedNetterLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmailsOnError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNotifyOnErrorTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotifyOnlyOnComplition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotifyOnlyOnErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabasesValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaintenancePolicyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbScenarioName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadPageView pageView;
        private Telerik.WinControls.UI.RadPageViewPage pageTasks;
        private Telerik.WinControls.UI.RadPageViewPage pageNotification;
        private Telerik.WinControls.UI.RadTextBox tbScenarioName;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private System.Windows.Forms.CheckBox checkScheduleEnable;
        private System.Windows.Forms.LinkLabel lblScheduleDescription;
        private Telerik.WinControls.UI.RadGridView radGridView1;
        private Telerik.WinControls.UI.RadButton btnUp;
        private Telerik.WinControls.UI.RadButton btnDeleteTask;
        private Telerik.WinControls.UI.RadButton btnEditTask;
        private Telerik.WinControls.UI.RadButton btnAddTask;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadButton btnExecuteScenario;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnApply;
        private Telerik.WinControls.UI.RadButton btnDown;
        private Telerik.WinControls.UI.RadLabel lblServerName;
        private Telerik.WinControls.UI.RadLabel lblDatabasesValue;
        private Telerik.WinControls.UI.RadLabel lblMaintenancePolicyName;
        private Telerik.WinControls.UI.RadLabel lblDatabases;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadTextBox tbScenarioNotes;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadRadioButton rbNotifyOnlyOnComplition;
        private Telerik.WinControls.UI.RadRadioButton rbNotifyOnlyOnErrors;
        private Telerik.WinControls.UI.RadButton btnDisableAll;
        private Telerik.WinControls.UI.RadButton btnEnableAll;
        private Telerik.WinControls.UI.RadButton btnCopyTasksFromScript;
        private Telerik.WinControls.RadThemeManager radThemeManager1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.LinkLabel linkHelp;
        private Telerik.WinControls.UI.RadTextBox tbEmailsOnError;
        private Telerik.WinControls.UI.RadCheckBox cbNotifyOnErrorTo;
        private Telerik.WinControls.UI.RadLabel lblNeedNetterLicense;
        private Telerik.WinControls.UI.RadLabel lblExampeSepatatedEmails;
        private System.Windows.Forms.ToolTip toolTipForScheduleDescription;
    }
}
