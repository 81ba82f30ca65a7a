namespace ScriptManagerServer.Core.SQLServerHelper {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LastFullBackupInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerH" +
        "elper")]
    public class LastFullBackupInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool BackupFileExistsField;
        
        private string FullFileNameField;
        
        private string LastLogBackupLsnField;
        
        private ScriptManagerServer.Core.SQLServerHelper.NeedBackupReason ReasonTypeField;
        
        private System.Nullable<System.DateTime> TimeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BackupFileExists {
            get {
                return this.BackupFileExistsField;
            }
            set {
                this.BackupFileExistsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FullFileName {
            get {
                return this.FullFileNameField;
            }
            set {
                this.FullFileNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LastLogBackupLsn {
            get {
                return this.LastLogBackupLsnField;
            }
            set {
                this.LastLogBackupLsnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.SQLServerHelper.NeedBackupReason ReasonType {
            get {
                return this.ReasonTypeField;
            }
            set {
                this.ReasonTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
