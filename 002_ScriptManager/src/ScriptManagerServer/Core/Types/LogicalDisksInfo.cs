namespace ScriptManagerServer.Core.Types {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogicalDisksInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public class LogicalDisksInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long AvailableSizeField;
        
        private long AvailableSpaceLimitField;
        
        private System.DateTime CheckPointField;
        
        private bool DiskIsAttachedField;

        private string DiskNameField;
        
        private long DriveSerialNumberField;
        
        private int ServerIDField;
        
        private long TotalSizeField;
        
        private bool UseNotifyField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long AvailableSize {
            get {
                return this.AvailableSizeField;
            }
            set {
                this.AvailableSizeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long AvailableSpaceLimit {
            get {
                return this.AvailableSpaceLimitField;
            }
            set {
                this.AvailableSpaceLimitField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CheckPoint {
            get {
                return this.CheckPointField;
            }
            set {
                this.CheckPointField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool DiskIsAttached {
            get {
                return this.DiskIsAttachedField;
            }
            set {
                this.DiskIsAttachedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DiskName {
            get {
                return this.DiskNameField;
            }
            set {
                this.DiskNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long DriveSerialNumber {
            get {
                return this.DriveSerialNumberField;
            }
            set {
                this.DriveSerialNumberField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ServerID {
            get {
                return this.ServerIDField;
            }
            set {
                this.ServerIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalSize {
            get {
                return this.TotalSizeField;
            }
            set {
                this.TotalSizeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseNotify {
            get {
                return this.UseNotifyField;
            }
            set {
                this.UseNotifyField = value;
            }
        }
    }
}
