/*
 * Shows a policy's comment in a read-only, word-wrapped text box, titled with a localized prefix
 * and the quoted policy name.
 */
using System;
using Telerik.WinControls.UI;
using ScriptManager.Properties;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
    public partial class MP_CommentForm : RadForm
    {
        private readonly string _policyName;

        public MP_CommentForm(string policyName, string comment)
        {
            // The name is kept for the Load handler, which builds the title from it.
            _policyName = policyName;
            InitializeComponent();
            tbDescriptionEdit.Text = comment;
        }

        private void MP_CommentForm_Load(object sender, EventArgs e)
        {
            Text = string.Format("{0} '{1}'", strings.MP_CommenFormPolicyDescription ,_policyName);
            tbDescriptionEdit.HideSelection = true;
            // Collapsing the selection to the start keeps the text from showing as highlighted
            // when the form opens.
            tbDescriptionEdit.Select(0, 0);
            tbDescriptionEdit.ReadOnly = true;
            tbDescriptionEdit.Multiline = true;
            tbDescriptionEdit.WordWrap = true;
            tbDescriptionEdit.VerticalScroll.Visible = true;
            tbDescriptionEdit.VerticalScroll.Enabled = true;
        }
    }
}
