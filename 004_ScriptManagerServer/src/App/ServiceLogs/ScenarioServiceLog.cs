/*
 * Specializes ServiceLogBase for ScenarioServiceLogItem entries and adds no members of its own.
 */
using ScriptManagerServer.Core.Types;

namespace App.ServiceLogs
{
    internal sealed class ScenarioServiceLog : ServiceLogBase<ScenarioServiceLogItem>
    {
    }
}
