/*
 * Drives backup-copy connection forms by setting their private controls through Gui.Field and
 * calling handlers by name through Gui.Click. Results are read back from the server through
 * ServerWrapper, or from the forms' labels and message boxes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using Telerik.WinControls.UI;
using Xunit;

namespace ScriptManager.Tests
{
	/// <summary>Backup-copy connections made in their forms.</summary>
	[Collection("GUI against the server")]
	public class ConnectionFormsTests
	{
		[Fact]
		public void SharedFolderConnectionAppliedIsStoredOnTheServer()
		{
			using (var form = new SharedFolderConnectionForm(null))
			{
				form.Show();
				Gui.Field<RadTextBox>(form, "tbConnectionName").Text = "Backup share";
				Gui.Field<RadTextBox>(form, "tbPath").Text = @"\\backuphost\sql";
				Gui.Field<RadTextBox>(form, "tbUserName").Text = @"BACKUPHOST\sqlcopy";
				Gui.Field<RadTextBox>(form, "tbPassword").Text = "secret";
				Gui.Click(form, "btnApply_Click");
			}
			ConnectionInfo[] connections;
			Singleton<ServerWrapper>.Instance.Server.GetConnectionsList(out connections);
			// Single requires exactly one connection named "Backup share". The UNC path is
			// expected back as a folder that is not local, with the user as typed.
			var folder = (FolderConnectionInfo) connections.Single(c => c.Name == "Backup share").Connection;
			Assert.Equal(@"\\backuphost\sql", folder.Folder);
			Assert.False(folder.IsLocalFolder);
			Assert.Equal(@"BACKUPHOST\sqlcopy", folder.User);
		}

		[Fact]
		public void CopyingForEveryChosenDatabaseReopensWithThemChosen()
		{
			// Both databases name backup-copying params id "5", which matches the Id of the params
			// passed to the form. The form should therefore list both as chosen, joined by ", ".
			var policy = new MaintenancePolicyInfo { DataBaseArray = new[] { new MPDatabaseInfo { Name = "Sales", BackupCopyingParamsIds = "5" }, new MPDatabaseInfo { Name = "Stock", BackupCopyingParamsIds = "5" } } };
			using (var form = new BackupCopingSettingsForm(null, policy, new MPBackupCopyingParamsInfo { Id = 5 }, null, 1))
			{
				form.Show();
				// Apply reads the chosen databases from the label.
				Assert.Equal("Sales, Stock", Gui.Field<RadLabel>(form, "lblChoosenDatabases").Text);
			}
		}

		[Fact]
		public void GoogleDriveSignInAnswersNotConfigured()
		{
			using (var form = new GoogleDriveConnectionForm(null, null))
			{
				form.Show();
				// The answer is set up before the click, so the message box the handler shows gets
				// answered, and its text can be read through message().
				Func<string> message = Gui.AnswerMessage();
				Gui.Click(form, "btnConnect_Click");
				Assert.Equal(Properties.strings.GoogleAuth_NotConfigured, message());
			}
		}

		[Fact]
		public void YandexDiskSignInDialogAnswersNotConfigured()
		{
			using (var form = new YandexDiskConnectionForm(null, null))
			{
				form.Show();
				string status = null;
				// The request ends either in a code to enter or in an error with the offer of a new code.
				Gui.WhenShown<DeviceCodeAuthForm>(auth => Gui.Once(() => Gui.Field<RadLabel>(auth, "_lblCode").Text != "" || Gui.Field<RadButton>(auth, "_btnNewCode").Visible,
					() => { status = Gui.Field<RadLabel>(auth, "_lblStatus").Text; auth.Close(); }));
				// WhenShown registers its handler before the click opens DeviceCodeAuthForm. The
				// status is read once either a code appears or the new-code button becomes
				// visible, and it must contain YandexAuth_NotConfigured.
				Gui.Click(form, "btnConnect_Click");
				Assert.Contains(Properties.strings.YandexAuth_NotConfigured, status);
			}
		}
	}
}
