/*
 * Shows a modal dialog that lets the user pick one database, or tick several, from a tree of
 * servers and their databases, and returns the choice as text. Server nodes are added first with a
 * disabled "please wait" child. Expanding such a node starts a BackgroundWorker that fetches the
 * database names, and its completion handler replaces the placeholder with database nodes and
 * pre-checks those named in the initial selection. Tree events, the placeholder text and the node
 * Tag type decide what may be checked, what cascades to children and when Apply is enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;


namespace ScriptManager.GUI
{
    public class ChooseDatabaseForm : RadForm
    {
        /// <summary>
        /// These indexes must follow the key order set in InitializeComponent: server at 0, server
        /// with error at 1, database at 2.
        /// </summary>
        private const int SERVER_IMAGE_INDEX = 0;
        private const int SERVER_ERR_IMAGE_INDEX = 1;
        private const int DATABASE_IMAGE_INDEX = 2;

        private readonly ServerInfo _serverInfo;

        private string c_PleaseWaitString;
        private string c_ConnectionErrorString;

        private System.ComponentModel.IContainer components;
        private RadTreeView serversTree;
        private RadButton btnApply;
        private RadButton btnCancel;
        private ImageList imageList;

        #region Static calls

        /// <summary>
        /// Returns null when the dialog closes without OK. Otherwise it returns the
        /// ChoosedDatabases text, which can be empty. With chooseMultiple set, selectedDatabases is
        /// a comma list such as "db1, db2", whose names are pre-checked as each server loads.
        /// </summary>
        public static string ChooseDatabase(IWin32Window owner, ServerInfo serverInfo, bool chooseMultiple, string selectedDatabases = null)
        {
            string choosenDBs = null;

            ChooseDatabaseForm window = new ChooseDatabaseForm(serverInfo, chooseMultiple, selectedDatabases);
            DialogResult result = window.ShowDialog(owner);

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                choosenDBs = window.ChoosedDatabases;
            }

            return choosenDBs;
        }
        #endregion

        #region Private vars
        private string[] _initialSelectedDatabases = new string[0];

        #endregion

        private ChooseDatabaseForm(ServerInfo serverInfo, bool chooseMultiple, string selectedDatabases)
        {
            _serverInfo = serverInfo;
            InitializeComponent();
            if (!string.IsNullOrEmpty(selectedDatabases))
            {
                // Entries keep their spaces here, so " db2" is trimmed to "db2" when matched in
                // the completion handler.
                _initialSelectedDatabases = selectedDatabases.Split(new char[] { ',' });
            }
            serversTree.CheckBoxes = chooseMultiple;
            c_PleaseWaitString = ScriptManager.Properties.strings.RestoreDbBackup_PleaseWaitGetDbList;
            // Capitalises the first character of the word. For example, "no connection" becomes
            // "No connection".
            c_ConnectionErrorString = ScriptManager.Properties.strings.NoConnectionWord.First().ToString().ToUpper() + ScriptManager.Properties.strings.NoConnectionWord.Substring(1);
            // Stays disabled until CheckApplyButtonEnable finds a non-empty choice.
            btnApply.Enabled = false;
        }


        private void btnApply_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ChooseDatabaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }



        #region Управление сервером

        private void ChooseDatabaseForm_Load(object sender, EventArgs e)
        {
            RefreshServers();
        }

        /// <summary>
        /// Only a node whose single child is still the placeholder gets a fetch, so expanding a
        /// loaded server again does not query it a second time.
        /// </summary>
        private void serversTree_NodeExpandedChanged(object sender, RadTreeViewEventArgs e)
        {
            if (e.Node.Nodes.Count == 1)
            {
                if (e.Node.Nodes[0].Text == c_PleaseWaitString || e.Node.Nodes[0].Text == c_ConnectionErrorString)
                {
                    FillServerNodeAsync(e.Node);
                }
            }
        }

        private void serversTree_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            CheckApplyButtonEnable();
        }

        /// <summary>
        /// Runs only when a node is about to go from unchecked to checked. Unchecking is never
        /// blocked.
        /// </summary>
        private void serversTree_NodeCheckedChanging(object sender, RadTreeViewCancelEventArgs e)
        {
            if (e.Node.CheckState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                e.Cancel = !AllowCheckNode(e.Node);
            }
        }

        private void serversTree_NodeCheckedChanged(object sender, TreeNodeCheckedEventArgs e)
        {
            // Checking or unchecking a server node pushes its state to every direct child.
            if (!IsDatabaseNode(e.Node))
            {
                foreach (RadTreeNode node in e.Node.Nodes)
                {
                    node.CheckState = e.Node.CheckState;
                }
            }
            CheckApplyButtonEnable();
        }

        private void serversTree_NodeMouseDoubleClick(object sender, RadTreeViewEventArgs e)
        {
            // Double-clicking a database accepts the dialog. The click is ignored while Apply is
            // disabled.
            if (IsDatabaseNode(e.Node))
            {
                btnApply.PerformClick();
            }
        }

        private void CheckApplyButtonEnable()
        {
            btnApply.Enabled = ChoosedDatabases.Length > 0;
        }

        /// <summary>
        /// Database nodes can always be checked. A server node cannot be checked if it has no
        /// children, or if its only child is the placeholder or the connection-error text, because
        /// there is nothing loaded to cascade to.
        /// </summary>
        private bool AllowCheckNode(RadTreeNode node)
        {
            bool result = true;
            if (!IsDatabaseNode(node))
            {
                if (node.Nodes.Count == 0)
                {
                    result = false;
                }
                else if (node.Nodes.Count == 1)
                {
                    RadTreeNode changingNode = node.Nodes[0];
                    result = !changingNode.Text.Equals(c_PleaseWaitString) && !changingNode.Text.Equals(c_ConnectionErrorString);
                }
            }
            return result;
        }

        private void RefreshServers()
        {
            serversTree.Nodes.Clear();
            // With no server given, every server from the configuration is listed. If the list
            // cannot be read, an error is shown and the form closes from within Load.
            if (_serverInfo == null)
            {
                ServerInfo[] servers;
                SmError error = Singleton<ServerWrapper>.Instance.Server.GetServerList(out servers);
                if (error != SmError.Success)
                {
                    RadMessageBox.Show(this, strings.ErrorGetDataFromConfigDb, strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
                    Close();
                    return;
                }
                foreach (ServerInfo info in servers)
                {
                    AddServerNode(info);
                }
            }
            else
            {
                RadTreeNode node = AddServerNode(_serverInfo);
                // Expanding the single server raises NodeExpandedChanged, so its databases start
                // loading without a click.
                node.Expanded = true;
            }
        }
        private RadTreeNode AddServerNode(ServerInfo serverInfo)
        {
            RadTreeNode serverNode = new RadTreeNode(serverInfo.Name);
            serverNode.Tag = serverInfo;
            serverNode.ImageIndex = SERVER_IMAGE_INDEX;
            serverNode.ToolTipText = serverNode.Name;
            // The disabled placeholder gives the server node an expand arrow. Its text is also
            // what the expand and check handlers look for to tell that the node is not loaded yet.
            RadTreeNode tempNode = new RadTreeNode(c_PleaseWaitString);
            tempNode.ToolTipText = tempNode.Text;
            tempNode.Enabled = false;
            serverNode.Nodes.Add(tempNode);
            serversTree.Nodes.Add(serverNode);
            return serverNode;
        }



        private bool IsDatabaseNode(RadTreeNode node)
        {
            // Database nodes carry their name string in Tag, while server nodes carry a
            // ServerInfo, so the Tag type separates the two levels.
            return (node.Tag as string) != null;
        }
        private string ChoosedDatabases
        {
            get
            {
                string res = "";
                // In single-choice mode the text of the selected node is returned when it is a database node.
                if (!serversTree.CheckBoxes)
                {
                    if (serversTree.SelectedNode != null && IsDatabaseNode(serversTree.SelectedNode))
                    {
                        res = serversTree.SelectedNode.Text;
                    }
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (RadTreeNode serverNode in serversTree.Nodes)
                    {
                        foreach (RadTreeNode dbNode in serverNode.Nodes)
                        {
                            if (dbNode.CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
                            {
                                if (sb.Length > 0)
                                    sb.Append(", ");
                                sb.Append(dbNode.Text);
                            }
                        }
                        if (sb.Length > 0)
                            break;
                    }
                    res = sb.ToString();
                }
                return res;
            }
            set { }
        }

        private void FillServerNodeAsync(RadTreeNode node)
        {
            // A new worker is created on each expand. DoWork runs off the UI thread, and the
            // completed handler touches the tree.
            BackgroundWorker bgWorkerGetDbListFromServer = new BackgroundWorker();
            bgWorkerGetDbListFromServer.DoWork += bgWorkerGetDbListFromServer_DoWork;
            bgWorkerGetDbListFromServer.RunWorkerCompleted += bgWorkerGetDbListFromServer_RunWorkerCompleted;
            bgWorkerGetDbListFromServer.RunWorkerAsync(node);
        }

        private void bgWorkerGetDbListFromServer_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only the node and its ServerInfo are read here. The tree is changed only in the
            // completed handler.
            RadTreeNode serverNode = e.Argument as RadTreeNode;
            ServerInfo serverInfo = serverNode.Tag as ServerInfo;
            string[] dbList;
            string message;
            SmError error = Singleton<ServerWrapper>.Instance.Server.GetDbNamesFromServer(out dbList, out message, serverInfo,
                DatabaseStatusQuery.OnlineOrRecoveringOrRestoring);
            Tuple<RadTreeNode, SmError, string, string[]> result = new Tuple<RadTreeNode, SmError, string,string[]>(serverNode, error, message, dbList);
            e.Result = result;
        }

        private void bgWorkerGetDbListFromServer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Skips the update if the dialog has already been accepted, cancelled or hidden while
            // the query was running.
            if (DialogResult == DialogResult.None && Visible)
            {
                Tuple<RadTreeNode, SmError, string, string[]> result = (Tuple<RadTreeNode, SmError, string, string[]>)e.Result;
                string[] dbNames = result.Item4;
                RadTreeNode serverNode = result.Item1;
                string message = result.Item3;
                serverNode.Nodes.Clear();

                if (result.Item2 != SmError.Success)
                {
                    // On failure, the server's message replaces the placeholder as a disabled
                    // child, and the server icon switches to the error image.
                    RadTreeNode errorNode = serverNode.Nodes.Add(message);
                    errorNode.Enabled = false;
                    serverNode.ImageIndex = SERVER_ERR_IMAGE_INDEX;
                    return;
                }

                // This is rebuilt for each server that loads. Each match removes one occurrence,
                // so a name listed twice, as in "db1,db1", matches once and the leftover is added
                // as an extra node below.
                List<string> neededToCheck = _initialSelectedDatabases.Select(dbName => dbName.Trim()).ToList();

                RadTreeNode dbNode;
                foreach (string dbName in dbNames)
                {
                    dbNode = new RadTreeNode(dbName);
                    dbNode.Tag = dbName;
                    dbNode.ImageIndex = DATABASE_IMAGE_INDEX;
                    if (neededToCheck.Contains(dbName))
                    {
                        dbNode.Checked = true;
                        neededToCheck.Remove(dbName);
                    }
                    serverNode.Nodes.Add(dbNode);
                }

                //if db is not in server list, mark it differently
                RadTreeNode errorDbNode;
                // Names from the initial selection that the server did not return are still shown
                // as checked, with a salmon colour.
                foreach (string dbName in neededToCheck)
                {
                    errorDbNode = new RadTreeNode(dbName);
                    errorDbNode.ForeColor = Color.LightSalmon;
                    errorDbNode.CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                    errorDbNode.ImageIndex = DATABASE_IMAGE_INDEX;
                    serverNode.Nodes.Add(errorDbNode);
                }

                // Pre-checked nodes may make a choice exist without any user click, so Apply is
                // re-evaluated here.
                CheckApplyButtonEnable();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the image list created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Builds the tree, the two buttons and the image list from resources, and wires the tree
        /// events to the handlers above. Cancel closes through its DialogResult, while Apply sets
        /// DialogResult.OK in its click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseDatabaseForm));
            this.serversTree = new Telerik.WinControls.UI.RadTreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.serversTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // serversTree
            // 
            resources.ApplyResources(this.serversTree, "serversTree");
            this.serversTree.ImageList = this.imageList;
            this.serversTree.Name = "serversTree";
            this.serversTree.RootElement.AccessibleDescription = resources.GetString("serversTree.RootElement.AccessibleDescription");
            this.serversTree.RootElement.AccessibleName = resources.GetString("serversTree.RootElement.AccessibleName");
            this.serversTree.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("serversTree.RootElement.Alignment")));
            this.serversTree.RootElement.AngleTransform = ((float)(resources.GetObject("serversTree.RootElement.AngleTransform")));
            this.serversTree.RootElement.FlipText = ((bool)(resources.GetObject("serversTree.RootElement.FlipText")));
            this.serversTree.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("serversTree.RootElement.Margin")));
            this.serversTree.RootElement.Text = resources.GetString("serversTree.RootElement.Text");
            this.serversTree.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("serversTree.RootElement.TextOrientation")));
            this.serversTree.ShowLines = true;
            this.serversTree.SpacingBetweenNodes = -1;
            this.serversTree.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.serversTree_SelectedNodeChanged);
            this.serversTree.NodeMouseDoubleClick += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.serversTree_NodeMouseDoubleClick);
            this.serversTree.NodeCheckedChanging += new Telerik.WinControls.UI.RadTreeView.RadTreeViewCancelEventHandler(this.serversTree_NodeCheckedChanging);
            this.serversTree.NodeCheckedChanged += new Telerik.WinControls.UI.TreeNodeCheckedEventHandler(this.serversTree_NodeCheckedChanged);
            this.serversTree.NodeExpandedChanged += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.serversTree_NodeExpandedChanged);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "server16.png");
            this.imageList.Images.SetKeyName(1, "server-error16.png");
            this.imageList.Images.SetKeyName(2, "database16.png");
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.RootElement.AccessibleDescription = resources.GetString("btnApply.RootElement.AccessibleDescription");
            this.btnApply.RootElement.AccessibleName = resources.GetString("btnApply.RootElement.AccessibleName");
            this.btnApply.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnApply.RootElement.Alignment")));
            this.btnApply.RootElement.AngleTransform = ((float)(resources.GetObject("btnApply.RootElement.AngleTransform")));
            this.btnApply.RootElement.FlipText = ((bool)(resources.GetObject("btnApply.RootElement.FlipText")));
            this.btnApply.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnApply.RootElement.Margin")));
            this.btnApply.RootElement.Text = resources.GetString("btnApply.RootElement.Text");
            this.btnApply.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnApply.RootElement.TextOrientation")));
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
            this.btnCancel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCancel.RootElement.Margin")));
            this.btnCancel.RootElement.Text = resources.GetString("btnCancel.RootElement.Text");
            this.btnCancel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCancel.RootElement.TextOrientation")));
            // 
            // ChooseDatabaseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.serversTree);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseDatabaseForm";
            this.RootElement.AccessibleDescription = resources.GetString("ChooseDatabaseForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("ChooseDatabaseForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ChooseDatabaseForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("ChooseDatabaseForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("ChooseDatabaseForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ChooseDatabaseForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("ChooseDatabaseForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ChooseDatabaseForm.RootElement.TextOrientation")));
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChooseDatabaseForm_FormClosing);
            this.Load += new System.EventHandler(this.ChooseDatabaseForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.serversTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
