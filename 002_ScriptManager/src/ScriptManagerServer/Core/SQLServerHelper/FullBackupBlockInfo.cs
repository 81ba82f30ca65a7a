namespace ScriptManagerServer.Core.SQLServerHelper {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FullBackupBlockInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerHelper")]
    public class FullBackupBlockInfo : ScriptManagerServer.Core.SQLServerHelper.SQLBaseTableInfo {
        
        private string BackupNameField;
        
        private System.DateTime CreationField;
        
        private string DbNameField;
        
        private int PositionField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupName {
            get {
                return this.BackupNameField;
            }
            set {
                this.BackupNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Creation {
            get {
                return this.CreationField;
            }
            set {
                this.CreationField = value;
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
