/*
 * After the base post-update, removes a trailing ".bak" from each maintenance policy's
 * BackupFileNameTemplate and writes the shortened value back. Only rows that end in ".bak" are
 * updated.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Updater.Updates.Updaters
{
    class UpdaterTo2_0_1_0 : BaseUpdater
    {
        public UpdaterTo2_0_1_0(string version, string scripts)
            : base(version, scripts)
        {
        }

        protected override void PostUpdate()
        {
            base.PostUpdate();
            UpdateNamingBackup();
        }

        private void UpdateNamingBackup()
        {
            string query = string.Format("SELECT {0},{1} FROM {2}", "BackupFileNameTemplate", "MaintenancePolicyID", "MaintenancePolicies");
            var lstMaintenancePolicies = _dbComponent.ExecuteCommandGetAllRows(query);
            foreach (Dictionary<string, object> dictionary in lstMaintenancePolicies)
            {
                // A NULL column arrives as DBNull, and the "as" cast turns it into null, so the
                // IsNullOrEmpty check skips it.
                string backupFileNameTemplate = dictionary["BackupFileNameTemplate"] as string;
                int maintenancePolicyId = Convert.ToInt32(dictionary["MaintenancePolicyID"]);
               
                // The match is case-sensitive, so a template ending in ".BAK" is left unchanged.
                if (!string.IsNullOrEmpty(backupFileNameTemplate) && backupFileNameTemplate.EndsWith(".bak"))
                {
                    // For example, "backup_1.bak" becomes "backup_1". Any directory part of the
                    // template is also dropped.
                    backupFileNameTemplate = Path.GetFileNameWithoutExtension(backupFileNameTemplate);

                    query = string.Format("UPDATE {0} SET {1}='{2}' WHERE {3}={4}", "MaintenancePolicies", "BackupFileNameTemplate", DbComponent.EscapeSqlString(backupFileNameTemplate), "MaintenancePolicyID", maintenancePolicyId);
                    _dbComponent.ExecuteCommand(query);
                }
            }
        }
    }
}
