/*
 * Builds a join query that lists, for one connection, the server name and maintenance policy name
 * of each policy that copies backup files over that connection. Each row is mapped into a
 * MaintenancePolicyServerNameInfo. Table and column names come from the other table helpers'
 * fields when this type is initialized, so the join follows their definitions.
 */
using System;
using System.Data.SQLite;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class MaintenancePolicyServerNameInfoTableHelper : BaseTableHelper<MaintenancePolicyServerNameInfo>
    {
        static String TN_SERVER = ServersTableHelper.TABLE_NAME;
        static String FN_SERVR_SERVER_NAME = ServersTableHelper.FN_NAME;
        static String FN_SERVR_SERVER_ID = ServersTableHelper.FN_ID;

        static String TN_MAINTENANCE_POLICY = MaintenancePolicyTableHelper.TABLE_NAME;
        static String FN_MAINTENANCE_POLICY_ID = MaintenancePolicyTableHelper.FN_ID;
        static String FN_MAINTENANCE_POLICY_NAME = MaintenancePolicyTableHelper.FN_NAME;
        static String FN_MAINTENANCE_SERVER_ID = MaintenancePolicyTableHelper.FN_SERVER_ID;
        static String FN_MAINTENANCE_POLICY_COPY_BACKFILE = MaintenancePolicyTableHelper.FN_COPY_BAK_FILES;


        static String TN_CONNECTION = ConnectionTableHelper.TABLE_NAME;
        static String FN_CONNECTION_ID = ConnectionTableHelper.FN_ID;

        static String TN_COPYING_BACKUPS = MPBackupCopyingParamsTableHelper.TABLE_NAME;
        static String FN_COPYING_BACKUPS_CONNECTION_ID = MPBackupCopyingParamsTableHelper.FN_CONNECTINO_ID;
        static String FN_COPYING_BACKUPS_MP_ID = MPBackupCopyingParamsTableHelper.FN_MP_ID;

        public override String GetSelectQuery(object connectionId)
        {
            // The joins go from the connection to its backup-copying parameter rows, then to the
            // maintenance policy by policy id, then to the server by the policy's server id. Only
            // policies whose copy-backup-files column equals 1 are kept. connectionId must be a
            // boxed int and is written directly into the text.
            String getServersSql =
                String.Format(
                "SELECT  " +
                        "{0}.{1}, " +
                        "{2}.{3} " +
                "FROM {4} " +
                    "INNER JOIN {5} ON {5}.{6} = {4}.{7} " +
                    "INNER JOIN {2} ON {5}.{8} = {2}.{9} " +
                    "INNER JOIN {0} ON {2}.{10} = {0}.{11} " +
                "WHERE {4}.{7} = {12} AND {2}.{13} = 1",
                TN_SERVER, FN_SERVR_SERVER_NAME, TN_MAINTENANCE_POLICY, FN_MAINTENANCE_POLICY_NAME,
                TN_CONNECTION, TN_COPYING_BACKUPS, FN_COPYING_BACKUPS_CONNECTION_ID, FN_CONNECTION_ID,
                FN_COPYING_BACKUPS_MP_ID, FN_MAINTENANCE_POLICY_ID,
                FN_MAINTENANCE_SERVER_ID, FN_SERVR_SERVER_ID, (int)connectionId, FN_MAINTENANCE_POLICY_COPY_BACKFILE);
            return getServersSql;
        }

        protected override void FillInfoClass(MaintenancePolicyServerNameInfo info, SQLiteDataReader reader)
        {
            // Only the two selected columns are read, by name, from each row.
            info.ServerName = GetString(reader, FN_SERVR_SERVER_NAME);
            info.MaintenancePolicyName = GetString(reader, FN_MAINTENANCE_POLICY_NAME);
        }
    }
}
