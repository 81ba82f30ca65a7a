/*
 * Downloads a setup executable for one version from a URL into a Downloads folder and shows the
 * progress in a dialog. On load the form works out the folder and file name, then queues the
 * creation of a WebClient and starts an asynchronous download. The client's progress and
 * completion events update the label and the bar. When the download ends, a success enables the
 * run, open-folder and close buttons, while a failure leaves only a centred close button and shows
 * the error. The run button, the close button and the cancel link each set DialogResult to Cancel.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Downloader
{
    public partial class DownloadProgressForm : RadForm
    {
        /// <summary>
        /// Base height, passed through SMUtils.GetWithRatio. It is applied only after a download
        /// that was not cancelled has completed.
        /// </summary>
        private const int FULL_HEIGHT = 140;

        private readonly string _url;

        private readonly string _versionToDownload;
        /// <summary>
        /// Set only by the callback that the Load handler queues. The cancel link calls it.
        /// </summary>
        private WebClient _downloader;
        private string _strDownloadFolder;
        /// <summary>
        /// Joined with _strDownloadFolder to form the target path, which both the download and the
        /// run button use.
        /// </summary>
        private string _strDownloadedFileName;

        public DownloadProgressForm(string url, string versionToDownload)
        {
            _url = url;
            _versionToDownload = versionToDownload;

            InitializeComponent();
        }

        private void DownloadProgressForm_Load(object sender, EventArgs e)
        {
            _strDownloadFolder = PrepareFolderToDownload();
            // For example, version "1.2.3" gives the file name "setup_1.2.3.exe".
            _strDownloadedFileName = string.Format("setup_{0}.exe", _versionToDownload);

            // BeginInvoke makes the download start only after Load returns. Starting on the UI
            // thread lets WebClient raise its events there, so the handlers can change controls
            // directly.
            BeginInvoke(new MethodInvoker(() =>
                                              {
                                                  _downloader = new WebClient();

                                                  _downloader.DownloadFileCompleted += DownloadCompleted;
                                                  _downloader.DownloadProgressChanged += DownloadProgressChanged;

                                                  _downloader.DownloadFileAsync(new Uri(_url), Path.Combine(_strDownloadFolder, _strDownloadedFileName));
                                              }));
        }

        private void linkCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // After CancelAsync, DownloadCompleted fires with Cancelled set to true, and it then
            // only hides this link.
            _downloader.CancelAsync();
            DialogResult = DialogResult.Cancel;
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // Starts the downloaded installer, then closes the dialog.
            Process.Start(Path.Combine(_strDownloadFolder, _strDownloadedFileName));
            DialogResult = DialogResult.Cancel;
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            // Opens the folder through the shell, and the dialog stays open.
            Process.Start(_strDownloadFolder);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            lblStatus.Text = string.Format(strings.DownloadForm_DownloadProgress, e.ProgressPercentage);
            // ProgressPercentage runs from 0 to 100. For example, 42 puts the bar at 42 and passes
            // 42 into the label format.
            progressBar.Value1 = e.ProgressPercentage;
        }

        private void DownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            linkCancel.Visible = false;
            // A cancelled download leaves the height and the buttons as they are.
            if (e.Cancelled)
                return;
            Height = SMUtils.GetWithRatio(FULL_HEIGHT);

            if (e.Error == null)
            {
                btnClose.Enabled = btnOpenFolder.Enabled = btnRun.Enabled = true;
                lblStatus.Text = strings.DownloadForm_DownloadSuccess;
            }
            else
            {
                btnOpenFolder.Visible = btnRun.Visible = false;
                // Centres the lone button. For example, a client width of 300 and a button width
                // of 80 give Left = 110.
                btnClose.Left = (ClientSize.Width - btnClose.Width) / 2;
                btnClose.Enabled = true;

                lblStatus.Text = string.Format(strings.DownloadForm_DownloadError, e.Error.Message);

                // The full message goes into the tooltip. The label is fixed to the bar's width
                // without wrapping, so a long message stays on one line.
                lblStatus.LabelElement.ToolTipText = e.Error.Message;
                lblStatus.Width = progressBar.Width;
                lblStatus.AutoSize = false;
                lblStatus.TextWrap = false;
            }
        }

        /// <summary>
        /// Uses the server's install path, or the current directory when that path is null or
        /// empty. CreateDirectory does nothing if the folder already exists.
        /// </summary>
        private static string PrepareFolderToDownload()
        {
            var instPath = Singleton<ServerWrapper>.Instance.Server.GetInstallPath();
            if (string.IsNullOrEmpty(instPath))
                instPath = Directory.GetCurrentDirectory();

            var strFolder = Path.Combine(instPath, "Downloads");
            Directory.CreateDirectory(strFolder);

            return strFolder;
        }
    }
}
