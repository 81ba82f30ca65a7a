/*
 * Builds literal SQL text for the InstalledExtention table. One query counts rows whose ServerName
 * matches, and the other inserts a new name. Both put the name inside single quotes after
 * EscapeSqlString.
 */
using System;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class InstalledExtentionTableHelper
    {
        const String TABLE_NAME = "InstalledExtention";
        const String FN_SEREVER_NAME = "ServerName";

        public static String GetSelectQuety(String serverName)
        {
            String selectSql = String.Format("SELECT count(*) FROM {0} WHERE {1} LIKE '{2}'",
                                    TABLE_NAME, FN_SEREVER_NAME, EscapeSqlString(serverName));
            return selectSql;
        }

        public static String GetAddServerQuery(String serverName)
        {
            String addServerSql = String.Format("INSERT INTO {0} ({1}) VALUES ('{2}')",
                                TABLE_NAME, FN_SEREVER_NAME, EscapeSqlString(serverName));
            return addServerSql;
        }

        private static String EscapeSqlString(String value)
        {
            // Doubling each quote keeps it inside the literal, so O'Brien becomes O''Brien.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
