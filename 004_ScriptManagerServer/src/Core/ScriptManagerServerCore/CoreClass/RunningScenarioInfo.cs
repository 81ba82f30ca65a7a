/*
 * Holds a scenario id together with a flag marking it as canceled.
 */
using System;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.CoreClass
{
    class RunningScenarioInfo
    {
        public Int32 IdScenario;
        public Boolean IsCanceled;
    }
}
