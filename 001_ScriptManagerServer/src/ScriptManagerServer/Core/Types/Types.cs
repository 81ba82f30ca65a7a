#pragma warning disable 1591

namespace ScriptManagerServer.Core.Types {
#if !SCRIPTMANAGERSERVER // the server builds its own copy (004)
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Task1CDtUploadParams", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public partial class Task1CDtUploadParams : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private OneCAccessAccountKind AccessAccountKindField;
        
        private string AccessPasswordField;
        
        private string AccessUserField;
        
        private string AgentAddressField;
        
        private string ClusterPasswordField;
        
        private string ClusterUserField;
        
        private bool DenyScheduledJobsField;
        
        private bool DisconnectUsersField;
        
        private string DtFileNameField;
        
        private string DtFolderField;
        
        private string FileFolderField;
        
        private bool ForceCloseFilesField;
        
        private string FileDisconnectCommandField;
        
        private string FileUnlockCommandField;
        
        private OneCInfobaseKind InfobaseKindField;
        
        private string InfobaseNameField;
        
        private string ManualExePathField;
        
        private string PermissionCodeField;
        
        private string PlatformBinPathField;
        
        private string PlatformVersionField;

        private string RasAddressField;

        private OneCRasMode RasModeField;

        private string ServerNameField;
        
        private int ServerPortField;
        
        private int TimeoutMinutesField;
        
        private string UserMessageField;
        
        private string UserNameField;
        
        private string UserPasswordField;
        
        private int WaitMinutesField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public OneCAccessAccountKind AccessAccountKind {
            get {
                return this.AccessAccountKindField;
            }
            set {
                this.AccessAccountKindField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessPassword {
            get {
                return this.AccessPasswordField;
            }
            set {
                this.AccessPasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessUser {
            get {
                return this.AccessUserField;
            }
            set {
                this.AccessUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgentAddress {
            get {
                return this.AgentAddressField;
            }
            set {
                this.AgentAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClusterPassword {
            get {
                return this.ClusterPasswordField;
            }
            set {
                this.ClusterPasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClusterUser {
            get {
                return this.ClusterUserField;
            }
            set {
                this.ClusterUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DenyScheduledJobs {
            get {
                return this.DenyScheduledJobsField;
            }
            set {
                this.DenyScheduledJobsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisconnectUsers {
            get {
                return this.DisconnectUsersField;
            }
            set {
                this.DisconnectUsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DtFileName {
            get {
                return this.DtFileNameField;
            }
            set {
                this.DtFileNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DtFolder {
            get {
                return this.DtFolderField;
            }
            set {
                this.DtFolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileFolder {
            get {
                return this.FileFolderField;
            }
            set {
                this.FileFolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceCloseFiles {
            get {
                return this.ForceCloseFilesField;
            }
            set {
                this.ForceCloseFilesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileDisconnectCommand {
            get {
                return this.FileDisconnectCommandField;
            }
            set {
                this.FileDisconnectCommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileUnlockCommand {
            get {
                return this.FileUnlockCommandField;
            }
            set {
                this.FileUnlockCommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OneCInfobaseKind InfobaseKind {
            get {
                return this.InfobaseKindField;
            }
            set {
                this.InfobaseKindField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InfobaseName {
            get {
                return this.InfobaseNameField;
            }
            set {
                this.InfobaseNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManualExePath {
            get {
                return this.ManualExePathField;
            }
            set {
                this.ManualExePathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PermissionCode {
            get {
                return this.PermissionCodeField;
            }
            set {
                this.PermissionCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlatformBinPath {
            get {
                return this.PlatformBinPathField;
            }
            set {
                this.PlatformBinPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlatformVersion {
            get {
                return this.PlatformVersionField;
            }
            set {
                this.PlatformVersionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RasAddress {
            get {
                return this.RasAddressField;
            }
            set {
                this.RasAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public OneCRasMode RasMode {
            get {
                return this.RasModeField;
            }
            set {
                this.RasModeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ServerPort {
            get {
                return this.ServerPortField;
            }
            set {
                this.ServerPortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeoutMinutes {
            get {
                return this.TimeoutMinutesField;
            }
            set {
                this.TimeoutMinutesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserMessage {
            get {
                return this.UserMessageField;
            }
            set {
                this.UserMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserPassword {
            get {
                return this.UserPasswordField;
            }
            set {
                this.UserPasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WaitMinutes {
            get {
                return this.WaitMinutesField;
            }
            set {
                this.WaitMinutesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OneCPlatformInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public partial class OneCPlatformInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int BitsField;
        
        private string BinPathField;
        
        private bool HasDesignerField;
        
        private bool HasRacField;
        
        private bool HasRasField;
        
        private string SourceField;
        
        private string VersionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Bits {
            get {
                return this.BitsField;
            }
            set {
                this.BitsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BinPath {
            get {
                return this.BinPathField;
            }
            set {
                this.BinPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasDesigner {
            get {
                return this.HasDesignerField;
            }
            set {
                this.HasDesignerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasRac {
            get {
                return this.HasRacField;
            }
            set {
                this.HasRacField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasRas {
            get {
                return this.HasRasField;
            }
            set {
                this.HasRasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {
            get {
                return this.SourceField;
            }
            set {
                this.SourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScheduleInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public partial class ScheduleInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string[] CronStringsField;
        
        private bool EnabledField;
        
        private string HumanDescription_EngField;
        
        private string HumanDescription_LocField;
        
        private string HumanDescription_RusField;
        
        private int ObjectIdField;
        
        private ScheduleObjectType ObjectTypeField;
        
        private string XmlFormField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] CronStrings {
            get {
                return this.CronStringsField;
            }
            set {
                this.CronStringsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HumanDescription_Eng {
            get {
                return this.HumanDescription_EngField;
            }
            set {
                this.HumanDescription_EngField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HumanDescription_Loc {
            get {
                return this.HumanDescription_LocField;
            }
            set {
                this.HumanDescription_LocField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HumanDescription_Rus {
            get {
                return this.HumanDescription_RusField;
            }
            set {
                this.HumanDescription_RusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ObjectId {
            get {
                return this.ObjectIdField;
            }
            set {
                this.ObjectIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduleObjectType ObjectType {
            get {
                return this.ObjectTypeField;
            }
            set {
                this.ObjectTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XmlForm {
            get {
                return this.XmlFormField;
            }
            set {
                this.XmlFormField = value;
            }
        }
    }
#endif

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TaskHierarchyInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public partial class TaskHierarchyInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string MaintenancePolicyNameField;
        
        private int ScenarioIdField;
        
        private string ScenarioNameField;
        
        private string ServerNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaintenancePolicyName {
            get {
                return this.MaintenancePolicyNameField;
            }
            set {
                this.MaintenancePolicyNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ScenarioId {
            get {
                return this.ScenarioIdField;
            }
            set {
                this.ScenarioIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScenarioName {
            get {
                return this.ScenarioNameField;
            }
            set {
                this.ScenarioNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScenarioServiceLogItem", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public partial class ScenarioServiceLogItem : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int ExecRowIdField;
        
        private System.DateTime FinishedtTimeField;
        
        private System.Nullable<bool> LaunchedByScheduleField;
        
        private int MaintenancePolicyIdField;
        
        private string MaintenancePolicyNameField;
        
        private System.Nullable<ServiceLogScenarioError> ResultField;
        
        private int ScenarioIdField;
        
        private string ScenarioNameField;
        
        private int ServerIdField;
        
        private string ServerNameField;
        
        private System.DateTime StartTimeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExecRowId {
            get {
                return this.ExecRowIdField;
            }
            set {
                this.ExecRowIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FinishedtTime {
            get {
                return this.FinishedtTimeField;
            }
            set {
                this.FinishedtTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LaunchedBySchedule {
            get {
                return this.LaunchedByScheduleField;
            }
            set {
                this.LaunchedByScheduleField = value;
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
        public string MaintenancePolicyName {
            get {
                return this.MaintenancePolicyNameField;
            }
            set {
                this.MaintenancePolicyNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<ServiceLogScenarioError> Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ScenarioId {
            get {
                return this.ScenarioIdField;
            }
            set {
                this.ScenarioIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScenarioName {
            get {
                return this.ScenarioNameField;
            }
            set {
                this.ScenarioNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ServerId {
            get {
                return this.ServerIdField;
            }
            set {
                this.ServerIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TaskServiceLogItem", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public partial class TaskServiceLogItem : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DbNameField;
        
        private System.DateTime EndTimeField;
        
        private int ExecRowIdField;
        
        private bool IsPredefinedField;
        
        private System.Nullable<ServiceLogTaskError> ResultField;
        
        private System.DateTime StartTimeField;
        
        private int TaskIdField;
        
        private int TaskLineNumberField;
        
        private string TaskMessagesField;
        
        private string TaskNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DbName {
            get {
                return this.DbNameField;
            }
            set {
                this.DbNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                this.EndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExecRowId {
            get {
                return this.ExecRowIdField;
            }
            set {
                this.ExecRowIdField = value;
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
        public System.Nullable<ServiceLogTaskError> Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TaskId {
            get {
                return this.TaskIdField;
            }
            set {
                this.TaskIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TaskLineNumber {
            get {
                return this.TaskLineNumberField;
            }
            set {
                this.TaskLineNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaskMessages {
            get {
                return this.TaskMessagesField;
            }
            set {
                this.TaskMessagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaskName {
            get {
                return this.TaskNameField;
            }
            set {
                this.TaskNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TaskOutputInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public partial class TaskOutputInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int ExecRowIDField;
        
        private string MessageField;
        
        private string[] MessagesField;
        
        private int TaskLineNumberField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExecRowID {
            get {
                return this.ExecRowIDField;
            }
            set {
                this.ExecRowIDField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Messages {
            get {
                return this.MessagesField;
            }
            set {
                this.MessagesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TaskLineNumber {
            get {
                return this.TaskLineNumberField;
            }
            set {
                this.TaskLineNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DatabaseServiceLogItem", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public partial class DatabaseServiceLogItem : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DbNameField;
        
        private int ExecRowIdField;
        
        private int ExecTaskRowIdField;
        
        private System.Nullable<System.DateTime> FinishDateField;
        
        private int LineNumberField;
        
        private System.Nullable<ServiceLogTaskError> ResultField;
        
        private int ScenarioIdField;
        
        private string ScenarioNameField;
        
        private System.Nullable<ServiceLogScenarioError> ScenarioResultField;
        
        private System.DateTime StartDateField;
        
        private int TaskIdField;
        
        private string TaskNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DbName {
            get {
                return this.DbNameField;
            }
            set {
                this.DbNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExecRowId {
            get {
                return this.ExecRowIdField;
            }
            set {
                this.ExecRowIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExecTaskRowId {
            get {
                return this.ExecTaskRowIdField;
            }
            set {
                this.ExecTaskRowIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FinishDate {
            get {
                return this.FinishDateField;
            }
            set {
                this.FinishDateField = value;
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
        public System.Nullable<ServiceLogTaskError> Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ScenarioId {
            get {
                return this.ScenarioIdField;
            }
            set {
                this.ScenarioIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScenarioName {
            get {
                return this.ScenarioNameField;
            }
            set {
                this.ScenarioNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<ServiceLogScenarioError> ScenarioResult {
            get {
                return this.ScenarioResultField;
            }
            set {
                this.ScenarioResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TaskId {
            get {
                return this.TaskIdField;
            }
            set {
                this.TaskIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaskName {
            get {
                return this.TaskNameField;
            }
            set {
                this.TaskNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SettingsInfo", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public partial class SettingsInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AppCaptionField;
        
        private string ChatUserField;
        
        private bool CheckUpdateWhenAppStartedField;
        
        private string EmailNotificationReceiversField;
        
        private LanguageCode LanguageField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppCaption {
            get {
                return this.AppCaptionField;
            }
            set {
                this.AppCaptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChatUser {
            get {
                return this.ChatUserField;
            }
            set {
                this.ChatUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckUpdateWhenAppStarted {
            get {
                return this.CheckUpdateWhenAppStartedField;
            }
            set {
                this.CheckUpdateWhenAppStartedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailNotificationReceivers {
            get {
                return this.EmailNotificationReceiversField;
            }
            set {
                this.EmailNotificationReceiversField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LanguageCode Language {
            get {
                return this.LanguageField;
            }
            set {
                this.LanguageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastSendAttemptPoint {
            get {
                return this.LastSendAttemptPointField;
            }
            set {
                this.LastSendAttemptPointField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LastSendResultCode {
            get {
                return this.LastSendResultCodeField;
            }
            set {
                this.LastSendResultCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastSendErrorText {
            get {
                return this.LastSendErrorTextField;
            }
            set {
                this.LastSendErrorTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProxyString {
            get {
                return this.ProxyStringField;
            }
            set {
                this.ProxyStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SmtpNotificationEnable {
            get {
                return this.SmtpNotificationEnableField;
            }
            set {
                this.SmtpNotificationEnableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SmtpPassword {
            get {
                return this.SmtpPasswordField;
            }
            set {
                this.SmtpPasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SmtpPort {
            get {
                return this.SmtpPortField;
            }
            set {
                this.SmtpPortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SmtpSenderDisplayName {
            get {
                return this.SmtpSenderDisplayNameField;
            }
            set {
                this.SmtpSenderDisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SmtpSenderEmail {
            get {
                return this.SmtpSenderEmailField;
            }
            set {
                this.SmtpSenderEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SmtpServer {
            get {
                return this.SmtpServerField;
            }
            set {
                this.SmtpServerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SmtpUseSsl {
            get {
                return this.SmtpUseSslField;
            }
            set {
                this.SmtpUseSslField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SmtpUser {
            get {
                return this.SmtpUserField;
            }
            set {
                this.SmtpUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeOfLifeBackupHisoryRecords {
            get {
                return this.TimeOfLifeBackupHisoryRecordsField;
            }
            set {
                this.TimeOfLifeBackupHisoryRecordsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeOfLifeDbSizeRecords {
            get {
                return this.TimeOfLifeDbSizeRecordsField;
            }
            set {
                this.TimeOfLifeDbSizeRecordsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeOfLifeServiceLogRecords {
            get {
                return this.TimeOfLifeServiceLogRecordsField;
            }
            set {
                this.TimeOfLifeServiceLogRecordsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
#pragma warning restore 1591
