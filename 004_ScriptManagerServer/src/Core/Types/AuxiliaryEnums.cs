namespace ScriptManagerServer.Core.Types
{
    public enum TaskTypeEnum
    {
        /// <summary>
        /// Only SqlCommand is numbered; the rest follow as 1, 2 and so on, so new types must be
        /// appended, never inserted.
        /// </summary>
        SqlCommand = 0,                // команда sql [только для scriptmanagerconfig]
        CreateBackup                   // создание резервной копии
        , RestoreBackup                 // восстановление базы из резервной копии
        , ExecuteShellScript            // выполнить windows - shell скрипт на сервере
        ,BackupCopingTo                 // копирование резервной копии куда-то
        ,CreateBackupRestorationPlan    // создание файла плана восстановления
        ,ApplyBackupRestorationPlan     // накатывание резервных копий согласно плану восстановления
        ,ExecuteSelnorenJob                  // выполнить задание
        ,Upload1CToDt                   // выгрузить данные 1С из резервной копии
    }

    public enum BackupType
    {
        /// <summary>
        /// Implicit values start at zero; reordering changes the stored numbers.
        /// </summary>
        Full,
        Log,
        Differential
    }

    // куда копируются резервные копии
    public enum BackupCopyKind
    {
        /// <summary>
        /// Unlike ConnectionType, this starts at zero and has no Sftp entry, so the two cannot be
        /// cast into each other.
        /// </summary>
        Folder,
        YandexDisk,
        Ftp,
        GoogleDrive
    }

    internal enum EmailMessageType
    {
        /// <summary>
        /// Starts at 1, so a default of zero matches no message type.
        /// </summary>
        ScenarioFinished = 1,           // сценарий завершен
        DiskSizeIsLow,                  // свободное место на диске заканчивается
        NewSoftwareUpdate,              // вышло обновление программы
        TrialIsAboutToExpire,           // предупреждение о завершении триального периода
        SubscriptionIsAboutToExpire     // предупреждение о прекращении действия подписки/лицензии
    }

    public enum ConnectionStatus
    {
        /// <summary>
        /// Zero is the default, so an unchecked connection reads as Unknown.
        /// </summary>
        Unknown = 0,                    // неизвестно (еще не проверялось)
        Checking = 1,                   // проверка в процессе
        Offline = 2,                    // недоступно
        Online = 3                      // связь есть
    }

    public enum OneCAccessAccountKind
    {
        /// <summary>
        /// Explicit numbers keep stored settings valid if members are added.
        /// </summary>
        Service = 0,
        Specified = 1
    }

    public enum OneCInfobaseKind
    {
        File = 0,
        Server = 1
    }

    public enum OneCRasMode
    {
        StartLocal = 0,
        Existing = 1
    }
}
