/*
 * Fills a log window with the result of refreshing the licence of each server known to the server
 * wrapper. When the form loads, it disables its close button and starts a background task that
 * fetches the server list and calls Refresh on one server at a time. Every log line goes through
 * AppendText, which hands the write to the UI thread with BeginInvoke, so the worker never touches
 * the controls directly. The close button is enabled again only after the loop ends.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer;
using System.Drawing;
using System.Threading.Tasks;

namespace ScriptManager.GUI
{
    public partial class UpdateSelnorenLicencesForm : Telerik.WinControls.UI.RadForm
    {
        public UpdateSelnorenLicencesForm()
        {
            InitializeComponent();
        }

        void UpdateSelnorenLicencesForm_Load(object sender, EventArgs e)
        {
            // The form shows no control box, so the dialog stays open until the worker enables
            // this button again near its end.
            btnClose.Enabled = false;
            Task t = new Task(StartUpdatingAsync);
            t.Start();
        }

        private void StartUpdatingAsync()
        {
            string languageName = string.Empty;
            // Called at the start of the worker, before any Properties.strings lookup on this
            // thread.
            Program.SetCurrentUILanguage(ref languageName);
            AppendText(Properties.strings.UpdatingSelnorenLicences_Start, false);
            AppendText(string.Empty, false);

            ServerInfo[] serverList = null;
            Singleton<ServerWrapper>.Instance.Server.GetServerList(out serverList);

            // A null list skips straight to the finished message.
            if (serverList != null)
            {
                foreach (ServerInfo server in serverList)
                {
                    string msg = string.Format(Properties.strings.UpdatingSelnorenLicences_ServerName, server.Name);
                    AppendText(msg, false);
                    AppendText(string.Empty, false);
                    AppendText(Properties.strings.UpdatingSelnorenLicences_TryToConnect, false);
                    OutputMessageInfo[] outputMessages; int turboActivateError = 0;

                    // Refresh takes the server by ref, and a foreach variable can't be passed that
                    // way; the refreshed serverTmp is what the licence string is then built from.
                    ServerInfo serverTmp = server;
                    string NOT_USED = string.Empty;
                    SmError error = Singleton<ServerWrapper>.Instance.Server.Refresh(ref serverTmp, out turboActivateError, out outputMessages, NOT_USED);
                    // Both codes must be clean: Success with turboActivateError 3 falls through to
                    // the last branch, which logs the output messages and the activation error
                    // text.
                    if (error == SmError.Success && turboActivateError == 0)
                    {
                        AppendText(Properties.strings.UpdatingSelnorenLicences_ConectionEstablished, false);
                        msg = string.Format(Properties.strings.UpdatingSelnorenLicences_Updated, LicenceHelper.GetLicenceString(serverTmp, false));
                        AppendText(msg, false);
                    }
                    else if (error == SmError.ServerOffline)
                    {
                        // Unlike the generic failure branch, an offline server logs neither output
                        // messages nor an activation error.
                        AppendText(Properties.strings.NoConnectionWithServer, true);
                    }
                    else
                    {
                        AppendText(Properties.strings.UpdatingSelnorenLicences_ConectionEstablished, false);
                        AppendOutputMessagesToTextBox(outputMessages);
                        string turboActivateErrorMsg = SMUtils.GetTurboActivateErrorMessage((ActivationErrorCode)turboActivateError);
                        AppendText(turboActivateErrorMsg, true);
                        AppendText(Properties.strings.UpdatingSelnorenLicences_Error, true);
                    }
                    AppendText(string.Empty, false);
                }
            }

            AppendText(Properties.strings.UpdatingSelnorenLicences_Finished, false);
            this.BeginInvoke(new MethodInvoker(() => 
            {
                btnClose.Enabled = true;
            }));
        }
        
        private void AppendOutputMessagesToTextBox(IEnumerable<OutputMessageInfo> messages)
        {
            foreach (var outputMessageInfo in messages)
                AppendText(outputMessageInfo.Message, outputMessageInfo.IsError);
        }
     
        private void AppendText(string txt, bool isError)
        {
            // BeginInvoke queues the write without waiting, so the worker keeps going; the lambda
            // captures this call's text and error flag.
            logRichTextEdit.BeginInvoke(new MethodInvoker(() =>
            {
                txt += "\n";
                Color color = Color.DarkGreen;
                if (isError)
                    color = Color.Red;

                // Putting an empty selection at the end makes SelectionColor apply to the appended
                // text; resetting it afterwards means the next append starts from the default
                // color.
                logRichTextEdit.SelectionStart = logRichTextEdit.TextLength;
                logRichTextEdit.SelectionLength = 0;

                logRichTextEdit.SelectionColor = color;
                logRichTextEdit.AppendText(txt);
                logRichTextEdit.SelectionColor = logRichTextEdit.ForeColor;
            }));
        }
    }
}
