/*
 * Copies backup files to Google Drive and lists and deletes them there, under one top folder whose
 * id is kept in the connection record. Every Drive request goes through Call. Call first checks
 * that the OAuth access token is fresh. It then retries transient and network errors and refreshes
 * the token once after a 401. Folder paths are resolved segment by segment from the root and
 * cached per instance, with a static per-connection lock so that parallel copies don't create the
 * same folder twice. Changes to the login, quota, root id and tokens are written back to the
 * database only while the stored refresh token still matches the one this instance last synced
 * with.
 */
using System;
using System.Collections.Generic;

using NLog;

using ScriptManager.Helpers;

using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    /// <summary>
    /// Google Диск: файлы копируются в папку SELNOREN в корне «Моего диска».
    /// Авторизация - OAuth: токен доступа обновляется сам по токену обновления из записи подключения.
    /// </summary>
    class GoogleDriveStorage : IRemoteStorage, IRevocableStorage
    {
        /// <summary>
        /// Passed as the parent id when searching for or creating the top folder; the Drive API
        /// accepts this alias for the root of My Drive.
        /// </summary>
        public const string ROOT_PARENT_ID = "root";
        public const string ROOT_FOLDER_NAME = "SELNOREN";
        /// <summary> Токен обновляется заранее, если он истечёт не позднее, чем через столько минут. </summary>
        public const int REFRESH_BEFORE_MINUTES = 5;

        /// <summary>
        /// Total tries including the first, shared by Call and FindOrCreateFolder; with 3 tries
        /// there are at most two sleeps, taken from RETRY_DELAYS_MS.
        /// </summary>
        private const int API_ATTEMPTS = 3;

        /// <summary> Защита от слишком глубокого обхода вложенных папок. </summary>
        private const int MAX_LIST_DEPTH = 16;

        /// <summary> Защита от бесконечного цикла по страницам списка. </summary>
        private const int MAX_LIST_PAGES = 1000;

        private static readonly Logger _log = Singleton<SMLog>.Instance.GetLogger(LogType.Core, null);

        /// <summary>
        /// Indexed by attempt minus one and clamped to the last element, so attempt 1 waits 2000 ms
        /// and attempt 2 or any later attempt waits 5000 ms.
        /// </summary>
        private static readonly int[] RETRY_DELAYS_MS = new int[] { 2000, 5000 };

        /// <summary> Сериализует разрешение папок между операциями одного подключения: иначе два параллельных запроса создадут две одинаковые папки. </summary>
        private static readonly Dictionary<int, object> _folderLocks = new Dictionary<int, object>();

        /// <summary>
        /// The connection's Id keys the static folder lock, the token and row locks and the
        /// database reads; its Name only appears in logs and messages.
        /// </summary>
        private readonly ScriptManagerServer.Core.Types.Connections.ConnectionInfo _connectionInfo;
        /// <summary>
        /// Mutated in place as the login, quota, root id and tokens change, so later calls on this
        /// instance see the new values even when saving to the database is skipped.
        /// </summary>
        private readonly GoogleDriveConnectionInfo _params;
        /// <summary>
        /// Holds the access token actually sent with requests; every refresh updates it together
        /// with _params.AccessToken.
        /// </summary>
        private readonly GoogleDriveApi _api;

        /// <summary> Кэш найденных и созданных папок: относительный путь - id. </summary>
        private readonly Dictionary<string, string> _folderIds = new Dictionary<string, string>(StringComparer.Ordinal);
        /// <summary> Токен обновления из общей записи, с которой согласованы данные этого экземпляра. </summary>
        private string _syncedRefreshToken;
        /// <summary>
        /// Null means the root is not resolved yet; GetRootId resolves it lazily, and ForgetFolders
        /// clears it so the next folder lookup starts again from the saved id.
        /// </summary>
        private string _rootId;
        /// <summary>
        /// Set by Open from the quota; it stays 0 until Open runs, so TrashText adds nothing to
        /// messages before that.
        /// </summary>
        private long _trashSpace;

        /// <summary>
        /// Throws ArgumentException when the connection carries other parameters; nothing is read
        /// from the network here.
        /// </summary>
        public GoogleDriveStorage(ScriptManagerServer.Core.Types.Connections.ConnectionInfo connectionInfo)
        {
            _connectionInfo = connectionInfo;
            _params = connectionInfo.Connection as GoogleDriveConnectionInfo;
            if (_params == null)
                throw new ArgumentException("Connection is not GoogleDriveConnectionInfo");

            // The stored access token may be empty or expired; EnsureFreshToken refreshes it
            // before the first request in that case.
            _api = new GoogleDriveApi(_params.AccessToken);
            // Normalized to empty so comparisons with the stored record treat a null and an empty
            // refresh token alike.
            _syncedRefreshToken = _params.RefreshToken ?? "";
        }

        public string DisplayName
        {
            get
            {
                // For a login such as "user", the result is the service name followed by "
                // (user)"; an empty login gives the name alone.
                string login = string.IsNullOrEmpty(_params.Login) ? "" : " (" + _params.Login + ")";
                return Strings.GoogleDriveName + login;
            }
        }

        public string DisplayRootFolder
        {
            get { return Strings.RootFolder; }
        }

        public RemoteStorageInfo Open(bool ensureRootFolder)
        {
            // A NeedReauthorize flag set earlier by a failed refresh makes Open fail at once,
            // without any request.
            if (_params.NeedReauthorize)
                throw new RemoteStorageException(string.Format(Strings.ErrReauthorize, _connectionInfo.Name)) { NeedReauthorize = true };

            // With neither token there is nothing to refresh, so the user must authorize again.
            if (string.IsNullOrEmpty(_params.AccessToken) && string.IsNullOrEmpty(_params.RefreshToken))
                throw new RemoteStorageException(string.Format(Strings.ErrNotAuthorized, _connectionInfo.Name)) { NeedReauthorize = true };

            // Goes through Call, so the token may be refreshed before this first request.
            DriveAboutDto about = Call(() => _api.GetAbout());
            // A missing quota block is replaced by an empty DTO, so the reads below need no null
            // checks.
            var quota = about.StorageQuota ?? new DriveQuotaDto();
            var info = new RemoteStorageInfo
            {
                Login = about.User == null ? "" : (about.User.EmailAddress ?? ""),
                TotalSpace = quota.LimitValue,
                UsedSpace = quota.UsageValue,
                TrashSpace = quota.UsageInDriveTrashValue,
            };
            // Stored before the hint is built, because TrashText reads this field.
            _trashSpace = info.TrashSpace;
            info.NoSpaceHint = Strings.SpaceShared + TrashText();

            _log.Info("Google Drive '{0}': {1}, used {2} of {3} bytes, in trash {4}",
                _connectionInfo.Name, info.Login, info.UsedSpace, info.TotalSpace, info.TrashSpace);

            // на другом аккаунте сохранённая папка прежнего аккаунта не используется
            bool rootReset = false;
            // The saved root is dropped only when both the saved root id and the previous login
            // are known, the drive reports a login, and the two logins differ ignoring case; for
            // example "UserA" and "usera" count as the same account.
            if (!string.IsNullOrEmpty(_params.RootFolderId) && !string.IsNullOrEmpty(_params.Login)
                && info.Login.Length > 0 && !string.Equals(_params.Login, info.Login, StringComparison.OrdinalIgnoreCase))
            {
                _log.Info("Google Drive '{0}': another account, the root folder of the previous one is not used", _connectionInfo.Name);
                _params.RootFolderId = null;
                ForgetFolders();
                rootReset = true;
            }

            // Compared before the fields are overwritten, so the database is written only when the
            // account or the quota actually changed and not on every Open.
            bool changed = rootReset || _params.Login != info.Login || _params.TotalSpace != info.TotalSpace || _params.UsedSpace != info.UsedSpace;
            _params.Login = info.Login;
            _params.TotalSpace = info.TotalSpace;
            _params.UsedSpace = info.UsedSpace;
            if (changed)
            {
                // The lambda is applied to a freshly loaded record, so other fields stored by
                // parallel tasks are kept; the root id is cleared there only when the account
                // changed.
                SaveOwnFields(stored =>
                {
                    stored.Login = _params.Login;
                    stored.TotalSpace = _params.TotalSpace;
                    stored.UsedSpace = _params.UsedSpace;
                    if (rootReset)
                        stored.RootFolderId = null;
                });
            }

            // Runs after the account check so that a cleared root id is not reused; with
            // ensureRootFolder false, a missing root leaves _rootId null and creates nothing.
            string warning = ResolveRoot(ensureRootFolder);
            info.Warning = warning;
            return info;
        }

        public void EnsureFolder(string relativeFolder)
        {
            // Creates each missing segment of the path under the root, creating the root too if
            // needed, and caches every id it finds.
            ResolveFolder(relativeFolder, create: true);
        }

        public List<RemoteFileInfo> ListFiles(string relativeFolder, bool recursive)
        {
            var result = new List<RemoteFileInfo>();
            // Normalized once here so the cache keys set during listing match the keys used by
            // ResolveFolderPath.
            string relative = NormalizeRelative(relativeFolder);
            // Creates nothing: a missing root or any missing path segment yields null and an empty
            // result.
            string folderId = ResolveFolder(relative, create: false);
            if (folderId == null)
                return result; // папки нет - копий ещё не делалось

            // Starts at depth 0, so a 404 on this top folder still propagates instead of being
            // logged as a vanished subfolder.
            ListFilesInternal(folderId, relative, recursive, result, 0);
            return result;
        }

        /// <summary>
        /// Resolves or creates the parent folder, opens a resumable upload session, streams the
        /// data, checks the stored size and then removes older copies of the same name; the result
        /// is false only when removing those older copies failed.
        /// </summary>
        public bool Upload(System.IO.Stream source, long length, string relativePath, Action<long> progress, Func<bool> isCancelled)
        {
            string folder, name;
            SplitPath(relativePath, out folder, out name);
            string parentId = ResolveFolder(folder, create: true);

            string sessionUrl;
            try
            {
                // The session request goes through Call with retries and token refresh; a 404 here
                // clears the folder cache, so the next call resolves the path again.
                sessionUrl = Call(() => _api.CreateUploadSession(name, parentId, length));
            }
            catch (RemoteStorageException e)
            {
                ForgetFoldersIfNotFound(e); // папка могла исчезнуть после того, как её id попал в кэш
                throw;
            }

            DriveFileDto created;
            try
            {
                // Not wrapped in Call, so the stream is sent once with no automatic retry; its
                // errors are mapped below instead.
                created = _api.UploadToSession(sessionUrl, source, length, progress, isCancelled);
            }
            catch (GoogleDriveException e)
            {
                // After a 401 the token is refreshed for later requests, but this upload still
                // fails with a generic API error rather than a reauthorization error.
                if (e.IsUnauthorized)
                {
                    _log.Info("Google Drive returned 401 on upload for connection '{0}', refreshing token", _connectionInfo.Name);
                    // токен обновляется для следующих запросов, а ошибка загрузки передаётся выше
                    RefreshToken(_api.AccessToken);
                    throw new RemoteStorageException(string.Format(Strings.ErrApi, e.Message), e);
                }
                // Other Drive errors get the same mapping as requests made through Call.
                throw Translate(e);
            }
            catch (NetworkException e)
            {
                throw new RemoteStorageException(string.Format(Strings.ErrNetwork, e.Message), e);
            }

            // A negative size means the response carried no size, so only a logged warning
            // follows.
            long storedSize = created.SizeValue;
            if (storedSize < 0)
                _log.Warn("Google Drive '{0}': size of uploaded file '{1}' was not returned, not checked", _connectionInfo.Name, relativePath);
            else if (storedSize != length)
            {
                _log.Warn("Google Drive '{0}': uploaded file '{1}' has size {2} instead of {3}, it will be deleted",
                    _connectionInfo.Name, relativePath, storedSize, length);
                TryDeleteFile(created.Id);
                throw new RemoteStorageException(string.Format(Strings.ErrSizeMismatch, name, storedSize, length));
            }

            // Runs only after the new copy is verified, so an older copy is never removed in
            // favour of an incomplete one.
            return DeleteSameNamed(parentId, name, created);
        }

        public void Delete(string relativePath)
        {
            string folder, name;
            SplitPath(relativePath, out folder, out name);
            string parentId = ResolveFolder(folder, create: false);
            // A missing folder means there is nothing to delete, and no folder is created for the
            // lookup.
            if (parentId == null)
                return; // папки нет - и удалять нечего

            foreach (DriveFileDto file in QueryChildren(parentId, name, folders: false))
            {
                string fileId = file.Id;
                // Each deletion has its own retries; if one still fails, the exception stops the
                // loop and the later files stay.
                Call(() => _api.DeleteFile(fileId));
            }
        }

        public void Dispose()
        {
        }

        public bool RevokesWholeAccount
        {
            get { return true; }
        }

        public RemoteStorageRevokeResult Revoke(out string detail)
        {
            // Prefers the refresh token and falls back to the access token; neither _params nor
            // the database record is changed here.
            string token = !string.IsNullOrEmpty(_params.RefreshToken) ? _params.RefreshToken : _params.AccessToken;
            if (string.IsNullOrEmpty(token))
            {
                detail = null;
                return RemoteStorageRevokeResult.None;
            }

            return GoogleDriveApi.RevokeToken(token, out detail);
        }

        // ---------- папки ----------

        /// <summary> Находит корневую папку: сохранённую, если она существует, иначе найденную или созданную заново. </summary>
        private string ResolveRoot(bool create)
        {
            // Warnings are collected and joined with line breaks by JoinWarnings; the result is
            // null when there are none.
            var warnings = new List<string>();

            // A saved id is checked first; if it points to a missing, trashed or non-folder item,
            // a warning is added and the code goes on to find or create the root.
            string savedId = _params.RootFolderId;
            if (!string.IsNullOrEmpty(savedId))
            {
                DriveFileDto folder = Call(() => _api.GetFile(savedId));
                if (IsLiveFolder(folder))
                {
                    // May throw a NoRetry error when the folder does not allow adding children; a
                    // missing delete right only adds a warning.
                    CheckRootCapabilities(folder, warnings);
                    _rootId = folder.Id;
                    return JoinWarnings(warnings);
                }

                _log.Warn("Google Drive '{0}': saved root folder is {1}",
                    _connectionInfo.Name, folder == null ? "not found" : (folder.Trashed ? "in trash" : "not a folder"));
                warnings.Add(Strings.WarnRootMissing);
            }

            // Cleared before the create check, so with create false callers receive null and treat
            // every path as missing.
            _rootId = null;
            if (!create)
                return JoinWarnings(warnings);

            // The same per-connection lock as subfolder creation, taken from a static dictionary,
            // so all instances of one connection wait for each other here.
            lock (GetFolderLock(_connectionInfo.Id))
            {
                // параллельная задача могла уже создать и сохранить свою папку
                DriveFileDto folder = FindRootSavedByOthers(savedId) ?? FindOrCreateFolder(ROOT_PARENT_ID, ROOT_FOLDER_NAME, ROOT_FOLDER_NAME);
                string rootId = folder.Id;
                _rootId = rootId;
                _params.RootFolderId = rootId;
                // Cached ids belonged to the previous root and would point outside the new one.
                _folderIds.Clear();

                // Persisted only while the stored refresh token still matches; otherwise only this
                // instance uses the new id.
                SaveOwnFields(stored => stored.RootFolderId = rootId);
            }

            return JoinWarnings(warnings);
        }

        /// <summary>
        /// Returns a folder saved by another instance only when the record has the same refresh
        /// token and a non-empty root id different from checkedId, and that id is a live folder.
        /// For example, if this instance found X dead and another saved Y, Y is fetched and used.
        /// </summary>
        private DriveFileDto FindRootSavedByOthers(string checkedId)
        {
            GoogleDriveConnectionInfo stored = LoadStored();
            if (stored == null || (stored.RefreshToken ?? "") != _syncedRefreshToken || string.IsNullOrEmpty(stored.RootFolderId) || stored.RootFolderId == checkedId)
                return null;

            string storedId = stored.RootFolderId;
            DriveFileDto folder = Call(() => _api.GetFile(storedId));
            if (!IsLiveFolder(folder))
                return null;

            _log.Info("Google Drive '{0}': root folder saved by a parallel task is used", _connectionInfo.Name);
            return folder;
        }

        /// <summary> Проверяет права на корневую папку: без права добавления копировать нельзя, без права удаления - только предупреждение. </summary>
        private void CheckRootCapabilities(DriveFileDto folder, List<string> warnings)
        {
            // A non-empty DriveId marks a folder on a shared drive; this is only logged and
            // changes nothing.
            if (!string.IsNullOrEmpty(folder.DriveId))
                _log.Info("Google Drive '{0}': root folder is on a shared drive", _connectionInfo.Name);

            // Without capability data nothing can be checked, and the folder is accepted.
            if (folder.Capabilities == null)
                return;

            // Only an explicit false blocks copying; NoRetry tells the caller that repeating the
            // operation will not help.
            if (folder.Capabilities.CanAddChildren == false)
                throw new RemoteStorageException(Strings.ErrRootReadOnly) { NoRetry = true };

            if (folder.Capabilities.CanDelete == false)
                warnings.Add(Strings.WarnNoDelete);
        }

        /// <summary>
        /// Resolves the root lazily; with create false and no usable root it returns null.
        /// </summary>
        private string GetRootId(bool create)
        {
            if (_rootId == null)
                ResolveRoot(create);

            return _rootId;
        }

        /// <summary>
        /// Wraps path resolution so that a 404, for example from a cached folder deleted on the
        /// drive, clears the caches before the error is rethrown; the next call then resolves again
        /// from the root.
        /// </summary>
        private string ResolveFolder(string relativeFolder, bool create)
        {
            try
            {
                return ResolveFolderPath(relativeFolder, create);
            }
            catch (RemoteStorageException e)
            {
                ForgetFoldersIfNotFound(e);
                throw;
            }
        }

        /// <summary>
        /// Walks the path one segment at a time and uses the cumulative path as the cache key:
        /// "a/b" gives the keys "a" and then "a/b". Empty segments, as in "a//b", are skipped.
        /// </summary>
        private string ResolveFolderPath(string relativeFolder, bool create)
        {
            string parentId = GetRootId(create);
            string relative = NormalizeRelative(relativeFolder);
            // An empty path means the root itself; a null root with create false means nothing
            // exists yet.
            if (parentId == null || relative.Length == 0)
                return parentId;

            string current = "";
            foreach (string part in relative.Split('/'))
            {
                if (part.Length == 0)
                    continue;

                current = current.Length == 0 ? part : current + "/" + part;

                string cachedId;
                // A cache hit skips the network request for this segment and moves straight to the
                // next one.
                if (_folderIds.TryGetValue(current, out cachedId))
                {
                    parentId = cachedId;
                    continue;
                }

                string parent = parentId;
                DriveFileDto found;
                if (create)
                {
                    // параллельные копии не создают одну и ту же папку дважды
                    lock (GetFolderLock(_connectionInfo.Id))
                        found = FindOrCreateFolder(parent, part, current);
                }
                else
                {
                    // In lookup mode the first missing segment ends the walk with null, and
                    // nothing is created.
                    found = FindFolder(parent, part);
                    if (found == null)
                        return null;
                }

                parentId = found.Id;
                // Cached per instance only; other instances keep their own caches.
                _folderIds[current] = parentId;
            }

            return parentId;
        }

        private DriveFileDto FindFolder(string parentId, string name)
        {
            // The children come sorted by name and then by creation time, so folders[0] is the
            // earliest exact match.
            List<DriveFileDto> folders = QueryChildren(parentId, name, true);
            if (folders.Count == 0)
                return null;

            if (folders.Count > 1)
                _log.Warn("Google Drive '{0}': {1} folders named '{2}', the earliest is used", _connectionInfo.Name, folders.Count, name);

            return folders[0];
        }

        /// <summary>
        /// The path argument is used only in log messages. The folder is searched first, then
        /// created; a duplicate created at the same moment by someone else is resolved afterwards.
        /// </summary>
        private DriveFileDto FindOrCreateFolder(string parentId, string name, string path)
        {
            DriveFileDto folder = FindFolder(parentId, name);
            if (folder != null)
                return folder;

            // после сетевой ошибки папка могла создаться без ответа: перед повтором она ищется снова
            int attempt = 0;
            do
            {
                attempt++;
                try
                {
                    // Created without Call's own retries, because a repeated create after a lost
                    // response could leave two folders; the loop below checks the drive before
                    // each new try.
                    folder = Call(() => _api.CreateFolder(name, parentId), retry: false);
                }
                catch (RemoteStorageException e)
                {
                    // Non-transient errors and the last attempt propagate; otherwise the code
                    // sleeps, checks whether the failed request created the folder anyway, and
                    // tries again if it did not.
                    if (!IsTransient(e) || attempt >= API_ATTEMPTS)
                        throw;

                    int delay = GetRetryDelay(attempt);
                    _log.Info("Google Drive '{0}': folder '{1}' was possibly not created, check and retry in {2} ms: {3}",
                        _connectionInfo.Name, path, delay, e.Message);
                    System.Threading.Thread.Sleep(delay);
                    folder = FindFolder(parentId, name);
                    if (folder != null)
                    {
                        _log.Info("Google Drive '{0}': folder '{1}' was created by the failed request", _connectionInfo.Name, path);
                        return folder;
                    }
                }
            }
            while (folder == null);

            _log.Info("Google Drive '{0}': folder '{1}' created", _connectionInfo.Name, path);

            // две параллельные копии могли создать папку одновременно: остаётся самая ранняя, своя удаляется
            DriveFileDto other = FindFolder(parentId, name);
            if (other != null && other.Id != folder.Id && CompareCreated(other, folder) < 0)
            {
                _log.Warn("Google Drive '{0}': folder '{1}' was created elsewhere earlier, that one is used", _connectionInfo.Name, path);
                TryDeleteFile(folder.Id);
                return other;
            }

            return folder;
        }

        /// <summary> Дочерние объекты папки с точно совпадающим именем (или все, если имя не задано), по имени и времени создания. </summary>
        private List<DriveFileDto> QueryChildren(string parentId, string name, bool? folders)
        {
            // The query text is built by the API helper; a null folders value asks for files and
            // folders alike, and a null name asks for all children.
            string query = GoogleDriveApi.BuildChildrenQuery(parentId, name, folders);
            var result = new List<DriveFileDto>();
            string pageToken = null;
            int pages = 0;

            DriveFileListDto page;
            do
            {
                // Copied so the lambda uses this page's token even when Call invokes it again on a
                // retry.
                string token = pageToken;
                page = Call(() => _api.ListFiles(query, token));

                if (page.Files != null)
                {
                    foreach (DriveFileDto file in page.Files)
                    {
                        // Entries without an id are dropped, and names are filtered here by
                        // ordinal comparison, so the list holds only exact matches whatever the
                        // query returned.
                        if (file == null || string.IsNullOrEmpty(file.Id))
                            continue;
                        // имя сверяется точно, с учётом регистра
                        if (name != null && !string.Equals(file.Name, name, StringComparison.Ordinal))
                            continue;

                        result.Add(file);
                    }
                }

                pageToken = page.NextPageToken;
                // The cap applies only while more pages remain; reading stops with a logged
                // warning and a partial result.
                if (++pages >= MAX_LIST_PAGES && !string.IsNullOrEmpty(pageToken))
                {
                    _log.Warn("Google Drive '{0}': folder list is longer than {1} pages, the rest is not read", _connectionInfo.Name, MAX_LIST_PAGES);
                    break;
                }
            }
            while (!string.IsNullOrEmpty(pageToken));

            // Sorting by ordinal name, then creation time, then id gives a fixed order; FindFolder
            // and ListFilesInternal rely on the earliest item coming first within one name.
            result.Sort(CompareItems);
            return result;
        }

        private static int CompareItems(DriveFileDto a, DriveFileDto b)
        {
            // Ordinal comparison keeps case differences apart, consistent with the exact name
            // filter in QueryChildren.
            int cmp = string.CompareOrdinal(a.Name, b.Name);
            if (cmp == 0)
                cmp = CompareCreated(a, b);
            return cmp;
        }

        private static int CompareCreated(DriveFileDto a, DriveFileDto b)
        {
            // The id breaks ties between items with the same timestamp, so every instance makes
            // the same choice between duplicates.
            int cmp = a.CreatedUtc.CompareTo(b.CreatedUtc);
            if (cmp == 0)
                cmp = string.CompareOrdinal(a.Id, b.Id);
            return cmp;
        }

        // ---------- списки ----------

        private void ListFilesInternal(string folderId, string relativeFolder, bool recursive, List<RemoteFileInfo> res, int depth)
        {
            List<DriveFileDto> children;
            try
            {
                // Fetches every child, files and folders, with no name filter.
                children = QueryChildren(folderId, null, null);
            }
            catch (RemoteStorageException e)
            {
                // A 404 at the top level propagates to ListFiles; a subfolder that vanished after
                // its parent was listed is logged and skipped.
                if (depth == 0 || !IsNotFound(e))
                    throw;

                // папку удалили между получением списка папки-родителя и запросом к ней
                _log.Warn("Google Drive: folder '{0}' disappeared while listing: {1}", relativeFolder, e.Message);
                return;
            }

            // Because the children are sorted by creation time within each name, the first folder
            // seen for a name is the earliest, the same one FindFolder picks.
            var folderNames = new HashSet<string>(StringComparer.Ordinal);
            var fileIndexes = new Dictionary<string, int>(StringComparer.Ordinal);
            foreach (DriveFileDto child in children)
            {
                string relativePath = relativeFolder.Length == 0 ? child.Name : relativeFolder + "/" + child.Name;

                if (child.IsFolder)
                {
                    // Later folders with the same name are not descended into, so their contents
                    // never appear in the result.
                    if (!folderNames.Add(child.Name))
                    {
                        _log.Warn("Google Drive: duplicate folder '{0}' skipped", relativePath);
                        continue;
                    }
                    // Fills the path cache without replacing ids already resolved, so later
                    // uploads go to the same folders that ResolveFolderPath chose.
                    if (!_folderIds.ContainsKey(relativePath))
                        _folderIds[relativePath] = child.Id;
                    // Subfolders are descended into while depth is below 16; folders found at
                    // depth 16 are logged and not listed.
                    if (recursive && depth < MAX_LIST_DEPTH)
                        ListFilesInternal(child.Id, relativePath, recursive, res, depth + 1);
                    else if (recursive)
                        _log.Warn("Google Drive: folder '{0}' is deeper than {1} levels, not listed", relativePath, MAX_LIST_DEPTH);
                }
                else if (child.IsGoogleAppsItem)
                {
                    // документы Google не являются обычными файлами и в список копий не попадают
                    _log.Debug("Google Drive: '{0}' is not a regular file, skipped", relativePath);
                }
                else
                {
                    var file = new RemoteFileInfo
                    {
                        RelativePath = relativePath,
                        Name = child.Name,
                        Size = child.SizeValue < 0 ? 0 : child.SizeValue,
                        Modified = child.ModifiedLocal,
                    };
                    int prev;
                    if (fileIndexes.TryGetValue(child.Name, out prev))
                    {
                        // несколько файлов с одним именем: в списке остаётся самый поздний
                        _log.Debug("Google Drive: several files '{0}', the latest is listed", relativePath);
                        // The later duplicate replaces the earlier entry in its original slot, so
                        // the list keeps one entry per name, the latest created.
                        res[prev] = file;
                    }
                    else
                    {
                        fileIndexes[child.Name] = res.Count;
                        res.Add(file);
                    }
                }
            }
        }

        /// <summary> Удаляет более ранние файлы с тем же именем, что и загруженный. </summary>
        private bool DeleteSameNamed(string parentId, string name, DriveFileDto uploaded)
        {
            try
            {
                // Only files created earlier than the upload are deleted; a newer file, such as
                // one from a parallel upload that finished later, is left alone.
                foreach (DriveFileDto other in QueryChildren(parentId, name, false))
                {
                    if (other.Id == uploaded.Id || CompareCreated(other, uploaded) >= 0)
                        continue;

                    string id = other.Id;
                    Call(() => _api.DeleteFile(id));
                    _log.Debug("Google Drive '{0}': previous copy of '{1}' deleted", _connectionInfo.Name, name);
                }
                return true;
            }
            catch (RemoteStorageException e)
            {
                _log.Warn("Google Drive '{0}': previous copies of '{1}' were not deleted: {2}", _connectionInfo.Name, name, e.Message);
                return false;
            }
        }

        /// <summary>
        /// Swallows and logs only RemoteStorageException; it is used where a failed delete must not
        /// hide the main result or error.
        /// </summary>
        private void TryDeleteFile(string fileId)
        {
            try
            {
                Call(() => _api.DeleteFile(fileId));
            }
            catch (RemoteStorageException e)
            {
                _log.Warn("Google Drive '{0}': file was not deleted: {1}", _connectionInfo.Name, e.Message);
            }
        }

        private void ForgetFoldersIfNotFound(RemoteStorageException e)
        {
            // Only 404 responses mean a cached id may be stale; other errors keep the caches.
            if (!IsNotFound(e))
                return;

            _log.Info("Google Drive '{0}': folder not found, cached folder ids are reset", _connectionInfo.Name);
            ForgetFolders();
        }

        /// <summary> Сбрасывает найденную корневую папку и кэш папок. </summary>
        private void ForgetFolders()
        {
            // Both are cleared together because the cached ids are paths under _rootId.
            _rootId = null;
            _folderIds.Clear();
        }

        private static bool IsLiveFolder(DriveFileDto folder)
        {
            // A missing item, a trashed item or a non-folder all count as unusable.
            return folder != null && !folder.Trashed && folder.IsFolder;
        }

        private static void SplitPath(string relativePath, out string folder, out string name)
        {
            // For example "\a\b\c.bak" becomes "a/b/c.bak", giving the folder "a/b" and the name
            // "c.bak"; a path without a slash gives the folder "".
            string relative = NormalizeRelative(relativePath);
            int slash = relative.LastIndexOf('/');
            folder = slash >= 0 ? relative.Substring(0, slash) : "";
            name = slash >= 0 ? relative.Substring(slash + 1) : relative;
        }

        private static string NormalizeRelative(string relativePath)
        {
            if (string.IsNullOrEmpty(relativePath))
                return "";

            // Trim removes every leading and trailing slash: "/a/b/" becomes "a/b"; a null or
            // empty path gives "".
            return relativePath.Replace('\\', '/').Trim('/');
        }

        private static string JoinWarnings(List<string> warnings)
        {
            if (warnings.Count == 0)
                return null;

            return string.Join(Environment.NewLine, warnings.ToArray());
        }

        private static object GetFolderLock(int connectionId)
        {
            // The dictionary is static and guarded by its own lock, so every instance gets the
            // same lock object for one connection id.
            lock (_folderLocks)
            {
                object folderLock;
                if (!_folderLocks.TryGetValue(connectionId, out folderLock))
                {
                    folderLock = new object();
                    _folderLocks[connectionId] = folderLock;
                }
                return folderLock;
            }
        }

        // ---------- ошибки ----------

        private RemoteStorageException Translate(GoogleDriveException e)
        {
            _log.Warn("Google Drive error for connection '{0}': {1}", _connectionInfo.Name, e);
            if (e.IsUnauthorized)
                return new RemoteStorageException(string.Format(Strings.ErrReauthorize, _connectionInfo.Name), e) { NeedReauthorize = true };
            if (e.IsNoSpace)
                return new RemoteStorageException(Strings.ErrNoSpace + TrashText(), e) { NoRetry = true, NoSpace = true };
            if (e.IsDailyLimit)
                return new RemoteStorageException(string.Format(Strings.ErrRateLimit, e.Message), e) { NoRetry = true };
            if (e.IsRateLimit)
                return new RemoteStorageException(string.Format(Strings.ErrRateLimit, e.Message), e);
            switch (e.StatusCode)
            {
                case 403:
                    return new RemoteStorageException(string.Format(Strings.ErrForbidden, e.Message), e) { NoRetry = true };
                case 404:
                    // Left retryable, and it keeps the Drive exception as the inner exception, so
                    // IsNotFound can recognize it and reset the folder caches.
                    return new RemoteStorageException(string.Format(Strings.ErrNotFound, e.Message), e);
                default:
                    return new RemoteStorageException(string.Format(Strings.ErrApi, e.Message), e);
            }
        }

        private static int GetRetryDelay(int attempt)
        {
            // Attempt 1 uses index 0 (2000 ms), attempt 2 uses index 1, and attempt 3 is clamped
            // to index 1 (5000 ms).
            return RETRY_DELAYS_MS[Math.Min(attempt - 1, RETRY_DELAYS_MS.Length - 1)];
        }

        private static bool IsNotFound(RemoteStorageException e)
        {
            // Only errors built with a GoogleDriveException as the inner exception can count as
            // not found.
            var ge = e.InnerException as GoogleDriveException;
            return ge != null && ge.StatusCode == 404;
        }

        private static bool IsTransient(RemoteStorageException e)
        {
            // Network failures always count as transient; Drive errors count only when the Drive
            // exception reports them as retryable.
            if (e.InnerException is NetworkException)
                return true;

            var ge = e.InnerException as GoogleDriveException;
            return ge != null && ge.IsRetryable;
        }

        private T Call<T>(Func<T> action)
        {
            return Call(action, true);
        }

        private T Call<T>(Func<T> action, bool retry)
        {
            // Checked once per call, before the loop; a 401 inside the loop is handled by one
            // direct refresh.
            EnsureFreshToken();

            // The retry after a 401 refresh also uses up an attempt. For example, 401, then 500,
            // then 500: the token is refreshed on attempt 1, attempt 2 sleeps 5000 ms, and attempt
            // 3 throws.
            bool refreshedAfterUnauthorized = false;
            int attempt = 0;
            while (true)
            {
                attempt++;
                try
                {
                    return action();
                }
                catch (GoogleDriveException e)
                {
                    if (e.IsUnauthorized && !refreshedAfterUnauthorized)
                    {
                        // токен истёк или отозван досрочно: один раз обновить и повторить
                        _log.Info("Google Drive returned 401 for connection '{0}', refreshing token", _connectionInfo.Name);
                        refreshedAfterUnauthorized = true;
                        // Passes the token that was just rejected, so RefreshToken won't adopt
                        // that same token from the stored record.
                        RefreshToken(_api.AccessToken);
                        continue;
                    }

                    // With retry false, the first error other than a 401 is mapped and thrown at
                    // once.
                    if (!retry || !e.IsRetryable || attempt >= API_ATTEMPTS)
                        throw Translate(e);

                    string info = e.ToString();
                    int delay = GetRetryDelay(attempt);
                    _log.Info("Google Drive error for connection '{0}', retry in {1} ms: {2}", _connectionInfo.Name, delay, info);
                    System.Threading.Thread.Sleep(delay);
                }
                catch (NetworkException e)
                {
                    // Network errors follow the same attempt limit and delays but are wrapped with
                    // the network message.
                    if (!retry || attempt >= API_ATTEMPTS)
                        throw new RemoteStorageException(string.Format(Strings.ErrNetwork, e.Message), e);

                    int delay = GetRetryDelay(attempt);
                    _log.Info("Google Drive error for connection '{0}', retry in {1} ms: {2}", _connectionInfo.Name, delay, e.Message);
                    System.Threading.Thread.Sleep(delay);
                }
            }
        }

        private string TrashText()
        {
            // Returns text that begins with a space so it can be appended to a sentence; it is
            // empty when the trash is empty or Open has not run.
            return _trashSpace > 0 ? " " + string.Format(Strings.ErrNoSpaceTrash, HelpersFunc.GetBytesAsString(_trashSpace)) : "";
        }

        // ---------- токен ----------

        private void EnsureFreshToken()
        {
            // если обновить не удалось, а текущий токен ещё не истёк, запрос идёт с ним
            bool hasAccessToken = !string.IsNullOrEmpty(_api.AccessToken);
            // An expiry of DateTime.MinValue means the expiry is unknown, and the token is used
            // until a 401. Otherwise the token is refreshed when it expires within 5 minutes: with
            // 3 minutes left it is refreshed, with 10 it is not.
            if (hasAccessToken && (_params.TokenExpires == DateTime.MinValue || _params.TokenExpires > DateTime.Now.AddMinutes(REFRESH_BEFORE_MINUTES)))
                return;

            try
            {
                // Without an access token nothing was rejected, so null is passed.
                RefreshToken(hasAccessToken ? _api.AccessToken : null);
            }
            catch (RemoteStorageException e)
            {
                // The current token is kept only for a failure that needs neither reauthorization
                // nor NoRetry and while the token has not yet expired, for example a network error
                // 3 minutes before expiry.
                if (e.NeedReauthorize || e.NoRetry || !hasAccessToken || _params.TokenExpires <= DateTime.Now)
                    throw;

                _log.Warn("Token refresh for connection '{0}' failed, the current token will be used: {1}", _connectionInfo.Name, e.Message);
            }
        }

        /// <summary>
        /// Обновляет токен доступа под блокировкой подключения. Если параллельная задача уже обновила токен в записи,
        /// используется он; иначе токен запрашивается у Google и сохраняется в запись.
        /// </summary>
        private void RefreshToken(string rejectedToken)
        {
            // A per-connection token lock, separate from the row lock taken in SaveOwnFields,
            // serializes refreshes across all instances of the connection.
            lock (RemoteStorageLocks.Token(_connectionInfo.Id))
            {
                GoogleDriveConnectionInfo stored = LoadStored();
                // A record that has lost its authorization, when the access helper confirms the
                // disconnect, marks this instance for reauthorization so that later Open calls
                // fail at once.
                if (stored != null && !stored.HasAuthorization && RemoteStorageAccess.IsDisconnectedLogin(_connectionInfo.Id, _syncedRefreshToken, _params.AccessToken))
                {
                    // подключение тем временем отключено
                    _params.NeedReauthorize = true;
                    throw new RemoteStorageException(string.Format(Strings.ErrNotAuthorized, _connectionInfo.Name)) { NeedReauthorize = true };
                }

                // The stored record is trusted only when its refresh token is the one this
                // instance synced with; a record authorized again elsewhere is ignored here.
                if (stored != null && (stored.RefreshToken ?? "") == _syncedRefreshToken)
                {
                    if (stored.NeedReauthorize)
                    {
                        _params.NeedReauthorize = true;
                        throw new RemoteStorageException(string.Format(Strings.ErrReauthorize, _connectionInfo.Name)) { NeedReauthorize = true };
                    }

                    // другая задача уже обновила токен
                    if (!string.IsNullOrEmpty(stored.AccessToken) && stored.AccessToken != rejectedToken && stored.TokenExpires > DateTime.Now.AddMinutes(REFRESH_BEFORE_MINUTES))
                    {
                        _params.AccessToken = stored.AccessToken;
                        _params.TokenExpires = stored.TokenExpires;
                        _api.AccessToken = stored.AccessToken;
                        _log.Info("Token of connection '{0}' was already refreshed, expires {1}", _connectionInfo.Name, _params.TokenExpires);
                        return;
                    }
                }

                if (!GoogleOAuthApp.IsConfigured)
                    throw new RemoteStorageException(Strings.ErrNotConfigured) { NoRetry = true };

                // Without a refresh token the access token cannot be renewed, and the user must
                // authorize again.
                if (string.IsNullOrEmpty(_params.RefreshToken))
                    throw new RemoteStorageException(string.Format(Strings.ErrNotAuthorized, _connectionInfo.Name)) { NeedReauthorize = true };

                GoogleTokenDto token;
                try
                {
                    token = GoogleDriveApi.RefreshToken(_params.RefreshToken);
                }
                catch (GoogleDriveException e)
                {
                    _log.Warn("Token refresh for connection '{0}' failed: {1}", _connectionInfo.Name, e);
                    // An invalid grant is persisted as NeedReauthorize, so other instances and
                    // later Open calls stop without trying again.
                    if (e.IsInvalidGrant)
                    {
                        _params.NeedReauthorize = true;
                        SaveOwnFields(s => s.NeedReauthorize = true);
                        throw new RemoteStorageException(string.Format(Strings.ErrReauthorize, _connectionInfo.Name), e) { NeedReauthorize = true };
                    }
                    // Status 400 or 401 from the token endpoint is marked NoRetry; other statuses
                    // stay retryable.
                    bool permanent = e.StatusCode == 400 || e.StatusCode == 401;
                    throw new RemoteStorageException(string.Format(Strings.ErrApi, e.Message), e) { NoRetry = permanent };
                }
                catch (NetworkException e)
                {
                    throw new RemoteStorageException(string.Format(Strings.ErrNetwork, e.Message), e);
                }

                _params.AccessToken = token.AccessToken;
                // The refresh token is replaced only when the response includes one; otherwise the
                // current one is kept.
                if (!string.IsNullOrEmpty(token.RefreshToken))
                    _params.RefreshToken = token.RefreshToken;
                // The expiry is counted from the local clock; for example, 3600 seconds gives now
                // plus one hour, while 0 or a negative value gives MinValue, meaning unknown.
                _params.TokenExpires = token.ExpiresIn > 0 ? DateTime.Now.AddSeconds(token.ExpiresIn) : DateTime.MinValue;
                _params.NeedReauthorize = false;
                _api.AccessToken = token.AccessToken;

                // SaveOwnFields still compares the record with the old synced token and only then
                // takes over the new refresh token, so a rotated token is saved rather than
                // rejected.
                SaveOwnFields(s =>
                {
                    s.AccessToken = _params.AccessToken;
                    s.RefreshToken = _params.RefreshToken;
                    s.TokenExpires = _params.TokenExpires;
                    s.NeedReauthorize = false;
                });

                _log.Info("Token of connection '{0}' refreshed, expires {1}", _connectionInfo.Name, _params.TokenExpires);
            }
        }

        /// <summary> Свежая запись подключения из базы; null, если записи нет или её не удалось прочитать. </summary>
        private GoogleDriveConnectionInfo LoadStored()
        {
            // Ids of 0 or below are not looked up, so such connections keep their state in memory
            // only.
            if (_connectionInfo.Id <= 0)
                return null;

            try
            {
                ScriptManagerServer.Core.Types.Connections.ConnectionInfo info = DBComponent.DBComponent.Instance.GetConnectionInfo(_connectionInfo.Id);
                return info == null ? null : info.Connection as GoogleDriveConnectionInfo;
            }
            catch (Exception e)
            {
                // Read errors are logged and treated as a missing record, so callers fall back to
                // their own values.
                _log.Error("Cannot read connection '{0}': {1}", _connectionInfo.Name, e.Message);
                return null;
            }
        }

        /// <summary>
        /// Сохранение только своих полей в свежую запись, под блокировкой записи.
        /// Если авторизация в записи тем временем изменилась, ничего не сохраняется.
        /// </summary>
        private void SaveOwnFields(Action<GoogleDriveConnectionInfo> apply)
        {
            // Same id rule as LoadStored: nothing is written for ids of 0 or below.
            if (_connectionInfo.Id <= 0)
                return;

            // The row lock covers the read, the change and the write, so two instances can't
            // overwrite each other's fields in one record.
            lock (RemoteStorageLocks.Row(_connectionInfo.Id))
            {
                try
                {
                    ScriptManagerServer.Core.Types.Connections.ConnectionInfo info = DBComponent.DBComponent.Instance.GetConnectionInfo(_connectionInfo.Id);
                    var stored = info == null ? null : info.Connection as GoogleDriveConnectionInfo;
                    if (stored == null)
                    {
                        _log.Warn("Connection '{0}' is not found in the database or has another type, not saved", _connectionInfo.Name);
                        return;
                    }
                    // If the record was authorized again or disconnected meanwhile, stale data
                    // from this instance must not overwrite it.
                    if ((stored.RefreshToken ?? "") != _syncedRefreshToken)
                    {
                        _log.Info("Connection '{0}' was authorized again or disconnected meanwhile, not saved", _connectionInfo.Name);
                        return;
                    }

                    apply(stored);
                    DBComponent.DBComponent.Instance.UpdateConnectionInfo(info);
                    // Updated only after a successful write, so later saves compare against the
                    // refresh token that is now stored.
                    _syncedRefreshToken = stored.RefreshToken ?? "";
                }
                catch (Exception e)
                {
                    // Errors are logged and swallowed; the new values stay in _params for this
                    // instance only.
                    _log.Error("Cannot save connection '{0}': {1}", _connectionInfo.Name, e.Message);
                }
            }
        }

        /// <summary>
        /// Each text is looked up by key in the database, with a built-in fallback text.
        /// </summary>
        private static class Strings
        {
            public static string GoogleDriveName { get { return Get("COPY_KIND_GDRIVE", "Google Диск"); } }
            public static string RootFolder { get { return Get("RS_GDRIVE_ROOT_FOLDER", "Мой диск/SELNOREN"); } }

            public static string ErrNotAuthorized { get { return Get("REMOTE_STORAGE_ERR_NOT_AUTHORIZED", "Подключение «{0}» не авторизовано: нажмите «Подключить» в параметрах подключения."); } }
            public static string ErrReauthorize { get { return Get("RS_ERR_GDRIVE_REAUTH", "Доступ подключения «{0}» к Google Диску отозван или больше не действует. Войдите в аккаунт Google заново в параметрах подключения."); } }
            public static string ErrNotConfigured { get { return Get("RS_ERR_GDRIVE_NOT_CONFIGURED", "В этой версии SELNOREN не заданы параметры приложения Google, поэтому копирование на Google Диск недоступно. Обратитесь в поддержку."); } }
            public static string ErrApi { get { return Get("RS_ERR_API", "Ошибка хранилища: {0}"); } }
            public static string ErrNetwork { get { return Get("RS_ERR_NETWORK", "Хранилище недоступно: {0}"); } }
            public static string ErrNoSpace { get { return Get("RS_ERR_GDRIVE_NO_SPACE", "На Google Диске недостаточно места для файла. Место общее для Диска, Gmail и Google Фото."); } }
            public static string ErrNoSpaceTrash { get { return Get("RS_ERR_GDRIVE_TRASH_SIZE", "Сейчас в корзине Диска {0} - очистите её, чтобы освободить место."); } }
            public static string SpaceShared { get { return Get("RS_GDRIVE_SPACE_SHARED", "Место общее для Диска, Gmail и Google Фото."); } }
            public static string ErrRateLimit { get { return Get("RS_ERR_GDRIVE_RATE_LIMIT", "Google Диск временно ограничил число запросов: {0}"); } }
            public static string ErrForbidden { get { return Get("RS_ERR_GDRIVE_FORBIDDEN", "Google Диск отказал в доступе: {0}"); } }
            public static string ErrNotFound { get { return Get("RS_ERR_GDRIVE_NOT_FOUND", "Google Диск: файл или папка не найдены. Ответ Google: {0}"); } }
            public static string ErrRootReadOnly { get { return Get("RS_ERR_GDRIVE_ROOT_READONLY", "Нет прав на добавление файлов в папку SELNOREN на Google Диске."); } }
            public static string ErrSizeMismatch { get { return Get("RS_ERR_GDRIVE_SIZE_MISMATCH", "Google Диск сообщил размер {1} байт вместо {2}: файл передан не полностью, неполная копия удалена с Диска."); } }

            public static string WarnRootMissing { get { return Get("RS_WARN_GDRIVE_ROOT_MISSING", "Внимание: папка SELNOREN, в которую копировались файлы, удалена с Google Диска или находится в корзине. Копирование продолжится в папку SELNOREN в корне «Моего диска»."); } }
            public static string WarnNoDelete { get { return Get("RS_WARN_GDRIVE_NO_DELETE", "Внимание: нет прав на удаление в папке SELNOREN на Google Диске - устаревшие файлы не будут удаляться по сроку хранения."); } }

            private static string Get(string name, string fallback)
            {
                try
                {
                    string value = DBComponent.DBComponent.Instance.GetString(name);
                    // The fallback is used when the lookup returns an empty value or the key
                    // itself.
                    return string.IsNullOrEmpty(value) || value == name ? fallback : value;
                }
                catch (Exception)
                {
                    // Any lookup failure also gives the fallback, so building an error message
                    // never throws.
                    return fallback;
                }
            }
        }
    }
}
