namespace ScriptManagerServer.Core.Types.Connections
{
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GoogleDriveConnectionInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types.Con" +
        "nections")]
    public partial class GoogleDriveConnectionInfo : ScriptManagerServer.Core.Types.Connections.RemoteStorageConnectionInfo {
        
        private string AccessTokenField;
        
        private string LoginField;
        
        private bool NeedReauthorizeField;
        
        private string RefreshTokenField;
        
        private string RootFolderIdField;
        
        private System.DateTime TokenExpiresField;
        
        private long TotalSpaceField;
        
        private long UsedSpaceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessToken {
            get {
                return this.AccessTokenField;
            }
            set {
                this.AccessTokenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Login {
            get {
                return this.LoginField;
            }
            set {
                this.LoginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedReauthorize {
            get {
                return this.NeedReauthorizeField;
            }
            set {
                this.NeedReauthorizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RefreshToken {
            get {
                return this.RefreshTokenField;
            }
            set {
                this.RefreshTokenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RootFolderId {
            get {
                return this.RootFolderIdField;
            }
            set {
                this.RootFolderIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TokenExpires {
            get {
                return this.TokenExpiresField;
            }
            set {
                this.TokenExpiresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalSpace {
            get {
                return this.TotalSpaceField;
            }
            set {
                this.TotalSpaceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long UsedSpace {
            get {
                return this.UsedSpaceField;
            }
            set {
                this.UsedSpaceField = value;
            }
        }
    }
}
