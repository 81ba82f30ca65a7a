/*
 * Closes the generic LogStore over TaskServiceLogItem as a sealed type with no added members.
 */
namespace Logging
{
    using ScriptManagerServer.Core.Types;

    sealed class TaskServiceLogStore : LogStore<TaskServiceLogItem>
    {
    }
}
