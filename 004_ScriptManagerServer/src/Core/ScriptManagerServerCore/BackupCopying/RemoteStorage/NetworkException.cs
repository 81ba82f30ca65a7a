using System;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    /// <summary>
    /// Транзиентный сбой сети либо сессии на выгрузке тома. Несёт исходное
    /// исключение.
    /// </summary>
    internal class NetworkException : Exception
    {
        /// <summary>
        /// The inner exception keeps the original network or session error for logging.
        /// </summary>
        public NetworkException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
