namespace ScriptManagerServer.Core.Types.Connections {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseConnectionInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types.Conne" +
        "ctions")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScriptManagerServer.Core.Types.Connections.FolderConnectionInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScriptManagerServer.Core.Types.Connections.SftpConnectionInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScriptManagerServer.Core.Types.Connections.GoogleDriveConnectionInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScriptManagerServer.Core.Types.Connections.RemoteStorageConnectionInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScriptManagerServer.Core.Types.Connections.YandexDiskConnectionInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScriptManagerServer.Core.Types.Connections.FtpConnectionInfo))]
    public class BaseConnectionInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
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
