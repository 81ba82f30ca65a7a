using System;
using System.Text;
using NLog;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.ScriptManagerServerCore;

namespace ScriptManagerServer.Core.Types
{
    /// <summary>
    /// Server side of the registered SQL Server: its licence as read through xp_Selnoren
    /// (SelnorenLicenceManager) and the checks made on it.
    /// </summary>
    public partial class ServerInfo
    {
        /// <summary>
        /// Values of Inffo.Type; the order is the order of the licence levels, and the numbers are
        /// those the GUI reads.
        /// </summary>
        public static class LicenceState
        {
            public const int Unknown = 0;
            public const int Expired = 1;
            public const int Express = 2;
            public const int Licenced = 5;
            public const int Trial = 6;
        }

        public partial class Info
        {
            /// <summary>
            /// Error codes of the xp_Selnoren licence answer (its first field, hexadecimal).
            /// </summary>
            public enum SelnorenParamError
            {
                Success = 0x00,
                SqlScriptException = 0x01,
                InternalError = 0x07
            }

            /// <summary>
            /// Back to an unknown licence: every field at its default.
            /// </summary>
            public void Clear()
            {
                Cnf = 0;
                Dr = 0;
                Ed = null;
                Err = 0;
                Messages = null;
                Sd = DateTime.MinValue;
                Type = LicenceState.Unknown;
            }
        }

        public ServerInfo ShallowCopy()
        {
            return (ServerInfo)MemberwiseClone();
        }

        /// <summary>
        /// Unknown never passes; with queryIfUnknown an unknown licence is read from the server
        /// first.
        /// </summary>
        public bool IsLicenceEqualOrBetter(int licenceLevel, Logger log, bool queryIfUnknown)
        {
            if (queryIfUnknown)
                QueryLicenceIfUnknown(log);

            return Inffo != null && Inffo.Type != LicenceState.Unknown && Inffo.Type >= licenceLevel;
        }

        public void QueryLicenceIfUnknown(Logger log = null)
        {
            if (Inffo == null || Inffo.Type == LicenceState.Unknown)
                SelnorenLicenceManager.Instance.GetLicenceType(this, log);
        }

        /// <summary>
        /// When the licence is unknown, connectionError tells why it could not be read.
        /// </summary>
        public bool IsLicenceUnknown(out string connectionError)
        {
            connectionError = null;
            bool unknown = Inffo == null || Inffo.Type == LicenceState.Unknown;
            if (unknown)
            {
                connectionError = JoinMessages(Inffo != null ? Inffo.Messages : null);
                if (string.IsNullOrEmpty(connectionError))
                    connectionError = GetAllDllInjectionsMessages();
                if (string.IsNullOrEmpty(connectionError))
                    connectionError = ConnectionErrorDescription;
            }
            return unknown;
        }

        /// <summary>
        /// A licence whose support ended before this version was released does not run it; no
        /// support date (MinValue) never expires.
        /// </summary>
        public SmError IsSupportDateValid(out string errorMessage)
        {
            errorMessage = null;
            if (Inffo != null && Inffo.Type == LicenceState.Licenced &&
                Inffo.Sd != DateTime.MinValue && SelnorenVersion.RELEASE_DATE > Inffo.Sd)
            {
                errorMessage = DBComponent.DBComponent.Instance.GetString("LICENCE_SUPPORT_DATE_EXPIRED");
                return SmError.ErrorCR;
            }
            return SmError.Success;
        }

        /// <summary>
        /// The messages of the last extension (dll) update on the server, one per line; empty when
        /// there are none.
        /// </summary>
        public string GetAllDllInjectionsMessages()
        {
            return JoinMessages(LastUpdateSqlExtentionErrMessages) ?? string.Empty;
        }

        private static string JoinMessages(OutputMessageInfo[] messages)
        {
            if (messages == null || messages.Length == 0)
                return null;

            var sb = new StringBuilder();
            foreach (var message in messages)
            {
                if (message != null && !string.IsNullOrEmpty(message.Message))
                    sb.AppendLine(message.Message);
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Licence levels that server features ask for (ServerInfo.IsLicenceEqualOrBetter).
    /// </summary>
    internal static class SmLicenceTypes
    {
        public const int SCRIPT_MANAGER_EXPRESS = ServerInfo.LicenceState.Express;
        public const int SCRIPT_MANAGER_ENTERPRISE = ServerInfo.LicenceState.Licenced;
    }
}
