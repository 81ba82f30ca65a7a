namespace ScriptManagerServer.Core.Types {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogicalDisksInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public partial class LogicalDisksInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long AvailableSizeField;
        
        private long AvailableSpaceLimitField;
        
        private System.DateTime CheckPointField;
        
        private bool DiskIsAttachedField;
        
        private string DiskNameField;
        
        private long DriveSerialNumberField;
        
        private int ServerIDField;
        
        private long TotalSizeField;
        
        private bool UseNotifyField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AvailableSize {
            get {
                return this.AvailableSizeField;
            }
            set {
                this.AvailableSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AvailableSpaceLimit {
            get {
                return this.AvailableSpaceLimitField;
            }
            set {
                this.AvailableSpaceLimitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CheckPoint {
            get {
                return this.CheckPointField;
            }
            set {
                this.CheckPointField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DiskIsAttached {
            get {
                return this.DiskIsAttachedField;
            }
            set {
                this.DiskIsAttachedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DiskName {
            get {
                return this.DiskNameField;
            }
            set {
                this.DiskNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DriveSerialNumber {
            get {
                return this.DriveSerialNumberField;
            }
            set {
                this.DriveSerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ServerID {
            get {
                return this.ServerIDField;
            }
            set {
                this.ServerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalSize {
            get {
                return this.TotalSizeField;
            }
            set {
                this.TotalSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseNotify {
            get {
                return this.UseNotifyField;
            }
            set {
                this.UseNotifyField = value;
            }
        }
    }
}


#if !SCRIPTMANAGERSERVER // the server builds its own copy (004)
namespace ScriptManagerServer.Core.Types {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerFolderInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public partial class ServerFolderInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string[] DisksField;
        
        private string[] FilesField;
        
        private string[] FoldersField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Disks {
            get {
                return this.DisksField;
            }
            set {
                this.DisksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Files {
            get {
                return this.FilesField;
            }
            set {
                this.FilesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Folders {
            get {
                return this.FoldersField;
            }
            set {
                this.FoldersField = value;
            }
        }
    }
}
#endif


namespace ScriptManagerServer.Core.SQLServerHelper {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DbServerSizeInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerHelper" +
        "")]
    public partial class DbServerSizeInfo : SQLBaseTableInfo {
        
        private long DataFileSizeField;
        
        private string DbNameField;
        
        private int IsAutoCloseField;
        
        private LastFullBackupInfo LastFullBackupInfoField;
        
        private long LogFileSizeField;
        
        private SelnorenRecoveryModel RecoveryModelField;
        
        private long UsedDataFileSpaceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DataFileSize {
            get {
                return this.DataFileSizeField;
            }
            set {
                this.DataFileSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DbName {
            get {
                return this.DbNameField;
            }
            set {
                this.DbNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsAutoClose {
            get {
                return this.IsAutoCloseField;
            }
            set {
                this.IsAutoCloseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LastFullBackupInfo LastFullBackupInfo {
            get {
                return this.LastFullBackupInfoField;
            }
            set {
                this.LastFullBackupInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long LogFileSize {
            get {
                return this.LogFileSizeField;
            }
            set {
                this.LogFileSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SelnorenRecoveryModel RecoveryModel {
            get {
                return this.RecoveryModelField;
            }
            set {
                this.RecoveryModelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long UsedDataFileSpace {
            get {
                return this.UsedDataFileSpaceField;
            }
            set {
                this.UsedDataFileSpaceField = value;
            }
        }
    }
}


namespace ScriptManagerServer.Core.SQLServerHelper {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DbServerFullInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerHelper" +
        "")]
    public partial class DbServerFullInfo : SQLBaseTableInfo {
        
        private System.DateTime LastBackupDataFileField;
        
        private System.DateTime LastBackupLogFileField;
        
        private decimal MbDataFileSizeTotalField;
        
        private decimal MbDataFileSizeUsedField;
        
        private decimal MbLogFileSizeTotalField;
        
        private decimal MbLogFileSizeUsedField;
        
        private string RecoveryModelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastBackupDataFile {
            get {
                return this.LastBackupDataFileField;
            }
            set {
                this.LastBackupDataFileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastBackupLogFile {
            get {
                return this.LastBackupLogFileField;
            }
            set {
                this.LastBackupLogFileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MbDataFileSizeTotal {
            get {
                return this.MbDataFileSizeTotalField;
            }
            set {
                this.MbDataFileSizeTotalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MbDataFileSizeUsed {
            get {
                return this.MbDataFileSizeUsedField;
            }
            set {
                this.MbDataFileSizeUsedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MbLogFileSizeTotal {
            get {
                return this.MbLogFileSizeTotalField;
            }
            set {
                this.MbLogFileSizeTotalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MbLogFileSizeUsed {
            get {
                return this.MbLogFileSizeUsedField;
            }
            set {
                this.MbLogFileSizeUsedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveryModel {
            get {
                return this.RecoveryModelField;
            }
            set {
                this.RecoveryModelField = value;
            }
        }
    }
}


#if !SCRIPTMANAGERSERVER // the server builds its own copy (004)
namespace ScriptManagerServer.Core.SQLServerHelper {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DbServerStatusInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerHelper" +
        "")]
    public partial class DbServerStatusInfo : SQLBaseTableInfo {
        
        private bool IsSystemField;
        
        private string NameField;
        
        private DatabaseStatus StatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSystem {
            get {
                return this.IsSystemField;
            }
            set {
                this.IsSystemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DatabaseStatus Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
}


namespace ScriptManagerServer.Core.SQLServerHelper {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FullBackupBlockInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerHelper" +
        "")]
    public partial class FullBackupBlockInfo : SQLBaseTableInfo {
        
        private string BackupNameField;
        
        private System.DateTime CreationField;
        
        private string DbNameField;
        
        private int PositionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupName {
            get {
                return this.BackupNameField;
            }
            set {
                this.BackupNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Creation {
            get {
                return this.CreationField;
            }
            set {
                this.CreationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DbName {
            get {
                return this.DbNameField;
            }
            set {
                this.DbNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Position {
            get {
                return this.PositionField;
            }
            set {
                this.PositionField = value;
            }
        }
    }
}
#endif


namespace ScriptManagerServer.Core.SQLServerHelper {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BackupFileInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerHelper" +
        "")]
    public partial class BackupFileInfo : SQLBaseTableInfo {
        
        private System.DateTime BackupStartField;
        
        private ScriptManagerServer.Core.Types.BackupType BackupTypeField;
        
        private string FileField;
        
        private string FirstLsnField;
        
        private string LastLsnField;
        
        private int PositionField;
        
        private System.Nullable<System.DateTime> StopAtField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime BackupStart {
            get {
                return this.BackupStartField;
            }
            set {
                this.BackupStartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.Types.BackupType BackupType {
            get {
                return this.BackupTypeField;
            }
            set {
                this.BackupTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string File {
            get {
                return this.FileField;
            }
            set {
                this.FileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstLsn {
            get {
                return this.FirstLsnField;
            }
            set {
                this.FirstLsnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastLsn {
            get {
                return this.LastLsnField;
            }
            set {
                this.LastLsnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Position {
            get {
                return this.PositionField;
            }
            set {
                this.PositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> StopAt {
            get {
                return this.StopAtField;
            }
            set {
                this.StopAtField = value;
            }
        }
    }
}


namespace ScriptManagerServer.Core.SQLServerHelper {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LastFullBackupInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerHelper" +
        "")]
    public partial class LastFullBackupInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool BackupFileExistsField;
        
        private string FullFileNameField;
        
        private string LastLogBackupLsnField;
        
        private NeedBackupReason ReasonTypeField;
        
        private System.Nullable<System.DateTime> TimeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BackupFileExists {
            get {
                return this.BackupFileExistsField;
            }
            set {
                this.BackupFileExistsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullFileName {
            get {
                return this.FullFileNameField;
            }
            set {
                this.FullFileNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastLogBackupLsn {
            get {
                return this.LastLogBackupLsnField;
            }
            set {
                this.LastLogBackupLsnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NeedBackupReason ReasonType {
            get {
                return this.ReasonTypeField;
            }
            set {
                this.ReasonTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Time {
            get {
                return this.TimeField;
            }
            set {
                this.TimeField = value;
            }
        }
    }
}


namespace ScriptManagerServer.Core.Types.Connections {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseConnectionInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types.Connect" +
        "ions")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(YandexDiskConnectionInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FolderConnectionInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FtpConnectionInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GoogleDriveConnectionInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RemoteStorageConnectionInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SftpConnectionInfo))]
    public partial class BaseConnectionInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
}


namespace ScriptManagerServer.Core.Types.Connections {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FolderConnectionInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types.Connect" +
        "ions")]
    public partial class FolderConnectionInfo : BaseConnectionInfo {
        
        private string FolderField;
        
        private bool IsLocalFolderField;
        
        private bool IsWinAuthorizationField;
        
        private string PasswordField;
        
        private string UserField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Folder {
            get {
                return this.FolderField;
            }
            set {
                this.FolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLocalFolder {
            get {
                return this.IsLocalFolderField;
            }
            set {
                this.IsLocalFolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWinAuthorization {
            get {
                return this.IsWinAuthorizationField;
            }
            set {
                this.IsWinAuthorizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
    }
}


#if !SCRIPTMANAGERSERVER // the server builds its own copy (004)
namespace ScriptManagerServer.Core.Types.Connections {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteStorageConnectionInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types.Connect" +
        "ions")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(YandexDiskConnectionInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FtpConnectionInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SftpConnectionInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GoogleDriveConnectionInfo))]
    public partial class RemoteStorageConnectionInfo : BaseConnectionInfo {
        
        private bool EncryptFilesField;
        
        private string EncryptionPasswordField;
        
        private int RetryCountField;
        
        private string RootFolderField;
        
        private bool StopOnErrorField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EncryptFiles {
            get {
                return this.EncryptFilesField;
            }
            set {
                this.EncryptFilesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EncryptionPassword {
            get {
                return this.EncryptionPasswordField;
            }
            set {
                this.EncryptionPasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RetryCount {
            get {
                return this.RetryCountField;
            }
            set {
                this.RetryCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RootFolder {
            get {
                return this.RootFolderField;
            }
            set {
                this.RootFolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopOnError {
            get {
                return this.StopOnErrorField;
            }
            set {
                this.StopOnErrorField = value;
            }
        }
    }
}
#endif


namespace ScriptManagerServer.Core.Types.Connections {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YandexDiskConnectionInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types.Connect" +
        "ions")]
    public partial class YandexDiskConnectionInfo : RemoteStorageConnectionInfo {
        
        private string AccessTokenField;
        
        private string LoginField;
        
        private bool NeedReauthorizeField;
        
        private string RefreshTokenField;
        
        private System.DateTime TokenExpiresField;
        
        private long TotalSpaceField;
        
        private long UsedSpaceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessToken {
            get {
                return this.AccessTokenField;
            }
            set {
                this.AccessTokenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Login {
            get {
                return this.LoginField;
            }
            set {
                this.LoginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedReauthorize {
            get {
                return this.NeedReauthorizeField;
            }
            set {
                this.NeedReauthorizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RefreshToken {
            get {
                return this.RefreshTokenField;
            }
            set {
                this.RefreshTokenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TokenExpires {
            get {
                return this.TokenExpiresField;
            }
            set {
                this.TokenExpiresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalSpace {
            get {
                return this.TotalSpaceField;
            }
            set {
                this.TotalSpaceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long UsedSpace {
            get {
                return this.UsedSpaceField;
            }
            set {
                this.UsedSpaceField = value;
            }
        }
    }
}


namespace ScriptManagerServer.Core.Types.Connections {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FtpConnectionInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types.Connect" +
        "ions")]
    public partial class FtpConnectionInfo : RemoteStorageConnectionInfo {
        
        private bool AcceptAnyCertificateField;
        
        private bool ClearDataChannelField;
        
        private string HostField;
        
        private bool ImplicitTlsField;
        
        private bool PassiveField;
        
        private string PasswordField;
        
        private int PortField;
        
        private bool UseTlsField;
        
        private string UserField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClearDataChannel {
            get {
                return this.ClearDataChannelField;
            }
            set {
                this.ClearDataChannelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Host {
            get {
                return this.HostField;
            }
            set {
                this.HostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImplicitTls {
            get {
                return this.ImplicitTlsField;
            }
            set {
                this.ImplicitTlsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Passive {
            get {
                return this.PassiveField;
            }
            set {
                this.PassiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Port {
            get {
                return this.PortField;
            }
            set {
                this.PortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AcceptAnyCertificate {
            get {
                return this.AcceptAnyCertificateField;
            }
            set {
                this.AcceptAnyCertificateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseTls {
            get {
                return this.UseTlsField;
            }
            set {
                this.UseTlsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
    }
}


namespace ScriptManagerServer.Core.Types.Connections {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SftpConnectionInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types.Connect" +
        "ions")]
    public partial class SftpConnectionInfo : RemoteStorageConnectionInfo {
        
        private string HostField;
        
        private string HostKeyFingerprintField;
        
        private string KeyFileField;
        
        private string KeyPassphraseField;
        
        private string PasswordField;
        
        private int PortField;
        
        private bool UseKeyFileField;
        
        private string UserField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Host {
            get {
                return this.HostField;
            }
            set {
                this.HostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostKeyFingerprint {
            get {
                return this.HostKeyFingerprintField;
            }
            set {
                this.HostKeyFingerprintField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeyFile {
            get {
                return this.KeyFileField;
            }
            set {
                this.KeyFileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeyPassphrase {
            get {
                return this.KeyPassphraseField;
            }
            set {
                this.KeyPassphraseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Port {
            get {
                return this.PortField;
            }
            set {
                this.PortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseKeyFile {
            get {
                return this.UseKeyFileField;
            }
            set {
                this.UseKeyFileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
    }
}
