/*
 * Serves as the base for remote-storage connection settings: root folder, encryption, retry count
 * and stop-on-error. It converts these to and from a parameter string through
 * ConnectionParamsCodec. The common keys are written first and the subclass appends its own
 * through AppendParams. On load, each parsed pair is offered to the common keys first and passed
 * to the subclass's SetParam only if none matches. Defaults are applied both in the constructor
 * and just before data-contract deserialization.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace ScriptManagerServer.Core.Types.Connections
{
    [DataContract]
    public abstract class RemoteStorageConnectionInfo : BaseConnectionInfo
    {
        public const int DEFAULT_RETRY_COUNT = 1;

        private const string P_ROOT_FOLDER = "ROOT";
        private const string P_ENCRYPT = "ENC";
        private const string P_ENCRYPT_PWD = "ENC_PWD";
        private const string P_RETRY_COUNT = "RETRY";
        private const string P_STOP_ON_ERROR = "STOP";

        /// <summary>
        /// SetDefaults is virtual, so a subclass override runs here before the subclass's own
        /// constructor body.
        /// </summary>
        protected RemoteStorageConnectionInfo()
        {
            SetDefaults();
        }

        protected abstract void AppendParams(StringBuilder sb);

        protected abstract void SetParam(string name, string value);

        [DataMember]
        public string RootFolder { get; set; }

        [DataMember]
        public bool EncryptFiles { get; set; }

        [DataMember]
        public string EncryptionPassword { get; set; }

        [DataMember]
        public int RetryCount { get; set; }

        [DataMember]
        public bool StopOnError { get; set; }

        /// <summary>
        /// Any value below 1 counts as the default. For example, 0 or -3 give 1, and 5 gives 5.
        /// </summary>
        public int EffectiveRetryCount
        {
            get
            {
                if (RetryCount >= DEFAULT_RETRY_COUNT)
                    return RetryCount;

                return DEFAULT_RETRY_COUNT;
            }
        }

        /// <summary>
        /// By default there is no authorization to report, clear or copy; subclasses override these
        /// three members.
        /// </summary>
        public virtual bool HasAuthorization
        {
            get { return false; }
        }

        public virtual void ClearAuthorization()
        {
        }

        public virtual void CopyAuthorizationFrom(RemoteStorageConnectionInfo source)
        {
        }

        /// <summary>
        /// DataContractSerializer doesn't run constructors, so this sets the defaults instead.
        /// Members present in the data then overwrite them.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            SetDefaults();
        }

        protected virtual void SetDefaults()
        {
            RetryCount = DEFAULT_RETRY_COUNT;
        }

        public override void LoadParamsFromString(string paramsString)
        {
            var pairs = ConnectionParamsCodec.Parse(paramsString);
            foreach (var pair in pairs)
            {
                // A subclass never receives the common keys, so it can't reuse those names for its
                // own settings.
                if (!SetCommonParam(pair.Key, pair.Value))
                    SetParam(pair.Key, pair.Value);
            }
        }

        public override string GetParamsAsString()
        {
            StringBuilder sb = new StringBuilder();

            ConnectionParamsCodec.Append(sb, P_ROOT_FOLDER, RootFolder);
            ConnectionParamsCodec.Append(sb, P_ENCRYPT, EncryptFiles);
            ConnectionParamsCodec.Append(sb, P_ENCRYPT_PWD, EncryptionPassword);
            ConnectionParamsCodec.Append(sb, P_RETRY_COUNT, RetryCount);
            ConnectionParamsCodec.Append(sb, P_STOP_ON_ERROR, StopOnError);

            // Subclass parameters always follow the common ones in the string.
            AppendParams(sb);

            return sb.ToString();
        }

        private bool SetCommonParam(string name, string value)
        {
            bool supported = true;

            // Names are compared with ordinal, case-sensitive Equals, so "root" doesn't match
            // "ROOT" and goes to SetParam.
            if (name.Equals(P_ROOT_FOLDER))
                RootFolder = value;
            else if (name.Equals(P_ENCRYPT))
                EncryptFiles = ConnectionParamsCodec.ToBool(value);
            else if (name.Equals(P_ENCRYPT_PWD))
                EncryptionPassword = value;
            else if (name.Equals(P_RETRY_COUNT))
                RetryCount = ConnectionParamsCodec.ToInt(value, DEFAULT_RETRY_COUNT);
            else if (name.Equals(P_STOP_ON_ERROR))
                StopOnError = ConnectionParamsCodec.ToBool(value);
            else
                supported = false;

            // False tells LoadParamsFromString to pass the pair on to the subclass.
            return supported;
        }
    }
}
