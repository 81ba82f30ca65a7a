using System.Collections.Generic;

namespace Updater.Updates.Updaters
{
    class UpdaterTo1_3_1_0: BaseUpdater
    {
        /// <summary>
        /// The lowest id moved in each table; rows below these values keep their ids.
        /// </summary>
        private const int START_TASK_ID = 48;
        private const int START_SCENARIO_ID = 96;
        private const int START_MAINTENANCE_POLICY_ID = 42;

        /// <summary>
        /// The counters are incremented before use, so the first moved row gets 1001. If nothing is
        /// moved, the counter stays 1000 and the sequence is still set to 1000. For example, Tasks
        /// ids 48 and 50 become 1001 and 1002, and _curTaskId ends at 1002.
        /// </summary>
        private int _curTaskId = 1000;
        private int _curScenarioId = 1000;
        private int _curMpId = 1000;

        public UpdaterTo1_3_1_0(string version, string scripts) : base(version, scripts)
        {
        }

        protected override void PrepareUpdate()
        {
            base.PrepareUpdate();
            Log("Preparing for update. Shift IDs if needed for tables: Tasks, Scenarios, MaintenancePolicies");
            // Each table is updated with its own statement, so between statements the child rows
            // briefly point at ids that no longer exist in the parent. Enforcement is off so that
            // this is allowed.
            EnableForeignKeyConstarints(false); //disable foreign key constraints for correct object id changing
            ChangeTasksTable();
            ChangeScenariosTable();
            ChangeMaintenancePoliciesTable();
            EnableForeignKeyConstarints(true); //enable foreign key constraints

            // Runs after all three renumberings, so the counters passed in are the highest new
            // ids.
            _dbComponent.UpdateSqlLiteSiquenceTable(_curTaskId, _curScenarioId, _curMpId);
        }

        private void ChangeTasksTable()
        {
            Log("Change 'Tasks' table");
            List<int> lstTaskIds = _dbComponent.GetIds("Tasks", "TaskID", START_TASK_ID);
            if (lstTaskIds != null && lstTaskIds.Count > 0)
            {
                foreach (int oldTaskId in lstTaskIds)
                {
                    _curTaskId++;
                    UpdateFields("Tasks", "TaskID", oldTaskId, _curTaskId);
                    UpdateFields("TaskLog", "TaskID", oldTaskId, _curTaskId);
                    UpdateFields("ScenariosTasks", "TaskID", oldTaskId, _curTaskId);
                }
            }
        }

        private void ChangeScenariosTable()
        {
            Log("Change 'Scenarios' table");
            List<int> lstScenarioIds = _dbComponent.GetIds("Scenarios", "ScenarioID", START_SCENARIO_ID);
            if (lstScenarioIds != null && lstScenarioIds.Count > 0)
            {
                foreach (int oldScenarioId in lstScenarioIds)
                {
                    _curScenarioId++;
                    UpdateFields("Scenarios", "ScenarioID", oldScenarioId, _curScenarioId);
                    UpdateFields("ScenariosTasks", "ScenarioID", oldScenarioId, _curScenarioId);
                    UpdateFields("ExecutedScenarios", "ScenarioID", oldScenarioId, _curScenarioId);
                    // Schedule and ScheduleTriggers keep ids of several object kinds in ObjectId,
                    // so only rows with ObjectType 1 are rewritten. This stops another kind with
                    // the same numeric id from being changed.
                    UpdateFields2("Schedule", "ObjectId", "ObjectType", 1, oldScenarioId, _curScenarioId); //ScheduleObjectType.Scenario = 1
                    UpdateFields2("ScheduleTriggers", "ObjectId", "ObjectType", 1, oldScenarioId, _curScenarioId);
                }
            }
        }

        private void ChangeMaintenancePoliciesTable()
        {
            Log("Change 'MaintenancePolicies' table");
            List<int> lstMaintenancePolicieIds = _dbComponent.GetIds("MaintenancePolicies", "MaintenancePolicyID", START_MAINTENANCE_POLICY_ID);
            if (lstMaintenancePolicieIds != null && lstMaintenancePolicieIds.Count > 0)
            {

                foreach (int oldMpId in lstMaintenancePolicieIds)
                {
                    _curMpId++;

                    UpdateFields("MaintenancePolicies", "MaintenancePolicyID", oldMpId, _curMpId);
                    UpdateFields("MaintenancePoliciesDatabases", "MaintenancePolicyID", oldMpId, _curMpId);
                    UpdateFields("Scenarios", "MaintenancePolicyID", oldMpId, _curMpId);
                }
            }
        }

        protected void EnableForeignKeyConstarints(bool enable)
        {
            string query = string.Format("PRAGMA foreign_keys={0}", enable ? "ON" : "OFF");
            _dbComponent.ExecuteCommand(query);
        }

        private void UpdateFields(string tableName, string tableField, int oldId, int newId)
        {
            // For example, this builds UPDATE Tasks SET TaskID=1001 WHERE TaskID=48.
            string query = string.Format("UPDATE {0} SET {1}={2} WHERE {1}={3}", tableName, tableField, newId, oldId);
            _dbComponent.ExecuteCommand(query);
        }

        private void UpdateFields2(string tableName, string tableFieldId, string tableField2, int field2Value, int oldId, int newId)
        {
            // Same as UpdateFields, plus an extra equality filter on a second column.
            string query = string.Format("UPDATE {0} SET {1}={2} WHERE {1}={3} AND {4}={5}", tableName, tableFieldId, newId, oldId, tableField2, field2Value);
            _dbComponent.ExecuteCommand(query);
        }
    }
}
