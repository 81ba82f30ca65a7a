namespace ScriptManagerServer.Core.SQLServerHelper {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DbServerFullInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerHelper")]
    public class DbServerFullInfo : ScriptManagerServer.Core.SQLServerHelper.SQLBaseTableInfo {
        
        private System.DateTime LastBackupDataFileField;
        
        private System.DateTime LastBackupLogFileField;
        
        private decimal MbDataFileSizeTotalField;
        
        private decimal MbDataFileSizeUsedField;
        
        private decimal MbLogFileSizeTotalField;
        
        private decimal MbLogFileSizeUsedField;
        
        private string RecoveryModelField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastBackupDataFile {
            get {
                return this.LastBackupDataFileField;
            }
            set {
                this.LastBackupDataFileField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastBackupLogFile {
            get {
                return this.LastBackupLogFileField;
            }
            set {
                this.LastBackupLogFileField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MbDataFileSizeTotal {
            get {
                return this.MbDataFileSizeTotalField;
            }
            set {
                this.MbDataFileSizeTotalField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MbDataFileSizeUsed {
            get {
                return this.MbDataFileSizeUsedField;
            }
            set {
                this.MbDataFileSizeUsedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MbLogFileSizeTotal {
            get {
                return this.MbLogFileSizeTotalField;
            }
            set {
                this.MbLogFileSizeTotalField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MbLogFileSizeUsed {
            get {
                return this.MbLogFileSizeUsedField;
            }
            set {
                this.MbLogFileSizeUsedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
