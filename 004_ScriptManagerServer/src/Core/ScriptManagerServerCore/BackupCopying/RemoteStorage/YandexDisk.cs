/*
 * Connects backup copying to a Yandex Disk account through its REST API. It maps relative paths
 * under the "app:/" root, creates folders, pages through listings, uploads and deletes files, and
 * turns API and network failures into RemoteStorageException. Token handling runs through one
 * path: Open refreshes when the connection is not authorized or its token expires within 90 days,
 * and Call retries once after a 401. RefreshToken, under a per-connection lock, compares the
 * database record with _syncedRefreshToken and a process-wide chain of refresh-token hashes, so it
 * can reuse a token another task already obtained before it calls the refresh endpoint.
 * SaveOwnFields writes only while the stored refresh token still equals _syncedRefreshToken, and
 * the data-contract classes at the end map the JSON replies.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using NLog;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
	#region REST Yandex.Disk

	/// <summary>
	/// Удалённое хранилище на Яндекс.Диске (REST API):
	/// <list type="bullet">
	/// <item>файлы пишутся в приложенческую папку «app:/»;</item>
	/// <item>access_token обновляется через refresh_token, новые токены сохраняются в подключении;</item>
	/// <item>обновление токена одной учётки идёт под общим замком, чтобы параллельные задачи не перезаписали друг другу токены.</item>
	/// </list>
	/// </summary>
	internal class YandexDiskStorage : IRemoteStorage, IDisposable, IRevocableStorage
	{
		/// <summary>Корень приложенческой папки.</summary>
		public const string APP_ROOT = "app:/";

		/// <summary>За сколько дней до окончания срока действия токена выполнять превентивное обновление.</summary>
		public const int REFRESH_BEFORE_DAYS = 90;

		/// <summary>Макс. длина цепочки обновлений refresh-токена, которую помним для одного подключения.</summary>
		private const int MAX_CHAIN_LENGTH = 32;

		// цепочки обновлений refresh-токенов (хеш старого → хеш нового) по подключениям текущего процесса
		private static readonly System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<string, string>> _refreshChains =
			new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<string, string>>();

		private static readonly Logger _log = Singleton<SMLog>.Instance.GetLogger(LogType.Core, null);

		private readonly ConnectionInfo _connectionInfo;
		private readonly YandexDiskConnectionInfo _params;
		private readonly YandexDiskApi _api;
		private readonly string _rootPath;

		/// <summary>Refresh-токен, с которым последний раз сверялась запись в БД - чтобы не перезаписать вслепую токен,
		/// который тем временем обновила другая задача с этим же подключением.</summary>
		private string _syncedRefreshToken;
		/// <summary>Место в корзине - берётся из «GetDiskInfo» при каждом открытии, для пояснения про нехватку места.</summary>
		private long _trashSpace;

		/// <summary>
		/// Folder paths this instance has already created, so that EnsureFolder does not repeat
		/// CreateFolder calls. The set belongs to this instance only and starts empty for every new
		/// instance.
		/// </summary>
		private readonly HashSet<string> _knownFolders = new HashSet<string>(StringComparer.Ordinal);

		public YandexDiskStorage(ConnectionInfo connectionInfo)
		{
			_connectionInfo = connectionInfo;
			_params = connectionInfo.Connection as YandexDiskConnectionInfo;
			if(_params == null)
				throw new ArgumentException("Connection is not YandexDiskConnectionInfo");

			// Gives "app:", so joining with "/" + name yields paths such as "app:/Backups".
			_rootPath = APP_ROOT.TrimEnd('/');

			_api = new YandexDiskApi(_params.AccessToken);
			// Null becomes "" so that it compares equal to database values, which are also
			// coalesced to "" before comparison.
			_syncedRefreshToken = _params.RefreshToken ?? "";
		}

		public string DisplayName {
			get {
				// The login is appended only when known, e.g. " (ivan)" is added after the storage
				// name.
				var login = String.IsNullOrEmpty(_params.Login) ? "" : " (" + _params.Login + ")";
				return YandexDiskStorage.Strings.YandexDiskName + login;
			}
		}

		public string DisplayRootFolder {
			get { return YandexDiskStorage.Strings.YandexAppFolder; }
		}

		public RemoteStorageInfo Open(bool ensureRootFolder)
		{
			// rejectedToken is null here, so RefreshToken may adopt a still-valid access token
			// that is already stored in the database instead of calling the refresh endpoint.
			if (!_params.IsAuthorized && !String.IsNullOrEmpty(_params.RefreshToken) && !_params.NeedReauthorize)
				RefreshToken(null);

			// Checked after the possible refresh, so an empty token or a reauthorization flag set
			// during that refresh ends Open here.
			if(String.IsNullOrEmpty(_params.AccessToken) || _params.NeedReauthorize)
				throw new RemoteStorageException(String.Format(Strings.ErrNotAuthorized, _connectionInfo.Name)){NeedReauthorize = true};

			// A failed preventive refresh is logged and the current token is kept, unless the
			// failure demands reauthorization.
			if (ExpiresSoon(_params.TokenExpires)) TryRefreshQuietly();

			// Runs through Call, so a 401 here triggers one token refresh and one retry.
			var disk = Call(() => _api.GetDiskInfo());
			var r = new RemoteStorageInfo {
				Login = disk.User != null ? disk.User.Login : "",
				TotalSpace = disk.TotalSpace,
				UsedSpace = disk.UsedSpace,
				TrashSpace = disk.TrashSize
			};
			// Kept for Translate, which names the trash size in the 507 (no space) message.
			_trashSpace = r.TrashSpace;
			// запомненные в подключении логин и квоты сохраняются только при изменении
			var saveFields = _params.Login != r.Login || _params.TotalSpace != r.TotalSpace || _params.UsedSpace != r.UsedSpace;
			_params.Login = r.Login;
			_params.TotalSpace = r.TotalSpace;
			_params.UsedSpace = r.UsedSpace;
			// SaveOwnFields can still skip the write if the database record was re-authorized or
			// disconnected in the meantime.
			if(saveFields)
				SaveOwnFields(stored => { stored.Login = _params.Login; stored.TotalSpace = _params.TotalSpace; stored.UsedSpace = _params.UsedSpace; });

			// An empty relative folder resolves to the root, which EnsureSinglePath treats as
			// existing.
			if(ensureRootFolder)
				EnsureFolder("");
			return r;
		}

		public void EnsureFolder(string relativeFolder)
		{
			var path = _rootPath;
			EnsureSinglePath(path);

			if(String.IsNullOrEmpty(relativeFolder))
				return;

			// Creates each level in turn: "a/b" makes "app:/a" and then "app:/a/b". Empty
			// segments, as in "a//b", are skipped.
			foreach(var part in relativeFolder.Trim('/').Split('/')) {
				if(part.Length == 0)
					continue;
				path = path + "/" + part;
				EnsureSinglePath(path);
			}
		}

		public List<RemoteFileInfo> ListFiles(string relativeFolder, bool recursive)
		{
			var res = new List<RemoteFileInfo>();
			ListFilesInternal(NormalizeRelative(relativeFolder), recursive, res);
			return res;
		}

		/// <summary>
		/// Only the upload-link request goes through Call and its 401 retry. A YandexDiskException
		/// during the transfer goes straight to Translate, where a 401 marks the connection for
		/// reauthorization. Returns true unless an exception is thrown.
		/// </summary>
		public bool Upload(
			System.IO.Stream source,
			long length,
			string relativePath,
			Action<long> progress,
			Func<bool> isCancelled)
		{
			var path = FullPath(relativePath);
			var href = Call(() => _api.GetUploadHref(path, true));
			try {
				_api.Upload(href, source, length, progress, isCancelled);
			} catch (YandexDiskException e) {
				throw Translate(e);
			} catch (NetworkException e) {
				throw new RemoteStorageException(String.Format(Strings.ErrNetwork, e.Message), e);
			}
			return true;
		}

		public void Delete(string relativePath)
		{
			var path = FullPath(relativePath);
			// Call needs a result type, so the lambda returns a dummy 0.
			Call(() => {
				_api.Delete(path, true);
				return 0;
			});
		}

		public void Dispose()
		{
		}

		public bool RevokesWholeAccount {
			get { return false; }
		}

		/// <summary>
		/// Only the access token is sent for revocation. With no access token, the result is None
		/// when there is also no refresh token, and NotRevocable when a refresh token remains.
		/// </summary>
		public RemoteStorageRevokeResult Revoke(out string detail)
		{
			detail = null;
			if (String.IsNullOrEmpty(_params.AccessToken)) {
				if (String.IsNullOrEmpty(_params.RefreshToken))
					return RemoteStorageRevokeResult.None;
				detail = "No access token to revoke";
				return RemoteStorageRevokeResult.NotRevocable;
			}
			if (!YandexOAuthApp.IsConfigured) {
				detail = "Yandex OAuth application is not configured";
				return RemoteStorageRevokeResult.Failed;
			}

			return YandexDiskApi.RevokeToken(_params.AccessToken, out detail);
		}

		// -------------------------------------------------------------------------------------

		private string FullPath(string relativePath)
		{
			var rel = NormalizeRelative(relativePath);
			// Example: "a/b.zip" gives "app:/a/b.zip", while "" or "/" gives "app:/".
			return rel.Length == 0 ? APP_ROOT : _rootPath + "/" + rel;
		}

		private static string NormalizeRelative(string relativePath)
		{
			// Example: "\Daily\x.zip\" becomes "Daily/x.zip".
			return String.IsNullOrEmpty(relativePath) ? "" : relativePath.Replace('\\', '/').Trim('/');
		}

		private void EnsureSinglePath(string path)
		{
			// The root is never created.
			if(path == APP_ROOT || path == _rootPath || _knownFolders.Contains(path))
				return;

			Call(() => {
				_api.CreateFolder(path);
				return 0;
			});
			// A path is recorded only after CreateFolder succeeds, so a failed creation is
			// attempted again on the next call.
			_knownFolders.Add(path);
		}

		/// <summary>
		/// Reads the folder in pages of 200 items and descends into subfolders when recursive is
		/// set. Every file is added to res with its path relative to the root.
		/// </summary>
		private void ListFilesInternal(
			string relativeFolder,
			bool recursive,
			List<RemoteFileInfo> res)
		{
			var path = FullPath(relativeFolder);
			var offset = 0;
			while(true) {
				// A copy taken per page, so the lambda, which Call may run twice, uses this page's
				// offset.
				var currentOffset = offset;
				var folder = Call(() => _api.GetResource(path, 200, currentOffset));
				// A reply without "_embedded" (for example for a file) ends the listing.
				if(folder == null || folder.Embedded == null)
					break;
				var items = folder.Embedded.Items;
				if(items == null)
					break;

				foreach(var item in items) {
					// Example: relativeFolder "daily" and item "x.zip" give "daily/x.zip".
					var itemRelative = relativeFolder.Length == 0 ? item.Name : relativeFolder + "/" + item.Name;
					if(item.IsDir) {
						if(recursive)
							ListFilesInternal(itemRelative, true, res);
					} else {
						res.Add(new RemoteFileInfo {
							RelativePath = itemRelative,
							Name = item.Name,
							Size = item.Size,
							Modified = item.ModifiedLocal
						});
					}
				}

				offset += items.Length;
				// Example with total 450: the offsets go 0, 200, 400, and after the third page
				// offset is 450, which is at least 450, so the loop stops. An empty page also
				// stops it in case Total is never reached.
				if(items.Length == 0 || offset >= folder.Embedded.Total)
					break;
			}
		}

		/// <summary>
		/// Выполняет вызов API с однократным повтором по 401: протухший токен обновляется, и запрос повторяется.
		/// Все прочие ошибки переводятся в RemoteStorageException с понятным сообщением.
		/// </summary>
		private T Call<T>(Func<T> action)
		{
			// The outer handlers translate errors from both the first attempt and the retry. A
			// RemoteStorageException thrown by RefreshToken passes through unchanged.
			try {
				try {
					return action();
				} catch (YandexDiskException e) {
					if(!e.IsUnauthorized)
						throw;
					_log.Info("Yandex Disk returned 401 for connection '{0}', refreshing token", _connectionInfo.Name);
					// The current token is passed as rejected, so RefreshToken will not reuse that
					// same token from the database.
					RefreshToken(_api.AccessToken);
					// A second 401 reaches the outer catch, and Translate then marks the
					// connection as needing reauthorization.
					return action();
				}
			} catch (YandexDiskException e) {
				throw Translate(e);
			} catch (NetworkException e) {
				throw new RemoteStorageException(String.Format(Strings.ErrNetwork, e.Message), e);
			}
		}

		/// <summary>Превентивное обновление токена: если обновление не удалось (кроме отказа в авторизации), текущий токен используется дальше.</summary>
		private void TryRefreshQuietly()
		{
			try {
				// The current token counts as rejected. The stored token also has to last past the
				// 90-day window before RefreshToken reuses it, so an expiring token leads to a
				// network refresh.
				RefreshToken(_api.AccessToken);
			} catch (RemoteStorageException e) when(!e.NeedReauthorize) {
				_log.Warn("Token refresh for connection '{0}' failed, the current token will be used: {1}", _connectionInfo.Name, e.Message);
			}
		}

		/// <summary>
		/// Обновляет access_token через refresh_token и сохраняет его в подключении - под замком учётки:
		/// если другая задача уже обновила токен (в БД лежит refresh_token из нашей цепочки обновлений), берётся токен из БД.
		/// </summary>
		private void RefreshToken(string rejectedToken)
		{
			bool gotLock = false;
			object lockKey = default;
			try {
				// Monitor.Enter with ref gotLock lets the finally block release the lock only if
				// it was actually taken. The lock object comes from the connection id.
				Monitor.Enter(lockKey = RemoteStorageLocks.Token(_connectionInfo.Id), ref gotLock);
				var stored = LoadStored();
				// An empty stored authorization alone is not enough; the token this task holds
				// must also have been disconnected.
				if(stored != null && !stored.HasAuthorization && IsDisconnectedMeanwhile()) {
					_params.NeedReauthorize = true;
					throw new RemoteStorageException(String.Format(Strings.ErrNotAuthorized, _connectionInfo.Name)){NeedReauthorize = true};
				}
				if(stored != null) {
					var dbToken = stored.RefreshToken ?? "";
					var sameAsLocal = dbToken == _syncedRefreshToken;
					// Three cases. If the database has the same refresh token as last synced, it
					// is trusted. If it has a token this process reached from ours (R1 refreshed
					// to R2 by another task, database holds R2), it is adopted. If neither holds,
					// the record changed elsewhere: this instance refreshes with its own token,
					// and SaveOwnFields will then skip writing.
					var followedFromDb = !sameAsLocal && dbToken.Length > 0 && IsRefreshedFrom(_connectionInfo.Id, _syncedRefreshToken, dbToken);
					if(followedFromDb) {
						_params.AccessToken = stored.AccessToken;
						_params.RefreshToken = stored.RefreshToken;
						_params.TokenExpires = stored.TokenExpires;
						_api.AccessToken = stored.AccessToken;
						_syncedRefreshToken = dbToken;
						_log.Info("Token of connection '{0}' was refreshed by a parallel task", _connectionInfo.Name);
					}
					if (sameAsLocal || followedFromDb) {
						if(stored.NeedReauthorize) {
							_params.NeedReauthorize = true;
							throw new RemoteStorageException(String.Format(Strings.ErrReauthorize, _connectionInfo.Name)){NeedReauthorize = true};
						}
						// токен в базе уже обновлён и ещё не отвергнут - берём его
						if(!String.IsNullOrEmpty(stored.AccessToken) && stored.AccessToken != rejectedToken && !ExpiresSoon(stored.TokenExpires)) {
							// Reached only when the stored token differs from the rejected one and
							// does not expire within 90 days. Otherwise execution falls through to
							// the network refresh.
							_params.AccessToken = stored.AccessToken;
							_params.TokenExpires = stored.TokenExpires;
							_api.AccessToken = stored.AccessToken;
							_log.Info("Token of connection '{0}' was already refreshed, expires {1}", _connectionInfo.Name, _params.TokenExpires);
							return;
						}
					}
				}

				TokenDto tokens;
				try {
					tokens = YandexDiskApi.RefreshToken(_params.RefreshToken);
				} catch (YandexDiskException e) {
					// A 400 or 401 from the refresh endpoint means the refresh token itself is
					// refused, so the flag is saved and no retry helps.
					if(e.StatusCode == 400 || e.StatusCode == 401) {
						_params.NeedReauthorize = true;
						SaveOwnFields(s => s.NeedReauthorize = true);
						_log.Warn("Refresh token of connection '{0}' rejected: {1}", _connectionInfo.Name, e);
						throw new RemoteStorageException(String.Format(Strings.ErrReauthorize, _connectionInfo.Name), e){NeedReauthorize = true};
					}
					throw new RemoteStorageException(String.Format(Strings.ErrApi, e.Message), e);
				} catch (NetworkException e) {
					throw new RemoteStorageException(String.Format(Strings.ErrNetwork, e.Message), e);
				}

				// Captured before it is overwritten, so that the old-to-new link can be recorded
				// in the chain.
				var priorRefreshToken = _params.RefreshToken ?? "";
				_params.AccessToken = tokens.AccessToken;
				// If the reply has no refresh token, the previous one is kept.
				if (!String.IsNullOrEmpty(tokens.RefreshToken))
					_params.RefreshToken = tokens.RefreshToken;
				// Example: expires_in 31536000 gives now plus 365 days. A value of 0 gives
				// MinValue, which ExpiresSoon never treats as expiring.
				_params.TokenExpires = tokens.ExpiresIn > 0 ? DateTime.Now.AddSeconds(tokens.ExpiresIn) : DateTime.MinValue;
				_params.NeedReauthorize = false;
				_api.AccessToken = tokens.AccessToken;
				// Recorded before saving, so other instances in this process can recognize the new
				// token as following from the old one even if the save is skipped.
				RememberRefresh(_connectionInfo.Id, priorRefreshToken, _params.RefreshToken ?? "");
				// On a successful write, SaveOwnFields moves _syncedRefreshToken to the new
				// refresh token.
				SaveOwnFields(s => {
					s.AccessToken = _params.AccessToken;
					s.RefreshToken = _params.RefreshToken;
					s.TokenExpires = _params.TokenExpires;
					s.NeedReauthorize = false;
				});
				_log.Info("Token of connection '{0}' refreshed, expires {1}", _connectionInfo.Name, _params.TokenExpires);
			}
			finally { if (gotLock) Monitor.Exit(lockKey); }
		}

		/// <summary>Было ли подключение отключено, пока эта задача работала со своим токеном.</summary>
		private bool IsDisconnectedMeanwhile()
		{
			var id = _connectionInfo.Id;
			// True when the login tied to these tokens was disconnected, or when any token our
			// refresh token was later refreshed into was disconnected.
			return RemoteStorageAccess.IsDisconnectedLogin(id, _syncedRefreshToken, _params.AccessToken)
				|| IsContinuationDisconnected(id, _syncedRefreshToken);
		}

		/// <summary>Отключён ли какой-либо из токенов, в которые refresh-токен был обновлён в этом процессе.</summary>
		public static bool IsContinuationDisconnected(int connectionId, string refreshToken)
		{
			return ChainReaches(connectionId, refreshToken, hash => RemoteStorageAccess.IsDisconnectedHash(connectionId, hash));
		}

		private static bool ExpiresSoon(DateTime expires)
		{
			// Example: a token expiring in 30 days is within the 90-day window and returns true.
			// MinValue means an unknown expiry and returns false.
			return expires != DateTime.MinValue && expires < DateTime.Now.AddDays(REFRESH_BEFORE_DAYS);
		}

		private global::ScriptManagerServer.Core.Types.Connections.YandexDiskConnectionInfo LoadStored()
		{
			// Unsaved connections (id 0 or less) have no database record. A read error is logged
			// and yields null, so RefreshToken skips the comparison and refreshes over the
			// network.
			if(_connectionInfo.Id <= 0)
				return null;
			try	{
				var db = global::ScriptManagerServer.Core.DBComponent.DBComponent.Instance;
				var stored = db.GetConnectionInfo(_connectionInfo.Id);
				return stored != null ? stored.Connection as global::ScriptManagerServer.Core.Types.Connections.YandexDiskConnectionInfo : null;
			}
			catch (Exception e) {
				_log.Error("Cannot read connection '{0}': {1}", _connectionInfo.Name, e.Message);
				return null;
			}
		}

		/// <summary>
		/// Записывает в сохранённое подключение только поля, заданные в apply, и только если запись в БД
		/// за это время не авторизовали заново и не отключили.
		/// </summary>
		private void SaveOwnFields(Action<YandexDiskConnectionInfo> apply)
		{
			if(_connectionInfo.Id <= 0)
				return;
			bool gotLock = false;
			object lockKey = default;
			try {
				// A row lock separate from the token lock. When called from RefreshToken, the
				// token lock is already held, so the order is token lock first, then row lock.
				Monitor.Enter(lockKey = RemoteStorageLocks.Row(_connectionInfo.Id), ref gotLock);
				var db = global::ScriptManagerServer.Core.DBComponent.DBComponent.Instance;
				var stored = db.GetConnectionInfo(_connectionInfo.Id);
				var storedYandex = stored != null ? stored.Connection as YandexDiskConnectionInfo : null;
				if(storedYandex == null) {
					_log.Warn("Connection '{0}' is not found in the database or has another type, not saved", _connectionInfo.Name);
					return;
				}
				// A different stored refresh token means another authorization or a disconnect
				// replaced the record, so these fields are dropped rather than mixed into it.
				if ((storedYandex.RefreshToken ?? "") != _syncedRefreshToken) {
					_log.Info("Connection '{0}' was authorized again or disconnected meanwhile, not saved", _connectionInfo.Name);
					return;
				}
				apply(storedYandex);
				db.UpdateConnectionInfo(stored);
				_syncedRefreshToken = storedYandex.RefreshToken ?? "";
			} catch(Exception e) {
				_log.Error("Cannot save connection '{0}': {1}", _connectionInfo.Name, e.Message);
			}
			finally { if (gotLock) Monitor.Exit(lockKey); }
		}

		private RemoteStorageException Translate(YandexDiskException e)
		{
			_log.Warn("Yandex Disk error for connection '{0}': {1}", _connectionInfo.Name, e);

			// A 401 that reaches here has already survived one refresh attempt in Call, or came
			// from the upload transfer.
			if(e.IsUnauthorized) {
				_params.NeedReauthorize = true;
				SaveOwnFields(s => s.NeedReauthorize = true);
				return new RemoteStorageException(String.Format(Strings.ErrReauthorize, _connectionInfo.Name), e){NeedReauthorize = true};
			}

			switch(e.StatusCode) {
				case 413:
					// NoRetry is set because resending the same file cannot succeed.
					return new RemoteStorageException(Strings.ErrTooLarge, e){NoRetry = true};
				case 507:
					var noSpace = Strings.ErrNoSpace;
					// Example: a 2 GB trash adds a sentence that suggests emptying it.
					if(_trashSpace > 0)
						noSpace += " " + string.Format(Strings.ErrNoSpaceTrash, HelpersFunc.GetBytesAsString(_trashSpace));
					return new RemoteStorageException(noSpace, e){NoRetry = true, NoSpace = true};
				case 423:
					// NoRetry is left unset for the lock case, so callers may try again.
					return new RemoteStorageException(Strings.ErrLocked, e);
				default:
					return new RemoteStorageException(String.Format(Strings.ErrApi, e.Message), e);
			}
		}

		private static void RememberRefresh(int connectionId, string fromToken, string toToken)
		{
			if(connectionId <= 0 || fromToken.Length == 0 || toToken.Length == 0 || fromToken == toToken)
				return;
			lock(_refreshChains) {
				Dictionary<string, string> chain;
				// A chain that reaches 32 links is replaced by an empty one, so older links are
				// forgotten.
				if(!_refreshChains.TryGetValue(connectionId, out chain) || chain.Count >= MAX_CHAIN_LENGTH) {
					chain = new Dictionary<string, string>(StringComparer.Ordinal);
					_refreshChains[connectionId] = chain;
				}
				// Only hashes are kept, and each link maps the old token's hash to the new token's
				// hash.
				chain[Hash(fromToken)] = Hash(toToken);
			}
		}

		public static bool IsRefreshedFrom(int connectionId, string fromToken, string toToken)
		{
			if(String.IsNullOrEmpty(toToken))
				return false;
			var target = Hash(toToken);
			return ChainReaches(connectionId, fromToken, hash => hash == target);
		}

		private static bool ChainReaches(int connectionId, string fromToken, Func<string, bool> match)
		{
			if(String.IsNullOrEmpty(fromToken))
				return false;
			lock(_refreshChains) {
				Dictionary<string, string> chain;
				if(!_refreshChains.TryGetValue(connectionId, out chain))
					return false;
				var current = Hash(fromToken);
				// Walks at most 32 links, so a cycle cannot loop forever. Example: with links R1
				// to R2 and R2 to R3, a search from R1 for R3 fails on h(R2) at the first step and
				// matches h(R3) at the second.
				for(var i = 0; i < MAX_CHAIN_LENGTH; i++) {
					string next;
					if(!chain.TryGetValue(current, out next))
						return false;
					if(match(next))
						return true;
					current = next;
				}
				return false;
			}
		}

		private static string Hash(string token)
		{
			return RemoteStorageAccess.TokenHash(token);
		}

		private static class Strings
		{
			public static string YandexDiskName {
				get { return Get("COPY_KIND_YANDEX", "Яндекс Диск"); }
			}

			public static string YandexAppFolder {
				get { return Get("RS_YANDEX_APP_FOLDER", "Приложения/SELNOREN"); }
			}

			public static string ErrNotAuthorized {
				get { return Get("REMOTE_STORAGE_ERR_NOT_AUTHORIZED", "Подключение «{0}» не авторизовано: нажмите «Подключить» в параметрах подключения."); }
			}

			public static string ErrReauthorize {
				get { return Get("RS_ERR_REAUTH", "Яндекс отклонил токен подключения «{0}». Подключите Диск заново в параметрах подключения."); }
			}

			public static string ErrApi {
				get { return Get("RS_ERR_API", "Ошибка хранилища: {0}"); }
			}

			public static string ErrNetwork {
				get { return Get("RS_ERR_NETWORK", "Хранилище недоступно: {0}"); }
			}

			public static string ErrTooLarge {
				get { return Get("RS_ERR_TOO_LARGE", "Файл превышает максимальный размер файла для тарифа Яндекс Диска."); }
			}

			public static string ErrNoSpace {
				get { return Get("RS_ERR_NO_SPACE", "В хранилище недостаточно места для файла."); }
			}

			public static string ErrNoSpaceTrash {
				get { return Get("RS_ERR_NO_SPACE_TRASH", "Корзина хранилища занимает {0} - очистите её, чтобы освободить место."); }
			}

			public static string ErrLocked {
				get { return Get("RS_ERR_LOCKED", "Хранилище временно недоступно для загрузки (техническое обслуживание или превышен лимит трафика)."); }
			}

			/// <summary>
			/// Takes the localized text from the database. The built-in fallback is used when the
			/// value is empty, equals the key, or the lookup throws.
			/// </summary>
			private static string Get(string name, string fallback)
			{
				try {
					var value = global::ScriptManagerServer.Core.DBComponent.DBComponent.Instance.GetString(name);
					return String.IsNullOrEmpty(value) || value == name ? fallback : value;
				} catch (Exception) {
					return fallback;
				}
			}
		}
	}

	#endregion

	#region JSON
	/// <summary>
	/// Data contracts for System.Runtime.Serialization.Json. The JSON names come from DataMember,
	/// and TrashSize is a property while the others are fields.
	/// </summary>
	[DataContract]
	internal class DiskInfoDto
	{
		[DataMember(Name = "total_space")]
		public long TotalSpace;
		[DataMember(Name = "used_space")]
		public long UsedSpace;
		[DataMember(Name = "trash_size")]
		public long TrashSize { get; set; }
		[DataMember(Name = "user")]
		public DiskUserDto User;
	}

	[DataContract]
	internal class DiskUserDto
	{
		[DataMember(Name = "login")]
		public string Login;
		[DataMember(Name = "display_name")]
		public string DisplayName;
	}

	[DataContract]
	internal class LinkDto
	{
		[DataMember(Name = "href")]
		public string Href;
		[DataMember(Name = "method")]
		public string Method;
	}

	[DataContract]
	internal class ResourceDto
	{
		[DataMember(Name = "name")]
		public string Name;
		[DataMember(Name = "type")]
		public string Type;    // "file" / "dir"
		[DataMember(Name = "path")]
		public string Path;
		[DataMember(Name = "size")]
		public long Size;
		[DataMember(Name = "modified")]
		public string Modified;
		[DataMember(Name = "_embedded")]
		public ResourceListDto Embedded;

		public bool IsDir { get { return Type == "dir"; } }

		/// <summary>
		/// Parses the ISO timestamp with its offset and converts it to local time. Missing or
		/// unparsable values give MinValue.
		/// </summary>
		public DateTime ModifiedLocal {
			get {
				DateTimeOffset dto;
				if(!String.IsNullOrEmpty(Modified) && DateTimeOffset.TryParse(Modified, CultureInfo.InvariantCulture, DateTimeStyles.None, out dto))
					return dto.LocalDateTime;
				return DateTime.MinValue;
			}
		}
	}

	[DataContract]
	internal class ResourceListDto
	{
		/// <summary>
		/// Total is what ListFilesInternal compares against the running offset to end paging.
		/// </summary>
		[DataMember(Name = "items")]
		public ResourceDto[] Items;
		[DataMember(Name = "total")]
		public int Total;
		[DataMember(Name = "limit")]
		public int Limit;
		[DataMember(Name = "offset")]
		public int Offset;
	}

	[DataContract]
	internal class ErrorDto
	{
		[DataMember(Name = "message")]
		public string Message;
		[DataMember(Name = "description")]
		public string Description;
		[DataMember(Name = "error")]
		public string Error;
	}

	[DataContract]
	internal class TokenDto
	{
		[DataMember(Name = "access_token")]
		public string AccessToken;
		[DataMember(Name = "refresh_token")]
		public string RefreshToken;
		/// <summary>
		/// Lifetime in seconds; it stays 0 when absent, and RefreshToken then stores MinValue.
		/// </summary>
		[DataMember(Name = "expires_in")]
		public long ExpiresIn;
		[DataMember(Name = "error")]
		public string Error;
		[DataMember(Name = "error_description")]
		public string ErrorDescription;
	}
	#endregion
}
