/*
 * Shows each server's task messages in a read-only rich text box. The constructor builds the
 * controls and calls Fill, which walks the dictionary and uses AppendText to write, for each key,
 * a title between dashed rules, one line per message coloured by its error flag, and a blank
 * spacer. AppendText encodes and wraps every line in a styled span, and the finished HTML is
 * imported into rbText once. Load sets the caption from localized strings.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Telerik.WinControls.RichTextBox.FileFormats.Html;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
    public partial class ServerTaskMessagesForm : RadForm
    {
        public ServerTaskMessagesForm(Dictionary<string, ScriptManagerServer.Core.Types.OutputMessageInfo[]> dictServerMessages)
        {
            InitializeComponent();

            Fill(dictServerMessages);

            this.SetCursorToStartPosition();
        }

        private void ServerTaskMessagesForm_Load(object sender, EventArgs e)
        {
            this.Text = ScriptManager.Properties.strings.MessageLog;
        }

        private void SetCursorToStartPosition()
        {
        }

        private void Fill(Dictionary<string, ScriptManagerServer.Core.Types.OutputMessageInfo[]> dictServerMessages)
        {
            var html = new StringBuilder();

            foreach (var wa in dictServerMessages)
            {
                AppendText(html, LineType.Title, "--------------------------------------------------------------------------------------------------");

                string workerAgentName = wa.Key;
                AppendText(html, LineType.Title, workerAgentName);

                AppendText(html, LineType.Title, "--------------------------------------------------------------------------------------------------");

                foreach (var m in wa.Value)
                {
                    var type = m.IsError ? LineType.Error : LineType.Message;
                    AppendText(html, type, m.Message);
                }

                // A single-space title line separates one server's block from the next.
                AppendText(html, LineType.Title, " ");
            }

            var htmlFormatProvider = new HtmlFormatProvider();
            // The document is built only after every entry is appended, replacing whatever rbText
            // held.
            rbText.Document = htmlFormatProvider.Import(html.ToString());
        }

        private void AppendText(StringBuilder html, LineType lineType, string txt)
        {
            // Encoding before adding markup keeps angle brackets or ampersands in messages from
            // being read as HTML.
            string txt2 = WebUtility.HtmlEncode(txt) + "\n";

            // Titles stay black, errors red and ordinary messages dark green.
            string color = "#000000";
            if (lineType == LineType.Error)
            {
                color = "#FF0000";
            }
            else if (lineType == LineType.Message)
            {
                color = "#006400";
            }

            // Double newlines go first so they collapse to one break: "a\n\nb" plus the added "\n"
            // becomes "a<br>b<br>".
            string fontTxt = txt2.Replace("\n\n", "<br>").Replace("\n", "<br>");
            string htmlTxt = $"<span style=\"font-family:Segoe UI;font-size:12;color:{color}\">{fontTxt}</span>";
            html.Append(htmlTxt);
        }

        #region MAIL_LOG_HTML

        private enum LineType
        {
            Title,
            Message,
            Error
        }
        #endregion //MAIL_LOG_HTML
    }
}
