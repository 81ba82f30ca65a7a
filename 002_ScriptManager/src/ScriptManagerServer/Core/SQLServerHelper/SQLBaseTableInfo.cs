namespace ScriptManagerServer.Core.SQLServerHelper {
    using System.Runtime.Serialization;
    
    
    // Client side of the service's SQLBaseTableInfo (the base of the rows it reads from SQL Server): no data members of its own.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SQLBaseTableInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerHelper" +
        "")]
    public partial class SQLBaseTableInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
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
