/*
 * Builds and wires the main content form. The constructor creates the designer controls, scales
 * the tree panel's minimum size, embeds the detail sub-forms in the right panel, fills the tree
 * without connection checks, and prepares the menus and command bar. Connection monitoring,
 * database status checks and event subscriptions start only on Load, and an empty tree then
 * launches the main wizard. A cache keyed by server node keeps the data object passed to the
 * server info form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using ScriptManager.Helpers;
using ScriptManager.GUI.Custom;
using ScriptManager.GUI.MainContentSubForms;
using ScriptManager.GUI.MainContentSubForms.DatabaseForm;
using ScriptManager.GUI.ContentForms;
using ScriptManager.Properties;

namespace ScriptManager.GUI
{
    public partial class MainContentForm
    {
        /// <summary>
        /// Keyed by node instance; a rebuilt tree creates new nodes and therefore new entries.
        /// </summary>
        private Dictionary<RadTreeNode, ServerInfoForm.ServerInfoFormData> _dictServerInfoFormData = new Dictionary<RadTreeNode, ServerInfoForm.ServerInfoFormData>();

        public MainContentForm(Form parentForm)
        {
            InitializeComponent();
            SetMinSize();
            _parentForm = parentForm;
            // Sub-forms and object menus must exist before FillTree, because filling assigns
            // context menus and selects the first server, which runs the selection handler that
            // shows a sub-form.
            CreateSubForms();
            PrepareObjectMenus();
            // No connection checks are requested during construction; Load starts the monitor
            // instead.
            FillTree(false);
            PrepareCommandBar();
            PrepareExecuteTasksMenu();
            
            serversTree.TreeViewElement.AutoScrollOnClick = false;
            serversTree.TreeViewElement.ShowNodeToolTips = true;
            serversTree.TreeViewElement.AutoToolTip = true;
            // With no servers no selection event fires, so the handler is called directly to show
            // the placeholder form.
            if (serversTree.Nodes.Count == 0)
                this.serversTree_SelectedNodeChanged(null, null);
            SetMenuAndToolbarItems();
            SetColors();
        }

        private void SetMinSize()
        {
            var minSize = this.splitPanel1.SizeInfo.MinimumSize;
            // Scales both dimensions of the designer minimum (271 x 427) through
            // SMUtils.GetWithRatio.
            var x = SMUtils.GetWithRatio(minSize.Width);
            var y = SMUtils.GetWithRatio(this.splitPanel1.SizeInfo.MinimumSize.Height);
            this.splitPanel1.SizeInfo.MinimumSize = new Size(x, y);
        }

        private void MainContentForm_Load(object sender, EventArgs e)
        {
            ServerConnectionChecker.Instance.StartMonitoring(this);
            DatabaseStatusChecker.Instance.CheckStatus(this);
            SelnorenEventsRedirector.Instance.Subscribe((IMaintenancePolicyCallBack)this);
            SelnorenEventsRedirector.Instance.Subscribe((IMainMenuCallBack)this);

            // Queued with BeginInvoke so the wizard opens after Load has returned.
            BeginInvoke((MethodInvoker)(() =>
            {
                if (serversTree.Nodes.Count == 0)
                    StartMainWizard();
            }));
        }

        // prepare command bar
        private void PrepareCommandBar()
        {
            // disable context menu
            radCommandBar.CustomizeContextMenu.DropDownOpening += delegate(object sender, CancelEventArgs e)
            {
                // Cancelling the opening suppresses the command bar's built-in customize menu.
                e.Cancel = true;
            };
            
            // command bar border
            radCommandBar.CommandBarElement.DrawBorder = true;
            radCommandBar.CommandBarElement.BorderWidth = 1f;
            radCommandBar.CommandBarElement.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;

            // commad bar rows and strips
            foreach (var row in radCommandBar.CommandBarElement.Rows)
            {
                row.DrawBorder = false;
                row.BorderWidth = 0;
                foreach(var strip in row.Strips)
                {
                    // Grips and overflow buttons are hidden so the strips cannot be dragged or
                    // collapsed.
                    strip.Grip.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                    strip.StretchHorizontally = true;
                    strip.OverflowButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                    strip.DrawBorder = false;
                }
            }

            // commad bar buttons
            addServerButton.ToolTipText = strings.Action_AddServer;
            editServerButton.ToolTipText = strings.Action_EditServer;
            deleteServerButton.ToolTipText = strings.Action_UnregisterServer;
            addMaintenancePolicyButton.ToolTipText = strings.Action_AddMaintenancePolicy;
            editMaintenancePolicyButton.ToolTipText = strings.Action_EditMaintenancePolicy;
            editDBMaintenancePolicyButton.ToolTipText = strings.Action_EditMaintenancePolicyDatabases;
            deleteMaintenancePolicyButton.ToolTipText = strings.Action_DeleteMaintenancePolicy;
            refreshAllButton.ToolTipText = strings.Action_RefreshServersTree;
        }

        private void PrepareObjectMenus()
        {
            // server menu
            serverContextMenu = new RadContextMenu();
            // Created in code and added only by the server branch of
            // serversTree_ContextMenuOpening.
            decryptBackupFilesMenuItem = new RadMenuItem(strings.DecryptBackupFilesMenuItem);
            decryptBackupFilesMenuItem.Click += new EventHandler(this.decryptBackupFilesMenuItem_Click);
            // maintenance policy menu
            maintenancePolicyContextMenu = new RadContextMenu();
            // database menu
            databaseContextMenu = new RadContextMenu();
        }

        private void SetColors()
        {
            serversTree.TreeViewElement.BackColor = GuiDesignInfo.MAIN_TREE_BACKGROUND;
        }

        private void CreateSubForms()
        {
            // create forms
            _serverInfoForm = new ServerInfoForm();
            // Each Tag starts as the default size; serversTree_SelectedNodeChanged later
            // overwrites it with the parent window's actual size.
            _serverInfoForm.Tag = DEFAULT_SIZE_FOR_SERVER_FORM;
            _maintanancePolicyInfoForm = new MaintenancePolicyInfoForm();
            _maintanancePolicyInfoForm.Tag = DEFAULT_SIZE_FOR_MP_FORM;
            _standaloneSelnorenJobsForm = new StandaloneSelnorenJobsForm();
            _standaloneSelnorenJobsForm.Tag = DEFAULT_SIZE_FOR_MP_FORM;
            _databaseInfoForm = new DatabaseInfoForm();
            _databaseInfoForm.Tag = DEFAULT_SIZE_FOR_DB_FORM;
            _fakeForm = new FakeForm();
            _subForms = new List<Form> { _serverInfoForm, _maintanancePolicyInfoForm, _standaloneSelnorenJobsForm, _databaseInfoForm, _fakeForm };

            // prepare forms and add to controls
            foreach (var form in _subForms)
            {
                PrepareFormToInsertToMainForm(form);
                // All sub-forms share the second split panel; which one is shown decides what the
                // user sees.
                this.splitContainer.SplitPanels[1].Controls.Add(form);
            }
        }

        private void PrepareFormToInsertToMainForm(Form form)
        {
            // A Form must stop being top-level before it can be added as a child control.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.StartPosition = FormStartPosition.Manual;
        }

        /// <summary>
        /// Returns the cached data object for the node, creating it on first use, and refreshes its
        /// policy count every time.
        /// </summary>
        private ServerInfoForm.ServerInfoFormData GetServerInfoFormData(RadTreeNode serverNode, int maintenancePoliciesCount)
        {
            ServerInfoForm.ServerInfoFormData serverInfoFormData;
            if (!_dictServerInfoFormData.TryGetValue(serverNode, out serverInfoFormData))
            {
                serverInfoFormData = new ServerInfoForm.ServerInfoFormData();
                serverInfoFormData.MaintenancePoliciesCount = maintenancePoliciesCount;
                _dictServerInfoFormData[serverNode] = serverInfoFormData;
            }
            else
                serverInfoFormData.MaintenancePoliciesCount = maintenancePoliciesCount;
            return serverInfoFormData;
        }
    }
}
