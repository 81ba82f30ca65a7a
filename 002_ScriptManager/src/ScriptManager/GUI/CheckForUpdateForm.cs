/*
 * Checks for a newer version off the UI thread and shows the outcome in one status label. Load
 * starts the BackgroundWorker, whose DoWork asks the service and packs the error, version,
 * change-list value and setup URL into a tuple; the completion handler, back on the UI thread,
 * picks a message or hands a found version to NewVersionFound. That method keeps the three values
 * in fields that the Details link and the Download button read later, which is why both controls
 * stay hidden until it has run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ScriptManager.GUI.Downloader;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    /// <summary>
    /// Asks the service whether a newer SELNOREN is published and, if so, offers its change list
    /// and the download of its setup.
    /// </summary>
    public partial class CheckForUpdateForm : RadForm, ICheckUpdateCallback
    {
        /// <summary>
        /// CheckUpdate shows a found version in the form; ShowDownloadPromt asks at once whether
        /// to download it.
        /// </summary>
        private readonly FormMode _mode;
        private string _newVersion;
        private string _changeList;
        private string _urlToDownload;

        public CheckForUpdateForm(bool showDownloadPromt)
        {
            _mode = showDownloadPromt ? FormMode.ShowDownloadPromt : FormMode.CheckUpdate;
            InitializeComponent();
        }

        private void CheckForUpdateForm_Load(object sender, EventArgs e)
        {
            lblStatus.Text = strings.PleaseWait;
            // The service call can block, so it runs on the worker; RunWorkerCompleted is raised
            // on the thread that started the worker, here the UI thread.
            worker.RunWorkerAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string newVer, changeList, urlToSetup;
            SmError error = Singleton<ServerWrapper>.Instance.Server.CheckUpdate(out newVer, out changeList, out urlToSetup);
            // e.Result is the only channel carrying the four out values from DoWork to the
            // completion handler.
            e.Result = new Tuple<SmError, string, string, string>(error, newVer, changeList, urlToSetup);
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When DoWork threw, reading e.Result would rethrow, so the exception is shown and the
            // handler returns before the cast.
            if (e.Error != null)
            {
                lblStatus.Text = e.Error is ServerWrapperException ? strings.SrvErrorServiceNotStarted : e.Error.Message;
                return;
            }

            var result = (Tuple<SmError, string, string, string>)e.Result;
            SmError error = result.Item1;
            // The local-version failure is tested before the general non-success branch, which
            // would otherwise catch it; a successful call with a null or empty version means
            // nothing newer is published.
            if (error == SmError.GetLocalVersionError)
            {
                lblStatus.Text = strings.CheckNewVersion_LocalVersionCorrupted;
            }
            else if (error != SmError.Success)
            {
                lblStatus.Text = string.Format(strings.CheckNewVersion_SomeError,
                    strings.CheckNewVersion_ErrorGetVersionFromServer, ErrorMessages.GetMessage(error));
            }
            else if (string.IsNullOrEmpty(result.Item2))
            {
                lblStatus.Text = strings.CheckNewVersion_NoNewVersion;
            }
            else
            {
                NewVersionFound(result.Item2, result.Item3, result.Item4);
            }
        }

        public void NewVersionFound(string newVersion, string urlToChangeList, string urlToDownload)
        {
            _newVersion = newVersion;
            _changeList = urlToChangeList;
            _urlToDownload = urlToDownload;

            // The main window's top bar keeps offering the new version after this form is closed.
            if (MainForm.Instance != null)
            {
                MainForm.Instance.NewVersionFound(newVersion, urlToChangeList, urlToDownload, false);
            }

            lblStatus.Text = string.Format(strings.CheckNewVersion_NewVersionFound, newVersion);
            linkChanges.Visible = true;
            btnDownload.Visible = true;

            // In prompt mode the question appears right after the check, reusing the label text as
            // its message.
            if (_mode == FormMode.ShowDownloadPromt)
            {
                if (RadMessageBox.Show(this, lblStatus.Text, strings.FullAppName, MessageBoxButtons.YesNo,
                        RadMessageIcon.Question) == DialogResult.Yes)
                {
                    Download();
                }
            }
        }

        private void linkChanges_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (var form = new NewVersionChangesListForm(_changeList))
            {
                form.ShowDialog(this);
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            Download();
        }

        private void Download()
        {
            using (var form = new DownloadProgressForm(_urlToDownload, _newVersion))
            {
                form.ShowDialog(this);
            }
            // The check form closes once the progress dialog is dismissed, whatever the download's
            // outcome; in prompt mode this happens inside the worker's completion handler.
            Close();
        }
    }
}
