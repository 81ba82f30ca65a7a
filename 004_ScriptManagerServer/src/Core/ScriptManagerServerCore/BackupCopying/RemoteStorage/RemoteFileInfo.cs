using System;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    /// <summary>
    /// Файл в хранилище; путь относительно папки подключения, время - местное.
    /// </summary>
    internal class RemoteFileInfo
    {
        public string RelativePath { get; set; }
        public string Name { get; set; }
        public long Size { get; set; }
        public DateTime Modified { get; set; }
    }
}
