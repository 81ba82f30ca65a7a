namespace ScriptManagerServer.Core.Types {
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MaintenancePolicyInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class MaintenancePolicyInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BackupFileNameTemplateField;
        
        private string BackupPathField;
        
        private string CommentField;
        
        private System.Nullable<bool> CopyBakFilesField;
        
        private ScriptManagerServer.Core.Types.MPDatabaseInfo[] DataBaseArrayField;
        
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
        
        private ScriptManagerServer.SelnorenRecoveryModel RecoveryModelTemplateField;
        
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
        public ScriptManagerServer.Core.Types.MPDatabaseInfo[] DataBaseArray {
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
        public ScriptManagerServer.SelnorenRecoveryModel RecoveryModelTemplate {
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
        
        [System.Runtime.Serialization.DataContractAttribute(Name="MaintenancePolicyInfo.ETemplateType", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum ETemplateType : int {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = -1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Ordinary = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Ola = 1,
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MPBackupCopyingParamsInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class MPBackupCopyingParamsInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllMaintenancePolicyDbSelected {
            get {
                return this.AllMaintenancePolicyDbSelectedField;
            }
            set {
                this.AllMaintenancePolicyDbSelectedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ConnectionId {
            get {
                return this.ConnectionIdField;
            }
            set {
                this.ConnectionIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.Types.Connections.ConnectionInfo ConnectionInfo {
            get {
                return this.ConnectionInfoField;
            }
            set {
                this.ConnectionInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeleteOldbackupWeekInterval {
            get {
                return this.DeleteOldbackupWeekIntervalField;
            }
            set {
                this.DeleteOldbackupWeekIntervalField = value;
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
        public int MaintenancePolicyId {
            get {
                return this.MaintenancePolicyIdField;
            }
            set {
                this.MaintenancePolicyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedDeleteOldbackup {
            get {
                return this.NeedDeleteOldbackupField;
            }
            set {
                this.NeedDeleteOldbackupField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ScenarioInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class ScenarioInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ScenarioTasksInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class ScenarioTasksInfo : ScriptManagerServer.Core.Types.BaseTaskInfo {
        
        private string CommentField;
        
        private bool ContinueOnTaskErrorField;
        
        private int LineNumberField;
        
        private int ScenarioIDField;
        
        private int ScenarioRowIDField;
        
        private int TaskIDField;
        
        private bool isActiveField;
        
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
        public bool ContinueOnTaskError {
            get {
                return this.ContinueOnTaskErrorField;
            }
            set {
                this.ContinueOnTaskErrorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LineNumber {
            get {
                return this.LineNumberField;
            }
            set {
                this.LineNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ScenarioID {
            get {
                return this.ScenarioIDField;
            }
            set {
                this.ScenarioIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ScenarioRowID {
            get {
                return this.ScenarioRowIDField;
            }
            set {
                this.ScenarioRowIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TaskID {
            get {
                return this.TaskIDField;
            }
            set {
                this.TaskIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TaskInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class TaskInfo : ScriptManagerServer.Core.Types.BaseTaskInfo {
        
        private ScriptManagerServer.Core.Types.BackupType BackupTypeField;
        
        private string CommentField;
        
        private string FolderNameField;
        
        private int IdField;
        
        private string SystemTaskNameIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.Types.BackupType BackupType {
            get {
                return this.BackupTypeField;
            }
            set {
                this.BackupTypeField = value;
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
        public string FolderName {
            get {
                return this.FolderNameField;
            }
            set {
                this.FolderNameField = value;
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
        public string SystemTaskNameId {
            get {
                return this.SystemTaskNameIdField;
            }
            set {
                this.SystemTaskNameIdField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseTaskInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScriptManagerServer.Core.Types.ScenarioTasksInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScriptManagerServer.Core.Types.TaskInfo))]
    public partial class BaseTaskInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BackupDestinationDatabaseField;
        
        private string BackupSourceDataBaseField;
        
        private bool CheckBackupField;
        
        private ScriptManagerServer.Core.Types.BackupCopyKind CopyKindField;
        
        private int ExecShellScriptCodePageField;
        
        private string ExecShellScriptExtensionField;
        
        private bool ExecShellScriptOnSelnorenSideField;
        
        private bool ExecShellScriptOutputLogInScriptField;
        
        private bool IsPredefinedField;
        
        private bool MayUsedInStandaloneSelnorenJobsField;
        
        private string NameField;
        
        private ScriptManagerServer.Core.Types.Connections.ConnectionInfo RB_FolderConnectionField;
        
        private bool RestorationPlanCopyMissingFileField;
        
        private string RestorationPlanFileNameField;
        
        private bool RestorationPlanNeedSpecifiedSourceDatabasesField;
        
        private bool RestorationPlanRestoreToTheSameDatabaseField;
        
        private string RestorationPlanSourceDatabasesField;
        
        private int ScenarioIdToExecuteField;
        
        private string SqlCommandField;
        
        private string[] TempDbNameForBackupRestoreListField;
        
        private ScriptManagerServer.Core.Types.TaskTypeEnum TypeField;
        
        private ScriptManagerServer.Core.Types.Task1CDtUploadParams Upload1CParamsField;
        
        private bool UseDatabaseField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupDestinationDatabase {
            get {
                return this.BackupDestinationDatabaseField;
            }
            set {
                this.BackupDestinationDatabaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupSourceDataBase {
            get {
                return this.BackupSourceDataBaseField;
            }
            set {
                this.BackupSourceDataBaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckBackup {
            get {
                return this.CheckBackupField;
            }
            set {
                this.CheckBackupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.Types.BackupCopyKind CopyKind {
            get {
                return this.CopyKindField;
            }
            set {
                this.CopyKindField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExecShellScriptCodePage {
            get {
                return this.ExecShellScriptCodePageField;
            }
            set {
                this.ExecShellScriptCodePageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExecShellScriptExtension {
            get {
                return this.ExecShellScriptExtensionField;
            }
            set {
                this.ExecShellScriptExtensionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExecShellScriptOnSelnorenSide {
            get {
                return this.ExecShellScriptOnSelnorenSideField;
            }
            set {
                this.ExecShellScriptOnSelnorenSideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExecShellScriptOutputLogInScript {
            get {
                return this.ExecShellScriptOutputLogInScriptField;
            }
            set {
                this.ExecShellScriptOutputLogInScriptField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPredefined {
            get {
                return this.IsPredefinedField;
            }
            set {
                this.IsPredefinedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MayUsedInStandaloneSelnorenJobs {
            get {
                return this.MayUsedInStandaloneSelnorenJobsField;
            }
            set {
                this.MayUsedInStandaloneSelnorenJobsField = value;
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
        public ScriptManagerServer.Core.Types.Connections.ConnectionInfo RB_FolderConnection {
            get {
                return this.RB_FolderConnectionField;
            }
            set {
                this.RB_FolderConnectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RestorationPlanCopyMissingFile {
            get {
                return this.RestorationPlanCopyMissingFileField;
            }
            set {
                this.RestorationPlanCopyMissingFileField = value;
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
        public bool RestorationPlanNeedSpecifiedSourceDatabases {
            get {
                return this.RestorationPlanNeedSpecifiedSourceDatabasesField;
            }
            set {
                this.RestorationPlanNeedSpecifiedSourceDatabasesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RestorationPlanRestoreToTheSameDatabase {
            get {
                return this.RestorationPlanRestoreToTheSameDatabaseField;
            }
            set {
                this.RestorationPlanRestoreToTheSameDatabaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RestorationPlanSourceDatabases {
            get {
                return this.RestorationPlanSourceDatabasesField;
            }
            set {
                this.RestorationPlanSourceDatabasesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ScenarioIdToExecute {
            get {
                return this.ScenarioIdToExecuteField;
            }
            set {
                this.ScenarioIdToExecuteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SqlCommand {
            get {
                return this.SqlCommandField;
            }
            set {
                this.SqlCommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] TempDbNameForBackupRestoreList {
            get {
                return this.TempDbNameForBackupRestoreListField;
            }
            set {
                this.TempDbNameForBackupRestoreListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.Types.TaskTypeEnum Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.Types.Task1CDtUploadParams Upload1CParams {
            get {
                return this.Upload1CParamsField;
            }
            set {
                this.Upload1CParamsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseDatabase {
            get {
                return this.UseDatabaseField;
            }
            set {
                this.UseDatabaseField = value;
            }
        }
    }
}
