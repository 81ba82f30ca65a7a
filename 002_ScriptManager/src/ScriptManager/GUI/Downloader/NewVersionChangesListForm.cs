/*
 * Shows the change list of a new version as HTML in an embedded browser. When no HTML is given, it
 * shows a page with a bold message from the resources instead. On load the browser goes to a blank
 * page, and any error from writing its document is ignored. The stored HTML is then assigned as
 * the page text.
 */
using System;
using System.Windows.Forms;
using ScriptManager.Properties;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Downloader
{
    public partial class NewVersionChangesListForm : RadForm
    {
        private readonly string _htmlDetails;

        public NewVersionChangesListForm(string htmlDetails)
        {
            _htmlDetails = htmlDetails;
            // Both null and empty input take the fallback page.
            if (string.IsNullOrEmpty(_htmlDetails))
                _htmlDetails = string.Format("<HTML><BODY><strong>{0}</strong></BODY></HTML>",
                                             strings.CheckNewVersion_NoChangesInformation);

            InitializeComponent();
        }

        private void NewVersionChangesListForm_Load(object sender, EventArgs e)
        {
            DisplayHtml();
        }

        private void DisplayHtml()
        {
            webBrowser.Navigate("about:blank");
            try
            {
                if (webBrowser.Document != null)
                {
                    webBrowser.Document.Write(string.Empty);
                }
            }
            catch (Exception)
            {
            }
            webBrowser.DocumentText = _htmlDetails;
        }
    }
}
