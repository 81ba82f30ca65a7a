namespace ScriptManagerServer.Core.SQLServerHelper {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DbServerSizeInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerHelper")]
    public class DbServerSizeInfo : ScriptManagerServer.Core.SQLServerHelper.SQLBaseTableInfo {
        
        private long DataFileSizeField;
        
        private string DbNameField;
        
        private int IsAutoCloseField;
        
        private ScriptManagerServer.Core.SQLServerHelper.LastFullBackupInfo LastFullBackupInfoField;
        
        private long LogFileSizeField;
        
        private ScriptManagerServer.Core.SQLServerHelper.SelnorenRecoveryModel RecoveryModelField;
        
        private long UsedDataFileSpaceField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long DataFileSize {
            get {
                return this.DataFileSizeField;
            }
            set {
                this.DataFileSizeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DbName {
            get {
                return this.DbNameField;
            }
            set {
                this.DbNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IsAutoClose {
            get {
                return this.IsAutoCloseField;
            }
            set {
                this.IsAutoCloseField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.SQLServerHelper.LastFullBackupInfo LastFullBackupInfo {
            get {
                return this.LastFullBackupInfoField;
            }
            set {
                this.LastFullBackupInfoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long LogFileSize {
            get {
                return this.LogFileSizeField;
            }
            set {
                this.LogFileSizeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.SQLServerHelper.SelnorenRecoveryModel RecoveryModel {
            get {
                return this.RecoveryModelField;
            }
            set {
                this.RecoveryModelField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
