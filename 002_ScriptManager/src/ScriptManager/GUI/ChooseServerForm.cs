/*
 * Shows a modal list of servers fetched through the server wrapper, leaving out the one passed in,
 * and hands back the user's pick. The Load handler fills the list and closes the dialog as
 * cancelled when the lookup fails or only one server exists. The Apply handler stores the selected
 * item's ServerInfo in SelectedServer and closes with OK.
 */
using System;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using strings = ScriptManager.Properties.strings;

namespace ScriptManager.GUI
{
    public class ChooseServerForm : RadForm
    {
        /// <summary>
        /// Set only by the Apply handler; stays null when the dialog is cancelled or nothing is
        /// selected.
        /// </summary>
        public ServerInfo SelectedServer = null;
        private readonly ServerInfo _serverInfoToExclude;

        /// <summary>
        /// serverInfoToExclude must not be null, because FillServersList reads its Id for every
        /// returned server.
        /// </summary>
        public ChooseServerForm(ServerInfo serverInfoToExclude)
        {
            _serverInfoToExclude = serverInfoToExclude;
            InitializeComponent();
        }

        void ChooseServerForm_Load(object sender, EventArgs e)
        {
            if (!FillServersList())
            {
                // Setting DialogResult on a modal form closes it, so the caller gets Cancel
                // without the user acting.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Returns true only when the lookup succeeded and at least two servers came back. For
        /// example, three servers with one matching the excluded Id leave two list items, and the
        /// first of them is preselected.
        /// </summary>
        private bool FillServersList()
        {
            bool result = false;

            ServerInfo[] servers;

            SmError serverInfoError = Singleton<ServerWrapper>.Instance.Server.GetServerList(out servers);
            if (serverInfoError == SmError.Success && servers != null && servers.Length > 0)
            {
                if (servers.Length == 1)
                {
                    RadMessageBox.Show(this, strings.CannotCopyMaintenancePolicy_OnyOneServer, strings.WarningWord,
                                        MessageBoxButtons.OK, RadMessageIcon.Info);
                    result = false;
                }
                else
                {
                    result = true;

                    foreach (var server in servers)
                    {
                        if (_serverInfoToExclude.Id == server.Id) continue;

                        var listViewItem = new ListViewDataItem(server.Name)
                        {
                            Tag = server,
                            Image = Properties.Resources.server16
                        };

                        listViewServers.Items.Add(listViewItem);
                    }

                    // Select first.
                    listViewServers.SelectedIndex = 0;
                }
            }
            else
            {
                RadMessageBox.Show(this, strings.ErrorGetDataFromConfigDb,
                                    strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
                result = false;
            }

            return result;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply is wired as an OK button in the designer; this overrides the result to Cancel
            // when no item is selected, so SelectedServer stays null.
            if (listViewServers.SelectedItem == null)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            SelectedServer = listViewServers.SelectedItem.Tag as ServerInfo;
            DialogResult = DialogResult.OK;
        }

        #region Auto Generated

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadListView listViewServers;
        private Telerik.WinControls.UI.RadButton btnApply;
        private Telerik.WinControls.UI.RadButton btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseServerForm));
            this.listViewServers = new Telerik.WinControls.UI.RadListView();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.listViewServers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewServers
            // 
            resources.ApplyResources(this.listViewServers, "listViewServers");
            this.listViewServers.AllowEdit = false;
            this.listViewServers.AllowRemove = false;
            this.listViewServers.Name = "listViewServers";
            this.listViewServers.RootElement.AccessibleDescription = resources.GetString("listViewServers.RootElement.AccessibleDescription");
            this.listViewServers.RootElement.AccessibleName = resources.GetString("listViewServers.RootElement.AccessibleName");
            this.listViewServers.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("listViewServers.RootElement.Alignment")));
            this.listViewServers.RootElement.AngleTransform = ((float)(resources.GetObject("listViewServers.RootElement.AngleTransform")));
            this.listViewServers.RootElement.FlipText = ((bool)(resources.GetObject("listViewServers.RootElement.FlipText")));
            this.listViewServers.RootElement.KeyTip = resources.GetString("listViewServers.RootElement.KeyTip");
            this.listViewServers.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("listViewServers.RootElement.Margin")));
            this.listViewServers.RootElement.Text = resources.GetString("listViewServers.RootElement.Text");
            this.listViewServers.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("listViewServers.RootElement.TextOrientation")));
            this.listViewServers.RootElement.ToolTipText = resources.GetString("listViewServers.RootElement.ToolTipText");
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnApply.Name = "btnApply";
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
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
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
            // 
            // ChooseServerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.listViewServers);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseServerForm";
            this.RootElement.AccessibleDescription = resources.GetString("ChooseServerForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("ChooseServerForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ChooseServerForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("ChooseServerForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("ChooseServerForm.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("ChooseServerForm.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ChooseServerForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("ChooseServerForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ChooseServerForm.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("ChooseServerForm.RootElement.ToolTipText");
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.ChooseServerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.listViewServers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Auto Generated
    }
}
