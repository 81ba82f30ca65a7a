/*
 * Specializes ServiceLogBase for TaskServiceLogItem entries and adds no members of its own.
 */
using ScriptManagerServer.Core.Types;

namespace App.ServiceLogs
{
    internal sealed class TaskServiceLog : ServiceLogBase<TaskServiceLogItem>
    {
    }
}
