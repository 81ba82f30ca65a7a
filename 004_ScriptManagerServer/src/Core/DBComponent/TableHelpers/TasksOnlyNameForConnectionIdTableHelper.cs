/*
 * Selects every task row for one connection and fills only the Name of each TaskInfo. Other fields
 * keep what the parameterless constructor gives. The argument must be a boxed int.
 */
using System;
using ScriptManagerServer.Core.Types;
using System.Data.SQLite;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class TasksOnlyNameForConnectionIdTableHelper : BaseTableHelper<TaskInfo>
    {
        public override String GetSelectQuery(object objConnectionId)        
        {
            string query = string.Format("SELECT * FROM {0} WHERE {1}={2}", TasksTableHelper.TABLE_NAME, TasksTableHelper.FN_CONNECTION_ID, (int)objConnectionId);
            return query;
        }

        protected override void FillInfoClass(TaskInfo taskInfo, SQLiteDataReader reader)
        {
            taskInfo.Name = GetString(reader, TasksTableHelper.FN_NAME);
        }
    }
}
