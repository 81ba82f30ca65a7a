/*
 * Shows a script in a code viewer with SQL highlighting, behind one OK button.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    public partial class ViewTSqlScriptForm : RadForm
    {
        public ViewTSqlScriptForm(string script)
        {
            InitializeComponent();
            codeView.Text = script;
        }
    }
}
