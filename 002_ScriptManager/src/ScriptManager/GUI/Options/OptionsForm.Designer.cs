namespace ScriptManager.GUI.Options
{
    partial class OptionsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Telerik.WinControls.UI.RadPageView optionsView;
        private Telerik.WinControls.UI.RadPageViewPage pageGeneral;
        private Telerik.WinControls.UI.RadPageViewPage pageUpdate;
        private Telerik.WinControls.UI.RadPageViewPage pageOther;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList comboLanguage;
        private Telerik.WinControls.UI.RadTextBox tbEmailReceivers;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private ScriptManager.GUI.Custom.SelnorenSwitchButton switchEnableNotifications;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadSeparator radSeparator1;
        private Telerik.WinControls.UI.RadButton btnApply;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadLabel labelEmailNotifiersDescr;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadSeparator radSeparator3;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadSeparator radSeparator2;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private System.Windows.Forms.LinkLabel linkSmtpAccount;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadSpinEditor spinnerMonthCount;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private System.Windows.Forms.LinkLabel linkCheckUpdate;
        private Telerik.WinControls.UI.RadCheckBox cbSendNotificationsWhenNewVersion;
        private Telerik.WinControls.UI.RadLabel lblCurAppVerInfo;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadCheckBox cbCheckUpdateAtStartup;
        private Telerik.WinControls.UI.RadLabel lblAttensionDisksSizeScheduleDisabled;
        private Telerik.WinControls.UI.RadCheckBox cbEnableFreeDisksSizeSchedule;
        private Telerik.WinControls.UI.RadCheckBox cbEnableDbSizeSchedule;
        private Telerik.WinControls.UI.RadSeparator separatorDevOptions;
        private Telerik.WinControls.UI.RadButton btnRefreshStoredProcedures;
        private ScriptManager.GUI.Custom.SelnorenLinkText lblFreeDisksSizeScheduleDescr;
        private ScriptManager.GUI.Custom.SelnorenLinkText lblDbSizeScheduleDescr;
        private Telerik.WinControls.UI.RadLabel lblDeveloperOptionsTitle;
        private ScriptManager.GUI.Custom.SelnorenLinkText linkEditUpdateSchedule;
        private Telerik.WinControls.UI.RadButton btnRefreshLicences;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadSeparator radSeparator4;
        private Telerik.WinControls.UI.RadPageViewPage pageConnections;
        private System.Windows.Forms.LinkLabel linkAddNewConnection;
        private Telerik.WinControls.UI.RadListView listConnections;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadSpinEditor spinnerRemoveDbSizeInMonth;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadSpinEditor spinnerClearBackupHistoryInMonths;
    }
}
