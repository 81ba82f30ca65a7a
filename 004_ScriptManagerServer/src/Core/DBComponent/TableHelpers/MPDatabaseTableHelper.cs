/*
 * Builds SQL for a table that links maintenance policies to database names, and maps its rows into
 * MPDatabaseInfo. Rows are selected by policy, inserted with positional parameters and deleted per
 * policy id.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class MPDatabaseTableHelper : BaseTableHelper<MPDatabaseInfo>
    {
        public static string TABLE_NAME = "MaintenancePoliciesDatabases";
        public static string FN_ID = "MaintenancePolicyID";
        public static string FN_DB_NAME = "DataBase";
        public static string FN_BACKUP_COPYING_PARAMS = "BackupCopyingParamIds";

        /// <summary>
        /// When not null, param must be a boxed Int32, since it is unboxed with a cast; zero or a
        /// negative id, like null, returns the rows of every policy.
        /// </summary>
        public override string GetSelectQuery(object param)
        {
            string query = String.Format("SELECT * from {0}", TABLE_NAME);
            if (param != null)
            {
                Int32 mpId = (Int32)param;
                if (mpId > 0)
                {
                    string s = String.Format(" WHERE {0}={1}", FN_ID, param);
                    query += s;
                }
            }

            return query;
        }

        public static string GetInstertQuery(MPDatabaseInfo mpDbInfo, out List<SQLiteParameter> prms)
        {
            // The three ? markers are bound in the order of the AddParam calls below, which must
            // match the column list.
            string query = String.Format("INSERT INTO {0} ({1},{2},{3})" +
                " values (?,?,?)", TABLE_NAME, FN_ID, FN_DB_NAME, FN_BACKUP_COPYING_PARAMS);

            prms = new List<SQLiteParameter>();
            AddParam(prms, mpDbInfo.MaintenancePolicyID);
            AddParam(prms, mpDbInfo.Name);
            AddParam(prms, mpDbInfo.BackupCopyingParamsIds);

            return query;
        }

        public static string GetDeleteQuery(int maintenancePolicyId)
        {
            // Removes every database row of the policy in one statement.
            string query = String.Format("DELETE FROM {0} WHERE {1}={2}", TABLE_NAME, FN_ID, maintenancePolicyId);
            return query;
        }
        //=====================================================================
        protected override void FillInfoClass(MPDatabaseInfo mpDbInfo, SQLiteDataReader reader)
        {
            mpDbInfo.MaintenancePolicyID = Convert.ToInt32(reader[FN_ID]);
            mpDbInfo.Name = GetString(reader, FN_DB_NAME);
            
            mpDbInfo.BackupCopyingParamsIds =
                GetString(reader, FN_BACKUP_COPYING_PARAMS);
        }
    }
}
