/*
 * Pairs a stored connection's id, name and declared type with its typed settings object. Callers
 * can read the settings as a folder or remote-storage connection, infer a type from the settings
 * class when the declared type is Unknown, or create empty settings for a given type.
 */
using System;

namespace ScriptManagerServer.Core.Types.Connections
{
    public class ConnectionInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public ConnectionType ConnectionType { get; set; }
        public BaseConnectionInfo Connection { get; set; }

        public FolderConnectionInfo GetAsFolderConnection()
        {
            // Throws both when Connection is another kind and when it is null.
            // GetAsRemoteStorageConnection instead returns null in those cases.
            FolderConnectionInfo folderConnectionInfo = Connection as FolderConnectionInfo;
            if (folderConnectionInfo == null)
                throw new InvalidCastException("Connectionmember  of BaseTaskInfo is not FolderConnectionInfo");

            return folderConnectionInfo;
        }

        public RemoteStorageConnectionInfo GetAsRemoteStorageConnection()
        {
            return Connection as RemoteStorageConnectionInfo;
        }

        public ConnectionType GetEffectiveType()
        {
            // A declared type other than Unknown wins even if it disagrees with the settings
            // class.
            if (ConnectionType != ConnectionType.Unknown)
                return ConnectionType;

            if (Connection is YandexDiskConnectionInfo)
                return ConnectionType.YandexDisk;

            if (Connection is FtpConnectionInfo)
                return ConnectionType.Ftp;

            if (Connection is SftpConnectionInfo)
                return ConnectionType.Sftp;

            if (Connection is GoogleDriveConnectionInfo)
                return ConnectionType.GoogleDrive;

            // Anything unmatched, including a null Connection, is treated as a folder.
            return ConnectionType.Folder;
        }

        public static BaseConnectionInfo CreateConnectionByType(ConnectionType type)
        {
            switch (type)
            {
                case ConnectionType.YandexDisk:
                    return new YandexDiskConnectionInfo();
                case ConnectionType.Ftp:
                    return new FtpConnectionInfo();
                case ConnectionType.Sftp:
                    return new SftpConnectionInfo();
                case ConnectionType.GoogleDrive:
                    return new GoogleDriveConnectionInfo();
                case ConnectionType.Folder:
                    return new FolderConnectionInfo();
                // Unknown and any other unlisted value throw instead of producing settings.
                default:
                    throw new ArgumentOutOfRangeException("type", "Unsupported connection type: " + type);
            }
        }
    }
}
