/*
 * Shows a borderless pop-up form that lists the .xml files a chosen server finds through the given
 * connection, and reports the file the user clicks. Picking a server in the drop-down starts a
 * BackgroundWorker, which calls EnumerateFolder off the UI thread. The completion handler then
 * runs on the UI thread, updates the status icon, and enables and fills the list. Clicking a file
 * passes its name and the current ServerInfo to OnFileSelected, then closes the form with OK;
 * losing focus while visible closes it with Cancel.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using ScriptManager.GUI.ScenarioPropsForm;
using ScriptManager.Helpers;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.ScenarioPropsForm
{
	public class SelectRestorationPlanFileForm : RadForm
	{
		public delegate void onFileSelected(string xmlFileName, ServerInfo serverInfo);

		public onFileSelected OnFileSelected;
		/// <summary>
		/// Holds the server to preselect; after each successful load it is replaced by the
		/// drop-down's server, and it is the server handed to OnFileSelected.
		/// </summary>
		public ServerInfo ServerInfo;

		private string _serverErrorMessage;
		private readonly ConnectionInfo _сonnection;

		private IContainer components;
		private RadPanel panel;
		private PictureBox pictureStatus;
		private RadLabel lblSelectFilePromt;
		private RadListView listViewFiles;
		private RadSeparator radSeparator1;
		private RadDropDownList ddServers;
		private RadLabel lblFolder;
		private RadLabel radLabel1;
		private BackgroundWorker bgWorkerFilesLoader;
		private ToolTip pictureTooltip;

		public SelectRestorationPlanFileForm(ServerInfo serverInfo, ConnectionInfo сonnection)
		{
			ServerInfo = serverInfo;
			_сonnection = сonnection;

			InitializeComponent();

			CommonTaskEditFuncs.SetFormStatus(FormStatus.ServerNotSelected, pictureStatus, pictureTooltip);

			// Only folder connections show a path in lblFolder; other connection kinds keep the
			// label's resource text.
			if (_сonnection.Connection is FolderConnectionInfo)
			{
				lblFolder.Text = (_сonnection.Connection as FolderConnectionInfo).Folder;
			}

			// The file list stays disabled until a load succeeds.
			EnableControls(false);
			CommonTaskEditFuncs.FillServersList(ddServers);
			panel.PanelElement.PanelBorder.ForeColor = System.Drawing.Color.LightGray;
		}

		private void SelectRestorationPlanFileForm_Load(object sender, EventArgs e)
		{
			// Preselects the caller's server; any change of selection in ddServers starts a load.
			CommonTaskEditFuncs.SelectServer(ServerInfo, ddServers);
		}

		private void SelectRestorationPlanFileForm_Deactivate(object sender, EventArgs e)
		{
			// Hiding the form in the file-click path also raises Deactivate; this check keeps that
			// path's OK result from being overwritten with Cancel.
			if (Visible == false)
				return;

			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void ddServers_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			LoadFilesAsync(ddServers.SelectedItem.Tag as ServerInfo);
		}

		private void listViewFiles_SelectedItemChanged(object sender, EventArgs e)
		{
			if (OnFileSelected != null && listViewFiles != null && listViewFiles.SelectedItem != null)
				OnFileSelected(listViewFiles.SelectedItem.Text, ServerInfo);

			// BeginInvoke defers hiding and closing until the list's selection event has returned.
			BeginInvoke((MethodInvoker)(() =>
				{
					Visible = false;
					DialogResult = DialogResult.OK;
					Close();
				}));
		}

		private void FillFilesList(System.Collections.Generic.IEnumerable<string> files)
		{
			if (files != null)
				foreach (var file in files)
				{
					listViewFiles.Items.Add(file);
				}
		}

		private void EnableControls(bool enable)
		{
			lblSelectFilePromt.Enabled = listViewFiles.Enabled = enable;
		}

		private void LoadFilesAsync(ServerInfo serverInfo)
		{
			CommonTaskEditFuncs.SetFormStatus(FormStatus.GettingFilesFromServer, pictureStatus, pictureTooltip);

			listViewFiles.Items.Clear();
			EnableControls(false);
			var bgWorkerFilesLoaderParams = new Tuple<ServerInfo, ConnectionInfo>(serverInfo, _сonnection);
			// Locking the drop-down stops a second RunWorkerAsync while the worker is busy, which
			// BackgroundWorker rejects with InvalidOperationException.
			ddServers.Enabled = false;
			bgWorkerFilesLoader.RunWorkerAsync(bgWorkerFilesLoaderParams);
		}

		private void bgWorkerFilesLoader_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker reads only this tuple packed in LoadFilesAsync, not the form's fields.
			var workerParams = e.Argument as Tuple<ServerInfo, ConnectionInfo>;

			var serverInfo = workerParams.Item1;
			var connection = workerParams.Item2;

			string serverErrorMessage;
			string[] directories;

			//Параметр "*.xml" означает запрос файлов только с расширением ".xml".
			var error = Singleton<ServerWrapper>.Instance.Server.EnumerateFolder(out directories, out serverErrorMessage, serverInfo, connection, "*.xml");
			var result = new Tuple<SmError, string, string[]>(error, serverErrorMessage, directories);
			e.Result = result;
		}

		private void bgWorkerFilesLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Results that arrive after the form was hidden are dropped.
			if (Visible == false) return; // Форма закрыта.
			// With a null starting server, the drop-down reopens after every load until the first
			// success sets ServerInfo; later loads leave it locked, and with a non-null starting
			// server it is never reopened.
			if (ServerInfo == null)
			{
				ddServers.Enabled = true;
			}
			// A server call that threw is shown as a failed load.
			var workerResult = e.Error != null
				? new Tuple<SmError, string, string[]>(SmError.Error, e.Error.Message, null)
				: e.Result as Tuple<SmError, string, string[]>;
			var smError = workerResult.Item1;
			_serverErrorMessage = workerResult.Item2;
			var files = workerResult.Item3;

			if (smError == SmError.Success)
			{
				// Only a successful load updates ServerInfo, so a failed load keeps the previous
				// server.
				ServerInfo = ddServers.SelectedItem.Tag as ServerInfo;
				CommonTaskEditFuncs.SetFormStatus(FormStatus.FilesGotSuccessfully, pictureStatus, pictureTooltip);
				EnableControls(true);
				FillFilesList(files);
			}
			else
			{
				CommonTaskEditFuncs.SetFormStatus(FormStatus.FilesGettingError, pictureStatus, pictureTooltip, _serverErrorMessage);
				EnableControls(false);
			}
		}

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
			components = new Container();
			var resources = new ComponentResourceManager(typeof(SelectRestorationPlanFileForm));
			panel = new RadPanel();
			pictureStatus = new PictureBox();
			lblSelectFilePromt = new RadLabel();
			listViewFiles = new RadListView();
			radSeparator1 = new RadSeparator();
			ddServers = new RadDropDownList();
			lblFolder = new RadLabel();
			radLabel1 = new RadLabel();
			bgWorkerFilesLoader = new BackgroundWorker();
			pictureTooltip = new ToolTip(components);
			((ISupportInitialize)(panel)).BeginInit();
			panel.SuspendLayout();
			((ISupportInitialize)(pictureStatus)).BeginInit();
			((ISupportInitialize)(lblSelectFilePromt)).BeginInit();
			((ISupportInitialize)(listViewFiles)).BeginInit();
			((ISupportInitialize)(radSeparator1)).BeginInit();
			((ISupportInitialize)(ddServers)).BeginInit();
			((ISupportInitialize)(lblFolder)).BeginInit();
			((ISupportInitialize)(radLabel1)).BeginInit();
			((ISupportInitialize)(this)).BeginInit();
			SuspendLayout();
			// 
			// panel
			// 
			resources.ApplyResources(panel, "panel");
			panel.Controls.Add(pictureStatus);
			panel.Controls.Add(lblSelectFilePromt);
			panel.Controls.Add(listViewFiles);
			panel.Controls.Add(radSeparator1);
			panel.Controls.Add(ddServers);
			panel.Controls.Add(lblFolder);
			panel.Controls.Add(radLabel1);
			panel.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			panel.Name = "panel";
			panel.RootElement.AccessibleDescription = resources.GetString("panel.RootElement.AccessibleDescription");
			panel.RootElement.AccessibleName = resources.GetString("panel.RootElement.AccessibleName");
			panel.RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("panel.RootElement.Alignment");
			panel.RootElement.AngleTransform = (float)resources.GetObject("panel.RootElement.AngleTransform");
			panel.RootElement.FlipText = (bool)resources.GetObject("panel.RootElement.FlipText");
			panel.RootElement.KeyTip = resources.GetString("panel.RootElement.KeyTip");
			panel.RootElement.Margin = (Padding)resources.GetObject("panel.RootElement.Margin");
			panel.RootElement.Text = resources.GetString("panel.RootElement.Text");
			panel.RootElement.TextOrientation = (Orientation)resources.GetObject("panel.RootElement.TextOrientation");
			panel.RootElement.ToolTipText = resources.GetString("panel.RootElement.ToolTipText");
			pictureTooltip.SetToolTip(panel, resources.GetString("panel.ToolTip"));
			// 
			// pictureStatus
			// 
			resources.ApplyResources(pictureStatus, "pictureStatus");
			pictureStatus.Image = ScriptManager.Properties.Resources.warning16;
			pictureStatus.Name = "pictureStatus";
			pictureStatus.TabStop = false;
			pictureTooltip.SetToolTip(pictureStatus, resources.GetString("pictureStatus.ToolTip"));
			// 
			// lblSelectFilePromt
			// 
			resources.ApplyResources(lblSelectFilePromt, "lblSelectFilePromt");
			lblSelectFilePromt.Name = "lblSelectFilePromt";
			lblSelectFilePromt.RootElement.AccessibleDescription = resources.GetString("lblSelectFilePromt.RootElement.AccessibleDescription");
			lblSelectFilePromt.RootElement.AccessibleName = resources.GetString("lblSelectFilePromt.RootElement.AccessibleName");
			lblSelectFilePromt.RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("lblSelectFilePromt.RootElement.Alignment");
			lblSelectFilePromt.RootElement.AngleTransform = (float)resources.GetObject("lblSelectFilePromt.RootElement.AngleTransform");
			lblSelectFilePromt.RootElement.FlipText = (bool)resources.GetObject("lblSelectFilePromt.RootElement.FlipText");
			lblSelectFilePromt.RootElement.KeyTip = resources.GetString("lblSelectFilePromt.RootElement.KeyTip");
			lblSelectFilePromt.RootElement.Margin = (Padding)resources.GetObject("lblSelectFilePromt.RootElement.Margin");
			lblSelectFilePromt.RootElement.Text = resources.GetString("lblSelectFilePromt.RootElement.Text");
			lblSelectFilePromt.RootElement.TextOrientation = (Orientation)resources.GetObject("lblSelectFilePromt.RootElement.TextOrientation");
			lblSelectFilePromt.RootElement.ToolTipText = resources.GetString("lblSelectFilePromt.RootElement.ToolTipText");
			pictureTooltip.SetToolTip(lblSelectFilePromt, resources.GetString("lblSelectFilePromt.ToolTip"));
			// 
			// listViewFiles
			// 
			resources.ApplyResources(listViewFiles, "listViewFiles");
			listViewFiles.AllowEdit = false;
			listViewFiles.AllowRemove = false;
			listViewFiles.Name = "listViewFiles";
			listViewFiles.RootElement.AccessibleDescription = resources.GetString("listViewFiles.RootElement.AccessibleDescription");
			listViewFiles.RootElement.AccessibleName = resources.GetString("listViewFiles.RootElement.AccessibleName");
			listViewFiles.RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("listViewFiles.RootElement.Alignment");
			listViewFiles.RootElement.AngleTransform = (float)resources.GetObject("listViewFiles.RootElement.AngleTransform");
			listViewFiles.RootElement.FlipText = (bool)resources.GetObject("listViewFiles.RootElement.FlipText");
			listViewFiles.RootElement.KeyTip = resources.GetString("listViewFiles.RootElement.KeyTip");
			listViewFiles.RootElement.Margin = (Padding)resources.GetObject("listViewFiles.RootElement.Margin");
			listViewFiles.RootElement.Text = resources.GetString("listViewFiles.RootElement.Text");
			listViewFiles.RootElement.TextOrientation = (Orientation)resources.GetObject("listViewFiles.RootElement.TextOrientation");
			listViewFiles.RootElement.ToolTipText = resources.GetString("listViewFiles.RootElement.ToolTipText");
			listViewFiles.SelectLastAddedItem = false;
			pictureTooltip.SetToolTip(listViewFiles, resources.GetString("listViewFiles.ToolTip"));
			listViewFiles.SelectedItemChanged += listViewFiles_SelectedItemChanged;
			// 
			// radSeparator1
			// 
			resources.ApplyResources(radSeparator1, "radSeparator1");
			radSeparator1.Name = "radSeparator1";
			radSeparator1.RootElement.AccessibleDescription = resources.GetString("radSeparator1.RootElement.AccessibleDescription");
			radSeparator1.RootElement.AccessibleName = resources.GetString("radSeparator1.RootElement.AccessibleName");
			radSeparator1.RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("radSeparator1.RootElement.Alignment");
			radSeparator1.RootElement.AngleTransform = (float)resources.GetObject("radSeparator1.RootElement.AngleTransform");
			radSeparator1.RootElement.FlipText = (bool)resources.GetObject("radSeparator1.RootElement.FlipText");
			radSeparator1.RootElement.KeyTip = resources.GetString("radSeparator1.RootElement.KeyTip");
			radSeparator1.RootElement.Margin = (Padding)resources.GetObject("radSeparator1.RootElement.Margin");
			radSeparator1.RootElement.Text = resources.GetString("radSeparator1.RootElement.Text");
			radSeparator1.RootElement.TextOrientation = (Orientation)resources.GetObject("radSeparator1.RootElement.TextOrientation");
			radSeparator1.RootElement.ToolTipText = resources.GetString("radSeparator1.RootElement.ToolTipText");
			pictureTooltip.SetToolTip(radSeparator1, resources.GetString("radSeparator1.ToolTip"));
			// 
			// ddServers
			// 
			resources.ApplyResources(ddServers, "ddServers");
			ddServers.DropDownStyle = RadDropDownStyle.DropDownList;
			ddServers.Name = "ddServers";
			ddServers.RootElement.AccessibleDescription = resources.GetString("ddServers.RootElement.AccessibleDescription");
			ddServers.RootElement.AccessibleName = resources.GetString("ddServers.RootElement.AccessibleName");
			ddServers.RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("ddServers.RootElement.Alignment");
			ddServers.RootElement.AngleTransform = (float)resources.GetObject("ddServers.RootElement.AngleTransform");
			ddServers.RootElement.FlipText = (bool)resources.GetObject("ddServers.RootElement.FlipText");
			ddServers.RootElement.KeyTip = resources.GetString("ddServers.RootElement.KeyTip");
			ddServers.RootElement.Margin = (Padding)resources.GetObject("ddServers.RootElement.Margin");
			ddServers.RootElement.Text = resources.GetString("ddServers.RootElement.Text");
			ddServers.RootElement.TextOrientation = (Orientation)resources.GetObject("ddServers.RootElement.TextOrientation");
			ddServers.RootElement.ToolTipText = resources.GetString("ddServers.RootElement.ToolTipText");
			pictureTooltip.SetToolTip(ddServers, resources.GetString("ddServers.ToolTip"));
			ddServers.SelectedIndexChanged += ddServers_SelectedIndexChanged;
			// 
			// lblFolder
			// 
			resources.ApplyResources(lblFolder, "lblFolder");
			lblFolder.Name = "lblFolder";
			lblFolder.RootElement.AccessibleDescription = resources.GetString("lblFolder.RootElement.AccessibleDescription");
			lblFolder.RootElement.AccessibleName = resources.GetString("lblFolder.RootElement.AccessibleName");
			lblFolder.RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("lblFolder.RootElement.Alignment");
			lblFolder.RootElement.AngleTransform = (float)resources.GetObject("lblFolder.RootElement.AngleTransform");
			lblFolder.RootElement.FlipText = (bool)resources.GetObject("lblFolder.RootElement.FlipText");
			lblFolder.RootElement.KeyTip = resources.GetString("lblFolder.RootElement.KeyTip");
			lblFolder.RootElement.Margin = (Padding)resources.GetObject("lblFolder.RootElement.Margin");
			lblFolder.RootElement.Text = resources.GetString("lblFolder.RootElement.Text");
			lblFolder.RootElement.TextOrientation = (Orientation)resources.GetObject("lblFolder.RootElement.TextOrientation");
			lblFolder.RootElement.ToolTipText = resources.GetString("lblFolder.RootElement.ToolTipText");
			pictureTooltip.SetToolTip(lblFolder, resources.GetString("lblFolder.ToolTip"));
			// 
			// radLabel1
			// 
			resources.ApplyResources(radLabel1, "radLabel1");
			radLabel1.Name = "radLabel1";
			radLabel1.RootElement.AccessibleDescription = resources.GetString("radLabel1.RootElement.AccessibleDescription");
			radLabel1.RootElement.AccessibleName = resources.GetString("radLabel1.RootElement.AccessibleName");
			radLabel1.RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("radLabel1.RootElement.Alignment");
			radLabel1.RootElement.AngleTransform = (float)resources.GetObject("radLabel1.RootElement.AngleTransform");
			radLabel1.RootElement.FlipText = (bool)resources.GetObject("radLabel1.RootElement.FlipText");
			radLabel1.RootElement.KeyTip = resources.GetString("radLabel1.RootElement.KeyTip");
			radLabel1.RootElement.Margin = (Padding)resources.GetObject("radLabel1.RootElement.Margin");
			radLabel1.RootElement.Text = resources.GetString("radLabel1.RootElement.Text");
			radLabel1.RootElement.TextOrientation = (Orientation)resources.GetObject("radLabel1.RootElement.TextOrientation");
			radLabel1.RootElement.ToolTipText = resources.GetString("radLabel1.RootElement.ToolTipText");
			pictureTooltip.SetToolTip(radLabel1, resources.GetString("radLabel1.ToolTip"));
			// 
			// bgWorkerFilesLoader
			// 
			bgWorkerFilesLoader.DoWork += bgWorkerFilesLoader_DoWork;
			bgWorkerFilesLoader.RunWorkerCompleted += bgWorkerFilesLoader_RunWorkerCompleted;
			// 
			// SelectRestorationPlanFileForm
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(panel);
			FormBorderStyle = FormBorderStyle.None;
			Name = "SelectRestorationPlanFileForm";
			RootElement.AccessibleDescription = resources.GetString("SelectRestorationPlanFileForm.RootElement.AccessibleDescription");
			RootElement.AccessibleName = resources.GetString("SelectRestorationPlanFileForm.RootElement.AccessibleName");
			RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("SelectRestorationPlanFileForm.RootElement.Alignment");
			RootElement.AngleTransform = (float)resources.GetObject("SelectRestorationPlanFileForm.RootElement.AngleTransform");
			RootElement.ApplyShapeToControl = true;
			RootElement.FlipText = (bool)resources.GetObject("SelectRestorationPlanFileForm.RootElement.FlipText");
			RootElement.KeyTip = resources.GetString("SelectRestorationPlanFileForm.RootElement.KeyTip");
			RootElement.Margin = (Padding)resources.GetObject("SelectRestorationPlanFileForm.RootElement.Margin");
			RootElement.Text = resources.GetString("SelectRestorationPlanFileForm.RootElement.Text");
			RootElement.TextOrientation = (Orientation)resources.GetObject("SelectRestorationPlanFileForm.RootElement.TextOrientation");
			RootElement.ToolTipText = resources.GetString("SelectRestorationPlanFileForm.RootElement.ToolTipText");
			ShowInTaskbar = false;
			ThemeName = "ControlDefault";
			pictureTooltip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			Deactivate += SelectRestorationPlanFileForm_Deactivate;
			Load += SelectRestorationPlanFileForm_Load;
			((ISupportInitialize)(panel)).EndInit();
			panel.ResumeLayout(false);
			panel.PerformLayout();
			((ISupportInitialize)(pictureStatus)).EndInit();
			((ISupportInitialize)(lblSelectFilePromt)).EndInit();
			((ISupportInitialize)(listViewFiles)).EndInit();
			((ISupportInitialize)(radSeparator1)).EndInit();
			((ISupportInitialize)(ddServers)).EndInit();
			((ISupportInitialize)(lblFolder)).EndInit();
			((ISupportInitialize)(radLabel1)).EndInit();
			((ISupportInitialize)(this)).EndInit();
			ResumeLayout(false);
		}
	}
}
