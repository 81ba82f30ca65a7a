/*
 * Saves a folder connection's path, local flag, authentication mode and credentials as one escaped
 * parameter string, and loads them back, through ConnectionParamsCodec.
 */
using System.Text;

namespace ScriptManagerServer.Core.Types.Connections
{
    public partial class FolderConnectionInfo
    {
        private const string P_FOLDER = "FOLDER";
        private const string P_IS_LOCAL = "LOCAL";
        private const string P_WIN_AUTH = "WINAUTH";
        private const string P_USER = "USER";
        private const string P_PASSWORD = "PWD";

        public override void LoadParamsFromString(string paramsString)
        {
            // Names are matched case-sensitively and unknown ones are ignored. A setting missing
            // from the string leaves its property unchanged rather than resetting it. A null
            // Folder, User or Password is never written, so after loading it keeps whatever value
            // the loading object already held.
            foreach (var pair in ConnectionParamsCodec.Parse(paramsString))
            {
                if (pair.Key.Equals(P_FOLDER))
                    Folder = pair.Value;
                else if (pair.Key.Equals(P_IS_LOCAL))
                    IsLocalFolder = ConnectionParamsCodec.ToBool(pair.Value);
                else if (pair.Key.Equals(P_WIN_AUTH))
                    IsWinAuthorization = ConnectionParamsCodec.ToBool(pair.Value);
                else if (pair.Key.Equals(P_USER))
                    User = pair.Value;
                else if (pair.Key.Equals(P_PASSWORD))
                    Password = pair.Value;
            }
        }

        public override string GetParamsAsString()
        {
            StringBuilder sb = new StringBuilder();
            ConnectionParamsCodec.Append(sb, P_FOLDER, Folder);
            ConnectionParamsCodec.Append(sb, P_IS_LOCAL, IsLocalFolder);
            ConnectionParamsCodec.Append(sb, P_WIN_AUTH, IsWinAuthorization);
            ConnectionParamsCodec.Append(sb, P_USER, User);
            ConnectionParamsCodec.Append(sb, P_PASSWORD, Password);
            return sb.ToString();
        }
    }
}
