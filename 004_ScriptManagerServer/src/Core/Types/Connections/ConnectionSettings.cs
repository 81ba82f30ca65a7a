namespace ScriptManagerServer.Core.Types.Connections
{
    public enum ConnectionType
    {
        /// <summary>
        /// Starts at 1, so zero marks an unset connection type.
        /// </summary>
        Unknown = 0,        // не задан
        Folder = 1,         // локальная/сетевая папка
        YandexDisk = 2,     // удаленное хранилище Яндекс.Диск
        Ftp = 3,            // удаленное хранилище FTP
        Sftp = 4,           // удаленное хранилище SFTP
        GoogleDrive = 5     // удаленное хранилище Google Диск
    }

    // исход отзыва доступов на самом удаленном хранилище
    public enum RemoteStorageRevokeResult
    {
        /// <summary>
        /// Zero is the default when no revoke was attempted.
        /// </summary>
        None = 0,           // отзыв не выполнялся
        Revoked = 1,        // все доступы сняты
        AlreadyInvalid = 2, // доступы уже недействительны
        NotRevocable = 3,   // хранилище не умеет отзывать доступы
        /// <summary>
        /// Failed means a partial result; callers should not treat it like NotRevocable or Skipped,
        /// where nothing was attempted.
        /// </summary>
        Failed = 4,         // попытка была, но не все доступы сняты
        Skipped = 5         // отзыв пропущен
    }
}
