/*
 * Maps an FTP connection's host, port, credentials and TLS options to and from named parameters
 * through ConnectionParamsCodec, using the AppendParams and SetParam overrides of its base class.
 */
using System.Text;

namespace ScriptManagerServer.Core.Types.Connections
{
    public partial class FtpConnectionInfo
    {
        private const string P_HOST = "HOST";
        private const string P_PORT = "PORT";
        private const string P_USER = "USER";
        private const string P_PASSWORD = "PWD";
        private const string P_PASSIVE = "PASV";
        private const string P_USE_TLS = "TLS";
        private const string P_IMPLICIT_TLS = "IMPLICIT";
        private const string P_ACCEPT_ANY_CERT = "ANYCERT";
        private const string P_CLEAR_DATA_CHANNEL = "CCC";

        /// <summary>
        /// The order here only decides the order of pairs in the stored string, because SetParam
        /// matches by name. Pairs may therefore be added or reordered freely, but changing a name
        /// constant orphans values already saved.
        /// </summary>
        protected override void AppendParams(StringBuilder sb)
        {
            ConnectionParamsCodec.Append(sb, P_HOST, Host);
            ConnectionParamsCodec.Append(sb, P_PORT, Port);
            ConnectionParamsCodec.Append(sb, P_USER, User);
            ConnectionParamsCodec.Append(sb, P_PASSWORD, Password);
            ConnectionParamsCodec.Append(sb, P_PASSIVE, Passive);
            ConnectionParamsCodec.Append(sb, P_USE_TLS, UseTls);
            ConnectionParamsCodec.Append(sb, P_IMPLICIT_TLS, ImplicitTls);
            ConnectionParamsCodec.Append(sb, P_ACCEPT_ANY_CERT, AcceptAnyCertificate);
            ConnectionParamsCodec.Append(sb, P_CLEAR_DATA_CHANNEL, ClearDataChannel);
        }

        protected override void SetParam(string name, string value)
        {
            // A port that is not an integer reads as 0, and each flag reads as true only for "1"
            // or "true". An unknown name leaves every property as it was.
            if (name.Equals(P_HOST))
                Host = value;
            else if (name.Equals(P_PORT))
                Port = ConnectionParamsCodec.ToInt(value, 0);
            else if (name.Equals(P_USER))
                User = value;
            else if (name.Equals(P_PASSWORD))
                Password = value;
            else if (name.Equals(P_PASSIVE))
                Passive = ConnectionParamsCodec.ToBool(value);
            else if (name.Equals(P_USE_TLS))
                UseTls = ConnectionParamsCodec.ToBool(value);
            else if (name.Equals(P_IMPLICIT_TLS))
                ImplicitTls = ConnectionParamsCodec.ToBool(value);
            else if (name.Equals(P_ACCEPT_ANY_CERT))
                AcceptAnyCertificate = ConnectionParamsCodec.ToBool(value);
            else if (name.Equals(P_CLEAR_DATA_CHANNEL))
                ClearDataChannel = ConnectionParamsCodec.ToBool(value);
        }
    }
}
