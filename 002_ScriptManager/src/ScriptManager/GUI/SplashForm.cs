using ScriptManager.Properties;
using ScriptManagerServer;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    /// <summary>
    /// Start-up screen MainForm shows while it checks the language and the database version. It
    /// is hidden while the credentials dialog is up and closed when start-up ends.
    /// </summary>
    public partial class SplashForm : RadForm
    {
        public SplashForm()
        {
            InitializeComponent();
            lblVersion.Text = strings.VersionWord + " " + SelnorenVersion.VERSION;
        }
    }
}
