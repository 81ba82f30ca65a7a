/*
 * Finds every scenario that contains one task id, together with the names of the scenario's
 * maintenance policy and server. The query chains inner joins from scenario tasks to scenarios,
 * policies and servers, so a scenario whose policy or server row is absent drops out. GROUP BY
 * ScenarioID yields one row per scenario.
 */
using ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    internal class TaskHierarchyTableHelper : BaseTableHelper<TaskHierarchyInfo>
    {
        public override string GetSelectQuery(object param)
        {
            // param is formatted verbatim into the WHERE clause as the task id.
            string query =
                string.Format(
                    "SELECT ScenariosTasks.TaskID, ScenariosTasks.ScenarioID, Scenarios.Name AS ScenarioName, MaintenancePolicies.Name AS MaintenancePolicyName , Servers.ServerName FROM"
                    + " ScenariosTasks INNER JOIN Scenarios ON ScenariosTasks.ScenarioID = Scenarios.ScenarioID"
                    + " INNER JOIN MaintenancePolicies ON Scenarios.MaintenancePolicyID = MaintenancePolicies.MaintenancePolicyID"
                    + " INNER JOIN Servers ON MaintenancePolicies.ServerID = Servers.ServerID"
                    + " WHERE ScenariosTasks.TaskID = {0}"
                    + " GROUP BY ScenariosTasks.ScenarioID"
                    , param);

            return query;
        }

        protected override void FillInfoClass(TaskHierarchyInfo thi, System.Data.SQLite.SQLiteDataReader reader)
        {
            thi.ServerName = GetString(reader, "ServerName");
            thi.MaintenancePolicyName = ScriptManagerServerCore.HelpersFunc.GetString(GetString(reader, "MaintenancePolicyName"));
            thi.ScenarioName = GetString(reader, "ScenarioName");
            // Calling .Value cannot fail on a returned row: ScenarioID is the grouping column and
            // has passed an inner-join equality, so it is never NULL.
            thi.ScenarioId = GetInt(reader, "ScenarioID").Value;
        }
    }
}
