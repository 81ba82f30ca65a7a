#if !SCRIPTMANAGERSERVER // the server builds its own copy (004)
namespace ScriptManagerServer {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnreadNotificationsStat", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class UnreadNotificationsStat : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int CriticalCountField;
        
        private int ErrorCountField;
        
        private int InfoCountField;
        
        private int WarningCountField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CriticalCount {
            get {
                return this.CriticalCountField;
            }
            set {
                this.CriticalCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCount {
            get {
                return this.ErrorCountField;
            }
            set {
                this.ErrorCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InfoCount {
            get {
                return this.InfoCountField;
            }
            set {
                this.InfoCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WarningCount {
            get {
                return this.WarningCountField;
            }
            set {
                this.WarningCountField = value;
            }
        }
    }
}


namespace ScriptManagerServer {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class NotificationInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime CreationDateField;
        
        private string DataField;
        
        private string FullDescriptionField;
        
        private int IdField;
        
        private ScriptManagerServer.NotificationLevel LevelField;
        
        private string ServerNameField;
        
        private string ShortDescriptionField;
        
        private ScriptManagerServer.NotificationType TypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreationDate {
            get {
                return this.CreationDateField;
            }
            set {
                this.CreationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullDescription {
            get {
                return this.FullDescriptionField;
            }
            set {
                this.FullDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.NotificationLevel Level {
            get {
                return this.LevelField;
            }
            set {
                this.LevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShortDescription {
            get {
                return this.ShortDescriptionField;
            }
            set {
                this.ShortDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.NotificationType Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
}
#endif


namespace ScriptManagerServer.Core.Types {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public partial class ServerInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BackupPathField;
        
        private string CommentField;
        
        private string ConnectionErrorDescriptionField;
        
        private ScriptManagerServer.Core.Types.ConnectionStatus ConnectionStatusField;
        
        private string EditionField;
        
        private int IdField;
        
        private Info InffoField;
        
        private bool IntegratedSecurityField;
        
        private bool IsPollingOptionsEnabledField;

        private ScriptManagerServer.SmError LastUpdateSqlExtentionErrCodeField;

        private int ExtUpdateFailCountField;

        private ScriptManagerServer.Core.Types.OutputMessageInfo[] LastUpdateSqlExtentionErrMessagesField;

        private string NameField;

        private bool NeedCreateSystemDbBackupField;

        private string PasswordField;
        
        private System.Nullable<bool> RebuildStoredProceduresField;
        
        private string ServerStringInfoField;
        
        private bool SupportsCompressionField;
        
        private bool UseCompressionField;
        
        private string UserField;
        
        private int VersionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupPath {
            get {
                return this.BackupPathField;
            }
            set {
                this.BackupPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                this.CommentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectionErrorDescription {
            get {
                return this.ConnectionErrorDescriptionField;
            }
            set {
                this.ConnectionErrorDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.Types.ConnectionStatus ConnectionStatus {
            get {
                return this.ConnectionStatusField;
            }
            set {
                this.ConnectionStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Edition {
            get {
                return this.EditionField;
            }
            set {
                this.EditionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServerInfo.Info Inffo {
            get {
                return this.InffoField;
            }
            set {
                this.InffoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IntegratedSecurity {
            get {
                return this.IntegratedSecurityField;
            }
            set {
                this.IntegratedSecurityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPollingOptionsEnabled {
            get {
                return this.IsPollingOptionsEnabledField;
            }
            set {
                this.IsPollingOptionsEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExtUpdateFailCount {
            get {
                return this.ExtUpdateFailCountField;
            }
            set {
                this.ExtUpdateFailCountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.SmError LastUpdateSqlExtentionErrCode {
            get {
                return this.LastUpdateSqlExtentionErrCodeField;
            }
            set {
                this.LastUpdateSqlExtentionErrCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.Types.OutputMessageInfo[] LastUpdateSqlExtentionErrMessages {
            get {
                return this.LastUpdateSqlExtentionErrMessagesField;
            }
            set {
                this.LastUpdateSqlExtentionErrMessagesField = value;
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
        public bool NeedCreateSystemDbBackup {
            get {
                return this.NeedCreateSystemDbBackupField;
            }
            set {
                this.NeedCreateSystemDbBackupField = value;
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
        public System.Nullable<bool> RebuildStoredProcedures {
            get {
                return this.RebuildStoredProceduresField;
            }
            set {
                this.RebuildStoredProceduresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerStringInfo {
            get {
                return this.ServerStringInfoField;
            }
            set {
                this.ServerStringInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportsCompression {
            get {
                return this.SupportsCompressionField;
            }
            set {
                this.SupportsCompressionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseCompression {
            get {
                return this.UseCompressionField;
            }
            set {
                this.UseCompressionField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="ServerInfo.Info", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public partial class Info : object, System.Runtime.Serialization.IExtensibleDataObject {
            
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            private int CnfField;
            
            private int DrField;
            
            private string EdField;
            
            private int ErrField;
            
            private ScriptManagerServer.Core.Types.OutputMessageInfo[] MessagesField;
            
            private System.DateTime SdField;
            
            private int TypeField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int Cnf {
                get {
                    return this.CnfField;
                }
                set {
                    this.CnfField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int Dr {
                get {
                    return this.DrField;
                }
                set {
                    this.DrField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Ed {
                get {
                    return this.EdField;
                }
                set {
                    this.EdField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int Err {
                get {
                    return this.ErrField;
                }
                set {
                    this.ErrField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public OutputMessageInfo[] Messages {
                get {
                    return this.MessagesField;
                }
                set {
                    this.MessagesField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.DateTime Sd {
                get {
                    return this.SdField;
                }
                set {
                    this.SdField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int Type {
                get {
                    return this.TypeField;
                }
                set {
                    this.TypeField = value;
                }
            }
        }
    }

#if !SCRIPTMANAGERSERVER // the server builds its own copy (004)
    [System.Runtime.Serialization.DataContractAttribute(Name = "OutputMessageInfo", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OutputMessageInfo : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private bool IsErrorField;

        private string MessageField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsError {
            get {
                return this.IsErrorField;
            }
            set {
                this.IsErrorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
    }
#endif
}


namespace ScriptManagerServer.Core.Types {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DbSizeInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class DbSizeInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime CheckPointField;
        
        private string DataBaseNameField;
        
        private long DataFileSizeField;
        
        private System.DateTime FirstCheckPointField;
        
        private long FirstUsedDataFileSpaceField;
        
        private System.DateTime LastCheckPointField;
        
        private long LastUsedDataFileSpaceField;
        
        private long LogFileSizeField;
        
        private int ServerIdField;
        
        private long UsedDataFileSpaceField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public string DataBaseName {
            get {
                return this.DataBaseNameField;
            }
            set {
                this.DataBaseNameField = value;
            }
        }
        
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
        public System.DateTime FirstCheckPoint {
            get {
                return this.FirstCheckPointField;
            }
            set {
                this.FirstCheckPointField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long FirstUsedDataFileSpace {
            get {
                return this.FirstUsedDataFileSpaceField;
            }
            set {
                this.FirstUsedDataFileSpaceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastCheckPoint {
            get {
                return this.LastCheckPointField;
            }
            set {
                this.LastCheckPointField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long LastUsedDataFileSpace {
            get {
                return this.LastUsedDataFileSpaceField;
            }
            set {
                this.LastUsedDataFileSpaceField = value;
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
        public int ServerId {
            get {
                return this.ServerIdField;
            }
            set {
                this.ServerIdField = value;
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
