namespace ScriptManager.GUI.MainContentSubForms.DatabaseForm
{
    partial class DatabaseInfoForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.PictureBox dbImage;
        private Telerik.WinControls.UI.RadLabel lblTitle;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement2;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadGridView gridSizes;
        private System.Windows.Forms.ImageList dbStatusImageList;
        private Telerik.WinControls.UI.RadPanel logPanel;
        private System.Windows.Forms.LinkLabel linkBackupDatabase;
        private System.Windows.Forms.LinkLabel linkRestoreFrombackup;
        private System.Windows.Forms.LinkLabel linkRefresh;
        private Telerik.WinControls.UI.RadScrollablePanel radScrollablePanel1;
        private ScriptManager.GUI.Custom.SelnorenPanelListView selnorenPanelDbFileSize;
        private ScriptManager.GUI.Custom.SelnorenPanel selnorenPanelServiceLog;
        private ScriptManager.GUI.Custom.SelnorenPanelListView selnorenPanelDbInfo;
        private System.Windows.Forms.LinkLabel linkErrorDetails;
        private Telerik.WinControls.UI.RadButton btnShowChart;
        private Telerik.WinControls.UI.RadButton btnShowTable;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel lblIncreaseDbSizeForPerios;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.RadLabel lblIncreaseForPeriods;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel lblDbSizeTableInfo;
        private Telerik.WinControls.UI.RadLabel radLabel4;
    }
}
