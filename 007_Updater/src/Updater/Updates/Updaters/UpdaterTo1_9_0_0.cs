/*
 * After the base post-update steps, adds one MaintenancePolicies row for every server with
 * ServerID ≥ 1. Every row is named with the localized string STANDALONE_QMBJOBS_POLICY_NAME, and
 * GetString returns that key itself when the string is missing.
 */
using System.Collections.Generic;

namespace Updater.Updates.Updaters
{
    class UpdaterTo1_9_0_0 : BaseUpdater
    {
        public UpdaterTo1_9_0_0(string version, string scripts) : base(version, scripts)
        {
        }

        protected override void PostUpdate()
        {
            base.PostUpdate();
            InsertStandalonePoliciesForServer();
        }

        private void InsertStandalonePoliciesForServer()
        {
            List<int> lstSrvIds = _dbComponent.GetIds("Servers", "ServerID", 1);
            if (lstSrvIds != null && lstSrvIds.Count > 0)
            {
                // Looked up once before the loop, because every server gets the same name.
                string policyName = _dbComponent.GetString("STANDALONE_QMBJOBS_POLICY_NAME");
                foreach (int srvId in lstSrvIds)
                {
                    AddStandaloneMaintenancepolicyForServer(srvId, policyName);
                }
            }
        }

        private void AddStandaloneMaintenancepolicyForServer(int srvId, string policyName)
        {
            // The columns are Active=1, an empty BackupFileNameTemplate, and
            // ForStandaloneSelnorenJobs=1.
            string query = string.Format("INSERT INTO {0} ({1},{2},{3},{4},{5}) VALUES ({6},'{7}',1,'',1)", "MaintenancePolicies", "ServerID", "Name", "Active", "BackupFileNameTemplate", "ForStandaloneSelnorenJobs", srvId, DbComponent.EscapeSqlString(policyName));
            _dbComponent.ExecuteCommand(query);
        }
    }
}
