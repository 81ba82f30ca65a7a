namespace ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager
{
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlaScriptsExistingTable", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.ScriptManagerSe" +
        "rverCore.OlaScriptsManager")]
    public partial class OlaScriptsExistingTable : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager.ScriptsExistingStatus ScriptsExistingStatusField;
        
        private bool eCommandExecuteField;

        private bool eCommandLogField;

        private bool eDatabaseBackupField;

        private bool eDatabaseIntegrityCheckField;

        private bool eIndexOptimizeField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager.ScriptsExistingStatus ScriptsExistingStatus {
            get {
                return this.ScriptsExistingStatusField;
            }
            set {
                this.ScriptsExistingStatusField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool eCommandExecute {
            get {
                return this.eCommandExecuteField;
            }
            set {
                this.eCommandExecuteField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool eCommandLog {
            get {
                return this.eCommandLogField;
            }
            set {
                this.eCommandLogField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool eDatabaseBackup {
            get {
                return this.eDatabaseBackupField;
            }
            set {
                this.eDatabaseBackupField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool eDatabaseIntegrityCheck {
            get {
                return this.eDatabaseIntegrityCheckField;
            }
            set {
                this.eDatabaseIntegrityCheckField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool eIndexOptimize {
            get {
                return this.eIndexOptimizeField;
            }
            set {
                this.eIndexOptimizeField = value;
            }
        }
    }
}
