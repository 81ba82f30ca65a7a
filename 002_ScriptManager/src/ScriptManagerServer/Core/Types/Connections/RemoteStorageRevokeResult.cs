/*
 * Outcomes of a remote storage revoke, as a data contract whose members are serialized by name.
 */
using System.Runtime.Serialization;

namespace ScriptManagerServer.Core.Types.Connections
{
    [DataContract]
    public enum RemoteStorageRevokeResult
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Revoked = 1,
        [EnumMember]
        AlreadyInvalid = 2,
        [EnumMember]
        NotRevocable = 3,
        [EnumMember]
        Failed = 4,
        [EnumMember]
        Skipped = 5,
    }
}
