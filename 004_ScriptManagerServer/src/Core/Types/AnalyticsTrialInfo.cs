/*
 * Holds a server id string as its single settable property.
 */
using System;

namespace ScriptManagerServer.Core.Types
{
    class AnalyticsTrialInfo
    {
        public String ServerId { get; set; }
    }
}
