/*
 * Specializes the same generic log base for task log items and adds nothing.
 */
using ScriptManagerServer.Core.Types;
using System.Data.SQLite;

namespace ServiceLogging
{
    internal sealed class TaskServiceLog : ServiceLogBase<TaskServiceLogItem>
    {
        public TaskServiceLog()
        { }
    }
}
