/*
 * Keeps a Yandex Disk connection's access and refresh tokens, login and space figures, and stores
 * them as named parameters through ConnectionParamsCodec. Unlike the Google Drive connection, it
 * has no root folder id, so seven settings pass through ClearAuthorization, CopyAuthorizationFrom,
 * AppendParams and SetParam. Each of those four must list the same settings.
 */
using System;
using System.Text;

namespace ScriptManagerServer.Core.Types.Connections
{
    public partial class YandexDiskConnectionInfo
    {
        private const string P_ACCESS_TOKEN = "TOKEN";
        private const string P_REFRESH_TOKEN = "REFRESH";
        private const string P_TOKEN_EXPIRES = "EXPIRES";
        private const string P_LOGIN = "LOGIN";
        private const string P_NEED_REAUTH = "REAUTH";
        private const string P_TOTAL_SPACE = "TOTAL";
        private const string P_USED_SPACE = "USED";

        /// <summary>
        /// An access token that has not expired; an unknown expiry (MinValue) counts as valid.
        /// </summary>
        public bool IsAuthorized
        {
            get
            {
                // The expiry is compared with DateTime.Now. For example, a token that expired one
                // minute ago fails, while a token whose expiry is MinValue passes; MinValue is
                // what ClearAuthorization sets and what an unreadable stored expiry loads as.
                // HasAuthorization below is looser: a refresh token alone is enough there, with no
                // valid access token needed.
                return !string.IsNullOrEmpty(AccessToken) && (TokenExpires == DateTime.MinValue || TokenExpires > DateTime.Now);
            }
        }

        public override bool HasAuthorization
        {
            get { return !string.IsNullOrEmpty(AccessToken) || !string.IsNullOrEmpty(RefreshToken); }
        }

        public override void ClearAuthorization()
        {
            AccessToken = null;
            RefreshToken = null;
            TokenExpires = DateTime.MinValue;
            Login = null;
            NeedReauthorize = false;
            TotalSpace = 0;
            UsedSpace = 0;
        }

        public override void CopyAuthorizationFrom(RemoteStorageConnectionInfo source)
        {
            // Anything other than a Yandex Disk connection, null included, clears this one rather
            // than copying tokens meant for another storage.
            var other = source as YandexDiskConnectionInfo;
            if (other == null)
            {
                ClearAuthorization();
                return;
            }
            AccessToken = other.AccessToken;
            RefreshToken = other.RefreshToken;
            TokenExpires = other.TokenExpires;
            Login = other.Login;
            NeedReauthorize = other.NeedReauthorize;
            TotalSpace = other.TotalSpace;
            UsedSpace = other.UsedSpace;
        }

        protected override void AppendParams(StringBuilder sb)
        {
            ConnectionParamsCodec.Append(sb, P_ACCESS_TOKEN, AccessToken);
            ConnectionParamsCodec.Append(sb, P_REFRESH_TOKEN, RefreshToken);
            // The expiry is written in round-trip format even when it is MinValue, and SetParam
            // reads it back with its Kind.
            ConnectionParamsCodec.Append(sb, P_TOKEN_EXPIRES, TokenExpires);
            ConnectionParamsCodec.Append(sb, P_LOGIN, Login);
            ConnectionParamsCodec.Append(sb, P_NEED_REAUTH, NeedReauthorize);
            ConnectionParamsCodec.Append(sb, P_TOTAL_SPACE, TotalSpace);
            ConnectionParamsCodec.Append(sb, P_USED_SPACE, UsedSpace);
        }

        protected override void SetParam(string name, string value)
        {
            if (name.Equals(P_ACCESS_TOKEN))
                AccessToken = value;
            else if (name.Equals(P_REFRESH_TOKEN))
                RefreshToken = value;
            else if (name.Equals(P_TOKEN_EXPIRES))
                TokenExpires = ConnectionParamsCodec.ToDateTime(value);
            else if (name.Equals(P_LOGIN))
                Login = value;
            else if (name.Equals(P_NEED_REAUTH))
                NeedReauthorize = ConnectionParamsCodec.ToBool(value);
            else if (name.Equals(P_TOTAL_SPACE))
                TotalSpace = ConnectionParamsCodec.ToLong(value, 0);
            else if (name.Equals(P_USED_SPACE))
                UsedSpace = ConnectionParamsCodec.ToLong(value, 0);
        }
    }
}
