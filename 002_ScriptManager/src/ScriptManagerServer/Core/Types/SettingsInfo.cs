namespace ScriptManagerServer.Core.Types {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SettingsInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public class SettingsInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AppCaptionField;
        
        private string ChatUserField;
        
        private bool CheckUpdateWhenAppStartedField;
        
        private string EmailNotificationReceiversField;
        
        private ScriptManagerServer.Core.Types.LanguageCode LanguageField;
        
        private System.DateTime LastSendAttemptPointField;
        
        private int LastSendResultCodeField;

        private string LastSendErrorTextField;
        
        private string ProxyStringField;
        
        private bool SmtpNotificationEnableField;

        private string SmtpPasswordField;
        
        private int SmtpPortField;

        private string SmtpSenderDisplayNameField;
        
        private string SmtpSenderEmailField;
        
        private string SmtpServerField;
        
        private bool SmtpUseSslField;

        private string SmtpUserField;
        
        private int TimeOfLifeBackupHisoryRecordsField;
        
        private int TimeOfLifeDbSizeRecordsField;
        
        private int TimeOfLifeServiceLogRecordsField;
        
        private bool UseSystemSmptAccountField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AppCaption {
            get {
                return this.AppCaptionField;
            }
            set {
                this.AppCaptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ChatUser {
            get {
                return this.ChatUserField;
            }
            set {
                this.ChatUserField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckUpdateWhenAppStarted {
            get {
                return this.CheckUpdateWhenAppStartedField;
            }
            set {
                this.CheckUpdateWhenAppStartedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailNotificationReceivers {
            get {
                return this.EmailNotificationReceiversField;
            }
            set {
                this.EmailNotificationReceiversField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.Types.LanguageCode Language {
            get {
                return this.LanguageField;
            }
            set {
                this.LanguageField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastSendAttemptPoint {
            get {
                return this.LastSendAttemptPointField;
            }
            set {
                this.LastSendAttemptPointField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LastSendResultCode {
            get {
                return this.LastSendResultCodeField;
            }
            set {
                this.LastSendResultCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LastSendErrorText {
            get {
                return this.LastSendErrorTextField;
            }
            set {
                this.LastSendErrorTextField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ProxyString {
            get {
                return this.ProxyStringField;
            }
            set {
                this.ProxyStringField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SmtpNotificationEnable {
            get {
                return this.SmtpNotificationEnableField;
            }
            set {
                this.SmtpNotificationEnableField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SmtpPassword {
            get {
                return this.SmtpPasswordField;
            }
            set {
                this.SmtpPasswordField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SmtpPort {
            get {
                return this.SmtpPortField;
            }
            set {
                this.SmtpPortField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SmtpSenderDisplayName {
            get {
                return this.SmtpSenderDisplayNameField;
            }
            set {
                this.SmtpSenderDisplayNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SmtpSenderEmail {
            get {
                return this.SmtpSenderEmailField;
            }
            set {
                this.SmtpSenderEmailField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SmtpServer {
            get {
                return this.SmtpServerField;
            }
            set {
                this.SmtpServerField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SmtpUseSsl {
            get {
                return this.SmtpUseSslField;
            }
            set {
                this.SmtpUseSslField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SmtpUser {
            get {
                return this.SmtpUserField;
            }
            set {
                this.SmtpUserField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeOfLifeBackupHisoryRecords {
            get {
                return this.TimeOfLifeBackupHisoryRecordsField;
            }
            set {
                this.TimeOfLifeBackupHisoryRecordsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeOfLifeDbSizeRecords {
            get {
                return this.TimeOfLifeDbSizeRecordsField;
            }
            set {
                this.TimeOfLifeDbSizeRecordsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeOfLifeServiceLogRecords {
            get {
                return this.TimeOfLifeServiceLogRecordsField;
            }
            set {
                this.TimeOfLifeServiceLogRecordsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseSystemSmptAccount {
            get {
                return this.UseSystemSmptAccountField;
            }
            set {
                this.UseSystemSmptAccountField = value;
            }
        }
    }
}
