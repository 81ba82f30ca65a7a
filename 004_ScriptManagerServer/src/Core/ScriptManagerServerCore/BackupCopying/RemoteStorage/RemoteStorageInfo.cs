namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    /// <summary>
    /// Сведения об открытом хранилище: учётная запись и место (0 - хранилище размер не сообщает).
    /// </summary>
    internal class RemoteStorageInfo
    {
        public string Login { get; set; }
        public long TotalSpace { get; set; }
        public long UsedSpace { get; set; }
        public long TrashSpace { get; set; }

        /// <summary>Пояснение к нехватке места</summary>
        public string NoSpaceHint { get; set; }

        /// <summary>Предупреждение, показываемое после успешной проверки подключения</summary>
        public string Warning { get; set; }

        /// <summary>Free space is what the total leaves after the used part, never below zero.</summary>
        public long FreeSpace
        {
            get { return TotalSpace > UsedSpace ? TotalSpace - UsedSpace : 0; }
        }
    }
}
