namespace ScriptManagerServer.Core.Types.Connections {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FolderConnectionInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types.Conne" +
        "ctions")]
    public class FolderConnectionInfo : ScriptManagerServer.Core.Types.Connections.BaseConnectionInfo {
        
        private string FolderField;
        
        private bool IsLocalFolderField;
        
        private bool IsWinAuthorizationField;
        
        private string PasswordField;
        
        private string UserField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Folder {
            get {
                return this.FolderField;
            }
            set {
                this.FolderField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLocalFolder {
            get {
                return this.IsLocalFolderField;
            }
            set {
                this.IsLocalFolderField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWinAuthorization {
            get {
                return this.IsWinAuthorizationField;
            }
            set {
                this.IsWinAuthorizationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
    }
}
