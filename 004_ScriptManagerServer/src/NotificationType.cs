/*
 * Notification kinds with fixed numbers for the data contract; each member is marked EnumMember so
 * it can be serialized, and Unknown, though listed last, is 0 and therefore the default.
 */
using System.Runtime.Serialization;

namespace ScriptManagerServer
{
    [DataContract]
    public enum NotificationType
    {
        [EnumMember]
        ScenarioFailed = 1,
        [EnumMember]
        NewSelnorenVersionReleased = 2,
        [EnumMember]
        FreeDiskSpaceReached = 3,
        [EnumMember]
        TrialAboutExpire = 4,
        [EnumMember]
        ShowUnreadStats = 5,
        [EnumMember]
        SubscriptionAboutExpire = 6,
        [EnumMember]
        EmailSendFailed = 7,

        [EnumMember]
        Unknown = 0,
    }
}
