/*
 * Builds SQLite text for the Scenarios table and maps its rows into ScenarioInfo. Lookups by id or
 * policy and the delete put the value straight into the SQL text. Insert and update instead use ?
 * placeholders, filled by appending to a list the caller supplies. The count query includes only
 * scenarios whose maintenance policy has a positive ServerID.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
	internal class ScenariosTableHelper : BaseTableHelper<ScenarioInfo>
	{
		public static string TABLE_NAME = "Scenarios";
		public static readonly string FN_ID = "ScenarioID";
		public static readonly string FN_NAME = "Name";
		public static readonly string FN_POLICY_ID = "MaintenancePolicyID";
		static private readonly string FN_SENDNOTOFY = "SendNotify";
        static private readonly string FN_COMMENT = "Comment";
		static private readonly string NEED_SEND_TO_OTHER_EMAILS_ON_ERRORS = "NeedToSendToEmailsOnError";
		static private readonly string EMAILS_ON_ERRORS = "EmailsOnError";

		#region static code
		public static string GetScenarioInfoQuery(int scenarioId)
		{
			// An unknown id simply returns no rows.
			return String.Format("SELECT * FROM {0} WHERE {1}={2}", TABLE_NAME, FN_ID, scenarioId);
		}

		/// <summary>
		/// Scenarios whose policy row is missing, or whose policy has ServerID 0 or below, are not
		/// counted.
		/// </summary>
		public static string GetCountQuery()
		{
			// select count(*) from Scenarios INNER JOIN MaintenancePolicies WHERE MaintenancePolicies.ID =Scenarios.MaintenancePolicyID AND MaintenancePolicies.ServerID > 0

			var s = String.Format("SELECT COUNT(*) from {0} INNER JOIN {1} WHERE {1}.{2} ={0}.{3} AND {1}.{4} > 0",
				TABLE_NAME,
				MaintenancePolicyTableHelper.TABLE_NAME,
				MaintenancePolicyTableHelper.FN_ID,
				FN_POLICY_ID,
				MaintenancePolicyTableHelper.FN_SERVER_ID);
			return s;
		}

		public static string GetInsertQuery(ScenarioInfo si, List<SQLiteParameter> prms)
		{
			var s = String.Format(
					"INSERT INTO {0} ({1}, {2}, {3}, {4}, {5}, {6}) values (?,?,?,?,?,?);SELECT last_insert_rowid()",
					TABLE_NAME,
					FN_NAME,
					FN_POLICY_ID,
					FN_SENDNOTOFY,
                    FN_COMMENT,
					NEED_SEND_TO_OTHER_EMAILS_ON_ERRORS,
					EMAILS_ON_ERRORS
                    );
			// Values are appended to prms, so the list must start empty for the six ? positions to
			// line up with these columns.
			AddParam(prms, si.Name);
			AddParam(prms, si.MaintenancePolicyId);
			AddParam(prms, si.SendNotify);
			AddParam(prms, si.Comment);
			AddParam(prms, si.NeedToSendToEmailsOnError);
			AddParam(prms, si.EmailsOnError);

			return s;
		}

		public static string GetUpdateQuery(ScenarioInfo si, List<SQLiteParameter> prms)
		{
			var s = String.Format(
				"UPDATE {0} SET {1}=?,{2}=?,{3}=?,{4}=?,{5}=?,{6}=? WHERE {7}=? ",
				TABLE_NAME,
				FN_NAME,
				FN_POLICY_ID,
				FN_SENDNOTOFY,
                FN_COMMENT,
				NEED_SEND_TO_OTHER_EMAILS_ON_ERRORS,
				EMAILS_ON_ERRORS,
				FN_ID
                );
			AddParam(prms, si.Name);
			AddParam(prms, si.MaintenancePolicyId);
			AddParam(prms, si.SendNotify);
			AddParam(prms, si.Comment);
			AddParam(prms, si.NeedToSendToEmailsOnError);
			AddParam(prms, si.EmailsOnError);
			// Id goes last because it fills the WHERE placeholder that follows the six SET values.
			AddParam(prms, si.Id);
			return s;
		}

		public static string GetDeleteQuery(int scenarioId)
		{
			var s = String.Format("DELETE FROM {0} WHERE {1}={2}", TABLE_NAME, FN_ID, scenarioId);
			return s;
		}
		#endregion

		#region member code

		public override string GetSelectQuery(object param)
		{
			// param is a maintenance policy id; every scenario of that policy is returned.
			return String.Format("SELECT * FROM {0} WHERE {1}={2}", TABLE_NAME, FN_POLICY_ID, param);
		}

		protected override void FillInfoClass(ScenarioInfo scInfo, SQLiteDataReader reader)
		{
			// Name and Comment pass through DBComponent.Instance.GetString, while SendNotify and
			// EmailsOnError are kept as read.
			scInfo.Id = Convert.ToInt32(reader[FN_ID]);
			scInfo.Name = DBComponent.Instance.GetString(GetString(reader, FN_NAME));
			scInfo.MaintenancePolicyId = GetIntValue(reader, FN_POLICY_ID);
			scInfo.SendNotify = GetString(reader, FN_SENDNOTOFY);
            scInfo.Comment = DBComponent.Instance.GetString(GetString(reader, FN_COMMENT));
            scInfo.NeedToSendToEmailsOnError = GetBoolValue(reader, NEED_SEND_TO_OTHER_EMAILS_ON_ERRORS);
		    scInfo.EmailsOnError = GetString(reader, EMAILS_ON_ERRORS);
		}

		#endregion
	}
}
