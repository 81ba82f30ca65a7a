/*
 * Connection kinds as a data contract; each member is serialized by its name rather than its
 * number.
 */
using System.Runtime.Serialization;

namespace ScriptManagerServer.Core.Types.Connections
{
    [DataContract]
    public enum ConnectionType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Folder = 1,
        [EnumMember]
        YandexDisk = 2,
        [EnumMember]
        Ftp = 3,
        [EnumMember]
        Sftp = 4,
        [EnumMember]
        GoogleDrive = 5,
    }
}
