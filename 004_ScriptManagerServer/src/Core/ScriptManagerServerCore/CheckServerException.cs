/*
 * Carries an SmError out of a failing server check as an exception; the constructor is private, so
 * Throw is the only way to raise one.
 */
#region

using System;
using ScriptManagerServer.Core.Types;

#endregion

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    internal class CheckServerException : Exception
    {
        public readonly SmError Error;
        
        public static void Throw(SmError err)
        {
            CheckServerException ex = new CheckServerException(err);
            throw ex;
        }

        private CheckServerException(SmError error)
        {
            Error = error;
        }
    }
}
