/*
 * Reads every row of the stored-procedure table into StoredProcInfo objects, with no filter,
 * keeping only the procedure name and its SQL text.
 */
using System.Data.SQLite;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class StoredProcTableHelper: BaseTableHelper<StoredProcInfo>
    {
        public static string TABLE_NAME="InitStoredProc";
        public static string FN_SPNAME="SPName";
        public static string FN_SQLCOMMAND="SQLCommand";

        /// <summary>
        /// param is not used
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override string GetSelectQuery(object param)
        {
            // There is no WHERE or ORDER BY, so rows come back in whatever order SQLite returns
            // them.
            string query = string.Format("SELECT * FROM {0} ", TABLE_NAME);
            return query;
        }

        /// <summary>
        /// Any other columns of the row are ignored.
        /// </summary>
        protected override void FillInfoClass(StoredProcInfo spInfo, SQLiteDataReader reader)
        {
            spInfo.Name = GetString(reader, FN_SPNAME);
            spInfo.SqlCommand = GetString(reader, FN_SQLCOMMAND);
        }

    }
}
