using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    // Yandex Disk REST API client. OAuth requests use the SELNOREN app credentials (YandexOAuthApp).
    internal class YandexDiskApi
    {
        public const string API_URL = "https://cloud-api.yandex.net/v1/disk";
        public const string OAUTH_TOKEN_URL = "https://oauth.yandex.ru/token";
        public const string OAUTH_REVOKE_URL = "https://oauth.yandex.ru/revoke_token";
        public const int LIST_PAGE_SIZE = 200;

        private string _accessToken;

        public YandexDiskApi(string accessToken)
        {
            _accessToken = accessToken;
        }

        public string AccessToken
        {
            get { return _accessToken; }
            set { _accessToken = value; }
        }

        /// <summary>'GET /v1/disk' with the fields needed for testing the connection.</summary>
        public DiskInfoDto GetDiskInfo()
        {
            HttpResult res = Call("GET", API_URL + "?fields=total_space,used_space,trash_size,user.login,user.display_name");
            return ParseOrThrow<DiskInfoDto>(res);
        }

        /// <summary>'GET /v1/disk/resources' - returns null for a missing path (404), throws on other errors.
        /// Returns a page of the folder content starting from 'offset'.</summary>
        public ResourceDto GetResource(string path, int limit, int offset)
        {
            string url = API_URL + "/resources?path=" + Uri.EscapeDataString(path) +
                         "&limit=" + limit.ToString(CultureInfo.InvariantCulture) + "&offset=" + offset.ToString(CultureInfo.InvariantCulture) +
                         "&fields=name,type,path,size,modified,_embedded.items.name,_embedded.items.type," +
                         "_embedded.items.path,_embedded.items.size,_embedded.items.modified,_embedded.total,_embedded.limit,_embedded.offset";
            HttpResult res = Call("GET", url);
            if (res.StatusCode == 404)
                return null;
            return ParseOrThrow<ResourceDto>(res);
        }

        /// <summary>'PUT /v1/disk/resources' - returns false when the folder already exists.
        /// Throws on other errors, e.g. when the parent folder is missing.</summary>
        public bool CreateFolder(string path)
        {
            HttpResult res = Call("PUT", API_URL + "/resources?path=" + Uri.EscapeDataString(path));
            if (res.IsSuccess)
                return true;
            if (res.StatusCode == 409)
            {
                // 409 is also returned for other conflicts; only an existing folder gives false.
                ErrorDto error = SelnorenHttp.ParseJson<ErrorDto>(res.Body);
                if (error != null && error.Error == "DiskPathPointsToExistentDirectoryError")
                    return false;
            }
            throw ToException(res);
        }

        /// <summary>'GET /v1/disk/resources/upload' - one-time URL where the file is uploaded with a PUT.</summary>
        public string GetUploadHref(string path, bool overwrite)
        {
            string url = API_URL + "/resources/upload?path=" + Uri.EscapeDataString(path) + "&overwrite=" + (overwrite ? "true" : "false");
            HttpResult res = Call("GET", url);
            LinkDto link = ParseOrThrow<LinkDto>(res);
            // A success without href would make the upload fail later with a less clear error.
            if (string.IsNullOrEmpty(link.Href))
                throw new YandexDiskException(res.StatusCode, "", "Empty upload href");
            return link.Href;
        }

        /// <summary>Uploads a file to the URL received from 'GetUploadHref'.</summary>
        public void Upload(string href, Stream source, long length, Action<long> progress, Func<bool> isCancelled)
        {
            HttpResult res = SelnorenHttp.PutStream(href, source, length, null, progress, isCancelled);
            if (!res.IsSuccess)
                throw ToException(res);
        }

        /// <summary>'DELETE /v1/disk/resources'. With permanently = false the resource goes to the disk
        /// Trash. A missing resource is not an error.</summary>
        public void Delete(string path, bool permanently)
        {
            string url = API_URL + "/resources?path=" + Uri.EscapeDataString(path) + "&permanently=" + (permanently ? "true" : "false");
            HttpResult res = Call("DELETE", url);
            // 404 is accepted, so deleting again after a retry does not fail.
            if (!res.IsSuccess && res.StatusCode != 404)
                throw ToException(res);
        }

        /// <summary>Exchanges a refresh token for new access and refresh tokens.</summary>
        public static TokenDto RefreshToken(string refreshToken)
        {
            Dictionary<string, string> form = new()
            {
                { "grant_type", "refresh_token" },
                { "refresh_token", refreshToken ?? "" },
                { "client_id", YandexOAuthApp.ClientId },
                { "client_secret", YandexOAuthApp.ClientSecret }
            };
            HttpResult res = SelnorenHttp.PostForm(OAUTH_TOKEN_URL, form);
            TokenDto token = SelnorenHttp.ParseJson<TokenDto>(res.Body);
            // A 2xx without an access token is also an error, reported as an unexpected token
            // response.
            if (!res.IsSuccess || token == null || string.IsNullOrEmpty(token.AccessToken))
            {
                // The token fields double as the OAuth error body; a missing description gets a
                // fixed text.
                string oauthError = token != null ? token.Error : "";
                string oauthDesc = token != null && !string.IsNullOrEmpty(token.ErrorDescription) ? token.ErrorDescription : "Unexpected token response";
                throw new YandexDiskException(res.StatusCode, oauthError ?? "", oauthDesc);
            }
            return token;
        }

        /// <summary>Invalidates an OAuth access token (https://yandex.com/dev/id/doc/en/tokens/token-revoke).
        /// If the token is already invalid the result is AlreadyInvalid. Network errors are returned as
        /// Failed, they don't throw.</summary>
        public static RemoteStorageRevokeResult RevokeToken(string accessToken, out string detail)
        {
            Dictionary<string, string> form = new()
            {
                { "access_token", accessToken ?? "" },
                { "client_id", YandexOAuthApp.ClientId },
                { "client_secret", YandexOAuthApp.ClientSecret }
            };
            HttpResult res;
            // Only NetworkException is turned into Failed; other exceptions still reach the
            // caller.
            try
            {
                res = SelnorenHttp.PostForm(OAUTH_REVOKE_URL, form);
            }
            catch (NetworkException ex)
            {
                detail = ex.Message;
                return RemoteStorageRevokeResult.Failed;
            }
            return ParseRevokeResponse(res, out detail);
        }

        /// <summary>Interprets the response of '/revoke_token'. 200 — the token is revoked; HTTP 400 with an
        /// OAuth error (unsupported_token_type, invalid_grant) — the token is not revocable by this method;
        /// with invalid_token it is already invalid. Other 400 errors and all other statuses are Failed.</summary>
        public static RemoteStorageRevokeResult ParseRevokeResponse(HttpResult res, out string detail)
        {
            // The detail text is built for every status, including success, for logging.
            TokenDto error = SelnorenHttp.ParseJson<TokenDto>(res.Body);
            string oauthError = error != null ? error.Error ?? "" : "";
            string oauthDesc = error != null ? error.ErrorDescription : null;
            detail = RemoteStorageAccess.FormatRevokeDetail(res.StatusCode, oauthError, oauthDesc);
            if (res.IsSuccess)
                return RemoteStorageRevokeResult.Revoked;
            // Only a 400 with a known OAuth error is mapped; any other error stays Failed so the
            // login is not cleared.
            if (res.StatusCode == 400)
            {
                if (oauthError == "unsupported_token_type" || oauthError == "invalid_grant")
                    return RemoteStorageRevokeResult.NotRevocable;
                if (oauthError == "invalid_token")
                    return RemoteStorageRevokeResult.AlreadyInvalid;
            }
            return RemoteStorageRevokeResult.Failed;
        }

        private HttpResult Call(string method, string url)
        {
            // Yandex Disk expects the 'OAuth' scheme, not 'Bearer'.
            Dictionary<string, string> headers = new() { { "Authorization", "OAuth " + _accessToken } };
            if (method == "GET")
                return SelnorenHttp.Get(url, headers);
            return SelnorenHttp.Send(method, url, headers);
        }

        private static T ParseOrThrow<T>(HttpResult res) where T : class
        {
            if (!res.IsSuccess)
                throw ToException(res);
            T obj = SelnorenHttp.ParseJson<T>(res.Body);
            if (obj == null)
                throw new YandexDiskException(res.StatusCode, "", "Unexpected response: " + Truncate(res.Body));
            return obj;
        }

        private static YandexDiskException ToException(HttpResult res)
        {
            ErrorDto error = SelnorenHttp.ParseJson<ErrorDto>(res.Body);
            string yErr = error == null ? "" : error.Error ?? "";
            string msg = error == null ? Truncate(res.Body) : error.Message ?? error.Description ?? "";
            return new YandexDiskException(res.StatusCode, yErr, msg);
        }

        private static string Truncate(string s)
        {
            if (string.IsNullOrEmpty(s))
                return "";
            // Reuses the page size, 200, as the length cap for error bodies in messages.
            return s.Length <= YandexDiskApi.LIST_PAGE_SIZE ? s : s.Substring(0, YandexDiskApi.LIST_PAGE_SIZE);
        }
    }

    internal class YandexDiskException : Exception
    {
        public int StatusCode;
        public string YandexError;

        public YandexDiskException(int statusCode, string yandexError, string message)
            : base(message)
        {
            StatusCode = statusCode;
            YandexError = yandexError ?? "";
        }

        /// <summary>
        /// 401 means the access token is rejected, which callers can use to refresh or
        /// re-authorize.
        /// </summary>
        public bool IsUnauthorized { get { return StatusCode == 401; } }

        public override string ToString()
        {
            return string.Format("HTTP {0} {1}: {2}", StatusCode, YandexError, Message);
        }
    }
}
