/*
 * Wraps Google Drive v3 REST calls and the OAuth token refresh and revoke endpoints for backup
 * copying to remote storage. Instance methods build a URL with escaped ids and query strings and
 * send it through SelnorenHttp with a bearer header made from the current access token.
 * ParseOrThrow then either deserializes the JSON body into a DTO or turns the error body into a
 * GoogleDriveException, whose flags let callers decide between refreshing, retrying or giving up.
 * The token is the only mutable state and is read on every request, so a caller can swap in a
 * refreshed token without recreating the object. Uploads take two calls in order:
 * CreateUploadSession returns a session URL that UploadToSession then streams content into.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    /// <summary>
    /// Google Drive v3 API (REST). Operates with fileId (Google requires it — no path-based REST).
    /// The connection token and cancel flag are passed in explicitly.
    /// </summary>
    internal class GoogleDriveApi
    {
        /// <summary>
        /// Base for metadata calls. Content upload uses UPLOAD_URL instead, which
        /// CreateUploadSession needs for uploadType=resumable.
        /// </summary>
        public const string API_URL = "https://www.googleapis.com/drive/v3";
        public const string UPLOAD_URL = "https://www.googleapis.com/upload/drive/v3";

        /// <summary>
        /// Folders differ from files only by this MIME type. It is used when creating folders, in
        /// the BuildChildrenQuery filters and by DriveFileDto.IsFolder.
        /// </summary>
        public const string FOLDER_MIME_TYPE = "application/vnd.google-apps.folder";
        /// <summary>Upload content type: always upload bytes as a regular binary file.</summary>
        public const string UPLOAD_CONTENT_TYPE = "application/octet-stream";

        /// <summary>Google Workspace types (Docs/Sheets): we only show them in listings, not traverse.</summary>
        public const string GOOGLE_APPS_MIME_PREFIX = "application/vnd.google-apps.";

        /// <summary>Page size (max is 1000).</summary>
        public const int LIST_PAGE_SIZE = 1000;

        // includeItemsFromAllDrives affects only list/search (for files.get it is not needed).
        private const string ALL_DRIVES = "supportsAllDrives=true";
        /// <summary>
        /// Used only by ListFiles. Single-item calls append ALL_DRIVES alone, since the include
        /// flag matters only for listing.
        /// </summary>
        private const string LIST_ALL_DRIVES = "supportsAllDrives=true&includeItemsFromAllDrives=true";
        /// <summary>
        /// Field mask for listings and folder creation. It omits trashed, driveId and capabilities,
        /// so those stay at their defaults on DTOs returned by ListFiles and CreateFolder.
        /// </summary>
        private const string FILE_FIELDS = "id,name,mimeType,size,modifiedTime,createdTime";
        /// <summary>
        /// Requested only by GetFile, so Trashed, DriveId and Capabilities are filled in only on
        /// its results.
        /// </summary>
        private const string FOLDER_INFO_FIELDS =
            "id,name,mimeType,trashed,driveId,capabilities(canAddChildren,canDelete)";

        private const string GOOGLE_CLIENT_ID = "YOUR_GOOGLE_CLIENT_ID";

        private string _accessToken;

        public GoogleDriveApi(string accessToken)
        {
            _accessToken = accessToken;
        }

        /// <summary>
        /// Setting a new token takes effect on the next request, because AuthHeaders reads the
        /// field each time it is called.
        /// </summary>
        public string AccessToken
        {
            get { return _accessToken; }
            set { _accessToken = value; }
        }

        /// <summary>Account info and storage quota (about).</summary>
        public DriveAboutDto GetAbout()
        {
            // The field mask goes into the URL unescaped, so its parentheses and commas are sent
            // as written.
            const string fields = "user(emailAddress,displayName),storageQuota(limit,usage,usageInDriveTrash)";
            HttpResult res = SelnorenHttp.Get(API_URL + "/about?fields=" + fields, AuthHeaders());
            return ParseOrThrow<DriveAboutDto>(res);
        }

        /// <summary>Metadata of a single file or folder by id. null — not found (404) or not accessible to the app.</summary>
        public DriveFileDto GetFile(string fileId)
        {
            // The id is escaped so that any character in it stays inside the path segment and
            // cannot start a new query parameter.
            string url = API_URL + "/files/" + Uri.EscapeDataString(fileId) + "?" + ALL_DRIVES +
                         "&fields=" + FOLDER_INFO_FIELDS;
            HttpResult res = SelnorenHttp.Get(url, AuthHeaders());

            // Handled before ParseOrThrow, which would throw for any non-success status.
            if (res.StatusCode == 404)
                return null;

            // 403 appNotAuthorizedToFile: the app has no access to this item — treated like "not found".
            if (res.StatusCode == 403)
            {
                // The exception is built first only to read Reason. Any other 403, such as a rate
                // limit, is thrown as is so callers can check IsRateLimit or IsDailyLimit.
                GoogleDriveException ex = ToException(res);
                if (ex.Reason == "appNotAuthorizedToFile")
                    return null;
                throw ex;
            }

            return ParseOrThrow<DriveFileDto>(res);
        }

        /// <summary>
        /// Page of files by query.
        /// </summary>
        public DriveFileListDto ListFiles(string query, string pageToken)
        {
            // The whole query is escaped once with Uri.EscapeDataString. BuildChildrenQuery output
            // therefore must not be pre-escaped, or quotes and spaces would be encoded twice.
            StringBuilder sb = new StringBuilder(API_URL);
            sb.Append("/files?q=").Append(Uri.EscapeDataString(query));
            sb.Append("&pageSize=").Append(LIST_PAGE_SIZE.ToString(CultureInfo.InvariantCulture));
            sb.Append("&fields=nextPageToken,files(").Append(FILE_FIELDS).Append(")");
            sb.Append('&').Append(LIST_ALL_DRIVES);
            // Pass null or empty for the first page. For later pages the caller feeds back
            // NextPageToken from the previous DriveFileListDto.
            if (!string.IsNullOrEmpty(pageToken))
                sb.Append("&pageToken=").Append(Uri.EscapeDataString(pageToken));

            HttpResult res = SelnorenHttp.Get(sb.ToString(), AuthHeaders());
            return ParseOrThrow<DriveFileListDto>(res);
        }

        /// <summary>Creates a folder (JSON metadata only).</summary>
        public DriveFileDto CreateFolder(string name, string parentId)
        {
            DriveFileMetadataDto metadata = new DriveFileMetadataDto
            {
                Name = name,
                MimeType = FOLDER_MIME_TYPE,
                Parents = new[] { parentId }
            };
            string json = SelnorenHttp.ToJson(metadata);
            string url = API_URL + "/files?" + ALL_DRIVES + "&fields=" + FILE_FIELDS;
            HttpResult res = SelnorenHttp.SendJson("POST", url, json, AuthHeaders());
            DriveFileDto dto = ParseOrThrow<DriveFileDto>(res);
            // A 2xx whose body has no id is treated as failure, so a caller never gets a folder it
            // cannot address by id.
            if (string.IsNullOrEmpty(dto.Id))
                throw new GoogleDriveException(res.StatusCode, "", "Folder id was not returned");
            return dto;
        }

        /// <summary>Starts a resumable upload and returns the session URL.</summary>
        public string CreateUploadSession(string name, string parentId, long length)
        {
            // No MimeType is set, and EmitDefaultValue=false keeps it out of the JSON, so the
            // metadata carries only name and parents.
            DriveFileMetadataDto metadata = new DriveFileMetadataDto
            {
                Name = name,
                Parents = new[] { parentId }
            };
            string json = SelnorenHttp.ToJson(metadata);
            string url = UPLOAD_URL + "/files?uploadType=resumable&" + ALL_DRIVES + "&fields=id,name,size,createdTime";

            // AuthHeaders returns a new dictionary on each call, so adding upload headers here
            // leaves other requests unaffected.
            Dictionary<string, string> headers = AuthHeaders();
            headers["X-Upload-Content-Type"] = UPLOAD_CONTENT_TYPE;
            // The total size is declared up front as invariant digits, so a length of 1048576 is
            // sent as "1048576" whatever the current culture.
            headers["X-Upload-Content-Length"] = length.ToString(CultureInfo.InvariantCulture);

            HttpResult res = SelnorenHttp.SendJson("POST", url, json, headers);
            // Not routed through ParseOrThrow, because the result is read from a header rather
            // than from a JSON body.
            if (!res.IsSuccess)
                throw ToException(res);

            // The session URL comes only from the Location header. An empty or missing header is
            // an error even on a 2xx.
            string location = res.GetHeader("Location");
            if (string.IsNullOrEmpty(location))
                throw new GoogleDriveException(res.StatusCode, "", "Upload session URL was not returned");
            return location;
        }

        /// <summary>Streams content into the session (PUT) and returns the created file.</summary>
        public DriveFileDto UploadToSession(string sessionUrl, Stream source, long length, Action<long> progress,
            Func<bool> isCancelled)
        {
            // The progress and cancellation callbacks are passed unchanged to the HTTP layer. The
            // final response body holds the created file's metadata.
            HttpResult res = SelnorenHttp.PutStream(sessionUrl, source, length, AuthHeaders(), progress, isCancelled);
            DriveFileDto dto = ParseOrThrow<DriveFileDto>(res);
            // As in CreateFolder, a success without an id is reported as a failure.
            if (string.IsNullOrEmpty(dto.Id))
                throw new GoogleDriveException(res.StatusCode, "", "File id was not returned after upload");
            return dto;
        }

        /// <summary>
        /// Deletes an item by file id. true — deleted; false — already missing (404).
        /// </summary>
        public bool DeleteFile(string fileId)
        {
            string url = API_URL + "/files/" + Uri.EscapeDataString(fileId) + "?" + ALL_DRIVES;
            HttpResult res = SelnorenHttp.Send("DELETE", url, AuthHeaders());
            // Any 2xx status counts as deleted.
            if (res.IsSuccess)
                return true;

            // A missing item returns false instead of throwing, so deleting the same id twice does
            // not raise an error.
            if (res.StatusCode == 404)
                return false;

            throw ToException(res);
        }

        /// <summary>Obtains a new access token. Throws GoogleDriveException; invalid_grant — revoked token.</summary>
        public static GoogleTokenDto RefreshToken(string refreshToken)
        {
            // POST with an x-www-form-urlencoded body
            Dictionary<string, string> form = new Dictionary<string, string>
            {
                { "grant_type", "refresh_token" },
                { "refresh_token", refreshToken ?? "" },
                { "client_id", GOOGLE_CLIENT_ID },
                { "client_secret", GoogleOAuthApp.ClientSecret }
            };
            // No auth headers are sent, because the client credentials travel in the form body.
            HttpResult res = SelnorenHttp.PostForm("https://oauth2.googleapis.com/token", form, null);
            // The body is parsed before the status is checked, because both success and OAuth
            // error replies fit the GoogleTokenDto shape.
            GoogleTokenDto dto = SelnorenHttp.ParseJson<GoogleTokenDto>(res.Body);
            // Success also needs a non-empty access_token. A 2xx without one falls through to the
            // error branches.
            if (res.IsSuccess && dto != null && !string.IsNullOrEmpty(dto.AccessToken))
                return dto;

            // A 400 with error "invalid_grant" becomes an exception whose IsInvalidGrant is true,
            // which tells the caller that re-authorization is needed.
            if (dto != null && !string.IsNullOrEmpty(dto.Error))
                throw new GoogleDriveException(res.StatusCode, dto.Error, dto.ErrorDescription ?? "");

            throw new GoogleDriveException(res.StatusCode, "", "Unexpected token response");
        }

        /// <summary>
        /// Revokes a token (sent in the POST body). A network failure is reported as Failed with its message in detail.
        /// </summary>
        public static RemoteStorageRevokeResult RevokeToken(string token, out string detail)
        {
            Dictionary<string, string> form = new Dictionary<string, string>
            {
                { "token", token ?? "" }
            };
            HttpResult res;
            try
            {
                // Only NetworkException is caught here. Any other exception propagates to the
                // caller.
                res = SelnorenHttp.PostForm("https://oauth2.googleapis.com/revoke", form, null);
            }
            catch (NetworkException exc)
            {
                detail = exc.Message;
                return RemoteStorageRevokeResult.Failed;
            }
            return ParseRevokeResponse(res, out detail);
        }

        public static RemoteStorageRevokeResult ParseRevokeResponse(HttpResult res, out string detail)
        {
            // If the body is not JSON, dto is null, so error becomes "" and the description null.
            GoogleTokenDto dto = SelnorenHttp.ParseJson<GoogleTokenDto>(res.Body);
            string error = dto == null ? "" : (dto.Error ?? "");
            string errorDescription = dto == null ? null : dto.ErrorDescription;
            // detail is assigned before any return, so the out value is set on every path.
            detail = RemoteStorageAccess.FormatRevokeDetail(res.StatusCode, error, errorDescription);

            if (res.IsSuccess)
                return RemoteStorageRevokeResult.Revoked;

            // Google: a bad token in revoke returns 400 invalid_token — "already invalid".
            if (res.StatusCode == 400 && (error == "invalid_token" || error == "invalid_grant"))
                return RemoteStorageRevokeResult.AlreadyInvalid;

            return RemoteStorageRevokeResult.Failed;
        }

        // ---------------------------------------------------------------------
        // Query helpers (q= in the Google Drive query language)
        // ---------------------------------------------------------------------

        /// <summary>Quotes a value for q= (escapes \ and ').</summary>
        public static string QuoteQueryValue(string value)
        {
            // Backslash and single quote get a backslash prefix and the whole value is wrapped in
            // single quotes, so O'Brien becomes 'O\'Brien'. Null is quoted as ''.
            var sb = new StringBuilder("'");
            foreach (char c in (value ?? ""))
            {
                if (c == '\\' || c == '\'')
                    sb.Append('\\');
                sb.Append(c);
            }
            return sb.Append('\'').ToString();
        }

        /// <summary>
        /// Query to enumerate the children of a folder: folders = true — folders only (directories branch),
        /// false — non-folders (files branch); name == null — all children. Trash excluded explicitly.
        /// </summary>
        public static string BuildChildrenQuery(string parentId, string name, bool? folders)
        {
            var sb = new StringBuilder();
            // The trash filter is always added, so trashed children never show up in any branch.
            sb.Append(QuoteQueryValue(parentId)).Append(" in parents and trashed = false");
            // With parentId "abc", name "x.zip" and folders false, the result is: 'abc' in parents
            // and trashed = false and name = 'x.zip' and mimeType != the quoted FOLDER_MIME_TYPE.
            if (name != null)
                sb.Append(" and name = ").Append(QuoteQueryValue(name));
            // A null folders value adds no type filter, so files and folders are both returned.
            if (folders == true)
                sb.Append(" and mimeType = ").Append(QuoteQueryValue(FOLDER_MIME_TYPE));
            else if (folders == false)
                sb.Append(" and mimeType != ").Append(QuoteQueryValue(FOLDER_MIME_TYPE));
            return sb.ToString();
        }

        /// <summary>
        /// Drive sends sizes and quotas as decimal strings. Null, empty or unparsable text,
        /// including values out of long range, yields defaultValue.
        /// </summary>
        public static long ParseInt64(string value, long defaultValue)
        {
            long result;
            return !string.IsNullOrEmpty(value) &&
                   long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result)
                ? result
                : defaultValue;
        }

        /// <summary>
        /// AssumeUniversal reads a timestamp without an offset as UTC. Null, empty or unparsable
        /// text yields null instead of throwing.
        /// </summary>
        public static DateTimeOffset? ParseTime(string value)
        {
            DateTimeOffset result;
            return !string.IsNullOrEmpty(value) &&
                   DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out result)
                ? result
                : (DateTimeOffset?)null;
        }

        // ---------------------------------------------------------------------
        // Internal helpers
        // ---------------------------------------------------------------------

        private Dictionary<string, string> AuthHeaders()
        {
            // A new dictionary is built on each call, so callers may add headers to it freely.
            return new Dictionary<string, string>
            {
                { "Authorization", "Bearer " + _accessToken }
            };
        }

        /// <summary>
        /// The class constraint lets the parsed result be compared with null.
        /// </summary>
        private static T ParseOrThrow<T>(HttpResult res) where T : class
        {
            if (!res.IsSuccess)
                throw ToException(res);

            T dto = SelnorenHttp.ParseJson<T>(res.Body);
            // A 2xx with an empty or non-JSON body is turned into an exception that carries at
            // most the first 200 characters of that body.
            if (dto == null)
                throw new GoogleDriveException(res.StatusCode, "", "Unexpected response: " + Truncate(res.Body));
            return dto;
        }

        /// <summary>
        /// Tries two body shapes in order, Drive API errors first and then OAuth errors, and
        /// otherwise falls back to the raw body text.
        /// </summary>
        private static GoogleDriveException ToException(HttpResult res)
        {
            GoogleErrorResponseDto err = SelnorenHttp.ParseJson<GoogleErrorResponseDto>(res.Body);
            if (err != null && err.Error != null)
            {
                GoogleErrorDto e = err.Error;
                string reason = "";
                // The first item's reason is preferred, for example storageQuotaExceeded. If it is
                // missing, the top-level status string is used instead.
                if (e.Errors != null && e.Errors.Length > 0 && e.Errors[0] != null)
                    reason = e.Errors[0].Reason ?? "";
                if (reason.Length == 0)
                    reason = e.Status ?? "";
                return new GoogleDriveException(res.StatusCode, reason, e.Message ?? "");
            }

            // OAuth endpoint: the error object is at the top level ({"error","error_description"})
            GoogleTokenDto token = SelnorenHttp.ParseJson<GoogleTokenDto>(res.Body);
            // Reached when the body has no nested error object, as with replies from the token
            // endpoint.
            if (token != null && !string.IsNullOrEmpty(token.Error))
                return new GoogleDriveException(res.StatusCode, token.Error, token.ErrorDescription ?? "");

            // With neither shape matched, Reason stays empty, so only the status-based flags such
            // as IsServerError can be true.
            return new GoogleDriveException(res.StatusCode, "", Truncate(res.Body));
        }

        private static string Truncate(string s)
        {
            if (string.IsNullOrEmpty(s))
                return "";
            // Keeps messages to at most 200 characters, so a long response body is not copied
            // whole into an exception.
            return s.Length <= 200 ? s : s.Substring(0, 200);
        }
    }

    /// <summary>Google Drive API error with the reason from the error body.</summary>
    internal class GoogleDriveException : Exception
    {
        public int StatusCode;
        public string Reason;

        public GoogleDriveException(int statusCode, string reason, string message) : base(message)
        {
            StatusCode = statusCode;
            // Reason is never null, so the flag properties below can compare it with == safely.
            Reason = reason ?? "";
        }

        /// <summary>401 — refresh the access token and retry.</summary>
        public bool IsUnauthorized
        {
            get { return StatusCode == 401; }
        }

        /// <summary>invalid_grant — the refresh token was revoked, re-authorization is required.</summary>
        public bool IsInvalidGrant
        {
            get { return Reason == "invalid_grant"; }
        }

        /// <summary>Out of storage space.</summary>
        public bool IsNoSpace
        {
            get { return Reason == "storageQuotaExceeded"; }
        }

        /// <summary>Temporary rate limit — retry allowed.</summary>
        public bool IsRateLimit
        {
            get
            {
                // A 429 always counts as a rate limit. A 403 counts only with these reasons, since
                // 403 also covers permission errors and the daily quota.
                return StatusCode == 429 ||
                       (StatusCode == 403 &&
                        (Reason == "rateLimitExceeded" || Reason == "userRateLimitExceeded"));
            }
        }

        /// <summary>Daily per-user quota — not retried.</summary>
        public bool IsDailyLimit
        {
            // Reported apart from IsRateLimit so that IsRetryable stays false for it.
            get { return StatusCode == 403 && Reason == "dailyLimitExceeded"; }
        }

        /// <summary>5xx — temporary failure of Google, retry allowed.</summary>
        public bool IsServerError
        {
            // True for any status of 500 or above.
            get { return StatusCode >= 500; }
        }

        public bool IsRetryable
        {
            // Unauthorized, invalid grant, no space and daily limit are all non-retryable here. A
            // 401 is handled separately by refreshing the token.
            get { return IsRateLimit || IsServerError; }
        }

        public override string ToString()
        {
            // Renders a 403 with reason rateLimitExceeded as "HTTP 403 rateLimitExceeded: "
            // followed by the message.
            return string.Format("HTTP {0} {1}: {2}", StatusCode, Reason, Message);
        }
    }

    // ---------------------------------------------------------------------
    // DATA CONTRACT — objects for JSON
    // ---------------------------------------------------------------------

    /// <summary>GET /drive/v3/about response.</summary>
    [DataContract]
    internal class DriveAboutDto
    {
        [DataMember(Name = "user")]
        public DriveUserDto User { get; set; }

        [DataMember(Name = "storageQuota")]
        public DriveQuotaDto StorageQuota { get; set; }
    }

    [DataContract]
    internal class DriveUserDto
    {
        [DataMember(Name = "emailAddress")]
        public string EmailAddress { get; set; }

        [DataMember(Name = "displayName")]
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// storageQuota: limit is absent for unlimited accounts — then LimitValue is 0;
    /// usage/usageInDriveTrash arrive as strings of bytes.
    /// </summary>
    [DataContract]
    internal class DriveQuotaDto
    {
        [DataMember(Name = "limit")]
        public string Limit { get; set; }

        [DataMember(Name = "usage")]
        public string Usage { get; set; }

        [DataMember(Name = "usageInDriveTrash")]
        public string UsageInDriveTrash { get; set; }

        /// <summary>
        /// Each value is parsed again on every access. A missing or unparsable value reads as 0, so
        /// 0 also stands for an unlimited quota.
        /// </summary>
        public long LimitValue { get { return GoogleDriveApi.ParseInt64(Limit, 0); } }
        public long UsageValue { get { return GoogleDriveApi.ParseInt64(Usage, 0); } }
        public long UsageInDriveTrashValue { get { return GoogleDriveApi.ParseInt64(UsageInDriveTrash, 0); } }
    }

    /// <summary>files.get/create/update/folder metadata.</summary>
    [DataContract]
    internal class DriveFileDto
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "mimeType")]
        public string MimeType { get; set; }

        /// <summary>Bytes (arrives as a decimal string). Absent for Google Workspace items (Docs/Sheets).</summary>
        [DataMember(Name = "size")]
        public string Size { get; set; }

        [DataMember(Name = "modifiedTime")]
        public string ModifiedTime { get; set; }

        [DataMember(Name = "createdTime")]
        public string CreatedTime { get; set; }

        // only via GetFile (GET info)
        [DataMember(Name = "trashed")]
        public bool Trashed { get; set; }

        [DataMember(Name = "driveId")]
        public string DriveId { get; set; }

        [DataMember(Name = "capabilities")]
        public DriveCapabilitiesDto Capabilities { get; set; }

        public bool IsFolder
        {
            get { return MimeType == GoogleDriveApi.FOLDER_MIME_TYPE; }
        }

        public bool IsGoogleAppsItem
        {
            get { return MimeType != null && MimeType.StartsWith(GoogleDriveApi.GOOGLE_APPS_MIME_PREFIX, StringComparison.Ordinal); }
        }

        public long SizeValue
        {
            // Returns -1 when size is missing, as for folders and Workspace items, which keeps
            // them apart from a real 0-byte file.
            get { return GoogleDriveApi.ParseInt64(Size, -1); }
        }

        public DateTime ModifiedLocal
        {
            get
            {
                DateTimeOffset? t = GoogleDriveApi.ParseTime(ModifiedTime);
                // A missing or unparsable time becomes DateTime.MinValue, converted to the local
                // time zone otherwise.
                return t.HasValue ? t.Value.LocalDateTime : DateTime.MinValue;
            }
        }

        public DateTime CreatedUtc
        {
            get
            {
                DateTimeOffset? t = GoogleDriveApi.ParseTime(CreatedTime);
                // A missing time becomes DateTime.MaxValue, the opposite sentinel from
                // ModifiedLocal, so undated items sort after all dated ones in ascending order.
                return t.HasValue ? t.Value.UtcDateTime : DateTime.MaxValue;
            }
        }
    }

    [DataContract]
    internal class DriveCapabilitiesDto
    {
        /// <summary>
        /// Nullable, so that a capability absent from the response stays apart from an explicit
        /// false.
        /// </summary>
        [DataMember(Name = "canAddChildren")]
        public bool? CanAddChildren { get; set; }

        [DataMember(Name = "canDelete")]
        public bool? CanDelete { get; set; }
    }

    /// <summary>files.list response.</summary>
    [DataContract]
    internal class DriveFileListDto
    {
        [DataMember(Name = "nextPageToken")]
        public string NextPageToken { get; set; }

        [DataMember(Name = "files")]
        public DriveFileDto[] Files { get; set; }
    }

    /// <summary>files.create metadata. EmitDefaultValue=false — null fields are not serialized.</summary>
    [DataContract]
    internal class DriveFileMetadataDto
    {
        /// <summary>
        /// Null fields are left out of the JSON, so folder metadata has a mimeType while upload
        /// metadata has none.
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "mimeType", EmitDefaultValue = false)]
        public string MimeType { get; set; }

        [DataMember(Name = "parents", EmitDefaultValue = false)]
        public string[] Parents { get; set; }
    }

    /// <summary>Google error body: { "error": { "code","message","errors":[{"reason","message","domain"}] } }.</summary>
    [DataContract]
    internal class GoogleErrorResponseDto
    {
        /// <summary>
        /// Null when the body uses the flat OAuth error shape, in which case ToException tries
        /// GoogleTokenDto next.
        /// </summary>
        [DataMember(Name = "error")]
        public GoogleErrorDto Error { get; set; }
    }

    [DataContract]
    internal class GoogleErrorDto
    {
        [DataMember(Name = "code")]
        public int Code { get; set; }

        [DataMember(Name = "message")]
        public string Message { get; set; }

        /// <summary>
        /// Used as the Reason when the errors array gives no reason.
        /// </summary>
        [DataMember(Name = "status")]
        public string Status { get; set; }

        [DataMember(Name = "errors")]
        public GoogleErrorItemDto[] Errors { get; set; }
    }

    [DataContract]
    internal class GoogleErrorItemDto
    {
        [DataMember(Name = "reason")]
        public string Reason { get; set; }

        [DataMember(Name = "message")]
        public string Message { get; set; }

        [DataMember(Name = "domain")]
        public string Domain { get; set; }
    }

    /// <summary>Token response from POST /token: { "access_token", "expires_in", "token_type", "scope", "refresh_token" }.</summary>
    [DataContract]
    internal class GoogleTokenDto
    {
        [DataMember(Name = "access_token")]
        public string AccessToken { get; set; }

        [DataMember(Name = "refresh_token")]
        public string RefreshToken { get; set; }

        /// <summary>
        /// Token lifetime in seconds. It is 0 when the field is absent, for example in error
        /// responses.
        /// </summary>
        [DataMember(Name = "expires_in")]
        public long ExpiresIn { get; set; }

        [DataMember(Name = "scope")]
        public string Scope { get; set; }

        [DataMember(Name = "token_type")]
        public string TokenType { get; set; }

        [DataMember(Name = "error")]
        public string Error { get; set; }

        [DataMember(Name = "error_description")]
        public string ErrorDescription { get; set; }
    }
}
