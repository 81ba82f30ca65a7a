using System;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.GUI.Chat;
using ScriptManager.GUI.Downloader;
using ScriptManager.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    /// <summary>
    /// The bar at the top of the main window: its buttons switch the view shown below it, and a
    /// link offers a newer version once one has been found.
    /// </summary>
    public partial class UpperNavigationForm : RadForm
    {
        private string _newVersion;
        private string _urlToDownload;

        public UpperNavigationForm()
        {
            InitializeComponent();
            SelnorenEventsRedirector.Instance.NewUnreadChatMessage += () => btnChat.ForeColor = Color.Red;
            SelnorenEventsRedirector.Instance.MarkAllChatMessagesAsRead += () => btnChat.ResetForeColor();
        }

        private void btnMain_Click(object sender, EventArgs e)
        {
            MainForm.Instance.UpperVisibleFormType = UpperVisibleFormType.Main;
        }

        private void btnServiceLog_Click(object sender, EventArgs e)
        {
            MainForm.Instance.UpperVisibleFormType = UpperVisibleFormType.ServiceLog;
        }

        private void btnScenarioReports_Click(object sender, EventArgs e)
        {
            MainForm.Instance.UpperVisibleFormType = UpperVisibleFormType.ScenarioReports;
        }

        private void btnOtherReport_Click(object sender, EventArgs e)
        {
            MainForm.Instance.UpperVisibleFormType = UpperVisibleFormType.OtherReport;
        }

        private void btnTasks_Click(object sender, EventArgs e)
        {
            MainForm.Instance.UpperVisibleFormType = UpperVisibleFormType.Tasks;
        }

        /// <summary>The application menu (settings, updates, help, about, exit).</summary>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            SelnorenEventsRedirector.Instance.ShowAppMenu();
        }

        /// <summary>The support chat; the button is red while an answer is unread.</summary>
        private void btnChat_Click(object sender, EventArgs e)
        {
            ChatForm.Instance.Show();
        }

        /// <summary>
        /// Shows the new-version link; with showDownloadPromt the user is asked at once whether to
        /// download the version.
        /// </summary>
        public void NewVersionFound(string newVersion, string htmlChangeList, string urlToDownload, bool showDownloadPromt)
        {
            _newVersion = newVersion;
            _urlToDownload = urlToDownload;

            linkNewVersion.Text = string.Format("{0} {1}", strings.VersionWord, newVersion);
            linkNewVersion.Visible = true;

            if (showDownloadPromt)
            {
                AskAndDownload();
            }
        }

        private void linkNewVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AskAndDownload();
        }

        private void AskAndDownload()
        {
            if (RadMessageBox.Show(this, string.Format(strings.MainForm_NewVersionFound, _newVersion), strings.FullAppName,
                    MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.Yes)
            {
                using (var form = new DownloadProgressForm(_urlToDownload, _newVersion))
                {
                    form.ShowDialog(this);
                }
            }
        }
    }
}
