/*
 * Declares the form's shared state: image-list indices for tree icons, default sizes, the embedded
 * detail forms and the per-type context menus. It also creates policy nodes and sets which menu
 * items and toolbar buttons are enabled for each kind of selected node. SetMenuAndToolbarItems
 * enables everything for a real node and then switches off what does not apply.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.GUI.ContentForms;
using ScriptManager.Helpers;
using ScriptManagerServer;
using ScriptManager.Properties;
using ScriptManager.GUI.MainContentSubForms;
using Telerik.WinControls.UI;
using ScriptManager.GUI.Wizzard;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard;
using ScriptManagerServer.Core.Types;
using ScriptManager.GUI.Custom;
using Telerik.WinControls.Layouts;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManager.GUI.Wizzard.OTP_Wizard;
using ScriptManager.GUI.MainContentSubForms.DatabaseForm;
using ScriptManagerServer.Core;
using Telerik.WinControls.Enumerations;
using ScriptManager.GUI.Options;
using ScriptManager.Helpers.SQLServerHelper;

namespace ScriptManager.GUI
{
    public partial class MainContentForm : Telerik.WinControls.UI.RadForm, IServerCheckerStatusReceiver, IDatabaseStatusReceiver, IMaintenancePolicyCallBack, IMainMenuCallBack
    {
        /// <summary>
        /// Indices into the tree image list; they must match the order of images loaded in
        /// InitializeComponent, where for example 12 is the standalone-job image.
        /// </summary>
        private const int POLICY_IMAGE_INDEX = 0;
        private const int STANDALONE_POLICY_IMAGE_INDEX = 12;
        private const int SERVER_IMAGE_INDEX = 1;
        private const int SERVER_CHECK_IMAGE_INDEX = 2;
        private const int SERVER_OK_IMAGE_INDEX = 3;
        private const int SERVER_ERR_IMAGE_INDEX = 4;
        private const int DATABASE_IMAGE_INDEX = 5;
        private const int DATABASE_OK_IMAGE_INDEX = 6;
        private const int DATABASE_ERR_IMAGE_INDEX = 7;
        private const int DATABASE_OFFLINE_IMAGE_INDEX = 8;
        private const int DATABASE_RESTORING_IMAGE_INDEX = 9;
        private const int DATABASE_SUSPECT_IMAGE_INDEX = 10;
        private const int DATABASE_EMERGENCY_IMAGE_INDEX = 11;

        /// <summary>
        /// Scaled once, when the type is initialised, from 1024 x 642 through SMUtils.GetWithRatio;
        /// the three per-form sizes all use this value.
        /// </summary>
        private static readonly Size DEFAULT_WIN_SIZE = new Size(SMUtils.GetWithRatio(1024), SMUtils.GetWithRatio(642));
        private static readonly Size DEFAULT_SIZE_FOR_SERVER_FORM = DEFAULT_WIN_SIZE;
        private static readonly Size DEFAULT_SIZE_FOR_MP_FORM = DEFAULT_WIN_SIZE;
        private static readonly Size DEFAULT_SIZE_FOR_DB_FORM = DEFAULT_WIN_SIZE;

        ServerInfoForm _serverInfoForm;
        MaintenancePolicyInfoForm _maintanancePolicyInfoForm;
        StandaloneSelnorenJobsForm _standaloneSelnorenJobsForm;
        DatabaseInfoForm _databaseInfoForm;
        FakeForm _fakeForm;
        List<Form> _subForms;
        /// <summary>
        /// Last node handled by the selection handler; it lets a reselection of the same node skip
        /// the form swap.
        /// </summary>
        RadTreeNode _prevSelectedNode;
        Form _parentForm;
        /// <summary>
        /// The form currently shown on the right; _lastSelectedForm is the last non-placeholder
        /// form and receives the parent's size at the next switch.
        /// </summary>
        Form _visibleForm;
        Form _lastSelectedForm;
        RadContextMenu maintenancePolicyContextMenu;
        RadContextMenu databaseContextMenu;
        RadContextMenu serverContextMenu;
        RadMenuItem decryptBackupFilesMenuItem;

        /// <summary>
        /// Opens the policy wizard for a server. On OK it adds the node and offers the OTP wizard
        /// unless the policy came from an empty template, then selects the new node. The flag
        /// passed to ShowIfNeed is true for the Full and AddPolicy modes.
        /// </summary>
        private void AddPolicy(RadTreeNode serverNode, EMPWizardMode mode)
        {
            ServerInfo serverInfo = (ServerInfo)serverNode.Tag;
            using (MP_WizardForm wizard = new MP_WizardForm(mode, serverInfo, null))
            {
                DialogResult dResult = wizard.ShowDialog(this);
                if (dResult == DialogResult.OK)
                {
                    var policyNode = AddPolicyNode(serverNode, wizard.MaintenancePolicyInfo);
                    bool addPolicyIfNoDbs = mode == EMPWizardMode.Full || mode == EMPWizardMode.AddPolicy;
                    if (!wizard.FromEmptyTemplate)
                        OTP_WizardForm.ShowIfNeed(serverInfo, wizard.MaintenancePolicyInfo, wizard.SelectedDbList, addPolicyIfNoDbs);
                    policyNode.Selected = true;
                }
            }
        }

        private RadTreeNode AddPolicyNode(RadTreeNode serverNode, MaintenancePolicyInfo policyInfo)
        {
            // Appended after the server's existing children, always with the regular policy icon,
            // and its databases are filled at once.
            RadTreeNode policyNode = serverNode.Nodes.Add(policyInfo.Name);
            policyNode.Tag = policyInfo;
            policyNode.ImageIndex = POLICY_IMAGE_INDEX;
            policyNode.ContextMenu = maintenancePolicyContextMenu;
            FillMaintenancePolicyNode(policyInfo, policyNode);
            return policyNode;
        }

        /// <summary>
        /// Sets what is enabled for the selected node type. None: only add server and the wizard.
        /// Server: everything except policy edit, copy and delete, backup, exclude and task
        /// execution. Policy: everything except backup and exclude, and standalone-job policies
        /// also lose copy, edit, delete and change databases. Database: everything.
        /// </summary>
        private void SetMenuAndToolbarItems()
        {
            NodeType nodeType = this.GetNodeType();

            if (nodeType == NodeType.None)
            {
                EnableAllMenuItemsAndToolbarButtons(false);
                addServerButton.Enabled = true;
                startWizardMenuItem.Enabled = addServerMenuItem.Enabled = true;
            }
            else if (nodeType == NodeType.Server)
            {
                EnableAllMenuItemsAndToolbarButtons(true);
                editMaintenancePolicyButton.Enabled = editDBMaintenancePolicyButton.Enabled =
                    copyPolicyMenuItem.Enabled = deleteMaintenancePolicyButton.Enabled = false;
                editPolicyPropertiesMenuItem.Enabled = deletePolicyMenuItem.Enabled = chnageDatabasesMenuItem.Enabled = false;
                backupDatabaseMenuItem.Enabled = excludeDBFromPolicyMenuItem.Enabled = executeTaskSubMenu.Enabled = false;
            }
            else if (nodeType == NodeType.MaintenancePolicy)
            {
                EnableAllMenuItemsAndToolbarButtons(true);
                // GetNodeType has already established that the Tag is a MaintenancePolicyInfo.
                var mpInfo = serversTree.SelectedNode.Tag as MaintenancePolicyInfo;
                if (mpInfo.ForStandaloneSelnorenJobs)
                {
                    copyPolicyMenuItem.Enabled = editPolicyPropertiesMenuItem.Enabled = deletePolicyMenuItem.Enabled = chnageDatabasesMenuItem.Enabled = false;
                    editMaintenancePolicyButton.Enabled = editDBMaintenancePolicyButton.Enabled = deleteMaintenancePolicyButton.Enabled = false;
                }
                backupDatabaseMenuItem.Enabled = excludeDBFromPolicyMenuItem.Enabled = false;
            }
            else if (nodeType == NodeType.Database)
            {
                EnableAllMenuItemsAndToolbarButtons(true);
            }
        }

        /// <summary>
        /// Gives every listed item and button the same value; the wizard item is set on its own
        /// line just after.
        /// </summary>
        private void EnableAllMenuItemsAndToolbarButtons(bool enable)
        {
            addServerButton.Enabled = editServerButton.Enabled = deleteServerButton.Enabled =
            addMaintenancePolicyButton.Enabled = editMaintenancePolicyButton.Enabled = editDBMaintenancePolicyButton.Enabled =
            deleteMaintenancePolicyButton.Enabled = addServerMenuItem.Enabled = serverPropertiesMenuItem.Enabled =
            removeServerMenuItem.Enabled = checkServerConnectionMenuItem.Enabled = installOlaSpMenuItem.Enabled = restoreBackupUsingXmlRestPlan.Enabled =
            copyPolicyMenuItem.Enabled = addMaintenancePolicyMenuItem.Enabled = editPolicyPropertiesMenuItem.Enabled =
            deletePolicyMenuItem.Enabled = chnageDatabasesMenuItem.Enabled = restoreBackupMenuItem.Enabled =
            backupDatabaseMenuItem.Enabled = executeTaskSubMenu.Enabled = excludeDBFromPolicyMenuItem.Enabled = enable;

            startWizardMenuItem.Enabled = enable;
        }
    }
}
