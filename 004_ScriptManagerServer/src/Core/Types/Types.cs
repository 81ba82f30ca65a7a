/*
 * Defines the data objects the server passes around: output messages, schedule descriptions,
 * folder listings, 1C platform details, infobase lock state, recovery records and the settings of
 * a DT upload task. Classes marked DataContract expose only their DataMember properties to
 * DataContractSerializer. OneCClusterLockRecovery embeds an OneCInfobaseLockState as
 * PreviousState, so that state is serialized inside the recovery record. Task1CDtUploadParams is a
 * plain settings holder whose constructor fills in working defaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ScriptManagerServer.Core.Types
{
    [DataContract]
    public class OutputMessageInfo
    {
        /// <summary>
        /// Sets IsError to false explicitly and leaves Message null, so a default instance reads as
        /// a non-error message with no text.
        /// </summary>
        public OutputMessageInfo()
        {
            IsError = false;
        }

        /// <summary>
        /// Fills both properties in one step, the usual way to build an error or informational
        /// line.
        /// </summary>
        public OutputMessageInfo(bool isError, string message)
        {
            IsError = isError;
            Message = message;
        }

        [DataMember]
        public bool IsError { get; set; }

        [DataMember]
        public string Message { get; set; }
    }

    [DataContract]
    public class ScheduleInfo
    {
        /// <summary>
        /// Only the id and object type are set here; Enabled stays false, and XmlForm, CronStrings
        /// and every description stay null until assigned.
        /// </summary>
        public ScheduleInfo(int objectId, ScheduleObjectType type)
        {
            ObjectId = objectId;
            ObjectType = type;
        }

        [DataMember]
        public int ObjectId { get; set; }

        [DataMember]
        public ScheduleObjectType ObjectType { get; set; }

        [DataMember]
        public bool Enabled { get; set; }

        [DataMember]
        public string XmlForm { get; set; }

        /// <summary>
        /// The list is never created by the class, so adding to it before assigning a list throws
        /// NullReferenceException.
        /// </summary>
        [DataMember]
        public List<string> CronStrings { get; set; }

        [DataMember]
        public string HumanDescription_Rus { get; set; }

        [DataMember]
        public string HumanDescription_Eng { get; set; }

        [DataMember]
        public string HumanDescription_Loc { get; set; }

        /// <summary>
        /// Keeps code outside the class from creating a schedule without an id and type.
        /// </summary>
        private ScheduleInfo() { }

    }

    /// <summary>
    /// Internal counterpart of ScheduleInfo with the same fields, but it holds one CronString
    /// instead of a list and carries no serialization attributes.
    /// </summary>
    internal class ScheduleTriggerInfo
    {
        public int ObjectId { get; set; }

        public ScheduleObjectType ObjectType { get; set; }

        public bool Enabled { get; set; }

        public string XmlForm { get; set; }

        public string CronString { get; set; }

        public string HumanDescription_Rus { get; set; }
        public string HumanDescription_Eng { get; set; }
        public string HumanDescription_Loc { get; set; }
    }

    /// <summary>
    /// Has no constructor, so all three lists are null until a caller assigns them.
    /// </summary>
    public class ServerFolderInfo
    {
        public List<string> Disks { get; set; }
        public List<string> Folders { get; set; }
        public List<string> Files { get; set; }

    }

    public class OneCPlatformInfo
    {
        public string Version { get; set; }
        public int Bits { get; set; }
        public string BinPath { get; set; }
        public bool HasDesigner { get; set; }
        public bool HasRac { get; set; }
        public bool HasRas { get; set; }
        public string Source { get; set; }

        /// <summary>
        /// Returns true only when both RAC and RAS are present; if either one is missing, the
        /// result is false.
        /// </summary>
        public bool CanAdministerCluster()
        {
            return HasRac && HasRas;
        }

        public override string ToString()
        {
            // For example, Version "8.3.1", Bits 64 and BinPath "C:\bin" give "8.3.1 (64 бит)
            // C:\bin".
            return string.Format("{0} ({1} бит) {2}", Version, Bits, BinPath);
        }
    }

    [DataContract]
    public class OneCInfobaseLockState
    {
        [DataMember]
        public bool SessionsDeny { get; set; }

        [DataMember]
        public bool ScheduledJobsDeny { get; set; }

        [DataMember]
        public string DeniedFrom { get; set; }

        [DataMember]
        public string DeniedTo { get; set; }

        [DataMember]
        public string DeniedMessage { get; set; }

        [DataMember]
        public string PermissionCode { get; set; }

        /// <summary>
        /// Copies each property one by one; since all of them are bool or immutable string, later
        /// changes to the copy never affect the original.
        /// </summary>
        public OneCInfobaseLockState Clone()
        {
            return new OneCInfobaseLockState
            {
                SessionsDeny = SessionsDeny,
                ScheduledJobsDeny = ScheduledJobsDeny,
                DeniedFrom = DeniedFrom,
                DeniedTo = DeniedTo,
                DeniedMessage = DeniedMessage,
                PermissionCode = PermissionCode
            };
        }
    }

    [DataContract]
    public class OneCClusterLockRecovery
    {
        /// <summary>
        /// Type tag string that names this kind of recovery record.
        /// </summary>
        public const string ACTION_TYPE = "OneCClusterLock";

        [DataMember]
        public string PlatformBinPath { get; set; }

        [DataMember]
        public string ServerName { get; set; }

        [DataMember]
        public int ServerPort { get; set; }

        [DataMember]
        public string AgentAddress { get; set; }

        [DataMember]
        public string RasAddress { get; set; }

        [DataMember]
        public int RasMode { get; set; }

        [DataMember]
        public string InfobaseName { get; set; }

        [DataMember]
        public string InfobaseUser { get; set; }

        [DataMember]
        public string InfobasePassword { get; set; }

        [DataMember]
        public string ClusterUser { get; set; }

        [DataMember]
        public string ClusterPassword { get; set; }

        /// <summary>
        /// Lock settings that held before the change, kept together with the connection data needed
        /// to reach the cluster and infobase.
        /// </summary>
        [DataMember]
        public OneCInfobaseLockState PreviousState { get; set; }

        public string Describe()
        {
            // For example, InfobaseName "base", ServerName "srv" and ServerPort 1541 give "base на
            // srv:1541".
            return string.Format("{0} на {1}:{2}", InfobaseName, ServerName, ServerPort);
        }
    }

    [DataContract]
    public class OneCFileCommandRecovery
    {
        public const string ACTION_TYPE = "OneCFileCommand";

        [DataMember]
        public string Command { get; set; }

        [DataMember]
        public string InfobaseFolder { get; set; }

        [DataMember]
        public string Secret { get; set; }

        public string Describe()
        {
            // A null or empty folder falls back to the fixed generic label, so the method never
            // returns null.
            if (!string.IsNullOrEmpty(InfobaseFolder))
            {
                return InfobaseFolder;
            }
            return "файловая база";
        }
    }
    public class Task1CDtUploadParams
    {
        public const string CMD_MACRO_PLATFORM = "%platform%";
        public const string CMD_MACRO_INFOBASE = "%infobase%";
        public const string CMD_MACRO_USER = "%user%";
        public const string CMD_MACRO_PASSWORD = "%password%";
        /// <summary>
        /// Used as the ServerPort default in the constructor.
        /// </summary>
        public const int DEFAULT_SERVER_PORT = 1541;
        public const int DEFAULT_TIMEOUT_MINUTES = 180;
        public const int DEFAULT_WAIT_MINUTES = 5;

        /// <summary>
        /// Defaults: a file infobase, port 1541, a service access account, a 180-minute timeout,
        /// disconnecting users, waiting 5 minutes, starting a local RAS and denying scheduled jobs,
        /// with no forced file closing. Every string property stays null.
        /// </summary>
        public Task1CDtUploadParams()
        {
            InfobaseKind = OneCInfobaseKind.File;
            ServerPort = DEFAULT_SERVER_PORT;
            AccessAccountKind = OneCAccessAccountKind.Service;
            TimeoutMinutes = DEFAULT_TIMEOUT_MINUTES;
            DisconnectUsers = true;
            WaitMinutes = DEFAULT_WAIT_MINUTES;
            RasMode = OneCRasMode.StartLocal;
            DenyScheduledJobs = true;
            ForceCloseFiles = false;
        }

        public OneCInfobaseKind InfobaseKind { get; set; }
        public string FileFolder { get; set; }
        public string ServerName { get; set; }
        public int ServerPort { get; set; }
        public string InfobaseName { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public string PlatformVersion { get; set; }
        public string PlatformBinPath { get; set; }
        public string ManualExePath { get; set; }
        public string DtFolder { get; set; }
        public string DtFileName { get; set; }
        public OneCAccessAccountKind AccessAccountKind { get; set; }
        public string AccessUser { get; set; }
        public string AccessPassword { get; set; }
        public int TimeoutMinutes { get; set; }
        public bool DisconnectUsers { get; set; }
        public int WaitMinutes { get; set; }
        public string UserMessage { get; set; }
        public string PermissionCode { get; set; }
        public OneCRasMode RasMode { get; set; }
        public string AgentAddress { get; set; }
        public string RasAddress { get; set; }
        public string ClusterUser { get; set; }
        public string ClusterPassword { get; set; }
        public bool DenyScheduledJobs { get; set; }
        public bool ForceCloseFiles { get; set; }
        public string FileDisconnectCommand { get; set; }
        public string FileUnlockCommand { get; set; }

        /// <summary>
        /// Compares InfobaseKind with File only; because IsServerInfobase compares with Server, at
        /// most one of the two returns true.
        /// </summary>
        public bool IsFileInfobase()
        {
            return InfobaseKind == OneCInfobaseKind.File;
        }

        public bool IsServerInfobase()
        {
            return InfobaseKind == OneCInfobaseKind.Server;
        }
    }
}
