/*
 * Maps an SFTP connection's host, port, password or key-file credentials and stored host key
 * fingerprint to and from named parameters through ConnectionParamsCodec, using the AppendParams
 * and SetParam overrides of its base class.
 */
using System.Text;

namespace ScriptManagerServer.Core.Types.Connections
{
    public partial class SftpConnectionInfo
    {
        private const string P_HOST = "HOST";
        private const string P_PORT = "PORT";
        private const string P_USER = "USER";
        private const string P_PASSWORD = "PWD";
        private const string P_USE_KEY_FILE = "USEKEY";
        private const string P_KEY_FILE = "KEY";
        private const string P_KEY_PASSPHRASE = "KEYPWD";
        private const string P_HOST_KEY = "HOSTKEY";

        /// <summary>
        /// The password and key passphrase are escaped like any other value, so they may contain
        /// ';' or '='. A null string setting writes no pair at all.
        /// </summary>
        protected override void AppendParams(StringBuilder sb)
        {
            ConnectionParamsCodec.Append(sb, P_HOST, Host);
            ConnectionParamsCodec.Append(sb, P_PORT, Port);
            ConnectionParamsCodec.Append(sb, P_USER, User);
            ConnectionParamsCodec.Append(sb, P_PASSWORD, Password);
            ConnectionParamsCodec.Append(sb, P_USE_KEY_FILE, UseKeyFile);
            ConnectionParamsCodec.Append(sb, P_KEY_FILE, KeyFile);
            ConnectionParamsCodec.Append(sb, P_KEY_PASSPHRASE, KeyPassphrase);
            ConnectionParamsCodec.Append(sb, P_HOST_KEY, HostKeyFingerprint);
        }

        protected override void SetParam(string name, string value)
        {
            // A port that is not an integer reads as 0, and UseKeyFile reads as true only for "1"
            // or "true". Names are matched case-sensitively, and unknown ones change nothing.
            if (name.Equals(P_HOST))
                Host = value;
            else if (name.Equals(P_PORT))
                Port = ConnectionParamsCodec.ToInt(value, 0);
            else if (name.Equals(P_USER))
                User = value;
            else if (name.Equals(P_PASSWORD))
                Password = value;
            else if (name.Equals(P_USE_KEY_FILE))
                UseKeyFile = ConnectionParamsCodec.ToBool(value);
            else if (name.Equals(P_KEY_FILE))
                KeyFile = value;
            else if (name.Equals(P_KEY_PASSPHRASE))
                KeyPassphrase = value;
            else if (name.Equals(P_HOST_KEY))
                HostKeyFingerprint = value;
        }
    }
}
