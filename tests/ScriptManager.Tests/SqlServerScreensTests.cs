using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DbFieldsEncryptor;
using ScriptManager.GUI;
using ScriptManager.GUI.ContentForms;
using ScriptManager.GUI.LicenceWizard;
using ScriptManager.GUI.MainContentSubForms;
using ScriptManager.GUI.MainContentSubForms.DatabaseForm;
using ScriptManager.GUI.Wizzard;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;
using Selnoren.Tests;
using Xunit;

namespace ScriptManager.Tests
{
	/// <summary>
	/// The screens of a registered SQL Server whose server is gone (nothing listens at its port): the tree's nodes open
	/// their pages, and the pages' and menus' calls end in the code's error.
	/// </summary>
	[Collection("GUI against the server")]
	public class SqlServerScreensTests
	{
		/// <summary>The server as the wizard stores it, with a policy holding database Sales.</summary>
		private static readonly Lazy<string> Registered = new Lazy<string>(() =>
		{
			var server = new ServerInfo
			{
				Name = "127.0.0.1," + ProgramRunner.FreePort(), User = "sa", Password = SELNORENEncryptor.Encrypt("secret"),
				Comment = "", Edition = "", ServerStringInfo = "", Inffo = new ServerInfo.Info()
			};
			int serverId = 0, policyId;
			Assert.Equal(SmError.Success, Singleton<ServerWrapper>.Instance.Server.AddNewServer(server, ref serverId));
			var policy = new MaintenancePolicyInfo { ServerId = serverId, Name = "Nightly", IsActive = true, DataBaseArray = new[] { new MPDatabaseInfo { Name = "Sales" } } };
			Assert.Equal(SmError.Success, Singleton<ServerWrapper>.Instance.Server.AddMaintenancePolicy(out policyId, policy));
			return server.Name;
		});

		/// <summary>The main window's tree and pages with the node given selected.</summary>
		private static MainContentForm Open(Func<RadTreeNode, bool> node)
		{
			string server = Registered.Value;
			// As Program.Main sets it up before the main window (the pages log through it).
			typeof(Program).GetField("_logger", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new SimpleSelnorenLogger("Selnoren UI"));
			var content = new MainContentForm(new Form());
			RadTreeView tree = Gui.Field<RadTreeView>(content, "serversTree");
			// The tree selects only once it has a window, as when the main window is shown.
			Gui.Field<TreeView>(tree, "Tree").Handle.ToString();
			RadTreeNode serverNode = tree.Nodes.First(n => n.Text == server);
			// The server page of the first node, selected with the window, ends its calls before another page starts its
			// own: Mono's duplex client hands replies to calls in the order they were queued, so calls that threads send
			// at one moment can get each other's replies, or none.
			Settled(content);
			new[] { serverNode }.Concat(serverNode.Nodes.SelectMany(p => new[] { p }.Concat(p.Nodes))).First(node).Selected = true;
			return content;
		}

		private static void Until(Func<bool> condition)
		{
			DateTime deadline = DateTime.Now.AddMinutes(2);
			while (!condition() && DateTime.Now < deadline)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Assert.True(condition());
		}

		/// <summary>
		/// Waits for the server page's calls (and the database page's and its service log's, if one was opened) to end
		/// and their wait animations to stop: their timers are not the forms' components and would tick on after the test.
		/// </summary>
		private static ServerInfoForm Settled(MainContentForm content)
		{
			var page = Gui.Field<ServerInfoForm>(content, "_serverInfoForm");
			var databasePage = Gui.Field<DatabaseInfoForm>(content, "_databaseInfoForm");
			object database = Gui.Field<object>(databasePage, "_curDbInfo");
			Until(() => page.ServerInfo.ConnectionStatus == ConnectionStatus.Offline && Gui.Field<List<BackgroundWorker>>(page, "_listBgWorkers").Count == 0
				&& !Gui.Field<System.Windows.Forms.Timer>(page, "_timerServerConnectionStatusPleaseWait").Enabled
				&& (database == null || Gui.Field<object>(database, "DbState").ToString() != "Checking"
					&& !Gui.Field<BackgroundWorker>(Gui.Field<object>(databasePage, "_logForm"), "worker").IsBusy));
			return page;
		}

		[Fact]
		public void ServerNodeOpensTheServerPageThatFindsTheServerOffline()
		{
			using (MainContentForm content = Open(n => n.Tag is ServerInfo))
			{
				Assert.Same(Gui.Field<ServerInfoForm>(content, "_serverInfoForm"), Gui.Field<Form>(content, "_visibleForm"));
				Settled(content);

				Gui.Field<RadTreeView>(content, "serversTree").SelectedNode.Nodes.First(n => ((MaintenancePolicyInfo) n.Tag).ForStandaloneSelnorenJobs).Selected = true;
				Assert.Same(Gui.Field<StandaloneSelnorenJobsForm>(content, "_standaloneSelnorenJobsForm"), Gui.Field<Form>(content, "_visibleForm"));
			}
		}

		[Fact]
		public void DatabaseNodeOpensTheDatabasePageThatReportsTheConnectionError()
		{
			using (MainContentForm content = Open(n => n.Text == "Sales"))
			{
				var page = Gui.Field<DatabaseInfoForm>(content, "_databaseInfoForm");
				Assert.Same(page, Gui.Field<Form>(content, "_visibleForm"));
				Settled(content);
				// The server page found the server offline: the database page shows that in its status line.
				object status = Gui.Field<RadGridView>(Gui.Field<object>(page, "selnorenPanelDbInfo"), "radGridView").Rows[0].Cells[2].Value;
				Assert.Equal(SMUtils.FirstCharToUpper(strings.NoConnectionWord), status);
			}
		}

		[Fact]
		public void ManualBackupFromTheDatabaseMenuReportsTheServerUnavailable()
		{
			using (MainContentForm content = Open(n => n.Text == "Sales"))
			{
				Settled(content);
				PleaseWaitForm check = Gui.Wait(content, "backupDatabaseMenuItem_Click");

				Assert.Equal(SmError.ServerOffline, check.ErrorCode);
				Assert.Contains(Registered.Value, check.ErrorDescription);
				Settled(content);
			}
		}

		[Fact]
		public void AddPolicyWizardWithNoTemplateToChooseStartsFromTheEmptyPolicy()
		{
			using (MainContentForm content = Open(n => n.Tag is ServerInfo))
			{
				Settled(content);
				MP_WizardForm shown = null;
				Gui.WhenShown<MP_WizardForm>(wizard => { shown = wizard; wizard.Close(); });
				// The server's menu item Add maintenance policy; the configuration database holds no policy templates.
				typeof(MainContentForm).GetMethod("startWizard_Click", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(content, new[] { Gui.Field<object>(content, "addMaintenancePolicyMenuItem"), EventArgs.Empty });

				Assert.True(shown.FromEmptyTemplate);
				Assert.Equal(((ServerInfo) Gui.Field<RadTreeView>(content, "serversTree").SelectedNode.Tag).Id, shown.MaintenancePolicyInfo.ServerId);
			}
		}

		[Fact]
		public void ActivationWizardOfTheServerPageReportsTheFailedKeyCheck()
		{
			using (MainContentForm content = Open(n => n.Tag is ServerInfo))
			{
				ServerInfoForm page = Settled(content);
				Func<string> message = null;
				Gui.WhenShown<ActivationLicenceWizard>(wizard =>
				{
					Gui.Field<RadTextBox>(wizard, "tbActivationKey").Text = "ABCD-1234-EFGH-5678-IJKL-9012-MNOP";
					message = Gui.AnswerMessage();
					Gui.Click(wizard, "TryActivate", new WizardCancelEventArgs());
					Gui.Once(() => message() != null, wizard.Close);
				});
				Gui.Click(page, "linkActivateDeactivate_LinkClicked", new LinkLabelLinkClickedEventArgs(null));

				Assert.Equal(string.Format(strings.ActivationWizard_CheckKeyError, 2), message());
			}
		}

		[Fact]
		public void ServerPropertiesWizardStopsWhereTheDiskListForMonitoringIsFetched()
		{
			string server = Registered.Value;
			ServerInfo[] servers;
			Singleton<ServerWrapper>.Instance.Server.GetServerList(out servers);
			using (var wizard = new WizardForm(SelnorenWizardMode.EditServer, servers.Single(s => s.Name == server), null, true))
			{
				wizard.Show();
				Gui.Field<RadWizard>(wizard, "wizardControl").SelectedPage = Gui.Field<WizardPage>(wizard, "wizardServerInfoPage2");
				var next = new WizardCancelEventArgs();
				PleaseWaitForm fetch = Gui.Wait(wizard, "wizardControl_Next", next);

				Assert.NotEqual(SmError.Success, fetch.ErrorCode);
				Assert.False(string.IsNullOrEmpty(fetch.ErrorDescription));
				Assert.True(next.Cancel);
			}
		}
	}
}
