namespace ScriptManagerServer.Core.SQLServerHelper {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BackupFileInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerHelper")]
    public class BackupFileInfo : ScriptManagerServer.Core.SQLServerHelper.SQLBaseTableInfo {
        
        private System.DateTime BackupStartField;
        
        private ScriptManagerServer.Core.Types.BackupType BackupTypeField;
        
        private string FileField;
        
        private string FirstLsnField;
        
        private string LastLsnField;
        
        private int PositionField;
        
        private System.Nullable<System.DateTime> StopAtField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime BackupStart {
            get {
                return this.BackupStartField;
            }
            set {
                this.BackupStartField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.Types.BackupType BackupType {
            get {
                return this.BackupTypeField;
            }
            set {
                this.BackupTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string File {
            get {
                return this.FileField;
            }
            set {
                this.FileField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstLsn {
            get {
                return this.FirstLsnField;
            }
            set {
                this.FirstLsnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LastLsn {
            get {
                return this.LastLsnField;
            }
            set {
                this.LastLsnField = value;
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
