namespace ScriptManagerServer.Core.Types {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DatabaseServiceLogItem", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public class DatabaseServiceLogItem : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DbNameField;
        
        private int ExecRowIdField;
        
        private int ExecTaskRowIdField;

        private System.Nullable<System.DateTime> FinishDateField;
        
        private int LineNumberField;
        
        private ScriptManagerServer.Core.Types.ServiceLogTaskError?ResultField;
        
        private int ScenarioIdField;
        
        private string ScenarioNameField;
        
        private ScriptManagerServer.Core.Types.ServiceLogScenarioError?ScenarioResultField;
        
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

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DbName {
            get {
                return this.DbNameField;
            }
            set {
                this.DbNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ExecRowId {
            get {
                return this.ExecRowIdField;
            }
            set {
                this.ExecRowIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ExecTaskRowId {
            get {
                return this.ExecTaskRowIdField;
            }
            set {
                this.ExecTaskRowIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FinishDate {
            get {
                return this.FinishDateField;
            }
            set {
                this.FinishDateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LineNumber {
            get {
                return this.LineNumberField;
            }
            set {
                this.LineNumberField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.Types.ServiceLogTaskError? Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ScenarioId {
            get {
                return this.ScenarioIdField;
            }
            set {
                this.ScenarioIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ScenarioName {
            get {
                return this.ScenarioNameField;
            }
            set {
                this.ScenarioNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.Types.ServiceLogScenarioError? ScenarioResult {
            get {
                return this.ScenarioResultField;
            }
            set {
                this.ScenarioResultField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TaskId {
            get {
                return this.TaskIdField;
            }
            set {
                this.TaskIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TaskName {
            get {
                return this.TaskNameField;
            }
            set {
                this.TaskNameField = value;
            }
        }
    }
}
