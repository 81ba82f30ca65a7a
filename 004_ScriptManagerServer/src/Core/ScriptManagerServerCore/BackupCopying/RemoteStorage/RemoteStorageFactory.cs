/*
 * Picks the remote storage implementation that matches the connection's effective type. It gives
 * null when the info or its inner connection is missing.
 */
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    internal static class RemoteStorageFactory
    {
        public static IRemoteStorage Create(ConnectionInfo connectionInfo)
        {
            if (connectionInfo == null || connectionInfo.Connection == null) return null;
            switch (connectionInfo.GetEffectiveType())
            {
                case ConnectionType.YandexDisk: return new YandexDiskStorage(connectionInfo);
                case ConnectionType.Ftp: return new FtpStorage(connectionInfo);
                case ConnectionType.Sftp: return new SftpStorage(connectionInfo);
                case ConnectionType.GoogleDrive: return new GoogleDriveStorage(connectionInfo);
                // Any other type also gives null, so callers must check the result.
                default: return null;
            }
        }
    }
}
