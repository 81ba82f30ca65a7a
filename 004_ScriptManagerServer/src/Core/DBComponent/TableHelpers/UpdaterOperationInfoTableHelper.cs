/*
 * Reads every row of the update operations table together with its SQLite ROWID and builds a
 * delete for one row by that ROWID. FillInfoClass copies both columns onto an UpdateOperationInfo.
 */
using System.Data.SQLite;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    internal class UpdaterOperationInfoTableHelper : BaseTableHelper<UpdateOperationInfo>
    {
        const string TABLE_NAME = "UpdateOperations";
        const string FN_OPERATION = "Operation";
        const string FN_ROWID = "ROWID";

        public override string GetSelectQuery(object param)
        {
            string strQuery = string.Format(
                "SELECT {0},{1} FROM {2}",
                FN_OPERATION, FN_ROWID, TABLE_NAME);

            return strQuery;
        }

        /// <summary>
        /// The row id is formatted into the SQL text, and a rowId that matches no row deletes
        /// nothing.
        /// </summary>
        public static string GetDeleteQuery(int rowId)
        {
            string strQuery = string.Format(
                "DELETE FROM {0} WHERE {1}={2}",
                TABLE_NAME, FN_ROWID, rowId);

            return strQuery;
        }

        protected override void FillInfoClass(UpdateOperationInfo uoi, SQLiteDataReader reader)
        {
            uoi.Operation = GetString(reader, FN_OPERATION);
            uoi.RowId = GetIntValue(reader, FN_ROWID);
        }
    }
}
