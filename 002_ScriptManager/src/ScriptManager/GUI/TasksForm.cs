/*
 * Shows the server's tasks as a tree of folders and tasks, and lets the user pick one task or add,
 * copy, edit, delete and move tasks and manage folders. FillTree reads every task from the server
 * through ServerWrapper. A task node holds its TaskInfo in Tag and a folder node has a null Tag,
 * and every helper uses that to tell the two kinds apart. Each edit calls the server first and
 * changes the tree only on success, then raises a tasks-changed notification unless the form is
 * embedded in the main form. In that embedded mode the form subscribes to the notifications and
 * refills itself. Drag and drop moves a task by rewriting its FolderName and updating it on the
 * server.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using ScriptManager.GUI.ScenarioPropsForm;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer;
using Telerik.WinControls;

namespace ScriptManager.GUI
{
	/// <summary>   Tasks form.
    /// </summary>
	public class TasksForm : RadForm, ITasksCallBack
	{
		#region Public Fields

		/// <summary>   Информация о выбранной задачи. </summary>
        public TaskInfo SelectedTaskInfo;

		#endregion // Public Fields

		#region Private Fields

		/// <summary>
		/// Cached system folder name shared by all instances and filled by IsSystemFolder on first
		/// need. It stays null, and the server is asked again on each call, until the server
		/// returns a non-null name.
		/// </summary>
		private static string s_SystemFolderName;
        /// <summary>
        /// Passed unchanged to every TaskEditForm opened from here and may be null.
        /// </summary>
        private ServerInfo _serverInfo;
	    /// <summary>
	    /// Folder currently highlighted as a drop target, kept so its colour can be reset to white
	    /// when the hover moves or the drag ends.
	    /// </summary>
	    private RadTreeNode _dragAndDropHoveredNode; 

		/// <summary>   Режим работы диалога. </summary>
        private readonly TasksFormMode _mode;

        /// <summary>
        /// When true, FillTree skips tasks whose MayUsedInStandaloneSelnorenJobs is false.
        /// </summary>
        private readonly bool _showOnlyStandaloneTask;

		#endregion // Private Fields

		#region Designer Fields

		private IContainer components;
		private RadTreeView treeView;
		private RadButton btnApply;
		private RadButton btnCancel;
		private ImageList imageList1;
		private RadCommandBar commandBar;
		private CommandBarRowElement commandBarRowElement1;
		private CommandBarStripElement commandBarStripElement1;
		private CommandBarButton btnAddNewTask;
		private CommandBarButton btnCopyAndAdd;
		private CommandBarButton btnEditTask;
		private CommandBarButton btnDeleteTask;
		private CommandBarSeparator commandBarSeparator1;
		private CommandBarButton btnAddFolder;
		private CommandBarButton btnEditFolder;
		private CommandBarButton btnDeleteFolder;
		private RadContextMenu contextMenu;
		private RadMenuItem menuAddTask;
		private RadMenuItem menuCopyAndAddTask;
		private RadMenuItem menuEditTask;
		private RadMenuItem menuDeleteTask;

		#endregion // Designer Fields

        /// <summary>
        /// taskInfo preselects the tree node whose task Id matches it once the tree is filled. In
        /// EditTasks mode there is nothing to pick, so Apply is disabled and Cancel is relabelled
        /// as Close.
        /// </summary>
        public TasksForm(bool showOnlyStandaloneTask, TaskInfo taskInfo = null, TasksFormMode mode = TasksFormMode.SelectTask, ServerInfo serverInfo = null)
		{
			InitializeComponent();
		    _showOnlyStandaloneTask = showOnlyStandaloneTask;
            SelectedTaskInfo = taskInfo;
			
            _mode = mode;
            _serverInfo = serverInfo;

			if (mode == TasksFormMode.EditTasks)
			{
				btnApply.Enabled = false;
				btnCancel.Text = strings.CloseWord;
			}
		}

		#region Button Click Event Handlers

		/// <summary>
		/// Only a task node (non-null Tag) can be applied. With a folder or nothing selected the
		/// click does nothing and the dialog stays open. The caller reads SelectedTaskInfo after an
		/// OK result.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			if (treeView.SelectedNode != null && treeView.SelectedNode.Tag != null)
			{
                DialogResult = DialogResult.OK;
                SelectedTaskInfo = (TaskInfo)treeView.SelectedNode.Tag;
				Close();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		#endregion // Button Click Event Handlers

		#region Form Event Handlers

		private void TasksForm_Load(object sender, EventArgs e)
		{
            PrepareCommandBar();

			// Embedded mode hides the dialog buttons, stretches the tree under the command bar and
			// subscribes to tasks-changed events, so that ITasksCallBack.TasksChanged refills the
			// tree.
			if (_mode == TasksFormMode.EditTasksInMainForm)
			{
				btnApply.Visible = btnCancel.Visible = false;
				treeView.Height = Height - commandBar.Height - 2; //2 - CommandBar BorderHeight
				treeView.TreeViewElement.DrawBorder = false;
				SelnorenEventsRedirector.Instance.Subscribe(this);
			}

			FillTree();
			
            // Without a preselected task, the first root node gets the selection so the command
            // buttons receive an initial state through SelectedNodeChanged.
            if (SelectedTaskInfo == null && treeView.Nodes.Count > 0)
			{
				treeView.Nodes[0].Selected = true;
			}

            if (treeView.SelectedNode != null)
            {
                treeView.BringIntoView(treeView.SelectedNode);
            }

            // From here on the ascending sort set in the designer uses MyComparer, which keeps the
            // system folder on top and folders above tasks.
            treeView.TreeViewElement.Comparer = new MyComparer(treeView.TreeViewElement);

            // The context menu items run the same handlers as the command bar buttons, so both
            // entry points behave identically.
            menuAddTask.Click += btnAddNewTask_Click;
            menuCopyAndAddTask.Click += btnCopy_Click;
            menuEditTask.Click += btnEditTask_Click;
            menuDeleteTask.Click += btnDeleteTask_Click;
		}

        /// <summary>
        /// Hides the strip grip and overflow button and draws only the gray outer border of the
        /// bar.
        /// </summary>
        private void PrepareCommandBar()
        {
            commandBar.CommandBarElement.BorderColor = System.Drawing.Color.Gray;
            commandBar.CommandBarElement.DrawBorder = true;

            CommandBarStripElement strip = commandBar.Rows[0].Strips[0];
            commandBar.Rows[0].DrawBorder = false;

            strip.Grip.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            strip.OverflowButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            strip.DrawBorder = false;
           
            // Cancelling the customize menu before it opens keeps the user from rearranging the
            // bar.
            commandBar.CustomizeContextMenu.DropDownOpening += CustomizeContextMenu_DropDownOpening;
        }

		#endregion // Form Event Handlers

		#region Tree Filling

		/// <summary>
		/// Rebuilds the whole tree from the server. On a read error it shows a message and returns
		/// before Clear, so the old tree stays.
		/// </summary>
		private void FillTree()
		{
			TaskInfo[] tasks;
			SmError err = ServerWrapper.Instance.Server.GetAllTasks(out tasks, null);
			if (err != SmError.Success)
			{
				RadMessageBox.Show(this, strings.ErrorReadTaskList, strings.ErrorWord, MessageBoxButtons.OK,
					RadMessageIcon.Error);
				return;
			}

			treeView.Nodes.Clear();

			string currentFolderName = null;
			var tasksWithoutFolder = new List<TaskInfo>();
			RadTreeNode folderNode = null;

			// A folder node is reused only while consecutive tasks share its folder name, compared
			// ignoring case. For example, folders "A", "a", "B" give two folder nodes: A with two
			// tasks and B with one.
			foreach (TaskInfo ti in tasks)
			{
				if (!_showOnlyStandaloneTask || ti.MayUsedInStandaloneSelnorenJobs)
				{
					// The node text is taken before a null Name is replaced with "", so only the
					// TaskInfo sees the empty string.
					var node = new RadTreeNode(ti.Name);
					node.AllowDrop = false;

					if (ti.Name == null)
						ti.Name = "";

					// Folderless tasks are deferred to the second loop so they land at the root
					// after every folder node.
					if (string.IsNullOrEmpty(ti.FolderName))
					{
						tasksWithoutFolder.Add(ti);
					}
					else
					{
						node.Tag = ti;
						node.ImageIndex = (int)SmImageIndex.ScriptTask;
						node.ContextMenu = contextMenu;

						if (folderNode != null && ti.FolderName.Equals(currentFolderName, StringComparison.OrdinalIgnoreCase))
						{
							folderNode.Nodes.Add(node);
						}
						else
						{
							currentFolderName = ti.FolderName;
							folderNode = new RadTreeNode(ti.FolderName) { ImageIndex = (int)SmImageIndex.Folder };
							folderNode.Nodes.Add(node);
							// A null Tag is what marks this node as a folder everywhere else in
							// the form.
							folderNode.Tag = null;
							treeView.Nodes.Add(folderNode);
						}
					}

					// Selects the node when its task Id matches SelectedTaskInfo. The folderless
					// loop repeats the check for the nodes it adds.
					SelectNodeIfNedded(node, ti.Id);
				}
			}

			foreach (TaskInfo ti in tasksWithoutFolder)
			{
				var node = new RadTreeNode(ti.Name);
				node.AllowDrop = false;
				node.Tag = ti;
				node.ImageIndex = (int)SmImageIndex.ScriptTask;
				node.ContextMenu = contextMenu;
				treeView.Nodes.Add(node);

				SelectNodeIfNedded(node, ti.Id);
			}
		}

		/// <summary>
		/// Reached through the subscription made in Load in embedded mode. It reloads everything
		/// from the server.
		/// </summary>
		void ITasksCallBack.TasksChanged()
		{
			FillTree();
		}

		#endregion // Tree Filling

		#region Commands

		#region Tasks Commands

		/// <summary>
		/// Double-clicking a task applies it in SelectTask mode and edits it in the other modes.
		/// Folders are ignored.
		/// </summary>
		private void treeView_NodeMouseDoubleClick(object sender, RadTreeViewEventArgs e)
		{
			if (!IsFolderNode(treeView.SelectedNode))
			{
				if (_mode == TasksFormMode.SelectTask)
				{
					btnApply_Click(btnApply, null);
				}
				else
				{
					btnEditTask_Click(btnEditTask, null);
				}
			}
		}

		/// <summary>
		/// Keeps the buttons and menu items in step with the selection. For a folder, the task
		/// commands are off and rename or delete are allowed only for non-system folders. For a
		/// task, edit and copy are allowed, but delete only when the task is not predefined.
		/// </summary>
		private void treeView_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
		{
			if (treeView.SelectedNode != null)
			{
				if (IsFolderNode(treeView.SelectedNode))
				{
					btnEditTask.Enabled = btnDeleteTask.Enabled = btnCopyAndAdd.Enabled = false;
					btnAddFolder.Enabled = true;

					btnDeleteFolder.Enabled = btnEditFolder.Enabled = !IsSystemFolder(treeView.SelectedNode); 
					
                    menuEditTask.Enabled = menuCopyAndAddTask.Enabled = menuDeleteTask.Enabled = false;
				}
				else
				{
					btnEditFolder.Enabled = btnDeleteFolder.Enabled = false;
					
                    var ti = (TaskInfo)treeView.SelectedNode.Tag;
					bool canEdit = !ti.IsPredefined;

					btnEditTask.Enabled = true;
					btnDeleteTask.Enabled = canEdit;
					btnCopyAndAdd.Enabled = true;
					menuCopyAndAddTask.Enabled = menuEditTask.Enabled = true;
					menuDeleteTask.Enabled = canEdit;

					// Tasks of type BackupCopingTo can be edited but not copied.
					if (ti.Type == TaskTypeEnum.BackupCopingTo)
					{
						btnCopyAndAdd.Enabled = menuCopyAndAddTask.Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// The new task's folder defaults to the parent of the selected node, via GetFolderName.
		/// The folder choices come from the root folder nodes, including folders added only
		/// locally.
		/// </summary>
		private void btnAddNewTask_Click(object sender, EventArgs e)
		{
		    

            using (var dlg = new TaskEditForm(null, GetFolderName(), TaskEditmode.Add, GetFoldersList(), _serverInfo))
		    {
		        DialogResult dr = dlg.ShowDialog(this);
                if (dr != DialogResult.OK) return;

                // AddTask takes the TaskInfo by ref, so the node's Tag holds whatever object
                // dlg.TaskInfo refers to after the call.
                SmError err = ServerWrapper.Instance.Server.AddTask(ref dlg.TaskInfo);
		        if (err != SmError.Success)
		        {
		            RadMessageBox.Show(this, strings.TasksForm_AddTaskError, strings.ErrorWord, MessageBoxButtons.OK,
		                RadMessageIcon.Error);
		        }
		        else
		        {
		            var newnode = new RadTreeNode(dlg.TaskInfo.Name);
		            newnode.Tag = dlg.TaskInfo;
		            newnode.ImageIndex = (int)SmImageIndex.ScriptTask;
		            newnode.ContextMenu = contextMenu;

		            // The node goes under the root folder whose text matches FolderName ignoring
		            // case, or to the root when none matches.
		            RadTreeNode folderNode = GetFolderNode(dlg.TaskInfo.FolderName);
		            if (folderNode != null)
		                folderNode.Nodes.Add(newnode);
		            else
		                treeView.Nodes.Add(newnode);

		            newnode.Selected = true;

		            NotifyTasksChanged();
		        }
		    }
		}

        /// <summary>
        /// Makes node the tree selection when taskId equals the preselected task's Id. Nothing
        /// happens when no task was preselected.
        /// </summary>
        private void SelectNodeIfNedded(RadTreeNode node, int taskId)
        {
            if (SelectedTaskInfo != null && SelectedTaskInfo.Id == taskId)
                treeView.SelectedNode = node;
        }

		/// <summary>
		/// The dialog gets the selected node's own TaskInfo, and on success the node's Tag is
		/// replaced with dlg.TaskInfo as left by UpdateTask.
		/// </summary>
		private void btnEditTask_Click(object sender, EventArgs e)
		{
		    if (treeView.SelectedNode != null)
		    {
		        var taskInfo = (TaskInfo) treeView.SelectedNode.Tag;

		        using (var dlg = new TaskEditForm(taskInfo, null, TaskEditmode.Edit, GetFoldersList(), _serverInfo))
		        {
		            DialogResult dr = dlg.ShowDialog(this);
		            if (dr == DialogResult.OK)
		            {
		                SmError err = ServerWrapper.Instance.Server.UpdateTask(ref dlg.TaskInfo);
		                if (err != SmError.Success)
		                {
		                    RadMessageBox.Show(this, strings.TasksForm_EditTaskError, strings.ErrorWord,
		                        MessageBoxButtons.OK,
		                        RadMessageIcon.Error);
		                }
		                else
		                {
		                    RadTreeNode node = treeView.SelectedNode;
		                    node.Text = dlg.TaskInfo.Name;

		                    // Moves the node only when the edited folder name resolves to a
		                    // different folder node than its current parent.
		                    MoveTaskToOtherFolder(treeView.SelectedNode.Parent, treeView.SelectedNode, dlg.TaskInfo.FolderName);

		                    node.Selected = true;
		                    node.Tag = dlg.TaskInfo;
		                    NotifyTasksChanged();
		                }
		            }
		        }
		    }
		}

		/// <summary>
		/// Builds the copy with SMUtils.CopyProperties, then resets Id to 0 and IsPredefined to
		/// false so the server adds it as a new, deletable task.
		/// </summary>
		private void btnCopy_Click(object sender, EventArgs e)
		{
			if (treeView.SelectedNode != null)
			{
				var taskInfo = (TaskInfo) treeView.SelectedNode.Tag;
				TaskInfo newtasInfo = new TaskInfo();
			    SMUtils.CopyProperties(newtasInfo, taskInfo);

                // For example, "Backup" becomes "Backup (" + CopyWord + ")".
                newtasInfo.Name = string.Format("{0} ({1})", taskInfo.Name, strings.CopyWord);
                newtasInfo.IsPredefined = false;
			    newtasInfo.Id = 0;

                using (var dlg = new TaskEditForm(newtasInfo, null, TaskEditmode.Add, GetFoldersList(), _serverInfo))
				{
					DialogResult dr = dlg.ShowDialog(this);
					if (dr == DialogResult.OK)
					{
                        SmError err = ServerWrapper.Instance.Server.AddTask(ref dlg.TaskInfo);
						if (err != SmError.Success)
						{
							RadMessageBox.Show(this, strings.TasksForm_AddTaskError, strings.ErrorWord,
												MessageBoxButtons.OK,
												RadMessageIcon.Error);
						}
						else
						{
							var newnode = new RadTreeNode(dlg.TaskInfo.Name);
                            newnode.Tag = dlg.TaskInfo;
						    newnode.ImageIndex = (int) SmImageIndex.ScriptTask;
						    newnode.ContextMenu = contextMenu;

                            RadTreeNode folderNode = GetFolderNode(dlg.TaskInfo.FolderName);
						    if (folderNode != null)
						        folderNode.Nodes.Add(newnode);
						    else
						        treeView.Nodes.Add(newnode);

							newnode.Selected = true;

							NotifyTasksChanged();
						}
					}
				}
			}
		}

		/// <summary>
		/// After a Yes, the task is deleted only when the server reports no hierarchy entries for
		/// it. Otherwise TaskHierarchyInfoForm lists those entries and nothing is deleted.
		/// </summary>
		private void btnDeleteTask_Click(object sender, EventArgs e)
		{
			if (treeView.SelectedNode != null)
			{
				var taskInfo = (TaskInfo) treeView.SelectedNode.Tag;

				DialogResult dr = RadMessageBox.Show(this, string.Format(strings.TasksForm_ShureDeleteTask, taskInfo.Name),
							strings.WarningWord, MessageBoxButtons.YesNo,
							RadMessageIcon.Question);
				if (dr == DialogResult.Yes)
				{
				    TaskHierarchyInfo[] hierarchyList;

                    ServerWrapper.Instance.Server.GetTaskHierarchyInfo(out hierarchyList, taskInfo.Id);
					if (hierarchyList == null || hierarchyList.Length == 0)
					{
						DeleteTask(taskInfo.Id);
					}
					else
					{
						var frm = new TaskHierarchyInfoForm(hierarchyList);
						frm.ShowDialog(this);
					}
				}
			}
		}

		#endregion // Tasks Commands

		#region Folder Commands


		void CustomizeContextMenu_DropDownOpening(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
		}

		/// <summary>
		/// Creates the folder only in the tree; no server call is made. It is inserted at the first
		/// root task's index so it sits among the folders. For example, roots [F1, F2, T1] insert
		/// at 2.
		/// </summary>
		private void btnAddFolder_Click(object sender, EventArgs e)
		{
			var dlg = new TaskFolderNameEditForm(null);
			DialogResult dr = dlg.ShowDialog(this);
			if (dr == DialogResult.OK)
			{
				int insertIndex = GetFirstNonFolderIndex();
                var newnode = new RadTreeNode(dlg.FolderName.Text);
				treeView.Nodes.Insert(insertIndex, newnode);
                newnode.ImageIndex = (int)SmImageIndex.Folder;
				newnode.Selected = true;
			}
		}

		/// <summary>
		/// The server renames the folder by its old name. On success the node text and each child
		/// TaskInfo's FolderName are updated, so the Tags match the server.
		/// </summary>
		private void btnEditFolder_Click(object sender, EventArgs e)
		{
			var dlg = new TaskFolderNameEditForm(treeView.SelectedNode.Text);
			DialogResult dr = dlg.ShowDialog(this);
			if (dr == DialogResult.OK)
			{
                SmError err = ServerWrapper.Instance.Server.UpdateTasksFolderName(treeView.SelectedNode.Text, dlg.FolderName.Text);
				if (err != SmError.Success)
				{
					RadMessageBox.Show(this, strings.TasksForm_RenameFolderError, strings.ErrorWord,
										MessageBoxButtons.OK,
										RadMessageIcon.Error);
				}
				else
				{
					treeView.SelectedNode.Text = dlg.FolderName.Text;

					foreach (RadTreeNode node in treeView.SelectedNode.Nodes)
					{
						var task = node.Tag as TaskInfo;
						if (task != null)
						{
							task.FolderName = dlg.FolderName.Text;
						}
					}

					NotifyTasksChanged();
				}
			}
		}

		/// <summary>
		/// Only an empty folder is removed, and only from the tree. A folder with tasks shows a
		/// warning instead.
		/// </summary>
		private void btnDeleteFolder_Click(object sender, EventArgs e)
		{
			if (treeView.SelectedNode.Nodes.Count == 0)
			{
				treeView.SelectedNode.Remove();
			}
			else
			{
					RadMessageBox.Show(this, strings.TasksForm_DeleteFolderError,
							strings.WarningWord, MessageBoxButtons.OK,
							RadMessageIcon.Exclamation);
			}
		}

		#endregion // Folder Commands

		/// <summary>
		/// Swaps a folder's icon between the open and closed images as it expands and collapses.
		/// Task nodes keep their icon.
		/// </summary>
		private void treeView_NodeExpandedChanged(object sender, RadTreeViewEventArgs e)
		{
			if (IsFolderNode(e.Node))
			{
                if (e.Node.Expanded)
                    e.Node.ImageIndex = (int)SmImageIndex.FolderOpen;
                else
                    e.Node.ImageIndex = (int)SmImageIndex.Folder;
			}
		}
	    #endregion // Commands

        /// <summary>
        /// Called after each successful server change made from this form.
        /// </summary>
        private void NotifyTasksChanged()
        {
            //в режиме EditTasksInMainForm будет перегрузка, а те кто ждет не дождется пересчитать
            if (_mode == TasksFormMode.EditTasksInMainForm)
                return;

			SelnorenEventsRedirector.Instance.TasksChanged();
        }

		/// <summary>
		/// Removes the currently selected node, so the selection must still be the node of the task
		/// with taskId.
		/// </summary>
		private void DeleteTask(int taskId)
		{
		    SmError err = ServerWrapper.Instance.Server.DeleteTask(taskId);
			if (err == SmError.Success)
			{
				treeView.SelectedNode.Remove();

				NotifyTasksChanged();
			}
			else
			{
				RadMessageBox.Show(this, strings.TasksForm_DeleteTaskError, strings.ErrorWord,
									MessageBoxButtons.OK, RadMessageIcon.Error);
			}
		}

		/// <summary>
		/// A root task has a null Parent, and a null or unmatched folder name also gives null, so
		/// it stays put. For example, editing a task in "A" to folder "B" removes it and adds it
		/// under B's node, and editing it to an unknown folder moves it to the root.
		/// </summary>
		private void MoveTaskToOtherFolder(RadTreeNode prevFolderNode, RadTreeNode taskNode, string newFolderName)
		{
			RadTreeNode newFolderNode = GetFolderNode(newFolderName);
			if (newFolderNode != prevFolderNode)
			{
				taskNode.Remove();

				if (newFolderNode != null)
                    newFolderNode.Nodes.Add(taskNode);
				else
					treeView.Nodes.Add(taskNode);
			}
		}

		/// <summary>
		/// Searches only root nodes, ignoring case, and returns the first match. A null name
		/// returns null.
		/// </summary>
		private RadTreeNode GetFolderNode(string name)
		{
			RadTreeNode folderNode = null;
			if (name != null)
			{
				foreach (RadTreeNode node in treeView.Nodes)
				{
					if (node.Text.Equals(name, StringComparison.OrdinalIgnoreCase))
					{
						folderNode = node;
						break;
					}
				}
			}

            return folderNode;
		}

		/// <summary>
		/// Returns the text of the selected node's parent. With a task inside a folder selected,
		/// that folder is returned; with a folder or a root task selected, it is null.
		/// </summary>
		private string GetFolderName()
		{
			string folderName = null;
			if (treeView.SelectedNode != null)
			{

				RadTreeNode parent = treeView.SelectedNode.Parent;
				if (parent != null)
				{
					folderName = parent.Text;
				}
			}

			return folderName;
		}

		/// <summary>
		/// Builds a new TaskInfo field by field with Id 0, not predefined, and the name suffixed as
		/// in btnCopy_Click. Strings go through CopyStr.
		/// </summary>
		private TaskInfo GetCopy(TaskInfo ti)
		{
			var ret = new TaskInfo
			          	{
			          		Id = 0,
			          		Name = string.Format("{0} ({1})", ti.Name, strings.CopyWord),
			          		Type = ti.Type,
			          		Comment = CopyStr(ti.Comment),
			          		SqlCommand = CopyStr(ti.SqlCommand),
			          		UseDatabase = ti.UseDatabase,
			          		BackupDestinationDatabase = CopyStr(ti.BackupDestinationDatabase),
			          		BackupSourceDataBase = CopyStr(ti.BackupSourceDataBase),
			          		IsPredefined = false,
			          		FolderName = CopyStr(ti.FolderName),
			          		CheckBackup = ti.CheckBackup,
			          		BackupType = ti.BackupType,
			          		ExecShellScriptOnSelnorenSide = ti.ExecShellScriptOnSelnorenSide,
			          		ExecShellScriptExtension = CopyStr(ti.ExecShellScriptExtension),
			          		ExecShellScriptCodePage = ti.ExecShellScriptCodePage,
			          		ExecShellScriptOutputLogInScript = ti.ExecShellScriptOutputLogInScript,
			          	};
			return ret;
		}

		/// <summary>
		/// Null or empty input gives "", and anything else gives a new string instance with the
		/// same characters.
		/// </summary>
		private string CopyStr(string str)
		{
			string ret = "";
			if (!string.IsNullOrEmpty(str))
			{
				ret = String.Copy(str);
			}

			return ret;
		}

		/// <summary>
		/// Lists the texts of root nodes without a TaskInfo Tag, in the current tree order.
		/// </summary>
		private List<string> GetFoldersList()
		{
			var ret = new List<string>();

			foreach (RadTreeNode node in treeView.Nodes)
			{
			    var task = node.Tag as TaskInfo;
				if (task == null)
                    ret.Add(node.Text);
			}

			return ret;
		}

		/// <summary>
		/// Returns the root index of the first task node, or 0 when the root holds no tasks, which
		/// puts a new folder at the top.
		/// </summary>
		private int GetFirstNonFolderIndex()
		{
			int ret = 0;

			foreach (RadTreeNode node in treeView.Nodes)
			{
			    if (!IsFolderNode(node))
			    {
			        ret = node.Index;
			        break;
			    }
			}

			return ret;
		}

		/// <summary>
		/// node must not be null. Any node without a TaskInfo Tag counts as a folder.
		/// </summary>
		private static bool IsFolderNode(RadTreeNode node)
		{
			var taskInfo = node.Tag as TaskInfo;
			return taskInfo == null;
		}

		private static bool IsSystemFolder(RadTreeNode folderNode)
		{
			bool ret = false;
            if (folderNode != null && folderNode.Text != null)
			    ret = IsSystemFolder(folderNode.Text);
			return ret;
		}

        /// <summary>
        /// Compares against the server's system folder name, ignoring case. A null or empty
        /// folderName returns false without asking the server.
        /// </summary>
        public static bool IsSystemFolder(string folderName)
        {
            bool ret = false;

			if (!string.IsNullOrEmpty(folderName))
			{
				if (s_SystemFolderName == null)
				    s_SystemFolderName = ServerWrapper.Instance.Server.GetTasksSystemFolderName();
				if (!string.IsNullOrEmpty(s_SystemFolderName))
					ret = folderName.Equals(s_SystemFolderName, StringComparison.OrdinalIgnoreCase);
			}

			return ret;
        }

		/// <summary>
		/// True when node sits directly inside the system folder. A root node or a null node gives
		/// false.
		/// </summary>
		private static bool IsParentSystemFolder(RadTreeNode node)
		{
			bool ret = false;
			if (node != null)
			{
				RadTreeNode parent = node.Parent;
				if (parent != null)
				{
					ret = IsSystemFolder(parent);
				}
			}

			return ret;
		}

        /// <summary>
        /// A child drop takes the target's text as the new folder. Otherwise the target's parent
        /// gives the folder, or null when the target is at the root. For example, dropping beside a
        /// task in "A" gives "A", and dropping beside a root task makes the task folderless.
        /// </summary>
        private void treeView_DragEnding(object sender, RadTreeViewDragCancelEventArgs e)
        {
            string newFolderName = null;

            ChangeDragAndDropHoveredNode(null);

            if (e.DropPosition == DropPosition.AsChildNode)
            {
                newFolderName = e.TargetNode.Text;
            }
            else if (e.TargetNode.Parent != null)
            {
                newFolderName = e.TargetNode.Parent.Text;
            }

            var ti = e.Node.Tag as TaskInfo;
            if (ti != null)
            {
                ti.FolderName = newFolderName;
                SmError err = ServerWrapper.Instance.Server.UpdateTask(ref ti);
                if (err != SmError.Success)
                {
                    RadMessageBox.Show(this, strings.TasksForm_MoveTaskError, strings.ErrorWord,
                                        MessageBoxButtons.OK,
                                        RadMessageIcon.Error);
                    // When the server update fails, the drag is cancelled so the node stays where
                    // it was.
                    e.Cancel = true;
                }
                else
                {
                    e.Node.Tag = ti;
                }
            }
        }

        /// <summary>
        /// Folders cannot be dragged, and neither can tasks inside the system folder.
        /// </summary>
        private void treeView_DragStarting(object sender, RadTreeViewDragCancelEventArgs e)
        {
            e.Cancel = IsFolderNode(e.Node) || IsParentSystemFolder(e.Node);
        }

        /// <summary>
        /// Resets the old highlight to white before painting the new one, so at most one node is
        /// highlighted. Passing null just clears the highlight.
        /// </summary>
        private void ChangeDragAndDropHoveredNode(RadTreeNode newNode)
        {
            if (_dragAndDropHoveredNode != null)
            {
                _dragAndDropHoveredNode.BackColor = System.Drawing.Color.White;
            }

            _dragAndDropHoveredNode = newNode;

            if (_dragAndDropHoveredNode != null)
            {
                _dragAndDropHoveredNode.BackColor = System.Drawing.Color.PaleTurquoise;
            }
        }

		/// <summary>
		/// Rejects drops into or beside the system folder's contents and drops that would leave the
		/// task in the folder it already has. For example, dropping beside a sibling or onto its
		/// own folder is cancelled.
		/// </summary>
		private void treeView_DragOverNode(object sender, RadTreeViewDragCancelEventArgs e)
		{
		    
            if (IsSystemFolder(e.TargetNode) || IsParentSystemFolder(e.TargetNode))
		    {
                e.Cancel = true;
            }
            else if (IsFolderNode(e.TargetNode))
            {                
                if (e.Node.Parent == e.TargetNode)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                if (e.Node.Parent == e.TargetNode.Parent)
                {
                    e.Cancel = true;
                }
            }

            // Only an accepted drop as a child node is highlighted. Any other position clears the
            // highlight.
            if (!e.Cancel && e.DropPosition == DropPosition.AsChildNode)
            {
                if (e.TargetNode != _dragAndDropHoveredNode)
                {
                    ChangeDragAndDropHoveredNode(e.TargetNode);
                }
            }
            else
            {
                ChangeDragAndDropHoveredNode(null);
            }
        }

        /// <summary>
        /// F1 opens the tasks help topic and reports the key as handled. Other keys go to the base
        /// handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
			bool ret = false;
			if (keyData == Keys.F1)
			{
				ret = true;
				var sh = SelnorenShowHelp.Instance;
				sh.ShowHelp(SelnorenShowHelp.TASKS_FORM);
			}

			return ret || base.ProcessCmdKey(ref msg, keyData);
        }

	    /// <summary>
	    /// Disposes the child controls and then the designer container before the base form
	    /// cleanup.
	    /// </summary>
	    protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control c in this.Controls)
                {
                    c.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout. The texts and sizes come from the form's resource file. The tree sorts
		/// ascending, allows drag and drop and gets its event handlers wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(TasksForm));
			this.treeView = new Telerik.WinControls.UI.RadTreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnApply = new Telerik.WinControls.UI.RadButton();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.commandBar = new Telerik.WinControls.UI.RadCommandBar();
			this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
			this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
			this.btnAddNewTask = new Telerik.WinControls.UI.CommandBarButton();
			this.btnCopyAndAdd = new Telerik.WinControls.UI.CommandBarButton();
			this.btnEditTask = new Telerik.WinControls.UI.CommandBarButton();
			this.btnDeleteTask = new Telerik.WinControls.UI.CommandBarButton();
			this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
			this.btnAddFolder = new Telerik.WinControls.UI.CommandBarButton();
			this.btnEditFolder = new Telerik.WinControls.UI.CommandBarButton();
			this.btnDeleteFolder = new Telerik.WinControls.UI.CommandBarButton();
			this.contextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.menuAddTask = new Telerik.WinControls.UI.RadMenuItem();
			this.menuCopyAndAddTask = new Telerik.WinControls.UI.RadMenuItem();
			this.menuEditTask = new Telerik.WinControls.UI.RadMenuItem();
			this.menuDeleteTask = new Telerik.WinControls.UI.RadMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.treeView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.commandBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// treeView
			// 
			resources.ApplyResources(this.treeView, "treeView");
			this.treeView.AllowDragDrop = true;
			this.treeView.ImageList = this.imageList1;
			this.treeView.Name = "treeView";
			this.treeView.RootElement.AccessibleDescription = resources.GetString("treeView.RootElement.AccessibleDescription");
			this.treeView.RootElement.AccessibleName = resources.GetString("treeView.RootElement.AccessibleName");
			this.treeView.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("treeView.RootElement.Alignment")));
			this.treeView.RootElement.AngleTransform = ((float)(resources.GetObject("treeView.RootElement.AngleTransform")));
			this.treeView.RootElement.FlipText = ((bool)(resources.GetObject("treeView.RootElement.FlipText")));
			this.treeView.RootElement.KeyTip = resources.GetString("treeView.RootElement.KeyTip");
			this.treeView.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("treeView.RootElement.Margin")));
			this.treeView.RootElement.Text = resources.GetString("treeView.RootElement.Text");
			this.treeView.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("treeView.RootElement.TextOrientation")));
			this.treeView.RootElement.ToolTipText = resources.GetString("treeView.RootElement.ToolTipText");
			this.treeView.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.treeView.SpacingBetweenNodes = -1;
			this.treeView.DragEnding += this.treeView_DragEnding;
			this.treeView.DragStarting += this.treeView_DragStarting;
			this.treeView.DragOverNode += this.treeView_DragOverNode;
			this.treeView.SelectedNodeChanged += this.treeView_SelectedNodeChanged;
			this.treeView.NodeMouseDoubleClick += this.treeView_NodeMouseDoubleClick;
			this.treeView.NodeExpandedChanged += this.treeView_NodeExpandedChanged;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "folder16x16.png");
			this.imageList1.Images.SetKeyName(1, "scriptTask16.png");
			this.imageList1.Images.SetKeyName(2, "folder_open16.png");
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
			this.btnApply.RootElement.KeyTip = resources.GetString("btnApply.RootElement.KeyTip");
			this.btnApply.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnApply.RootElement.Margin")));
			this.btnApply.RootElement.Text = resources.GetString("btnApply.RootElement.Text");
			this.btnApply.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnApply.RootElement.TextOrientation")));
			this.btnApply.RootElement.ToolTipText = resources.GetString("btnApply.RootElement.ToolTipText");
			this.btnApply.Click += this.btnApply_Click;
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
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
			this.btnCancel.Click += this.btnCancel_Click;
			// 
			// commandBar
			// 
			resources.ApplyResources(this.commandBar, "commandBar");
			this.commandBar.Name = "commandBar";
			this.commandBar.RootElement.AccessibleDescription = resources.GetString("commandBar.RootElement.AccessibleDescription");
			this.commandBar.RootElement.AccessibleName = resources.GetString("commandBar.RootElement.AccessibleName");
			this.commandBar.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("commandBar.RootElement.Alignment")));
			this.commandBar.RootElement.AngleTransform = ((float)(resources.GetObject("commandBar.RootElement.AngleTransform")));
			this.commandBar.RootElement.FlipText = ((bool)(resources.GetObject("commandBar.RootElement.FlipText")));
			this.commandBar.RootElement.KeyTip = resources.GetString("commandBar.RootElement.KeyTip");
			this.commandBar.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("commandBar.RootElement.Margin")));
			this.commandBar.RootElement.Text = resources.GetString("commandBar.RootElement.Text");
			this.commandBar.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("commandBar.RootElement.TextOrientation")));
			this.commandBar.RootElement.ToolTipText = resources.GetString("commandBar.RootElement.ToolTipText");
			this.commandBar.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
				this.commandBarRowElement1});
			// 
			// commandBarRowElement1
			// 
			resources.ApplyResources(this.commandBarRowElement1, "commandBarRowElement1");
			this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
			this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
				this.commandBarStripElement1});
			// 
			// commandBarStripElement1
			// 
			resources.ApplyResources(this.commandBarStripElement1, "commandBarStripElement1");
			this.commandBarStripElement1.Grip.AccessibleDescription = resources.GetString("resource.AccessibleDescription");
			this.commandBarStripElement1.Grip.AccessibleName = resources.GetString("resource.AccessibleName");
			this.commandBarStripElement1.Grip.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment")));
			this.commandBarStripElement1.Grip.AngleTransform = ((float)(resources.GetObject("resource.AngleTransform")));
			this.commandBarStripElement1.Grip.DisplayName = resources.GetString("resource.DisplayName");
			this.commandBarStripElement1.Grip.FlipText = ((bool)(resources.GetObject("resource.FlipText")));
			this.commandBarStripElement1.Grip.KeyTip = resources.GetString("resource.KeyTip");
			this.commandBarStripElement1.Grip.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin")));
			this.commandBarStripElement1.Grip.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding")));
			this.commandBarStripElement1.Grip.RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft")));
			this.commandBarStripElement1.Grip.Text = resources.GetString("resource.Text");
			this.commandBarStripElement1.Grip.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation")));
			this.commandBarStripElement1.Grip.TextWrap = ((bool)(resources.GetObject("resource.TextWrap")));
			this.commandBarStripElement1.Grip.ToolTipText = resources.GetString("resource.ToolTipText");
			this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
				this.btnAddNewTask,
				this.btnCopyAndAdd,
				this.btnEditTask,
				this.btnDeleteTask,
				this.commandBarSeparator1,
				this.btnAddFolder,
				this.btnEditFolder,
				this.btnDeleteFolder});
			this.commandBarStripElement1.Name = "commandBarStripElement1";
			this.commandBarStripElement1.OverflowButton.AccessibleDescription = resources.GetString("resource.AccessibleDescription1");
			this.commandBarStripElement1.OverflowButton.AccessibleName = resources.GetString("resource.AccessibleName1");
			this.commandBarStripElement1.OverflowButton.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment1")));
			this.commandBarStripElement1.OverflowButton.AngleTransform = ((float)(resources.GetObject("resource.AngleTransform1")));
			this.commandBarStripElement1.OverflowButton.DisplayName = resources.GetString("resource.DisplayName1");
			this.commandBarStripElement1.OverflowButton.Enabled = false;
			this.commandBarStripElement1.OverflowButton.FlipText = ((bool)(resources.GetObject("resource.FlipText1")));
			this.commandBarStripElement1.OverflowButton.KeyTip = resources.GetString("resource.KeyTip1");
			this.commandBarStripElement1.OverflowButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin1")));
			this.commandBarStripElement1.OverflowButton.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding1")));
			this.commandBarStripElement1.OverflowButton.RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft1")));
			this.commandBarStripElement1.OverflowButton.Text = resources.GetString("resource.Text1");
			this.commandBarStripElement1.OverflowButton.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation1")));
			this.commandBarStripElement1.OverflowButton.TextWrap = ((bool)(resources.GetObject("resource.TextWrap1")));
			this.commandBarStripElement1.OverflowButton.ToolTipText = resources.GetString("resource.ToolTipText1");
			this.commandBarStripElement1.OverflowButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).TextWrap = ((bool)(resources.GetObject("resource.TextWrap2")));
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation2")));
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).FlipText = ((bool)(resources.GetObject("resource.FlipText2")));
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Text = resources.GetString("resource.Text2");
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding2")));
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin2")));
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment2")));
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft2")));
			((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).AngleTransform = ((float)(resources.GetObject("resource.AngleTransform2")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).TextWrap = ((bool)(resources.GetObject("resource.TextWrap3")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation3")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).FlipText = ((bool)(resources.GetObject("resource.FlipText3")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Text = resources.GetString("resource.Text3");
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding3")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin3")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment3")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Enabled = false;
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft3")));
			((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).AngleTransform = ((float)(resources.GetObject("resource.AngleTransform3")));
			// 
			// btnAddNewTask
			// 
			resources.ApplyResources(this.btnAddNewTask, "btnAddNewTask");
			this.btnAddNewTask.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNewTask.Image")));
			this.btnAddNewTask.Name = "btnAddNewTask";
			this.btnAddNewTask.Click += this.btnAddNewTask_Click;
			// 
			// btnCopyAndAdd
			// 
			resources.ApplyResources(this.btnCopyAndAdd, "btnCopyAndAdd");
			this.btnCopyAndAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyAndAdd.Image")));
			this.btnCopyAndAdd.Name = "btnCopyAndAdd";
			this.btnCopyAndAdd.Click += this.btnCopy_Click;
			// 
			// btnEditTask
			// 
			resources.ApplyResources(this.btnEditTask, "btnEditTask");
			this.btnEditTask.Image = ((System.Drawing.Image)(resources.GetObject("btnEditTask.Image")));
			this.btnEditTask.Name = "btnEditTask";
			this.btnEditTask.Click += this.btnEditTask_Click;
			// 
			// btnDeleteTask
			// 
			resources.ApplyResources(this.btnDeleteTask, "btnDeleteTask");
			this.btnDeleteTask.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteTask.Image")));
			this.btnDeleteTask.Name = "btnDeleteTask";
			this.btnDeleteTask.Click += this.btnDeleteTask_Click;
			// 
			// commandBarSeparator1
			// 
			resources.ApplyResources(this.commandBarSeparator1, "commandBarSeparator1");
			this.commandBarSeparator1.Name = "commandBarSeparator1";
			this.commandBarSeparator1.VisibleInOverflowMenu = false;
			// 
			// btnAddFolder
			// 
			resources.ApplyResources(this.btnAddFolder, "btnAddFolder");
			this.btnAddFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFolder.Image")));
			this.btnAddFolder.Name = "btnAddFolder";
			this.btnAddFolder.Click += this.btnAddFolder_Click;
			// 
			// btnEditFolder
			// 
			resources.ApplyResources(this.btnEditFolder, "btnEditFolder");
			this.btnEditFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnEditFolder.Image")));
			this.btnEditFolder.Name = "btnEditFolder";
			this.btnEditFolder.Click += this.btnEditFolder_Click;
			// 
			// btnDeleteFolder
			// 
			resources.ApplyResources(this.btnDeleteFolder, "btnDeleteFolder");
			this.btnDeleteFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteFolder.Image")));
			this.btnDeleteFolder.Name = "btnDeleteFolder";
			this.btnDeleteFolder.Click += this.btnDeleteFolder_Click;
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
				this.menuAddTask,
				this.menuCopyAndAddTask,
				this.menuEditTask,
				this.menuDeleteTask});
			// 
			// menuAddTask
			// 
			resources.ApplyResources(this.menuAddTask, "menuAddTask");
			this.menuAddTask.Name = "menuAddTask";
			// 
			// menuCopyAndAddTask
			// 
			resources.ApplyResources(this.menuCopyAndAddTask, "menuCopyAndAddTask");
			this.menuCopyAndAddTask.Name = "menuCopyAndAddTask";
			// 
			// menuEditTask
			// 
			resources.ApplyResources(this.menuEditTask, "menuEditTask");
			this.menuEditTask.Name = "menuEditTask";
			// 
			// menuDeleteTask
			// 
			resources.ApplyResources(this.menuDeleteTask, "menuDeleteTask");
			this.menuDeleteTask.Name = "menuDeleteTask";
			// 
			// TasksForm
			// 
			this.AcceptButton = this.btnApply;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.commandBar);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.treeView);
			this.MinimizeBox = false;
			this.Name = "TasksForm";
			this.RootElement.AccessibleDescription = resources.GetString("TasksForm.RootElement.AccessibleDescription");
			this.RootElement.AccessibleName = resources.GetString("TasksForm.RootElement.AccessibleName");
			this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("TasksForm.RootElement.Alignment")));
			this.RootElement.AngleTransform = ((float)(resources.GetObject("TasksForm.RootElement.AngleTransform")));
			this.RootElement.ApplyShapeToControl = true;
			this.RootElement.FlipText = ((bool)(resources.GetObject("TasksForm.RootElement.FlipText")));
			this.RootElement.KeyTip = resources.GetString("TasksForm.RootElement.KeyTip");
			this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("TasksForm.RootElement.Margin")));
			this.RootElement.Text = resources.GetString("TasksForm.RootElement.Text");
			this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("TasksForm.RootElement.TextOrientation")));
			this.RootElement.ToolTipText = resources.GetString("TasksForm.RootElement.ToolTipText");
			this.ThemeName = "ControlDefault";
			this.Load += this.TasksForm_Load;
			((System.ComponentModel.ISupportInitialize)(this.treeView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.commandBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion // Windows Form Designer generated code

        /// <summary>
        /// Orders sibling nodes with the system folder first, then other folders, then tasks.
        /// Within each group it sorts by ordinal, case-sensitive text, so "Zeta" comes before
        /// "alpha".
        /// </summary>
        private class MyComparer : TreeNodeComparer
        {
            public MyComparer(RadTreeViewElement treeView)
                : base(treeView)
            {
            }

            public override int Compare(RadTreeNode x, RadTreeNode y)
            {
                if (IsSystemFolder(x))
                {
                    return -1;
                }
                if (IsSystemFolder(y))
                {
                    return 1;
                }
                if (IsFolderNode(x) && IsSystemFolder(y))
                {
                    return String.Compare(x.Text, y.Text, StringComparison.Ordinal);
                }
                // Reached only when neither node is the system folder. A folder against a task
                // puts the folder first, and the reverse case puts the task last.
                if (IsFolderNode(x) && !IsFolderNode(y))
                {
                    return -1;
                }
                if (IsFolderNode(y) && !IsFolderNode(x))
                {
                    return 1;
                }

                return String.Compare(x.Text, y.Text, StringComparison.Ordinal);
            }
        }
    }
}
