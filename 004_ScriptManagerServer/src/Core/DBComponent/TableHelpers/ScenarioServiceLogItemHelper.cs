/*
 * Builds SQLite query text for the ExecutedScenarios run log and turns result rows into
 * ScenarioServiceLogItem objects. The list query joins each run to its server, scenario and
 * maintenance policy. It then appends optional scenario, server and date filters and sorts newest
 * first. FillInfoClass reads rows from all three queries, so it tolerates rows that lack the
 * joined name and policy columns.
 */
using System;
using System.Data.SQLite;
using ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
	class ScenarioServiceLogItemHelper:BaseTableHelper<ScenarioServiceLogItem>
	{
		/// <summary>
		/// Alias given to the policy name column in GetSelectQuery, so FillInfoClass can read it
		/// under a name distinct from the server and scenario name columns.
		/// </summary>
		private const string FN_MAINTENANCEPOLICY_NAME = "MaintenancePolicyName";

		/// <summary>
		/// Because of the inner joins, a run whose server or scenario row no longer exists yields
		/// no row; the id is written into the SQL text rather than bound as a parameter.
		/// </summary>
		public static string GetSelectOneRowQuery(int execRowId)
		{
			var s = String.Format
				("SELECT {0}.*,{1}.{2},{1}.{3},{5}.{6} FROM {0} INNER JOIN {1},{5} WHERE {0}.{4}={1}.{2} AND {5}.{7}={0}.{8} AND {0}.{9} = {10}",
				//SELECT ExecutedScenarios.*, Servers.ID, Servers.Name, Scenarios.Name FROM ExecutedScenarios INNER JOIN Servers, Scenarios WHERE ExecutedScenarios.ServerID = Servers.ID AND Scenarios.ScenarioID = ExecutedScenarios.ScenarioID AND ExecutedScenarios.ExecRowID = 79
					"ExecutedScenarios", ServersTableHelper.TABLE_NAME, ServersTableHelper.FN_ID,
					ServersTableHelper.FN_NAME, "ServerID", ScenariosTableHelper.TABLE_NAME,
					ScenariosTableHelper.FN_NAME, ScenariosTableHelper.FN_ID, "ScenarioID","ExecRowID",
					execRowId);
			return s;
		}

		/// <summary>
		/// A zero or negative id skips that filter. For example, scenarioId 5, serverId 0 and no
		/// dates adds only " AND ExecutedScenarios.ScenarioID=5 " before the ORDER BY.
		/// </summary>
		public string GetSelectQuery(int serverId, int scenarioId, DateTime? dateFrom, DateTime? dateTo)
		{
			var s = String.Format
				("SELECT {0}.*,{1}.{2},{1}.{3},{5}.{6},{5}.{9},{11}.{10} as {12} FROM {0} INNER JOIN {1},{5},{11} WHERE {0}.{4}={1}.{2} AND {5}.{7}={0}.{8} AND {5}.{9}={11}.{13}",
					"ExecutedScenarios",
					ServersTableHelper.TABLE_NAME,
					ServersTableHelper.FN_ID,
					ServersTableHelper.FN_NAME,
					"ServerID",
					ScenariosTableHelper.TABLE_NAME,
					ScenariosTableHelper.FN_NAME,
					ScenariosTableHelper.FN_ID,
					"ScenarioID",
					ScenariosTableHelper.FN_POLICY_ID,
					MaintenancePolicyTableHelper.FN_NAME,
					MaintenancePolicyTableHelper.TABLE_NAME,
					FN_MAINTENANCEPOLICY_NAME,
					MaintenancePolicyTableHelper.FN_ID);
			// The server filter is appended whether or not the scenario filter was.
			if (scenarioId > 0)
			{
				var cond = String.Format(
					" AND {0}.{1}={2} ",
					"ExecutedScenarios", // 0
					"ScenarioID", // 1
					scenarioId); // 2
				s += cond;
				}
			if (serverId > 0)
			{
				var cond = String.Format(
					" AND {0}.{1}={2} ",
					"ExecutedScenarios", // 0
					"ServerID", // 1
					serverId); // 2
				s += cond;
			}
			if (dateFrom.HasValue)
			{
				// Both bounds compare SQLite date() values built from invariant yyyy-MM-dd text,
				// so the time of day in StartScenario is ignored and each bound is inclusive.
				var from = dateFrom.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
				var cond = String.Format(
					" AND date({0}) >= date('{1}')",
					"StartScenario", // 0
					from); // 1
				s += cond;
			}
			if (dateTo.HasValue)
			{
				var to = dateTo.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
				var cond = String.Format(
					" AND date({0}) <= date('{1}')",
					"StartScenario", // 0
					to); // 1
				s += cond;
			}
			var orderBy = String.Format(
				" ORDER BY {0}.{1} DESC",
				"ExecutedScenarios", // 0
				"StartScenario"); // 1
			s += orderBy;
			return s;
		}

		//получить последний запуск сценария
		public string GetLastScenarioServiceLogItemQuery(int scenarioId)
		{
			// The subquery finds the latest StartScenario for the scenario. If two runs share that
			// start time, both rows come back, and a scenario with no runs gives none. Only
			// ExecutedScenarios columns are selected.
			var s = String.Format(
				"SELECT * FROM {0} WHERE {1}={2} AND {3}=(SELECT max({3}) FROM {0} WHERE {1}={2})", 
				"ExecutedScenarios", // 0
				"ScenarioID", // 1
				scenarioId, //2
				"StartScenario"); // 3
			return s;
		}

		#region BaseTableHelper Members

		public override string GetSelectQuery(object param)
		{
			// The cast throws if param is not a ScenarioServiceLogItemQueryParam. The server id is
			// fixed at 0, so this path never filters by server.
			var queryParam = (ScenarioServiceLogItemQueryParam)param;
			return GetSelectQuery(0, queryParam.scenarioId, queryParam.from, queryParam.to);
		}

		protected override void FillInfoClass(ScenarioServiceLogItem scenarioInfo, SQLiteDataReader reader)
		{
			scenarioInfo.ServerId = Convert.ToInt32(reader[ServersTableHelper.FN_ID]);
			// Names and policy fields exist only in rows from the joined queries. An exception
			// while reading any of them is swallowed, which leaves the rest of this block unset,
			// while values assigned before the failure stay.
			try
			{
				scenarioInfo.ServerName = GetString(reader, ServersTableHelper.FN_NAME);
				scenarioInfo.ScenarioName = GetString(reader, ScenariosTableHelper.FN_NAME);
				//when we get the last scenario log item (using function GetLastScenarioServiceLogItemQuery)
				scenarioInfo.MaintenancePolicyId = Convert.ToInt32(reader[ScenariosTableHelper.FN_POLICY_ID]);
				scenarioInfo.MaintenancePolicyName = HelpersFunc.GetString(GetString(reader, FN_MAINTENANCEPOLICY_NAME));
			}
			catch (Exception)
			{
			}

			scenarioInfo.ScenarioId = Convert.ToInt32(reader["ScenarioID"]);
			scenarioInfo.ExecRowId = Convert.ToInt32(reader["ExecRowID"]);
			scenarioInfo.StartTime = GetDate(reader, "StartScenario");
			scenarioInfo.FinishedtTime = GetDate(reader, "EndScenario");
			scenarioInfo.LaunchedBySchedule = GetBool(reader, "LaunchedBySchedule");
			// A NULL result code stays null through the nullable enum cast.
			scenarioInfo.Result = (ServiceLogScenarioError?) GetInt(reader, "ResultScenarioCode");

		}

		#endregion
	}
}
