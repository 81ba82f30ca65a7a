/*
 * Lets the user browse a remote server's disks, folders and, if enabled, files as a tree that
 * loads one level at a time, and then pick one path. Expanding a disk or folder that has not been
 * listed yet stores its path in _curPath, starts the dots timer and runs the background worker.
 * The worker asks the server for that level, and the completion handler replaces the placeholder
 * child with the entries it got back. When a root folder is given, the completion handler expands
 * the child that matches the next segment of that path, which starts the next load, so the tree
 * walks down to that folder before the wait form closes and the node is selected. Expanding or
 * collapsing is refused while the worker is busy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard {
    public partial class OpenFileFolderOnRemoteServerForm : RadForm {
        /// <summary>
        /// Kept in each node's Tag. The ContentListed values mark disks and folders that are
        /// already loaded, so expanding them again does not fetch again.
        /// </summary>
        private enum NodeType {
            Server,
            PleaseWaitString,
            Disk,
            DiskContentListed,
            Folder,
            FolderContentListed,
            File
        }
        /// <summary>
        /// Marker value for rootFolder: the worker replaces it with the server's SQL Server backup
        /// path before listing.
        /// </summary>
        public static readonly string DEFAULT_SERVER_BACKUP_PATH = "#DefaultServerBackupPath";

		/// <summary>
		/// Set by btnChoose_Click to the chosen node's path without the server name.
		/// </summary>
		public string SelectedPath;

        /// <summary>
        /// The timer cycles through these suffixes to animate the placeholder text.
        /// </summary>
        private static readonly string[] _dots = new[] { ".", "..", "...", "....", "....." };
        private int _dotsCount;
        private readonly ServerInfo _serverInfo;
        private ServerFolderInfo _serverFolderInfo;
        private SmError _error;
        private PleaseWaitSimpleForm _pleaseWaitSimpleForm;
        private string _rootFolder;
        private readonly string _selectedFile;
        private string _curPath;
        private readonly bool _openFolder;
        private readonly bool _showFiles;
        private bool _selectPleaseWaitNode;
        private RadTreeNode _nodePleaseWait;

        /// <summary>
        /// In file mode files are always shown; in folder mode no file is preselected. An empty
        /// _curPath makes the first load list disks, and the server node is added before Load,
        /// which needs it as Nodes[0].
        /// </summary>
        public OpenFileFolderOnRemoteServerForm(ServerInfo serverInfo, string rootFolder, string selectedFile, bool openFolder, bool showFiles) {
            _serverInfo = serverInfo;
            _rootFolder = rootFolder;
            _selectedFile = selectedFile;
            _openFolder = openFolder;
            _showFiles = showFiles;
            if (!openFolder) {
                _showFiles = true;
            } else {
                _selectedFile = null;
            }
            _curPath = "";
            InitializeComponent();
            btnChoose.Enabled = false;
            AddServerNode();
        }

        /// <summary>
        /// Puts a placeholder under the server node and starts the first load. The wait form is
        /// shown only when a root folder must be walked down to; the completion handler closes it.
        /// </summary>
        private void OpenFileFolderOnRemoteServerForm_Load(object sender, EventArgs e) {
            SetTitle();
            treeFileSystem.AutoScroll = true;
            _nodePleaseWait = treeFileSystem.Nodes[0].Nodes.Add(strings.PleaseWait);
            _nodePleaseWait.Tag = NodeType.PleaseWaitString;
            _timer.Interval = 500;
            _timer.Start();
            treeFileSystem.Nodes[0].ExpandAll();
            if (_rootFolder.Length > 0) {
                _pleaseWaitSimpleForm = PleaseWaitSimpleForm.ShowForm(this, false);
            }
            backgroundWorker.RunWorkerAsync(treeFileSystem.Nodes[0]);

        }

        private void AddServerNode() {
            treeFileSystem.Nodes.Add(_serverInfo.Name, 0);
            treeFileSystem.Nodes[0].Tag = NodeType.Server;
        }

        private void SetTitle() {
            if (_openFolder) {
                Text = strings.Choose_Folder_Form_Title;
            } else {
                Text = strings.Choose_File_Form_Title;
            }
        }

        /// <summary>
        /// Runs on the worker thread and passes its results back through _rootFolder,
        /// _serverFolderInfo and _error, which the completion handler reads on the UI thread.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            if (_rootFolder.Equals(DEFAULT_SERVER_BACKUP_PATH)) {
                Singleton<ServerWrapper>.Instance.Server.GetSqlServerBackupPath(out _rootFolder, _serverInfo);
            }
            _error = Singleton<ServerWrapper>.Instance.Server.GetSqlServerFoldersInfo(out _serverFolderInfo, _serverInfo, _curPath, _showFiles);
        }

        /// <summary>
        /// On failure the placeholder stays in place as an error entry with the stop icon (index
        /// 5). Its parent keeps its unlisted Tag, so collapsing and expanding it again retries the
        /// load.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            _timer.Stop();
            if (_error != SmError.Success) {
                _nodePleaseWait.Text = string.Format(strings.ListOfRemoteFileSystemError, _serverInfo.Name);
                _nodePleaseWait.ImageIndex = 5;
                _nodePleaseWait = null;
                if (_pleaseWaitSimpleForm != null) {
                    _pleaseWaitSimpleForm.Close();
                    _pleaseWaitSimpleForm = null;
                }
                return;
            }
            RadTreeNode parent = _nodePleaseWait.Parent;
            // The placeholder is always the only child of an unlisted node, so index 0 removes it.
            parent.Nodes.RemoveAt(0);
            _nodePleaseWait = null;

            bool showDialog = true;
            if (_serverFolderInfo != null) {
                if (_curPath.Length == 0) {
                    FillDisksList(parent);
                } else {
                    FillFilesAndFolders(parent);
                }

                // Continues the walk toward _rootFolder. Expanding the matching child fires
                // NodeExpandedChanged, which starts the next load, so the wait form stays open.
                string nextPart = GetNextPartInPath();
                if (!string.IsNullOrEmpty(nextPart)) {
                    RadTreeNode node = GetNodeWithName(parent, nextPart);
                    if (node != null) {
                        _selectPleaseWaitNode = true;
                        showDialog = false;
                        node.Expand();
                    }
                }
            }
            // The walk ends here, either because the root folder is reached or because a segment
            // was not found. Select the node and close the wait form.
            if (showDialog && _pleaseWaitSimpleForm != null) {
                SelectNodeForCurrentPathOrFile();
                _pleaseWaitSimpleForm.Close();
                _pleaseWaitSimpleForm = null;
            }
        }

        /// <summary>
        /// Each disk gets a placeholder child so that it shows as expandable and loads on first
        /// expand.
        /// </summary>
        private void FillDisksList(RadTreeNode parent) {
            
            foreach (string disk in _serverFolderInfo.Disks) {
                RadTreeNode subNode = parent.Nodes.Add(disk, 1);
                subNode.Tag = NodeType.Disk;
                subNode.Nodes.Add(strings.PleaseWait);
            }
            parent.Expand();
        }

        /// <summary>
        /// Folders get icon 2 and a placeholder child; files get icon 4 and no children. The parent
        /// is then marked as listed so it is not fetched again.
        /// </summary>
        private RadTreeNode FillFilesAndFolders(RadTreeNode parentNode) {
            if (_serverFolderInfo.Folders != null) {
                foreach (string folder in _serverFolderInfo.Folders) {
                    RadTreeNode subNode = parentNode.Nodes.Add(folder, 2);
                    subNode.Tag = NodeType.Folder;
                    subNode.Nodes.Add(strings.PleaseWait);
                }
            }
            if (_serverFolderInfo.Files != null) {
                foreach (string file in _serverFolderInfo.Files) {
                    RadTreeNode subNode = parentNode.Nodes.Add(file, 4);
                    subNode.Tag = NodeType.File;
                }
            }
            switch ((NodeType)parentNode.Tag) {
                case NodeType.Disk: {
                        parentNode.Tag = NodeType.DiskContentListed;
                        break;
                    }
                case NodeType.Folder: {
                        parentNode.Tag = NodeType.FolderContentListed;
                        break;
                    }
            }
            return parentNode;
        }

        /// <summary>
        /// Swaps the closed and open folder icons (2 and 3). Only unlisted disks and folders start
        /// a load, and their Nodes[0] is the placeholder.
        /// </summary>
        private void treeFileSystem_NodeExpandedChanged(object sender, RadTreeViewEventArgs e) {
            NodeType nodeType = (NodeType)e.Node.Tag;
            if (e.Node.Expanded) {
                if (nodeType == NodeType.Folder || nodeType == NodeType.FolderContentListed) {
                    e.Node.ImageIndex = 3;
                }
            }
            if (!e.Node.Expanded) {
                if (nodeType == NodeType.Folder || nodeType == NodeType.FolderContentListed) {
                    e.Node.ImageIndex = 2;
                }
            }
            if (nodeType == NodeType.Disk || nodeType == NodeType.Folder) {
                if (e.Node.Expanded) {
                    _nodePleaseWait = e.Node.Nodes[0];
                    _nodePleaseWait.Tag = NodeType.PleaseWaitString;
                    if (_selectPleaseWaitNode) {
                        _selectPleaseWaitNode = false;
                    }
                    _curPath = GetNodePath(e.Node);
                    _timer.Start();
                    backgroundWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Cycles through six texts: for example "Please wait .", up to five dots, then the plain
        /// text. At a 500 ms interval the cycle takes 3 s. Does nothing once there is no
        /// placeholder.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e) {
            string dots;
            if (_dotsCount == _dots.Length) {
                _dotsCount = 0;
                dots = strings.PleaseWait;
            } else {
                _dotsCount++;
                dots = string.Format("{0} {1}", strings.PleaseWait, _dots[_dotsCount - 1]);
            }
            if (_nodePleaseWait != null) {
                _nodePleaseWait.Text = dots;
            }
        }

        /// <summary>
        /// Returns the segment of _rootFolder one level below _curPath. Example: root
        /// "D:\Backup\Daily" with _curPath "" gives "D:"; with _curPath "D:" it removes "D:\" and
        /// gives "Backup". Once _curPath reaches the root's length, the root is cleared so that
        /// later manual expansions do not auto-navigate.
        /// </summary>
        private string GetNextPartInPath() {
            string nextPart = null;
            if (_curPath.Length < _rootFolder.Length) {
                string tmpPath = _rootFolder;
                if (_curPath.Length > 0) {
                    tmpPath = _rootFolder.Remove(0, _curPath.Length + 1);
                }
                string[] oneLvlDown = tmpPath.Split(new[] { '\\' });
                nextPart = oneLvlDown[0];
            } else {
                _rootFolder = "";
            }
            return nextPart;
        }

        /// <summary>
        /// Returns the first child whose text matches, ignoring case, or null if none does.
        /// </summary>
        private RadTreeNode GetNodeWithName(RadTreeNode parent, string name) {
            RadTreeNode retVal = null;
            foreach (RadTreeNode child in parent.Nodes) {
                if (child.Text.Equals(name, StringComparison.OrdinalIgnoreCase)) {
                    retVal = child;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Walks the segments of _curPath down from the server node and selects that folder, then
        /// the preselected file if it is listed. It also moves the mouse cursor onto the last node
        /// it selected.
        /// </summary>
        private void SelectNodeForCurrentPathOrFile() {
            RadTreeNode parent = null;
            RadTreeNode child = null;
            if (!string.IsNullOrEmpty(_curPath)) {
                string[] parts = _curPath.Split(new[] { '\\' });
                parent = treeFileSystem.Nodes[0];
                foreach (string part in parts) {
                    parent = GetNodeWithName(parent, part);
                }
            }
            if (parent != null) {
                child = parent;
                parent.Selected = true;
                if (!string.IsNullOrEmpty(_selectedFile)) {
                    parent = GetNodeWithName(parent, _selectedFile);
                }
                if (parent != null) {
                    parent.Selected = true;
                }
            }
            if (parent == null) {
                parent = child;
            }

            TreeNodeElement nodeElement = treeFileSystem.TreeViewElement.GetElement(parent);
            if (nodeElement != null) {
                Point position = nodeElement.ContentElement.ControlBoundingRectangle.Location;
                Cursor.Position = treeFileSystem.PointToScreen(position);
            }
        }

        /// <summary>
        /// Drive roots come back as "D:", so a backslash is added to make "D:\".
        /// </summary>
        private void btnChoose_Click(object sender, EventArgs e) {
            SelectedPath = GetNodePath(treeFileSystem.SelectedNode);
            if (SelectedPath.EndsWith(":")) {
                SelectedPath += "\\";
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Folder mode accepts disks and folders; file mode accepts only files. Server and
        /// placeholder nodes never enable the button.
        /// </summary>
        private void treeFileSystem_SelectedNodeChanged(object sender, RadTreeViewEventArgs e) {
            NodeType nodeType = (NodeType)e.Node.Tag;
            if (_openFolder) {
                if (nodeType == NodeType.Disk || nodeType == NodeType.DiskContentListed || nodeType == NodeType.Folder || nodeType == NodeType.FolderContentListed) {
                    btnChoose.Enabled = true;
                } else {
                    btnChoose.Enabled = false;
                }
            } else {
                btnChoose.Enabled = (nodeType == NodeType.File);
            }
        }

        /// <summary>
        /// FullPath begins with the server name and one separator character, which are stripped.
        /// Example: "SRV\D:\Backup" becomes "D:\Backup".
        /// </summary>
        private string GetNodePath(RadTreeNode node) {
            string curPath = node.FullPath.Remove(0, _serverInfo.Name.Length + 1);
            return curPath;
        }

        /// <summary>
        /// Stops a second load from overwriting _curPath and _nodePleaseWait while the first is
        /// still running.
        /// </summary>
        private void treeFileSystem_NodeExpandedChanging(object sender, RadTreeViewCancelEventArgs e) {
            e.Cancel = backgroundWorker.IsBusy;
        }
    }
}
