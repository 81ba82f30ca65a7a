/*
 * Copies a fixed set of ServerInfo properties from one object to another, either into an existing
 * target or into a newly constructed one. The set includes the credentials and the last update
 * error details.
 */
using ScriptManagerServer.Core.Types;

namespace ScriptManager.Helpers
{
    public class ServerInfoHelper
    {
        /// <summary>
        /// Any ServerInfo property not assigned here keeps its previous value in dest.
        /// </summary>
        static public void CopySomeFields(ServerInfo source, ServerInfo dest) {
            dest.Id = source.Id;
            dest.Name = source.Name;
            dest.User = source.User;
            dest.Password = source.Password;
            dest.ServerStringInfo = source.ServerStringInfo;
            dest.SupportsCompression = source.SupportsCompression;
            dest.UseCompression = source.UseCompression;
            dest.IntegratedSecurity = source.IntegratedSecurity;
            dest.Edition = source.Edition;
            dest.RebuildStoredProcedures = source.RebuildStoredProcedures;
            dest.LastUpdateSqlExtentionErrCode = source.LastUpdateSqlExtentionErrCode;
            dest.LastUpdateSqlExtentionErrMessages = source.LastUpdateSqlExtentionErrMessages;
            dest.Inffo = source.Inffo;

        }

        static public ServerInfo GetCopyWithSomeFields(ServerInfo source) {
            // Unlisted properties stay at whatever the parameterless constructor gives them.
            ServerInfo res = new ServerInfo();
            CopySomeFields(source, res);
            return res;
        }


        
    }
}
