/*
 * Drives the task library window, a TasksForm in EditTasks mode, through its private tree and
 * click handlers, then checks the results on the server. Each test either seeds a task with the
 * server's AddTask and acts on its tree node, or opens the add dialog and fills it in.
 * Gui.WhenShown registers the dialog's actions before the click that opens the dialog, so the
 * dialog is answered when it appears. Results are read back from the server's task list, or from
 * the tree of a newly built form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ScintillaNET;
using ScriptManager.Helpers;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using ScriptManager.GUI;
using ScriptManager.GUI.ScenarioPropsForm;
using Telerik.WinControls.UI;
using Xunit;

namespace ScriptManager.Tests
{
	[Collection("GUI against the server")]
	public class TasksFormTests
	{
		/// <summary>
		/// Builds a fresh form so the names come from a new load, not from the form the test acted
		/// on. The tree is flattened two levels deep: each top node is followed by its direct
		/// children, so a task inside a folder is listed but deeper nodes are not.
		/// </summary>
		private static string[] Listed()
		{
			using (var form = new TasksForm(false, null, TasksFormMode.EditTasks))
			{
				form.Show();
				return Gui.Field<RadTreeView>(form, "treeView").Nodes.SelectMany(n => new[] { n }.Concat(n.Nodes)).Select(n => n.Text).ToArray();
			}
		}

		private static RadTreeNode Node(TasksForm form, string text)
		{
			// Uses the same two-level walk as Listed; First throws when no node at those levels
			// has the text, which fails the test.
			return Gui.Field<RadTreeView>(form, "treeView").Nodes.SelectMany(n => new[] { n }.Concat(n.Nodes)).First(n => n.Text == text);
		}

		private static void AddTask(string name, string folder)
		{
			var task = new TaskInfo { Name = name, FolderName = folder, SqlCommand = "SELECT 1", Type = TaskTypeEnum.SqlCommand };
			Assert.Equal(SmError.Success, Singleton<ServerWrapper>.Instance.Server.AddTask(ref task));
		}

		[Fact]
		public void FolderRenamedInTheLibraryIsRenamedOnTheServer()
		{
			AddTask("Index check", "Nightly");
			using (var form = new TasksForm(false, null, TasksFormMode.EditTasks))
			{
				form.Show();
				// Selects the folder node that the edit handler below is to rename.
				Node(form, "Nightly").Selected = true;
				// Registered before the click on the next line, so the rename dialog gets its new
				// name and OK when the handler opens it.
				Gui.WhenShown<TaskFolderNameEditForm>(dialog =>
				{
					dialog.FolderName.Text = "Weekly";
					Gui.Click(dialog, "btnOk_Click");
				});
				Gui.Click(form, "btnEditFolder_Click");
			}
			TaskInfo[] tasks;
			Singleton<ServerWrapper>.Instance.Server.GetAllTasks(out tasks, null);
			// Single fails if the task is missing or appears more than once.
			Assert.Equal("Weekly", tasks.Single(t => t.Name == "Index check").FolderName);
		}

		[Fact]
		public void TaskDeletedInTheLibraryIsGone()
		{
			AddTask("Old report", null);
			using (var form = new TasksForm(false, null, TasksFormMode.EditTasks))
			{
				form.Show();
				Node(form, "Old report").Selected = true;
				// The Yes answer is prepared before the click. The returned function gives the
				// text of the question that was shown, and it is read after the handler returns.
				Func<string> question = Gui.AnswerMessage(DialogResult.Yes);
				Gui.Click(form, "btnDeleteTask_Click");
				// The question must quote the task's name, which shows the selected node was the
				// one acted on.
				Assert.Contains("'Old report'", question());
			}
			// Checked through a new form, so the deletion must have reached the server.
			Assert.DoesNotContain("Old report", Listed());
		}

		[Fact]
		public void TaskAddedInTheLibraryIsListed()
		{
			using (var form = new TasksForm(false, null, TasksFormMode.EditTasks))
			{
				form.Show();
				Gui.WhenShown<TaskEditForm>(dialog =>
				{
					Gui.Field<RadTextBox>(dialog, "tbTaskName").Text = "Row count check";
					// The editor's text becomes the task's SQL command.
					Gui.Field<Scintilla>(dialog, "codeEditor").Text = "SELECT COUNT(*) FROM sys.objects";
					Gui.Click(dialog, "btnOk_Click");
				});
				Gui.Click(form, "btnAddNewTask_Click");
			}
			Assert.Contains("Row count check", Listed());
		}

		[Fact]
		public void BackupTaskKeepsTheChosenBackupTypeAndCheck()
		{
			using (var form = new TasksForm(false, null, TasksFormMode.EditTasks))
			{
				form.Show();
				Gui.WhenShown<TaskEditForm>(dialog =>
				{
					Gui.Field<RadTextBox>(dialog, "tbTaskName").Text = "Log backup";
					var types = Gui.Field<RadDropDownList>(dialog, "comboTaskType");
					// Picks the item tagged CreateBackup whose text is not empty, which skips any
					// blank entry carrying the same tag.
					types.SelectedItem = types.Items.First(i => (TaskTypeEnum) i.Tag == TaskTypeEnum.CreateBackup && i.Text != "");
					Gui.Field<RadRadioButton>(dialog, "radioTransactionLog").IsChecked = true;
					Gui.Field<RadCheckBox>(dialog, "checkBackupCopy").IsChecked = true;
					Gui.Field<Scintilla>(dialog, "codeEditor").Text = "BACKUP LOG [Sales] TO DISK = N'Sales.trn'";
					Gui.Click(dialog, "btnOk_Click");
				});
				Gui.Click(form, "btnAddNewTask_Click");
			}
			TaskInfo[] tasks;
			Singleton<ServerWrapper>.Instance.Server.GetAllTasks(out tasks, null);
			var task = tasks.Single(t => t.Name == "Log backup");
			// Both values are compared as one array, so a failure reports them together.
			Assert.Equal(new object[] { BackupType.Log, true }, new object[] { task.BackupType, task.CheckBackup });
		}
	}
}
