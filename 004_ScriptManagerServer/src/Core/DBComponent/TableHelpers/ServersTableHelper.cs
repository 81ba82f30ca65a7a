/*
 * Builds SQLite command text for the servers table by formatting column names and values into
 * strings, and maps a result row back into a ServerInfo. GetSelectQuery and FillInfoClass override
 * members of BaseTableHelper, while the static builders only return text. Text values are spliced
 * in with single quotes doubled, booleans become 0 or 1 and numbers go in bare. The last-update
 * error columns are written only by their own update method and never by the general insert or
 * update, but FillInfoClass reads them back with the rest of the row.
 */
using System;
using System.Data.SQLite;
using ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class ServersTableHelper : BaseTableHelper<ServerInfo>
    {
        /// <summary>
        /// Column names are shared by every builder below and by FillInfoClass, so renaming one
        /// here changes both the written and the read side.
        /// </summary>
        public static string TABLE_NAME = "servers";
        public static string FN_ID = "ServerID";
        public static string FN_NAME = "ServerName";
        public static string FN_USER = "User";
        public static string FN_PASSS = "Password";
        public static string FN_SRV_INFO = "ServerInfo";
        public static string FN_SUPPORT_COMPRESSION = "SupportsCompression";
        public static string FN_USE_COMPRESSION = "UseCompression";
        public static string FN_COMMENT = "Comment";
        public static string FN_CHECK_STOREDPROCEDURES = "RebuildStoredProcedures";
        public static string FN_INTEGRATED_SECURITY = "IntegratedSecurity";
        public static string FN_EDITION = "Edition";
        public static string FN_SERVERVERSION = "ServerVersion";
         public static string  FN_SUPPORT_DATE = "Support_up_to_date" ;
        public static string FN_LASTUPDATE_SQL_EXT_ERR_CODE = "LastUpdateSqlExtentionErrCode";
        public static string FN_LASTUPDATE_SQL_EXT_ERR_MSG = "LastUpdateSqlExtentionErrMsg";
        public static string FN_EXT_UPDATE_FAIL_COUNT = "ExtUpdateFailCount";


        /// <summary>
        /// A null param returns every row with a positive ServerID. Any other param is formatted
        /// verbatim as a second condition, e.g. 5 gives "WHERE ServerID &gt; 0  AND ServerID = 5".
        /// Rows with ServerID 0 or below are never returned.
        /// </summary>
        public override string GetSelectQuery(object param)
        {
            String query;
            if (param == null)
                query = String.Format("SELECT * FROM {0} WHERE {1} > 0 ", TABLE_NAME, FN_ID);
            else
                query = String.Format("SELECT * FROM {0} WHERE {1} > 0  AND {1} = {2}", TABLE_NAME, FN_ID, param);

            return query;
        }

        /// <summary>
        /// Counts the same rows that the select returns for a null param, so the count and the list
        /// agree.
        /// </summary>
        public static string GetCountQuery()
        {
            String query = String.Format("SELECT COUNT(*) FROM {0} WHERE {1} > 0", TABLE_NAME, FN_ID);
            return query;
        }

        public static String GetAllDatabasesQueryForServer(int serverId)
        {
            String MPDB = MPDatabaseTableHelper.TABLE_NAME;
            String MPDB_DBName = MPDatabaseTableHelper.FN_DB_NAME;
            String MPDB_ID = MPDatabaseTableHelper.FN_ID;
            String MP = MaintenancePolicyTableHelper.TABLE_NAME;
            String MP_ID = MaintenancePolicyTableHelper.FN_ID;
            String MP_ServerID = MaintenancePolicyTableHelper.FN_SERVER_ID;

            // Counts the distinct database names linked to any maintenance policy of the given
            // server: the inner select groups joined rows by name and the outer one counts the
            // groups. Because of the LEFT JOIN, a policy with no matching database row yields a
            // NULL name, and all such rows form one extra group. Example: names A, A, B for server
            // 3 give 2, and adding a policy without databases gives 3.
            String query1 =
                String.Format("select count(*) from (SELECT {0}.{1} FROM {2} LEFT JOIN {0} ON {2}.{3} = {0}.{4} "
                              + "WHERE {5} = {6} GROUP BY {1})", MPDB, MPDB_DBName, MP, MP_ID, MPDB_ID, MP_ServerID, serverId);

            return query1;
        }

        /// <summary>
        /// Returns the server row behind a scenario by joining servers to policies on the server id
        /// and scenarios to policies on the policy id. LIMIT 1 caps the result at one row. Unlike
        /// the other builders, this is an instance method.
        /// </summary>
        public string GetQueryServerInfoByScenarioId(int scenarioId)
        {
            String query =
                String.Format(
                "select {0}.* from {0} inner join {1},{2} ON {0}.{3}={1}.{4} AND {2}.{5}={1}.{6} AND {2}.{7}={8} LIMIT 1",
                ServersTableHelper.TABLE_NAME, MaintenancePolicyTableHelper.TABLE_NAME,
                ScenariosTableHelper.TABLE_NAME,
                ServersTableHelper.FN_ID, MaintenancePolicyTableHelper.FN_SERVER_ID,
                ScenariosTableHelper.FN_POLICY_ID, MaintenancePolicyTableHelper.FN_ID,
                ScenariosTableHelper.FN_ID,
                scenarioId);
            return query;

        }

        /// <summary>
        /// Deletes by ServerID only; rows in other tables that refer to the server are not touched
        /// here.
        /// </summary>
        public static string GetDeleteQuery(int serverId)
        {
            String query = string.Format("DELETE FROM {0} WHERE {1} = {2}", TABLE_NAME, FN_ID, serverId);
            return query;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' literal, e.g. O'Neil becomes
        /// O''Neil. Null stays null, and string.Format renders it as empty text, so a null field is
        /// written as ''.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static string GetInsertQuery(ServerInfo serverInfo)
        {
            // Inffo must be non-null here, or reading Sd throws.
            String strSD = GetSQLiteDateAsString(serverInfo.Inffo.Sd);
            // The placeholders are not in column order: {21}/{22} are the support date column and
            // its quoted value, and {23}/{24} are the version column and its bare value. ServerID
            // is left out so SQLite assigns it, and the trailing SELECT last_insert_rowid() makes
            // the same command return that new id. A new column needs both a name placeholder and
            // a value placeholder at matching positions.
            string query = string.Format("INSERT INTO {0} ({1},{2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {21}, {23}) "
                                         + "values('{11}', '{12}', '{13}', '{14}', {15}, {16}, '{17}', {18}, {19}, '{20}', '{22}', {24});"
                                         + "SELECT last_insert_rowid() "
                                , TABLE_NAME, FN_NAME, FN_USER, FN_PASSS, FN_SRV_INFO, FN_SUPPORT_COMPRESSION,
                                 FN_USE_COMPRESSION, FN_COMMENT, FN_CHECK_STOREDPROCEDURES, FN_INTEGRATED_SECURITY,
                                 FN_EDITION,
                                 EscapeQuotes(serverInfo.Name), EscapeQuotes(serverInfo.User), EscapeQuotes(serverInfo.Password), EscapeQuotes(serverInfo.ServerStringInfo),
                                 Convert.ToInt32(serverInfo.SupportsCompression),
                                 Convert.ToInt32(serverInfo.UseCompression),
                                 EscapeQuotes(serverInfo.Comment), Convert.ToInt32(serverInfo.RebuildStoredProcedures),
                                 Convert.ToInt32(serverInfo.IntegratedSecurity), EscapeQuotes(serverInfo.Edition),
                                 FN_SUPPORT_DATE, strSD, FN_SERVERVERSION, serverInfo.Version);

            return query;
        }

        /// <summary>
        /// Rewrites every editable column of the row whose ServerID equals serverInfo.Id, with the
        /// same quoting rules as the insert. The error-info columns keep their values.
        /// </summary>
        public static string GetUpdateQuery(ServerInfo serverInfo)
        {
            String strSD = GetSQLiteDateAsString(serverInfo.Inffo.Sd);
            // The placeholders run in pairs of column name and value, from {1}/{2} to {23}/{24},
            // and {25}/{26} form the WHERE clause. {10}, {12}, {16} and {18} are written bare as 0
            // or 1, and {22}, the version, is also bare.
            string query =
                String.Format(
                    "UPDATE {0} SET {1}='{2}', {3}='{4}', {5}='{6}',  {7}='{8}', {9}={10}, {11}={12},{13}='{14}', {15}={16}, {17}={18},{19}='{20}', {21}={22},{23}='{24}' WHERE {25}={26} ",
                    TABLE_NAME, FN_NAME, EscapeQuotes(serverInfo.Name), FN_USER, EscapeQuotes(serverInfo.User), FN_PASSS, EscapeQuotes(serverInfo.Password), 
                    FN_SRV_INFO, EscapeQuotes(serverInfo.ServerStringInfo), FN_SUPPORT_COMPRESSION,
                    Convert.ToInt32(serverInfo.SupportsCompression), FN_USE_COMPRESSION,
                    Convert.ToInt32(serverInfo.UseCompression), FN_COMMENT, EscapeQuotes(serverInfo.Comment),
                    FN_CHECK_STOREDPROCEDURES, Convert.ToInt32(serverInfo.RebuildStoredProcedures),
                    FN_INTEGRATED_SECURITY, Convert.ToInt32(serverInfo.IntegratedSecurity),
                    FN_EDITION, EscapeQuotes(serverInfo.Edition), FN_SERVERVERSION, serverInfo.Version,
                    FN_SUPPORT_DATE, strSD,
                    FN_ID, serverInfo.Id);

            return query;
        }

        /// <summary>
        /// Stores only the outcome of the last extension update: the error code as its integer
        /// value, the message list joined into one string by FormOutputAsString, and the failure
        /// counter. FillInfoClass reverses this with GetMessagesList.
        /// </summary>
        public static string GetUpdateQueryFor_LastUpdateExtensionErrInfo(ServerInfo serverInfo)
        {
            String strListErrMsg = ScriptManagerServerCore.HelpersFunc.FormOutputAsString(serverInfo.LastUpdateSqlExtentionErrMessages);
            // Single quotes are doubled by hand here because the joined message text goes inside a
            // '...' literal.
            if (strListErrMsg != null && strListErrMsg.Contains(@"'"))
                strListErrMsg = strListErrMsg.Replace(@"'", @"''");

            // {7}/{8} set the failure counter and sit before the WHERE clause, even though they
            // come last in the argument list.
            string query =
                String.Format(
                    "UPDATE {0} SET {1}={2}, {3}='{4}', {7}={8} WHERE {5}={6}",
                    TABLE_NAME, FN_LASTUPDATE_SQL_EXT_ERR_CODE, (int)serverInfo.LastUpdateSqlExtentionErrCode, 
                            FN_LASTUPDATE_SQL_EXT_ERR_MSG, strListErrMsg,
                    FN_ID, serverInfo.Id, FN_EXT_UPDATE_FAIL_COUNT, serverInfo.ExtUpdateFailCount);

            return query;
        }

        /// <summary>
        /// Maps one reader row onto serverInfo, which may already hold data; Inffo is created only
        /// when it is missing.
        /// </summary>
        protected override void FillInfoClass(ServerInfo serverInfo, SQLiteDataReader reader)
        {
            // Convert.ToInt32 on the raw value needs a non-null ServerID, because DBNull throws.
            Int32 id =
                Convert.ToInt32(reader[FN_ID]);

            serverInfo.Id = id;

            serverInfo.Name = GetString(reader, FN_NAME);
            serverInfo.User = GetString(reader, FN_USER);
            serverInfo.Password = GetString(reader, FN_PASSS);
            serverInfo.ServerStringInfo = GetString(reader, FN_SRV_INFO);

            // A missing or NULL compression flag counts as false.
            bool? blSupports = GetBool(reader, FN_SUPPORT_COMPRESSION);
            serverInfo.SupportsCompression = blSupports.HasValue && blSupports.Value;

            bool? blUse = GetBool(reader, FN_USE_COMPRESSION);
            serverInfo.UseCompression = blUse.HasValue && blUse.Value;

            serverInfo.Comment = GetString(reader, FN_COMMENT);
            // Unlike the flags above, the nullable result is assigned as it is, so NULL is not
            // turned into false here.
            serverInfo.RebuildStoredProcedures = GetBool(reader, FN_CHECK_STOREDPROCEDURES);
            serverInfo.IntegratedSecurity = GetBoolValue(reader, FN_INTEGRATED_SECURITY);
            serverInfo.Edition = GetString(reader, FN_EDITION);

            serverInfo.LastUpdateSqlExtentionErrCode = (SmError)Convert.ToInt32(reader[FN_LASTUPDATE_SQL_EXT_ERR_CODE]);
            String listOfErrMessagesAsString = GetString(reader, FN_LASTUPDATE_SQL_EXT_ERR_MSG);
            // The ?. keeps the array null when GetMessagesList returns null.
            serverInfo.LastUpdateSqlExtentionErrMessages = ScriptManagerServerCore.HelpersFunc.GetMessagesList(listOfErrMessagesAsString)?.ToArray();

            serverInfo.ExtUpdateFailCount = GetIntValue(reader, FN_EXT_UPDATE_FAIL_COUNT);

            serverInfo.Version = GetIntValue(reader, FN_SERVERVERSION);

            if (serverInfo.Inffo == null)
                serverInfo.Inffo = new ServerInfo.Info();

            // The stored support date is read only when Inffo holds no date yet (Sd at
            // DateTime.MinValue), so a date already set on the object wins over the database
            // value.
            if (serverInfo.Inffo.Sd <= DateTime.MinValue)
                serverInfo.Inffo.Sd = GetDate(reader, FN_SUPPORT_DATE);
        }
    }
}
