/*
 * Specializes the generic service log base for scenario log items and adds no behavior of its own.
 */
using ScriptManagerServer.Core.Types;
using System.Data.SQLite;

namespace ServiceLogging
{
    internal sealed class ScenarioServiceLog : ServiceLogBase<ScenarioServiceLogItem>
    {
        public ScenarioServiceLog()
        { }
    }
}
