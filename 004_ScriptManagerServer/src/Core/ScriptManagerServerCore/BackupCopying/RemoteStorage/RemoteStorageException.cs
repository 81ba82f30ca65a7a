using System;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    /// <summary>
    /// Ошибка удалённого хранилища; Message - готовый текст для пользователя.
    /// </summary>
    internal class RemoteStorageException : Exception
    {
        public RemoteStorageException(string message) : base(message)
        {
        }

        public RemoteStorageException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>Повтор той же операции не поможет</summary>
        public bool NoRetry { get; set; }

        /// <summary>Нужна повторная авторизация подключения</summary>
        public bool NeedReauthorize { get; set; }

        /// <summary>В хранилище не хватает места</summary>
        public bool NoSpace { get; set; }
    }
}
