/*
 * Hosts the application's main window. On load it shows a splash, checks the UI language and that
 * the database product version matches the code, then builds a navigation form in the top panel
 * and content forms that take turns in the bottom panel. Content forms are embedded as
 * non-top-level child forms, and SetVisibleForm keeps at most one of them in panelBottom; both
 * startup and the UpperVisibleFormType setter drive it. F1 help depends on which form is visible,
 * and a window message from another running instance restores and raises the window.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;
using ScriptManager.GUI.Chat;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using System.Timers;
using ScriptManager.Helpers;
using ScriptManager.Properties;

namespace ScriptManager.GUI
{
	public class MainForm : Telerik.WinControls.UI.ShapedForm
	{
		/// <summary>
		/// Set in the constructor, so it refers to the most recently constructed MainForm.
		/// </summary>
		public static MainForm Instance;

		private SplashForm _splash;
		private UpperNavigationForm _upperNavigationForm;
		private MainContentForm _mainContentForm;
		private ServiceLogForm _serviceLogForm;
		private ReportsForm _reportsForm;
		/// <summary>
		/// Filled by CreateContentForms in the order main, service log, reports, tasks. It stays
		/// null if building the main content form failed.
		/// </summary>
		private List<RadForm> _contentForms;
		/// <summary>
		/// The content form now hosted in panelBottom, or null before the first SetVisibleForm
		/// call. F1 handling compares it with each content form.
		/// </summary>
		private System.Windows.Forms.Form _visibleForm;
		private TasksForm _tasksForm;

		private System.ComponentModel.IContainer components = null;
		private Telerik.WinControls.UI.RadStatusStrip statusStrip;
		private Telerik.WinControls.UI.RadImageButtonElement radImageButtonElement1;
		private Telerik.WinControls.UI.RadLabelElement radLabelRegSrvsCount;
		private Telerik.WinControls.UI.RadLabelElement lbllPoliciesCount;
		private Telerik.WinControls.UI.RadLabelElement radLabelElement4;
		private Telerik.WinControls.UI.RadImageButtonElement radImageButtonElement2;
		private Telerik.WinControls.UI.RadLabelElement lblScenariosCount;
		private Telerik.WinControls.UI.RadLabelElement radLabelElement7;
		private Telerik.WinControls.UI.RadLabelElement lblTodayExecuted;
		private Telerik.WinControls.UI.RadLabelElement radLabelElement2;
		private Telerik.WinControls.UI.RadLabelElement radLabelElement1;
		private Telerik.WinControls.UI.RadLabelElement lblNotificationsDisableWarning;
		private Telerik.WinControls.UI.RadPanel panelUpperForm;
		private Telerik.WinControls.UI.RadPanel panelBottom;

		public MainForm()
		{
			InitializeComponent();

			Instance = this;

			((VisualElement)this.statusStrip.StatusBarElement.Children[0]).ForeColor = Color.Black;
		}

		/// <summary>
		/// Both report values share one ReportsForm, so the report type is applied before the form
		/// is shown. If the reports form is already visible, SetVisibleForm returns early and only
		/// the type changes. A value with no branch leaves formToShow null and the view unchanged.
		/// </summary>
		public UpperVisibleFormType UpperVisibleFormType
		{
			set
			{
				System.Windows.Forms.Form formToShow = null;

				if (value == UpperVisibleFormType.Main)
				{
					formToShow = _mainContentForm;
				}
				else if (value == UpperVisibleFormType.ServiceLog)
				{
					formToShow = _serviceLogForm;
				}
				else if (value == UpperVisibleFormType.ScenarioReports)
				{
					_reportsForm.SetReportType(ReportType.ScenarioReports);
					formToShow = _reportsForm;
				}
				else if (value == UpperVisibleFormType.OtherReport)
				{
					_reportsForm.SetReportType(ReportType.OtherReport);
					formToShow = _reportsForm;
				}
				else if (value == UpperVisibleFormType.Tasks)
				{
					formToShow = _tasksForm;
				}

				if (formToShow != null)
				{
					SetVisibleForm(formToShow);
				}
			}
		}

		/// <summary>
		/// Relies on _splash having been created by MainForm_Load.
		/// </summary>
		public void ShowSplash(bool show)
		{
			if (show)
			{
				_splash.Show();
				return;
			}

			_splash.Hide();
		}

		private void MainForm_VisibleChanged(object sender, EventArgs e)
		{
		}

		private void CloseSplash()
		{
			if (_splash != null)
			{
				_splash.Close();
			}
		}

		/// <summary>
		/// Startup runs in a fixed order. The splash is shown and DoEvents lets it paint before the
		/// checks run. A failed language setup or a version mismatch closes the form before any
		/// child form exists; if the database returns an empty version, the message shows "?" in
		/// its place.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			_splash = new SplashForm();
			_splash.Show();

			Application.DoEvents();

			string messageIfError = "";
			if (!Program.SetCurrentUILanguage(ref messageIfError))
			{
				CloseSplash();
				RadMessageBox.Show(messageIfError, strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
				Close();
				return;
			}

			string dbProductVersion = "";
			if (!CheckDbProductVersion(ref dbProductVersion))
			{
				CloseSplash();

				string msg = string.Format(
					strings.DbAndCodeVersionsDiffer,
					SelnorenVersion.VERSION,
					string.IsNullOrEmpty(dbProductVersion) ? "?" : dbProductVersion);
				RadMessageBox.Show(msg, ScriptManager.Properties.strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
				Close();
				return;
			}

			new SelnorenNotifAgentManipulation().StartAgentIfNeeded();

			CreateUpperNavigationForm();
			ChatForm.Create(this);
			// Docking is finished only when the content forms were built; on failure
			// CreateContentForms has already called Close.
			if (CreateContentForms())
			{
				InitialPlaceContentForms();
			}

			this.Text = strings.FullAppName;

			SelnorenStatusStripInfo.Instance.SetInfo(this,
				radLabelRegSrvsCount, lbllPoliciesCount, lblScenariosCount,
				lblTodayExecuted, lblNotificationsDisableWarning);
			SelnorenStatusStripInfo.Instance.RefreshInfo();

			// Runs on every start, so the stored settings carry the machine's current system
			// proxy.
			SaveProxySettings();

			CloseSplash();
		}

		/// <summary>
		/// Setting TopMost to true and then to false raises the window above others without leaving
		/// it permanently on top.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e)
		{
			ShowInTaskbar = true;
			BringToFront();
			TopMost = true;
			TopMost = false;
			Activate();
		}

		private void CreateUpperNavigationForm()
		{
			_upperNavigationForm = new UpperNavigationForm();
			_upperNavigationForm.Dock = DockStyle.Fill;
			_upperNavigationForm.TopLevel = false;
			_upperNavigationForm.FormBorderStyle = FormBorderStyle.None;
			_upperNavigationForm.StartPosition = FormStartPosition.Manual;
			panelUpperForm.Controls.Add(_upperNavigationForm);
			_upperNavigationForm.Show();
		}

		/// <summary>
		/// The three other forms are built first. Only the main content form's construction is
		/// wrapped in a try.
		/// </summary>
		private bool CreateContentForms()
		{
			_serviceLogForm = new ServiceLogForm(ServiceLogFilterForm.FormMode.Long);
			_reportsForm = new ReportsForm();
			_tasksForm = new TasksForm(false, null, TasksFormMode.EditTasksInMainForm, null);

			// A ServiceWrapperException is shown with its message and any other exception with its
			// full text; either one aborts startup.
			bool error = false;
			try
			{
				_mainContentForm = new MainContentForm(this);
			}
			catch (ServiceWrapperException exc)
			{
				Telerik.WinControls.RadMessageBox.Show(this, exc.Message,
					ScriptManager.Properties.strings.ErrorWord,
					MessageBoxButtons.OK, RadMessageIcon.Error);
				error = true;
			}
			catch (Exception exc)
			{
				Telerik.WinControls.RadMessageBox.Show(this, exc.ToString());
				error = true;
			}

			if (error)
			{
				Close();
				return false;
			}

			_contentForms =
				new List<RadForm>()
				{
					_mainContentForm, _serviceLogForm, _reportsForm, _tasksForm
				};

			// WinForms rejects a top-level form as a child control, so TopLevel must be false
			// before SetVisibleForm adds the form to panelBottom.
			foreach (System.Windows.Forms.Form form in _contentForms)
			{
				form.TopLevel = false;
				form.FormBorderStyle = FormBorderStyle.None;
				form.StartPosition = FormStartPosition.Manual;
			}

			// Shows the main content form first, which also sets _visibleForm before any F1 press.
			SetVisibleForm(_mainContentForm);

			return true;
		}

		/// <summary>
		/// Docks every content form, hidden ones included, so whichever one is swapped in later
		/// already fills panelBottom.
		/// </summary>
		private void InitialPlaceContentForms()
		{
			foreach (RadForm form in _contentForms)
			{
				form.FormBorderStyle = FormBorderStyle.None;
				form.Dock = DockStyle.Fill;
			}
		}

		/// <summary>
		/// The old form is hidden and removed from panelBottom, so only one child form lives there.
		/// Passing the form already shown does nothing.
		/// </summary>
		private void SetVisibleForm(System.Windows.Forms.Form form)
		{
			if (_visibleForm == form) return;

			if (_visibleForm != null)
			{
				_visibleForm.Hide();
				panelBottom.Controls.Remove(_visibleForm);
			}

			_visibleForm = form;

			_visibleForm.Dock = DockStyle.Fill;
			panelBottom.Controls.Add(_visibleForm);
			_visibleForm.Show();
		}

		private void MainForm_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Returns 1 for every point, so hit-testing gives the same result anywhere on the form.
		/// </summary>
		protected override int GetHitTest(System.Drawing.Point point)
		{
			return 1;
		}

		/// <summary>
		/// Reads the service settings, replaces only ProxyString and writes them back. If no
		/// settings come back, nothing is updated.
		/// </summary>
		private static void SaveProxySettings()
		{
			SettingsInfo settingsInfo;
			ServerWrapper.Instance.Server.GetSettings(out settingsInfo);
			if (settingsInfo != null)
			{
				settingsInfo.ProxyString = GetSystemProxyString();
				ServerWrapper.Instance.Server.UpdateSettings(settingsInfo);
			}
		}

		/// <summary>
		/// serviceVersion is filled even on a mismatch, so the caller can put it in the error
		/// message.
		/// </summary>
		private static bool CheckDbProductVersion(ref string serviceVersion)
		{
			serviceVersion = ServerWrapper.Instance.Server.GetProductVersionFromDb();
			return SelnorenVersion.EqualWith(serviceVersion);
		}

		/// <summary>
		/// GetProxy returns the destination itself when that address bypasses the proxy. A result
		/// containing WebSiteLinks.WWW therefore means no proxy and yields an empty string;
		/// otherwise the proxy's absolute URI is returned.
		/// </summary>
		private static string GetSystemProxyString()
		{
			string proxyContents = string.Empty;
			IWebProxy webProxy = WebRequest.GetSystemWebProxy();
			Uri uri = webProxy.GetProxy(new Uri(WebSiteLinks.WWW));
			if (uri != null && uri.AbsoluteUri != null && !uri.AbsoluteUri.Contains(WebSiteLinks.WWW))
			{
				proxyContents = uri.AbsoluteUri;
			}
			return proxyContents;
		}

		/// <summary>
		/// Forwards to the navigation form, so it needs MainForm_Load to have created that form
		/// first.
		/// </summary>
		public void NewVersionFound(string newVersion, string htmlChangeList, string urlToDownload, bool showDownloadPromt)
		{
			_upperNavigationForm.NewVersionFound(newVersion, htmlChangeList, urlToDownload, showDownloadPromt);
		}

		/// <summary>
		/// F1 is reported as handled whichever form is visible, including the reports form, which
		/// gets no help. Any other key returns false from here.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			bool isProcessed = false;

			// если нажали F1
			if (keyData == System.Windows.Forms.Keys.F1)
			{
				// то показываем хелп
				isProcessed = true; // отмечаем, что событие обработано
				if (_visibleForm == _tasksForm)
				{
					SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.TASKS_FORM);
				}
				else if (_visibleForm == _serviceLogForm)
				{
					SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.SERVICE_LOGFORM);
				}
				else if (_visibleForm == _mainContentForm)
				{
					_mainContentForm.ProcessF1Key();
				}
			}

			return isProcessed; // возвращаем, обработано или нет
		}

		protected override void WndProc(ref Message m)
		{
			// если пришло из второго запущенного экземпляра,
			// то показываем окно программы
			if (m.Msg == SelnorenNativeMethods.WM_SHOW_MAINFORM)
			{
				ShowMainForm();
			}

			// The message still reaches the base handler after the window is raised.
			base.WndProc(ref m);
		}

		/// <summary>
		/// Restores a minimized window, then pulses TopMost to bring it forward and puts back the
		/// previous TopMost value.
		/// </summary>
		private void ShowMainForm()
		{
			if (WindowState == FormWindowState.Minimized)
			{
				WindowState = FormWindowState.Normal;
			}

			bool triggerTopMost = TopMost;
			TopMost = true;
			TopMost = triggerTopMost; // whatever the original value was
		}

		/// <summary>
		/// Disposes the designer's component container before the base form's own disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a 60-pixel navigation panel at the top, the content panel below it and the
		/// status strip along the bottom. The notification warning label starts hidden, and the
		/// springing empty label before it pushes it to the right edge.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.statusStrip = new Telerik.WinControls.UI.RadStatusStrip();
			this.radImageButtonElement1 = new Telerik.WinControls.UI.RadImageButtonElement();
			this.radLabelRegSrvsCount = new Telerik.WinControls.UI.RadLabelElement();
			this.lbllPoliciesCount = new Telerik.WinControls.UI.RadLabelElement();
			this.radLabelElement4 = new Telerik.WinControls.UI.RadLabelElement();
			this.radImageButtonElement2 = new Telerik.WinControls.UI.RadImageButtonElement();
			this.lblScenariosCount = new Telerik.WinControls.UI.RadLabelElement();
			this.radLabelElement7 = new Telerik.WinControls.UI.RadLabelElement();
			this.lblTodayExecuted = new Telerik.WinControls.UI.RadLabelElement();
			this.radLabelElement1 = new Telerik.WinControls.UI.RadLabelElement();
			this.lblNotificationsDisableWarning = new Telerik.WinControls.UI.RadLabelElement();
			this.radLabelElement2 = new Telerik.WinControls.UI.RadLabelElement();
			this.panelUpperForm = new Telerik.WinControls.UI.RadPanel();
			this.panelBottom = new Telerik.WinControls.UI.RadPanel();
			((System.ComponentModel.ISupportInitialize)(this.statusStrip)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelUpperForm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
			this.SuspendLayout();
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new Telerik.WinControls.RadItem[] {
				this.radImageButtonElement1,
				this.radLabelRegSrvsCount,
				this.lbllPoliciesCount,
				this.radLabelElement4,
				this.radImageButtonElement2,
				this.lblScenariosCount,
				this.radLabelElement7,
				this.lblTodayExecuted,
				this.radLabelElement1,
				this.lblNotificationsDisableWarning});
			this.statusStrip.Location = new System.Drawing.Point(0, 586);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(1024, 26);
			this.statusStrip.TabIndex = 1;
			this.statusStrip.Text = "radStatusStrip1";
			// 
			// radImageButtonElement1
			// 
			this.radImageButtonElement1.AccessibleDescription = "radImageButtonElement1";
			this.radImageButtonElement1.AccessibleName = "radImageButtonElement1";
			this.radImageButtonElement1.Image = ((System.Drawing.Image)(resources.GetObject("radImageButtonElement1.Image")));
			this.radImageButtonElement1.Name = "radImageButtonElement1";
			this.radImageButtonElement1.ShowBorder = false;
			this.statusStrip.SetSpring(this.radImageButtonElement1, false);
			this.radImageButtonElement1.Text = "radImageButtonElement1";
			// 
			// radLabelRegSrvsCount
			// 
			this.radLabelRegSrvsCount.AccessibleDescription = "Registered servers: 10";
			this.radLabelRegSrvsCount.AccessibleName = "Registered servers: 10";
			this.radLabelRegSrvsCount.Name = "radLabelRegSrvsCount";
			this.statusStrip.SetSpring(this.radLabelRegSrvsCount, false);
			this.radLabelRegSrvsCount.Text = "Registered servers: 10";
			this.radLabelRegSrvsCount.TextWrap = true;
			// 
			// lbllPoliciesCount
			// 
			this.lbllPoliciesCount.AccessibleDescription = "Maintenance policies: 20";
			this.lbllPoliciesCount.AccessibleName = "Maintenance policies: 20";
			this.lbllPoliciesCount.Name = "lbllPoliciesCount";
			this.statusStrip.SetSpring(this.lbllPoliciesCount, false);
			this.lbllPoliciesCount.Text = "Maintenance policies: 20";
			this.lbllPoliciesCount.TextWrap = true;
			// 
			// radLabelElement4
			// 
			this.radLabelElement4.AccessibleDescription = "          ";
			this.radLabelElement4.AccessibleName = "          ";
			this.radLabelElement4.Name = "radLabelElement4";
			this.statusStrip.SetSpring(this.radLabelElement4, false);
			this.radLabelElement4.Text = "          ";
			this.radLabelElement4.TextWrap = true;
			// 
			// radImageButtonElement2
			// 
			this.radImageButtonElement2.AccessibleDescription = "radImageButtonElement2";
			this.radImageButtonElement2.AccessibleName = "radImageButtonElement2";
			this.radImageButtonElement2.Image = ((System.Drawing.Image)(resources.GetObject("radImageButtonElement2.Image")));
			this.radImageButtonElement2.Name = "radImageButtonElement2";
			this.radImageButtonElement2.ShowBorder = false;
			this.statusStrip.SetSpring(this.radImageButtonElement2, false);
			this.radImageButtonElement2.Text = "radImageButtonElement2";
			// 
			// lblScenariosCount
			// 
			this.lblScenariosCount.AccessibleDescription = "Scenarios: 30";
			this.lblScenariosCount.AccessibleName = "Scenarios: 30";
			this.lblScenariosCount.Name = "lblScenariosCount";
			this.statusStrip.SetSpring(this.lblScenariosCount, false);
			this.lblScenariosCount.Text = "Scenarios: 30";
			this.lblScenariosCount.TextWrap = true;
			// 
			// radLabelElement7
			// 
			this.radLabelElement7.Name = "radLabelElement7";
			this.statusStrip.SetSpring(this.radLabelElement7, false);
			this.radLabelElement7.Text = "";
			this.radLabelElement7.TextWrap = true;
			// 
			// lblTodayExecuted
			// 
			this.lblTodayExecuted.AccessibleDescription = "<html>5 (<span style=\"color:red\">2 with error</span>)";
			this.lblTodayExecuted.AccessibleName = "<html>5 (<span style=\"color:red\">2 with error</span>)";
			this.lblTodayExecuted.Name = "lblTodayExecuted";
			this.statusStrip.SetSpring(this.lblTodayExecuted, false);
			this.lblTodayExecuted.Text = "<html>Executed today: 5 (<span style=\"color:red\">2 with error</span>)";
			this.lblTodayExecuted.TextWrap = true;
			// 
			// radLabelElement1
			// 
			this.radLabelElement1.Name = "radLabelElement1";
			this.statusStrip.SetSpring(this.radLabelElement1, true);
			this.radLabelElement1.Text = "";
			this.radLabelElement1.TextWrap = true;
			// 
			// lblNotificationsDisableWarning
			// 
			this.lblNotificationsDisableWarning.AccessibleDescription = "<html><color=\"red\">Email notifications are disabled";
			this.lblNotificationsDisableWarning.AccessibleName = "<html><color=\"red\">Email notifications are disabled";
			this.lblNotificationsDisableWarning.Name = "lblNotificationsDisableWarning";
			this.statusStrip.SetSpring(this.lblNotificationsDisableWarning, false);
			this.lblNotificationsDisableWarning.Text = "<html><color=\"red\">Email notifications are disabled";
			this.lblNotificationsDisableWarning.TextWrap = true;
			this.lblNotificationsDisableWarning.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
			// 
			// radLabelElement2
			// 
			this.radLabelElement2.AccessibleDescription = " ";
			this.radLabelElement2.AccessibleName = " ";
			this.radLabelElement2.Name = "radLabelElement2";
			this.radLabelElement2.Text = " ";
			this.radLabelElement2.TextWrap = true;
			// 
			// panelUpperForm
			// 
			this.panelUpperForm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelUpperForm.Location = new System.Drawing.Point(1, 1);
			this.panelUpperForm.Name = "panelUpperForm";
			this.panelUpperForm.Size = new System.Drawing.Size(1022, 60);
			this.panelUpperForm.TabIndex = 3;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelUpperForm.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
			// 
			// panelBottom
			// 
			this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelBottom.Location = new System.Drawing.Point(1, 61);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(1022, 524);
			this.panelBottom.TabIndex = 4;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelBottom.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BorderColor = System.Drawing.Color.Gray;
			this.ClientSize = new System.Drawing.Size(1024, 612);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelUpperForm);
			this.Controls.Add(this.statusStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.SizeChanged += new System.EventHandler(this.MainForm_Resize);
			this.VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.statusStrip)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelUpperForm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
