/*
 * Fills the designer's about dialog at run time with the full version text and a clickable site
 * link.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ScriptManager.Properties;
using ScriptManagerServer;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    /// <summary>
    /// Shows the product name, version, release date and the product site.
    /// </summary>
    public partial class AboutBoxForm : RadForm
    {
        public AboutBoxForm()
        {
            InitializeComponent();

            // Replaces the designer's bare word with the word, the version and the release date in
            // the current culture's short date form.
            lblVersion.Text = string.Format("{0} {1} ({2})", strings.VersionWord, SelnorenVersion.VERSION,
                SelnorenVersion.RELEASE_DATE.ToShortDateString());
            linkSite.Text = WebSiteLinks.WWW;
        }

        private void linkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link is started through the shell, which opens it in the default handler.
            Process.Start(WebSiteLinks.WWW);
        }
    }
}
