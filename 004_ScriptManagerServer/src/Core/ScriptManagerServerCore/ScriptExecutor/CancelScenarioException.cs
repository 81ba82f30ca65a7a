/*
 * Exception type that adds no message or data beyond its type.
 */
using System;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.ScriptExecutor
{
    class CancelScenarioException : Exception
    {
        public CancelScenarioException() : base()
        {
        }
    }
}
