using Telerik.WinControls.UI;

namespace ScriptManager.GUI.MainContentSubForms
{
    /// <summary>
    /// Empty right-hand panel MainContentForm shows while no server, policy or database node is
    /// selected.
    /// </summary>
    public partial class FakeForm : RadForm
    {
        public FakeForm()
        {
            InitializeComponent();
        }
    }
}
