using System.ServiceModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PerformOneTimeProceduresInfo", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Scrip" +
        "tManagerServerCore")]
    public class PerformOneTimeProceduresInfo : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private bool AutoClosePropAlreadyResetedField;

        private string[] DatabasesForBackupField;

        private ScriptManagerServer.Core.SQLServerHelper.DbServerSizeInfo[] DatabasesInfoField;

        private bool NeedChangeRecoveryModelField;

        private bool NeedInstallOlaProcduresField;

        private bool NeedResetAutoClosePropertyField;

        private bool OlaProceduresAlreadyInstalledField;

        private bool RecoveryModelAlreadyChangedField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoClosePropAlreadyReseted
        {
            get
            {
                return this.AutoClosePropAlreadyResetedField;
            }
            set
            {
                this.AutoClosePropAlreadyResetedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] DatabasesForBackup
        {
            get
            {
                return this.DatabasesForBackupField;
            }
            set
            {
                this.DatabasesForBackupField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptManagerServer.Core.SQLServerHelper.DbServerSizeInfo[] DatabasesInfo
        {
            get
            {
                return this.DatabasesInfoField;
            }
            set
            {
                this.DatabasesInfoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedChangeRecoveryModel
        {
            get
            {
                return this.NeedChangeRecoveryModelField;
            }
            set
            {
                this.NeedChangeRecoveryModelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedInstallOlaProcdures
        {
            get
            {
                return this.NeedInstallOlaProcduresField;
            }
            set
            {
                this.NeedInstallOlaProcduresField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedResetAutoCloseProperty
        {
            get
            {
                return this.NeedResetAutoClosePropertyField;
            }
            set
            {
                this.NeedResetAutoClosePropertyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OlaProceduresAlreadyInstalled
        {
            get
            {
                return this.OlaProceduresAlreadyInstalledField;
            }
            set
            {
                this.OlaProceduresAlreadyInstalledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecoveryModelAlreadyChanged
        {
            get
            {
                return this.RecoveryModelAlreadyChangedField;
            }
            set
            {
                this.RecoveryModelAlreadyChangedField = value;
            }
        }
    }
}
