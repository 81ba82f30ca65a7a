/*
 * Holds a scenario id and an optional from and to time, passed together as one query parameter.
 */
using System;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    internal class ScenarioServiceLogItemQueryParam
    {
        public Int32 scenarioId
        {
            get; 
            set;
        }
        public DateTime? from
        {
            get;
            set;
        }
        public DateTime? to
        {
            get;
            set;
        }
    }
}
