namespace ScriptManagerServer.Core.Types
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TaskServiceLogItem", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public class TaskServiceLogItem : System.Runtime.Serialization.IExtensibleDataObject
    {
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

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string DbName
        {
            get { return this.DbNameField; }
            set { this.DbNameField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public System.DateTime EndTime
        {
            get { return this.EndTimeField; }
            set { this.EndTimeField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public int ExecRowId
        {
            get { return this.ExecRowIdField; }
            set { this.ExecRowIdField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool IsPredefined
        {
            get { return this.IsPredefinedField; }
            set { this.IsPredefinedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<ServiceLogTaskError> Result
        {
            get { return this.ResultField; }
            set { this.ResultField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public System.DateTime StartTime
        {
            get { return this.StartTimeField; }
            set { this.StartTimeField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public int TaskId
        {
            get { return this.TaskIdField; }
            set { this.TaskIdField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public int TaskLineNumber
        {
            get { return this.TaskLineNumberField; }
            set { this.TaskLineNumberField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string TaskMessages
        {
            get { return this.TaskMessagesField; }
            set { this.TaskMessagesField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string TaskName
        {
            get { return this.TaskNameField; }
            set { this.TaskNameField = value; }
        }
    }
}
