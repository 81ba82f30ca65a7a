namespace ScriptManagerServer.Core.Types
{

#if false // the server and the GUI build 001's copies of these

    /// <summary>
    /// Информация о сервере.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ServerInfo : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BackupPathField;
        
        private string CommentField;
        
        private string ConnectionErrorDescriptionField;
        
        private ConnectionStatus ConnectionStatusField;
        
        private string EditionField;
        
        private int IdField;
        
        private ServerInfo.Info InffoField;
        
        private bool IntegratedSecurityField;
        
        private bool IsPollingOptionsEnabledField;
        
        private SmError LastUpdateSqlExtentionErrCodeField;
        
        private int ExtUpdateFailCountField;

        private OutputMessageInfo[] LastUpdateSqlExtentionErrMessagesField;

        private string NameField;
        
        private bool NeedCreateSystemDbBackupField;
        
        private string PasswordField;
        
        private System.Nullable<bool> RebuildStoredProceduresField;
        
        private string ServerStringInfoField;
        
        private bool SupportsCompressionField;
        
        private bool UseCompressionField;
        
        private string UserField;
        
        private int VersionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupPath {
            get {
                return this.BackupPathField;
            }
            set {
                this.BackupPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                this.CommentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectionErrorDescription {
            get {
                return this.ConnectionErrorDescriptionField;
            }
            set {
                this.ConnectionErrorDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ConnectionStatus ConnectionStatus {
            get {
                return this.ConnectionStatusField;
            }
            set {
                this.ConnectionStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Edition {
            get {
                return this.EditionField;
            }
            set {
                this.EditionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServerInfo.Info Inffo {
            get {
                return this.InffoField;
            }
            set {
                this.InffoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IntegratedSecurity {
            get {
                return this.IntegratedSecurityField;
            }
            set {
                this.IntegratedSecurityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPollingOptionsEnabled {
            get {
                return this.IsPollingOptionsEnabledField;
            }
            set {
                this.IsPollingOptionsEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExtUpdateFailCount
        {
            get
            {
                return this.ExtUpdateFailCountField;
            }
            set
            {
                this.ExtUpdateFailCountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmError LastUpdateSqlExtentionErrCode
        {
            get
            {
                return this.LastUpdateSqlExtentionErrCodeField;
            }
            set
            {
                this.LastUpdateSqlExtentionErrCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public OutputMessageInfo[] LastUpdateSqlExtentionErrMessages {
            get {
                return this.LastUpdateSqlExtentionErrMessagesField;
            }
            set {
                this.LastUpdateSqlExtentionErrMessagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedCreateSystemDbBackup {
            get {
                return this.NeedCreateSystemDbBackupField;
            }
            set {
                this.NeedCreateSystemDbBackupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RebuildStoredProcedures {
            get {
                return this.RebuildStoredProceduresField;
            }
            set {
                this.RebuildStoredProceduresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerStringInfo {
            get {
                return this.ServerStringInfoField;
            }
            set {
                this.ServerStringInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportsCompression {
            get {
                return this.SupportsCompressionField;
            }
            set {
                this.SupportsCompressionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseCompression {
            get {
                return this.UseCompressionField;
            }
            set {
                this.UseCompressionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }

        /// <summary>
        /// Дополнительная информация.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="ServerInfo.Info", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class Info : object, System.Runtime.Serialization.IExtensibleDataObject
        {
            
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            private int CnfField;
            
            private int DrField;
            
            private string EdField;
            
            private int ErrField;
            
            private OutputMessageInfo[] MessagesField;
            
            private System.DateTime SdField;
            
            private int TypeField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int Cnf {
                get {
                    return this.CnfField;
                }
                set {
                    this.CnfField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int Dr {
                get {
                    return this.DrField;
                }
                set {
                    this.DrField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Ed {
                get {
                    return this.EdField;
                }
                set {
                    this.EdField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int Err {
                get {
                    return this.ErrField;
                }
                set {
                    this.ErrField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public OutputMessageInfo[] Messages {
                get {
                    return this.MessagesField;
                }
                set {
                    this.MessagesField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.DateTime Sd {
                get {
                    return this.SdField;
                }
                set {
                    this.SdField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int Type {
                get {
                    return this.TypeField;
                }
                set {
                    this.TypeField = value;
                }
            }
        }
    }
    
    /// <summary>
    /// Информация о сообщении, которое выдаёт консольное приложение
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OutputMessageInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OutputMessageInfo : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool IsErrorField;
        
        private string MessageField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsError {
            get {
                return this.IsErrorField;
            }
            set {
                this.IsErrorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
    }

    /// <summary>
    /// Информация о занимаемом БД месте
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DbSizeInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DbSizeInfo : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime CheckPointField;
        
        private string DataBaseNameField;
        
        private long DataFileSizeField;
        
        private System.DateTime FirstCheckPointField;
        
        private long FirstUsedDataFileSpaceField;
        
        private System.DateTime LastCheckPointField;
        
        private long LastUsedDataFileSpaceField;
        
        private long LogFileSizeField;
        
        private int ServerIdField;
        
        private long UsedDataFileSpaceField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public string DataBaseName {
            get {
                return this.DataBaseNameField;
            }
            set {
                this.DataBaseNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long DataFileSize {
            get {
                return this.DataFileSizeField;
            }
            set {
                this.DataFileSizeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FirstCheckPoint {
            get {
                return this.FirstCheckPointField;
            }
            set {
                this.FirstCheckPointField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long FirstUsedDataFileSpace {
            get {
                return this.FirstUsedDataFileSpaceField;
            }
            set {
                this.FirstUsedDataFileSpaceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastCheckPoint {
            get {
                return this.LastCheckPointField;
            }
            set {
                this.LastCheckPointField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long LastUsedDataFileSpace {
            get {
                return this.LastUsedDataFileSpaceField;
            }
            set {
                this.LastUsedDataFileSpaceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long LogFileSize {
            get {
                return this.LogFileSizeField;
            }
            set {
                this.LogFileSizeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ServerId {
            get {
                return this.ServerIdField;
            }
            set {
                this.ServerIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long UsedDataFileSpace {
            get {
                return this.UsedDataFileSpaceField;
            }
            set {
                this.UsedDataFileSpaceField = value;
            }
        }
    }


    /// <summary>
    /// Информация о шаблоне Плана обслуживании
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MaintenancePolicyInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MaintenancePolicyInfo : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BackupFileNameTemplateField;
        
        private string BackupPathField;
        
        private string CommentField;
        
        private System.Nullable<bool> CopyBakFilesField;
        
        private MPDatabaseInfo[] DataBaseArrayField;

        private System.Nullable<int> FolderTypeForCopiesField;
        
        private bool ForStandaloneSelnorenJobsField;
        
        private string FullBackupStrategyField;
        
        private int IdField;
        
        private bool IsActiveField;
        
        private string MappingDiskNameField;
        
        private string NameField;
        
        private bool NeedCreateRestorationPlanField;
        
        private bool NeedCreateSubfolderField;
        
        private string PasswordForBakCopyField;
        
        private string PathToCopiesField;
        
        private string ServiceSidePasswordField;
        
        private string ServiceSidePathField;
        
        private bool ServiceSideUseSpecifiedAccountField;
        
        private string ServiceSideUserField;
        
        private System.Nullable<int> PeriodOfStorageField;
        
        private SelnorenRecoveryModel RecoveryModelTemplateField;
        
        private string RestorationPlanFileNameField;
        
        private System.Nullable<int> ServerIdField;
        
        private string SubfolderTemplateField;
        
        private string TemplateDescriptionField;
        
        private MaintenancePolicyInfo.ETemplateType TemplateTypeField;
        
        private string UnitMeasureOfPeriodField;
        
        private string UserForBakCopyField;
        
        private string WizardDescriptionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupFileNameTemplate {
            get {
                return this.BackupFileNameTemplateField;
            }
            set {
                this.BackupFileNameTemplateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupPath {
            get {
                return this.BackupPathField;
            }
            set {
                this.BackupPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                this.CommentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CopyBakFiles {
            get {
                return this.CopyBakFilesField;
            }
            set {
                this.CopyBakFilesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MPDatabaseInfo[] DataBaseArray {
            get {
                return this.DataBaseArrayField;
            }
            set {
                this.DataBaseArrayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FolderTypeForCopies {
            get {
                return this.FolderTypeForCopiesField;
            }
            set {
                this.FolderTypeForCopiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForStandaloneSelnorenJobs {
            get {
                return this.ForStandaloneSelnorenJobsField;
            }
            set {
                this.ForStandaloneSelnorenJobsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullBackupStrategy {
            get {
                return this.FullBackupStrategyField;
            }
            set {
                this.FullBackupStrategyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MappingDiskName {
            get {
                return this.MappingDiskNameField;
            }
            set {
                this.MappingDiskNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedCreateRestorationPlan {
            get {
                return this.NeedCreateRestorationPlanField;
            }
            set {
                this.NeedCreateRestorationPlanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedCreateSubfolder {
            get {
                return this.NeedCreateSubfolderField;
            }
            set {
                this.NeedCreateSubfolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasswordForBakCopy {
            get {
                return this.PasswordForBakCopyField;
            }
            set {
                this.PasswordForBakCopyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PathToCopies {
            get {
                return this.PathToCopiesField;
            }
            set {
                this.PathToCopiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceSidePassword {
            get {
                return this.ServiceSidePasswordField;
            }
            set {
                this.ServiceSidePasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceSidePath {
            get {
                return this.ServiceSidePathField;
            }
            set {
                this.ServiceSidePathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceSideUseSpecifiedAccount {
            get {
                return this.ServiceSideUseSpecifiedAccountField;
            }
            set {
                this.ServiceSideUseSpecifiedAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceSideUser {
            get {
                return this.ServiceSideUserField;
            }
            set {
                this.ServiceSideUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PeriodOfStorage {
            get {
                return this.PeriodOfStorageField;
            }
            set {
                this.PeriodOfStorageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SelnorenRecoveryModel RecoveryModelTemplate {
            get {
                return this.RecoveryModelTemplateField;
            }
            set {
                this.RecoveryModelTemplateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RestorationPlanFileName {
            get {
                return this.RestorationPlanFileNameField;
            }
            set {
                this.RestorationPlanFileNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ServerId {
            get {
                return this.ServerIdField;
            }
            set {
                this.ServerIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubfolderTemplate {
            get {
                return this.SubfolderTemplateField;
            }
            set {
                this.SubfolderTemplateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TemplateDescription {
            get {
                return this.TemplateDescriptionField;
            }
            set {
                this.TemplateDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MaintenancePolicyInfo.ETemplateType TemplateType {
            get {
                return this.TemplateTypeField;
            }
            set {
                this.TemplateTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitMeasureOfPeriod {
            get {
                return this.UnitMeasureOfPeriodField;
            }
            set {
                this.UnitMeasureOfPeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserForBakCopy {
            get {
                return this.UserForBakCopyField;
            }
            set {
                this.UserForBakCopyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WizardDescription {
            get {
                return this.WizardDescriptionField;
            }
            set {
                this.WizardDescriptionField = value;
            }
        }

        /// <summary>
        /// Типы шаблонов. Отличаются тем, как формируется название резервных копий и каталогов- (подкаталогов)
        /// </summary>
        [global::System.Runtime.Serialization.DataContractAttribute(Name="MaintenancePolicyInfo.ETemplateType", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum ETemplateType : int
        {
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            None = -1,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Ordinary = 0,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Ola = 1,
        }
    }
#endif

    /// <summary>
    /// Информация о БД-ах плана обслуживания
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MPDatabaseInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MPDatabaseInfo : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BackupCopyingParamsIdsField;

        private int MaintenancePolicyIDField;
        
        private string NameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupCopyingParamsIds {
            get {
                return this.BackupCopyingParamsIdsField;
            }
            set {
                this.BackupCopyingParamsIdsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaintenancePolicyID {
            get {
                return this.MaintenancePolicyIDField;
            }
            set {
                this.MaintenancePolicyIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }

#if !SCRIPTMANAGERSERVER // the server builds its own copy (004) of this
    /// <summary>
    /// Информация о планах обслуживания, использующих сервер
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="MaintenancePolicyServerNameInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MaintenancePolicyServerNameInfo : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string MaintenancePolicyNameField;
        
        private string ServerNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MaintenancePolicyName {
            get {
                return this.MaintenancePolicyNameField;
            }
            set {
                this.MaintenancePolicyNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
    }

#endif
#if false // the server and the GUI build 001's copies of these
    /// <summary>
    /// Информация о параметрах копирования резервных копий плана обслуживания
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="MPBackupCopyingParamsInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MPBackupCopyingParamsInfo : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool AllMaintenancePolicyDbSelectedField;
        
        private int ConnectionIdField;
        
        private ScriptManagerServer.Core.Types.Connections.ConnectionInfo ConnectionInfoField;
        
        private int DeleteOldbackupWeekIntervalField;
        
        private int IdField;
        
        private int MaintenancePolicyIdField;
        
        private bool NeedDeleteOldbackupField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllMaintenancePolicyDbSelected {
            get {
                return this.AllMaintenancePolicyDbSelectedField;
            }
            set {
                this.AllMaintenancePolicyDbSelectedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ConnectionId {
            get {
                return this.ConnectionIdField;
            }
            set {
                this.ConnectionIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.Types.Connections.ConnectionInfo ConnectionInfo {
            get {
                return this.ConnectionInfoField;
            }
            set {
                this.ConnectionInfoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DeleteOldbackupWeekInterval {
            get {
                return this.DeleteOldbackupWeekIntervalField;
            }
            set {
                this.DeleteOldbackupWeekIntervalField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MaintenancePolicyId {
            get {
                return this.MaintenancePolicyIdField;
            }
            set {
                this.MaintenancePolicyIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedDeleteOldbackup {
            get {
                return this.NeedDeleteOldbackupField;
            }
            set {
                this.NeedDeleteOldbackupField = value;
            }
        }
    }

    /// <summary>
    /// Информация о сценарии, так как это нужно планам обслуживания
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScenarioInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ScenarioInfo : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CommentField;
        
        private string EmailsOnErrorField;
        
        private int IdField;
        
        private bool IsInWorkField;
        
        private int MaintenancePolicyIdField;
        
        private string NameField;
        
        private bool NeedToSendToEmailsOnErrorField;
        
        private string SendNotifyField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                this.CommentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailsOnError {
            get {
                return this.EmailsOnErrorField;
            }
            set {
                this.EmailsOnErrorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInWork {
            get {
                return this.IsInWorkField;
            }
            set {
                this.IsInWorkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaintenancePolicyId {
            get {
                return this.MaintenancePolicyIdField;
            }
            set {
                this.MaintenancePolicyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedToSendToEmailsOnError {
            get {
                return this.NeedToSendToEmailsOnErrorField;
            }
            set {
                this.NeedToSendToEmailsOnErrorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SendNotify {
            get {
                return this.SendNotifyField;
            }
            set {
                this.SendNotifyField = value;
            }
        }
    }
#endif
}
