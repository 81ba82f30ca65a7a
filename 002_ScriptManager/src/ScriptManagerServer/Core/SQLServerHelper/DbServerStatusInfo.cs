namespace ScriptManagerServer.Core.SQLServerHelper {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DbServerStatusInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerHelper")]
    public class DbServerStatusInfo : ScriptManagerServer.Core.SQLServerHelper.SQLBaseTableInfo {
        
        private bool IsSystemField;
        
        private string NameField;
        
        private ScriptManagerServer.Core.SQLServerHelper.DatabaseStatus StatusField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSystem {
            get {
                return this.IsSystemField;
            }
            set {
                this.IsSystemField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.SQLServerHelper.DatabaseStatus Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
}
