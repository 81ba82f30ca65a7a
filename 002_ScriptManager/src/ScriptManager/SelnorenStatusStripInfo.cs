/*
 * Keeps the main window's status-strip labels in step with the registered counts, today's scenario
 * results and the email notification setting. SetInfo must run first: it stores the form and
 * labels and subscribes this object to the settings, stats and scenario callbacks. After that,
 * RefreshInfo fills every label, and each callback redraws only the parts a change can affect.
 * Every figure is re-read from ServerWrapper.Instance.Server on each update instead of being
 * adjusted from the callback arguments, so the ids passed in are not used.
 */
using System;
using System.Reflection;
using ScriptManagerServer.Core.Types;
using System.Windows.Forms;
using ScriptManagerServer;
using ScriptManager.Helpers;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager
{

    public class SelnorenStatusStripInfo : Singleton<SelnorenStatusStripInfo>, ISettingsCallback, IStatsCallback, IScriptManagerScenariosCallback
    {
        private RadLabelElement _lblRegSrvsCount;
        private RadLabelElement _lbllPoliciesCount;
        private RadLabelElement _lblScenariosCount;
        private RadLabelElement _lblTodayExecuted;
        private RadLabelElement _lblNotificationsDisableWarning;
        private Form _mainForm;

        /// <summary>
        /// Every other member writes to these label fields, so this call is a precondition for
        /// RefreshInfo and for any callback arriving.
        /// </summary>
        public void SetInfo(
            Form mainForm,
            RadLabelElement lblRegSrvsCount,
            RadLabelElement lbllPoliciesCount,
            RadLabelElement lblScenariosCount,
            RadLabelElement lblTodayExecuted,
            RadLabelElement lblNotificationsDisableWarning)
        {
            _mainForm = mainForm;
            _lblRegSrvsCount = lblRegSrvsCount;
            _lbllPoliciesCount = lbllPoliciesCount;
            _lblScenariosCount = lblScenariosCount;
            _lblTodayExecuted = lblTodayExecuted;
            _lblNotificationsDisableWarning = lblNotificationsDisableWarning;

            SelnorenEventsRedirector.Instance.Subscribe((IStatsCallback)this);
            SelnorenEventsRedirector.Instance.Subscribe((ISettingsCallback)this);
            ServerWrapper.Instance.Subscibe(this);
        }

        public void RefreshInfo()
        {
            SetServersPoliciesScenariosCount();
            SetTodayScenariosCount();
            SetEmailNotificationStatus();
        }

        private void SetServersPoliciesScenariosCount()
        {
            int registeredSrvCnt;
            int policyCnt;
            int scenariosCnt = 0;

            // Only SmError.Error switches all three labels to the unknown word. Any other result
            // code is treated as success and prints the out values.
            SmError err = ServerWrapper.Instance.Server.GetCommonStats(out registeredSrvCnt, out policyCnt, out scenariosCnt);
            if (err == SmError.Error)
            {
                _lblRegSrvsCount.Text = string.Format(Properties.strings.StatusStrip_RegServersCount, Properties.strings.UnknownWord);
                _lbllPoliciesCount.Text = string.Format(Properties.strings.StatusStrip_PoliciesCount, Properties.strings.UnknownWord);
                _lblScenariosCount.Text = string.Format(Properties.strings.StatusStrip_ScenariosCount, Properties.strings.UnknownWord);
            }
            else
            {
                _lblRegSrvsCount.Text = string.Format(Properties.strings.StatusStrip_RegServersCount, registeredSrvCnt);
                _lbllPoliciesCount.Text = string.Format(Properties.strings.StatusStrip_PoliciesCount, policyCnt);
                _lblScenariosCount.Text = string.Format(Properties.strings.StatusStrip_ScenariosCount, scenariosCnt);
            }

        }

        private void SetTodayScenariosCount()
        {
            ServerInfo[] servers = null;
            ServerWrapper.Instance.Server.GetServerList(out servers);

            bool erorr = false;

            int errorTaskCounter = 0;
            int success = 0;
            // Sums successful and failed runs over the registered servers. Example: two servers
            // reporting 3/0 and 2/1 give success 5 and errors 1, shown with the with-errors
            // format. With no servers both stay 0, and the label reads zero runs without errors.
            if (servers != null && servers.Length > 0)
            {
                foreach (var server in servers)
                {
                    int scn;
                    int err;
                    ScenarioServiceLogItem arrlog;
                    SmError ec = ServerWrapper.Instance.Server.GetServiceLogHistoryForServer (out scn, out err, out arrlog, server.Id);
                    // Unlike the stats check above, any result other than Success makes the whole
                    // total unknown and stops the loop, and the partial sums are discarded.
                    if (ec != SmError.Success)
                    {
                        erorr = true;
                        break;
                    }
                    
                    success += scn;
                    errorTaskCounter += err;
                }
            }

            if(erorr)
            {
                _lblTodayExecuted.Text = string.Format(Properties.strings.StatusStrip_ScenariosExecTodayWithoutErrors, Properties.strings.UnknownWord);
            }
            else if(errorTaskCounter == 0)
            {
                _lblTodayExecuted.Text = string.Format(Properties.strings.StatusStrip_ScenariosExecTodayWithoutErrors, success);
            }
            else
            {
                _lblTodayExecuted.Text = string.Format(Properties.strings.StatusStrip_ScenariosExecToday, success, errorTaskCounter);
            }
        }

        private void SetEmailNotificationStatus()
        {
            SettingsInfo settingsInfo;
            ServerWrapper.Instance.Server.GetSettings(out settingsInfo);

            // The warning is hidden first and shown again only when notifications are off and at
            // least one server is registered. Turning notifications on, or removing the last
            // server, therefore clears it.
            _lblNotificationsDisableWarning.Visibility = ElementVisibility.Hidden;
            if (settingsInfo == null)
            {
                // A null settings object raises a modal error box instead of changing a label.
                // Because this runs from RefreshInfo and from the settings and server callbacks,
                // each of those events can raise it.
                RadMessageBox.Show(Properties.strings.LoadSettingsError, Properties.strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            else if(!settingsInfo.SmtpNotificationEnable && HaveRegisteredServers())
            {
                _lblNotificationsDisableWarning.Visibility = ElementVisibility.Visible;
                _lblNotificationsDisableWarning.Text = Properties.strings.StatusStrip_NotificationDisabled;
            }
        }

        private bool HaveRegisteredServers()
        {
            bool serversRegistered = false;
            // A failed stats query counts as no registered servers, which keeps the warning
            // hidden.
            SmError error = ServerWrapper.Instance.Server.GetCommonStats(out var registeredSrvCnt, out var policiesCount, out var scenariosCnt);
            if (error == SmError.Success)
            {
                serversRegistered = registeredSrvCnt > 0;
            }
            return serversRegistered;
        }

        public void SettingsChanges()
        {
            SetEmailNotificationStatus();
        }

        /// <summary>
        /// Removals also redraw today's totals, since those are summed over the servers that
        /// remain; additions leave them alone. Only server changes re-check the notification
        /// warning, because it depends on whether any server is registered.
        /// </summary>
        public void ServersCountChanges(int serverId, bool decrease)
        {
            SetServersPoliciesScenariosCount();
            if (decrease)
            {
                SetTodayScenariosCount();
            }
            SetEmailNotificationStatus();
        }

        public void PoliciesCountChanges(int policyId, bool decrease)
        {
            SetServersPoliciesScenariosCount();
            if(decrease)
            {
                SetTodayScenariosCount();
            }
        }

        public void ScenariosCountChanges(int scenarioId, bool decrease)
        {
            SetServersPoliciesScenariosCount();
            if (decrease)
            {
                SetTodayScenariosCount();
            }
        }


        /// <summary>
        /// The scenario and task progress callbacks are left empty. Only ScenarioCompletion changes
        /// what the strip shows.
        /// </summary>
        public void ScenarioStarted(int scenatioId)
        {
        }

        public void TaskStarted(int scenatioId, int taskId, int LineNumber)
        {
        }

        public void TaskOutput(int scenatioId, int taskId, int LineNumber, string msg, bool isError)
        {
        }

        public void TaskDbStarted(int scenatioId, int taskId, int LineNumber, string dbName)
        {
        }

        public void TaskDbCompletion(int scenatioId, int taskId, int LineNumber, string dbName, SmError errorCode)
        {
        }

        public void TaskCompletion(int scenatioId, int taskId, int LineNumber, SmError errorCode, string errorText)
        {
        }

        public void ScenarioCompletion(int scenatioId, SmError errorCode, string errorText)
        {
            if (_mainForm != null)
            {
                // BeginInvoke queues the recount on the form's thread without blocking the caller,
                // so the labels are updated from the thread that owns the controls, whichever
                // thread raised the callback. Before SetInfo supplies a form, completions are
                // ignored.
                _mainForm.BeginInvoke(new MethodInvoker(SetTodayScenariosCount));
            }
        }
    }
}
