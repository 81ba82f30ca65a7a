using System.Collections.Generic;
using Telerik.WinControls.UI;

namespace ScriptManager.Schedule
{
    /// <summary>
    /// Shows the cron strings the schedule dialog currently builds, one per line.
    /// </summary>
    public partial class DebugForm : RadForm
    {
        public DebugForm()
        {
            InitializeComponent();
        }

        public List<string> CronStrings
        {
            set
            {
                tbCronStrings.Text = value == null ? "" : string.Join("\r\n", value);
            }
        }
    }
}
