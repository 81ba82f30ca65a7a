/*
 * Message-less exception that RefreshDisksInfoForServer reports as the PoolingOptionIsEnabled
 * code.
 */
using System;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    class PollingEnabledException : Exception
    {
        public PollingEnabledException() : base()
        { }
    }
}
