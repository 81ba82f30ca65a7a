/*
 * Fills the execute-task submenu each time it drops down. All tasks are fetched from the server,
 * special task types are hidden, and the rest are filtered by the selected node. They are then
 * grouped into predefined folders, custom folders and tasks with no folder. Sorted dictionaries
 * keyed by folder and task name give alphabetical menus, and each task item carries its TaskInfo
 * in Tag so a click reaches executeTaskMenuItem_Click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ScriptManager.Properties;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;
using ScriptManager.Helpers;
using Telerik.WinControls.Enumerations;

namespace ScriptManager.GUI
{
    public partial class MainContentForm
    {
        private void PrepareExecuteTasksMenu()
        {
			// Subscribed once from the constructor; the designer's placeholder child is cleared
			// the first time the menu opens.
			executeTaskSubMenu.DropDownOpening += executeTaskSubMenu_DropDownOpening;
        }

		void executeTaskSubMenu_DropDownOpening(object sender, CancelEventArgs e)
		{
			// Rebuilt from scratch on every opening, so the list reflects the current tasks and
			// the current selection.
			executeTaskSubMenu.Items.Clear();
			executeTaskSubMenu.DropDown.FadeAnimationType = FadeAnimationType.None;

            TaskInfo[] allTasks;
			SortedDictionary<String, SortedDictionary<String, TaskInfo>> predefinedFolders = new SortedDictionary<String, SortedDictionary<String, TaskInfo>>();
			SortedDictionary<String, TaskInfo> tasksWithoutFolder = new SortedDictionary<String, TaskInfo>();
			SortedDictionary<String, SortedDictionary<String, TaskInfo>> customFolders = new SortedDictionary<String, SortedDictionary<string, TaskInfo>>();

            Singleton<ServerWrapper>.Instance.Server.GetAllTasks(out allTasks, null);
            foreach (var ti in allTasks)
            {
                // don't show special predefined tasks
                bool isHiddenInMenu = ti.Type == TaskTypeEnum.ExecuteShellScript ||
                    ti.Type == TaskTypeEnum.BackupCopingTo ||
                    ti.Type == TaskTypeEnum.CreateBackupRestorationPlan ||
                    ti.Type == TaskTypeEnum.ApplyBackupRestorationPlan ||
                    ti.Type == TaskTypeEnum.ExecuteSelnorenJob;

                if (!isHiddenInMenu)
                {
                    bool showTaskToUser = false;
                    // On a policy node, standalone-job policies list only tasks marked
                    // MayUsedInStandaloneSelnorenJobs. On any other node, only tasks that use databases
                    // are listed.
                    if (GetNodeType() == NodeType.MaintenancePolicy)
                    {
                        var policyInfo = serversTree.SelectedNode.Tag as MaintenancePolicyInfo;
                        showTaskToUser = !policyInfo.ForStandaloneSelnorenJobs || ti.MayUsedInStandaloneSelnorenJobs;
                    }
                    else
                        showTaskToUser = ti.UseDatabase;

                    if (showTaskToUser)
                    {
                        // Predefined tasks are always grouped by folder, even when FolderName is
                        // empty; only custom tasks can land in the no-folder list.
                        if (ti.IsPredefined)
                            AddTaskToFolder(predefinedFolders, ti);
                        else if (String.IsNullOrEmpty(ti.FolderName))
                            tasksWithoutFolder.Add(ti.Name, ti);
                        else
                            AddTaskToFolder(customFolders, ti);
                    }
                }
            }

			// Fixed order: predefined folders first, then custom folders, then tasks with no
			// folder.
			AddFolders(executeTaskSubMenu, predefinedFolders);
			AddFolders(executeTaskSubMenu, customFolders);
			AddMenuItems(executeTaskSubMenu, tasksWithoutFolder);
		}

		void AddTaskToFolder(SortedDictionary<String, SortedDictionary<String, TaskInfo>> dictFolders, TaskInfo taskInfo)
		{
			SortedDictionary<String, TaskInfo> dictTasks = null;
			if (!dictFolders.TryGetValue(taskInfo.FolderName, out dictTasks))
			{
				dictTasks = new SortedDictionary<string,TaskInfo>();
                dictFolders.Add(taskInfo.FolderName, dictTasks);
			}
            // SortedDictionary.Add throws on a second task with the same name in one folder.
            dictTasks.Add(taskInfo.Name, taskInfo);
		}

		void AddFolders(RadMenuItem parentMenuItem, SortedDictionary<String, SortedDictionary<String, TaskInfo>> customFolders)
		{
			foreach (var customFolder in customFolders)
			{
				var menuFolder = AddMenuItem(parentMenuItem, customFolder.Key);
                AddMenuItems(menuFolder, customFolder.Value);
			}
			DisableFadeAnimation(parentMenuItem);
		}

		void AddMenuItems(RadMenuItem parentMenuItem, SortedDictionary<String, TaskInfo> tasksDict)
		{
			foreach (var keyVal in tasksDict)
				AddMenuItem(parentMenuItem, keyVal.Value);
			DisableFadeAnimation(parentMenuItem);
		}

		/// <summary>
		/// A folder item gets no click handler; it only groups the task items beneath it.
		/// </summary>
		RadMenuItem AddMenuItem(RadMenuItem parentMenuItem, String name)
		{
            RadMenuItem item = new RadMenuItem(name);
            parentMenuItem.Items.Add(item);
			return item;
		}

		void AddMenuItem(RadMenuItem parentMenuItem, TaskInfo taskInfo)
		{
            RadMenuItem item = new RadMenuItem(taskInfo.Name);
            // Every task item shares the same icon, and its Tag is what the click handler reads to
            // know which task to run.
            item.Image = global::ScriptManager.Properties.Resources.scriptTask16;
            item.Click += executeTaskMenuItem_Click;
            item.Tag = taskInfo;
            parentMenuItem.Items.Add(item);
		}

		/// <summary>
		/// Only items that already have a drop-down are changed.
		/// </summary>
		void DisableFadeAnimation(RadMenuItem item)
		{
			if (item.DropDown != null)
				item.DropDown.FadeAnimationType = FadeAnimationType.None;
		}
    }
}
