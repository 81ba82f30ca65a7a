/*
 * Keeps one SSH.NET SFTP client per connection and offers the remote-storage operations (open,
 * create folders, list, upload, delete) on paths under a root folder taken from the connection
 * settings. Every remote call goes through Guard. Guard connects when there is no connected
 * client. It also turns SSH.NET, socket and IO exceptions into RemoteStorageException, with
 * NoRetry set for login, permission and host-key failures. During Connect, a callback checks the
 * host key: an empty stored fingerprint is filled with the received one, and a different one is
 * rejected and recorded so the failed connect can be reported as a key mismatch. Folders found or
 * created are cached so EnsureFolder does not ask the server again. Dispose drops the client, and
 * the next guarded call reconnects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;

using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;

using ScriptManager.Helpers;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    /// <summary>
    /// Хранилище бэкапов на сервере по протоколу SFTP (SSH.NET). Ключ хоста запоминается в
    /// подключении при первом подключении и дальше сверяется с ним.
    /// </summary>
    internal class SftpStorage : IRemoteStorage, IDisposable
    {
        private static readonly NLog.Logger _log = Singleton<SMLog>.Instance.GetLogger(LogType.Core, null);

        /// <summary>
        /// Recursion limit for ListFilesInternal. Depth is 0 at the requested folder and the check
        /// is depth &lt; 16, so entries down to 16 levels below it are listed and folders deeper
        /// than that are only logged.
        /// </summary>
        private const int MAX_LIST_DEPTH = 16;
        private const int DEFAULT_PORT = 22;
        /// <summary>
        /// Used both as the SSH connect timeout and as the operation timeout of the SFTP client.
        /// </summary>
        private static readonly TimeSpan TIMEOUT = TimeSpan.FromSeconds(60);

        private readonly global::ScriptManagerServer.Core.Types.Connections.ConnectionInfo _connectionInfo;
        private readonly SftpConnectionInfo _params;

        private readonly string _host;
        private readonly int _port;
        private readonly string _rootPath;
        /// <summary>
        /// Root-prefixed folder paths known to exist on the server. EnsureFolder fills it, and
        /// nothing here clears it, so it outlives reconnects. The comparison is ordinal, so "Db"
        /// and "db" are separate entries.
        /// </summary>
        private readonly HashSet<string> _knownFolders = new HashSet<string>(StringComparer.Ordinal);

        /// <summary>
        /// Null until the first guarded call. Every Connect replaces it, and Dispose sets it back
        /// to null.
        /// </summary>
        private SftpClient _client;
        // отпечаток присланного сервером ключа, если он не совпал с запомненным
        private string _rejectedFingerprint;

        public SftpStorage(global::ScriptManagerServer.Core.Types.Connections.ConnectionInfo connectionInfo)
        {
            _connectionInfo = connectionInfo;
            // `as` gives null for any other connection type, and the check below turns that into
            // an ArgumentException.
            _params = connectionInfo.Connection as SftpConnectionInfo;

            if (_params == null)
                throw new ArgumentException("Connection is not SftpConnectionInfo");

            _host = (_params.Host ?? "").Trim();
            // A port of zero or below falls back to 22.
            _port = _params.Port > 0 ? _params.Port : DEFAULT_PORT;
            // Paths are relative to the login folder, as for FTP.
            _rootPath = FtpStorage.NormalizeRelative(_params.RootFolder);
        }

        public string DisplayName
        {
            get { return "SFTP (" + _host + ")"; }
        }

        public string DisplayRootFolder
        {
            // The root is kept without a leading slash, so one is added for display.
            get { return "/" + _rootPath; }
        }

        public RemoteStorageInfo Open(bool ensureRootFolder)
        {
            // Checked before Guard, so a missing host fails without any connect attempt.
            if (_host.Length == 0)
                throw new RemoteStorageException(Strings.ErrNoHost);

            // Connects right away so wrong host, login or host key surface at open time.
            RemoteStorageInfo info = Guard("", () =>
            {
                // The login is reported from the settings, not read back from the server.
                var res = new RemoteStorageInfo { Login = _params.User };
                try
                {
                    // statvfs@openssh.com is an extension; without it the size stays unknown (0).
                    SftpFileSystemInformation fs = _client.GetStatus(".");
                    // The block counts are multiplied by the block size to give bytes. For
                    // example, 1,000,000 blocks of 4096 bytes give 4,096,000,000 total; with
                    // 250,000 blocks available, used is 4,096,000,000 − 1,024,000,000 =
                    // 3,072,000,000.
                    res.TotalSpace = (long)(fs.TotalBlocks * fs.BlockSize);
                    res.UsedSpace = res.TotalSpace - (long)(fs.AvailableBlocks * fs.BlockSize);
                }
                catch (NotSupportedException ex)
                {
                    _log.Debug("SFTP '{0}': volume size not available: {1}", _connectionInfo.Name, ex.Message);
                }
                return res;
            });

            // The root folder is created only after the connection check has succeeded, so a bad
            // login or host is reported first.
            if (ensureRootFolder)
                EnsureFolder("");

            return info;
        }

        public void EnsureFolder(string relativeFolder)
        {
            // Holds the root-relative path built so far. If the combined path is "backup/db/full",
            // the loop checks "backup", then "backup/db", then "backup/db/full". Empty parts from
            // leading, trailing or doubled slashes are skipped.
            string current = "";
            // Folders are created one level at a time from the root down.
            foreach (string part in FtpStorage.Combine(_rootPath, relativeFolder).Split('/'))
            {
                if (part.Length == 0)
                    continue;

                current = current.Length == 0 ? part : current + "/" + part;
                if (_knownFolders.Contains(current))
                    continue;

                // A fixed copy of this level's path, used by the lambda, the cache and any error
                // text.
                string path = current;
                Guard(path, () =>
                {
                    if (!_client.Exists(path))
                        _client.CreateDirectory(path);
                    return true;
                });
                // Cached only after Guard returns, so a level that failed is tried again on the
                // next call.
                _knownFolders.Add(path);
            }
        }

        public List<RemoteFileInfo> ListFiles(string relativeFolder, bool recursive)
        {
            var res = new List<RemoteFileInfo>();
            // The normalized folder becomes the prefix of every RelativePath, so results are
            // relative to the root folder.
            ListFilesInternal(FtpStorage.NormalizeRelative(relativeFolder), recursive, res, 0);
            return res;
        }

        public bool Upload(Stream source, long length, string relativePath, Action<long> progress, Func<bool> isCancelled)
        {
            string path = FtpStorage.Combine(_rootPath, relativePath);

            // The upload runs asynchronously so cancellation can be polled. The two nulls are the
            // async callback and state, and the last argument receives the bytes sent so far.
            Guard(path, () =>
            {
                // An existing file is overwritten (truncated), not appended to.
                var ar = (SftpUploadAsyncResult)_client.BeginUploadFile(source, path, true, null, null,
                    uploaded => { if (progress != null) progress((long)uploaded); });

                // Cancellation is polled while the upload runs; SSH.NET stops at its next block.
                while (!ar.AsyncWaitHandle.WaitOne(500))
                {
                    // The wait handle is polled every 500 ms, so a cancel request is noticed
                    // within about half a second.
                    if (isCancelled != null && isCancelled())
                        ar.IsUploadCanceled = true;
                }
                // Errors from the upload surface here and are mapped by Guard. A cancelled upload
                // becomes OperationCanceledException below, which Guard passes through unchanged.
                _client.EndUploadFile(ar);

                if (ar.IsUploadCanceled)
                    throw new OperationCanceledException();

                _log.Debug("SFTP upload '{0}' done", path);
                return true;
            });

            // Failures are reported only by exceptions; this method never returns false.
            return true;
        }

        public void Delete(string relativePath)
        {
            string path = FtpStorage.Combine(_rootPath, relativePath);
            Guard(path, () =>
            {
                // A missing file or a refused delete reaches Guard as an SSH.NET exception and
                // comes out as a RemoteStorageException.
                _client.DeleteFile(path);
                return true;
            });
        }

        public void Dispose()
        {
            // Connect also calls this to drop any old client first. A second call does nothing
            // because the field is set to null.
            if (_client != null)
            {
                _client.Dispose();
                _client = null;
            }
        }

        #region Private

        private void ListFilesInternal(string relativeFolder, bool recursive, List<RemoteFileInfo> res, int depth)
        {
            string path = FtpStorage.Combine(_rootPath, relativeFolder);

            List<ISftpFile> entries;
            try
            {
                // An empty path means the root is the login folder itself, which is listed as ".".
                // The entries are copied into a list inside Guard, so errors while reading them go
                // through the same mapping.
                entries = Guard(path, () => new List<ISftpFile>(_client.ListDirectory(path.Length == 0 ? "." : path)));
            }
            catch (RemoteStorageException ex)
            {
                // Only the requested top folder makes the listing fail.
                if (depth == 0)
                    throw;

                // An unreadable subfolder is logged and left out, so the rest of the listing is
                // still returned.
                _log.Warn("SFTP: folder '{0}' skipped: {1}", path, ex.Message);
                return;
            }

            foreach (ISftpFile entry in entries)
            {
                // Dot entries are skipped so the recursion never lists the same folder again.
                if (entry.Name == "." || entry.Name == "..")
                    continue;

                // For example, folder "db" and entry "a.bak" give "db/a.bak", relative to the
                // root.
                string rel = relativeFolder.Length == 0 ? entry.Name : relativeFolder + "/" + entry.Name;

                if (entry.IsDirectory)
                {
                    // Without recursion, subfolders are ignored silently; only recursive listings
                    // log the depth cut.
                    if (recursive && depth < MAX_LIST_DEPTH)
                        ListFilesInternal(rel, true, res, depth + 1);
                    else if (recursive)
                        _log.Warn("SFTP: folder '{0}' is deeper than {1} levels, not listed", rel, MAX_LIST_DEPTH);

                    continue;
                }

                // ссылки, устройства и прочее в список копий не попадают
                if (!entry.IsRegularFile)
                    continue;

                // LastWriteTime from SSH.NET is local time, which matches the local time
                // RemoteFileInfo expects.
                res.Add(new RemoteFileInfo
                {
                    RelativePath = rel,
                    Name = entry.Name,
                    Size = entry.Length,
                    Modified = entry.LastWriteTime
                });
            }
        }

        private void Connect()
        {
            // Replaces any old or half-open client. The rejected fingerprint is cleared so an
            // earlier mismatch is not reported for this attempt.
            Dispose();
            _rejectedFingerprint = null;

            string user = _params.User ?? "";
            AuthenticationMethod auth;
            if (_params.UseKeyFile)
            {
                PrivateKeyFile key;
                try
                {
                    // An empty passphrase loads the key as unencrypted.
                    key = string.IsNullOrEmpty(_params.KeyPassphrase)
                        ? new PrivateKeyFile(_params.KeyFile)
                        : new PrivateKeyFile(_params.KeyFile, _params.KeyPassphrase);
                }
                catch (Exception ex)
                {
                    _log.Warn("SFTP '{0}': cannot read key file '{1}': {2}", _connectionInfo.Name, _params.KeyFile, ex);
                    // NoRetry is set because reading the same file again gives the same failure.
                    throw new RemoteStorageException(string.Format(Strings.ErrKeyFile, _params.KeyFile, ex.Message), ex) { NoRetry = true };
                }
                auth = new PrivateKeyAuthenticationMethod(user, key);
            }
            else
            {
                // A null password is sent as an empty one.
                auth = new PasswordAuthenticationMethod(user, _params.Password ?? "");
            }

            var info = new Renci.SshNet.ConnectionInfo(_host, _port, user, auth) { Timeout = TIMEOUT };
            _client = new SftpClient(info) { OperationTimeout = TIMEOUT };
            // The handler is attached before Connect because the host key arrives during the
            // handshake.
            _client.HostKeyReceived += OnHostKeyReceived;
            _client.Connect();
        }

        private void OnHostKeyReceived(object sender, HostKeyEventArgs e)
        {
            // Built in the same "SHA256:" form as the stored fingerprint, so the two can be
            // compared directly.
            string fingerprint = "SHA256:" + e.FingerPrintSHA256;
            // The stored value is trimmed; apart from that, the comparison below is exact and
            // case-sensitive.
            string known = (_params.HostKeyFingerprint ?? "").Trim();

            // Первое подключение: ключ запоминается в подключении, форма покажет его и сохранит
            if (known.Length == 0)
            {
                // Only the in-memory settings object changes here; nothing here saves it.
                _params.HostKeyFingerprint = fingerprint;
                _log.Info("SFTP '{0}': host key {1} {2} accepted on first connection", _connectionInfo.Name, e.HostKeyName, fingerprint);
                e.CanTrust = true;
                return;
            }

            // On a mismatch, SSH.NET aborts the connect with SshConnectionException. The recorded
            // fingerprint lets Guard report that as a host-key error instead of a network error.
            e.CanTrust = string.Equals(known, fingerprint, StringComparison.Ordinal);
            if (!e.CanTrust)
                _rejectedFingerprint = fingerprint;
        }

        private T Guard<T>(string path, Func<T> action)
        {
            try
            {
                // A client the server has dropped is rebuilt here, so any operation can reconnect
                // on its own.
                if (_client == null || !_client.IsConnected)
                    Connect();

                return action();
            }
            catch (OperationCanceledException)
            {
                // Cancellation is passed up as is, so callers can tell it apart from failures.
                throw;
            }
            catch (RemoteStorageException)
            {
                throw;
            }
            catch (SshAuthenticationException ex)
            {
                _log.Warn("SFTP login failed for '{0}': {1}", _connectionInfo.Name, ex.Message);
                // Login and host key errors carry NoRetry: repeating gives the same answer.
                throw new RemoteStorageException(Strings.ErrLogin + " " + ex.Message, ex) { NoRetry = true };
            }
            catch (SftpPermissionDeniedException ex)
            {
                // Permission denied is marked NoRetry; a missing path below stays retryable.
                throw Status(Strings.ErrPermission, ex, path, true);
            }
            catch (SftpPathNotFoundException ex)
            {
                throw Status(Strings.ErrNotFound, ex, path, false);
            }
            catch (SshConnectionException ex)
            {
                // A connection error with no rejected key is treated as an ordinary network
                // failure.
                if (_rejectedFingerprint == null)
                    throw Network(ex, path);

                _log.Warn("SFTP '{0}': host key {1} differs from the stored {2}", _connectionInfo.Name, _rejectedFingerprint, _params.HostKeyFingerprint);
                // The message gets the received fingerprint first and the stored one second.
                throw new RemoteStorageException(string.Format(Strings.ErrHostKey, _rejectedFingerprint, _params.HostKeyFingerprint), ex) { NoRetry = true };
            }
            catch (SshOperationTimeoutException ex)
            {
                throw Network(ex, path);
            }
            catch (SshException ex)
            {
                // Catches every other SSH.NET error. It has to come after the more specific
                // SshException types above, or it would catch them first.
                throw Status(Strings.ErrStatus, ex, path, false);
            }
            catch (SocketException ex)
            {
                throw Network(ex, path);
            }
            catch (IOException ex)
            {
                throw Network(ex, path);
            }
            catch (ObjectDisposedException ex)
            {
                // A disposed client is treated like a lost connection.
                throw Network(ex, path);
            }
        }

        private RemoteStorageException Status(string format, Exception e, string path, bool noRetry)
        {
            _log.Warn("SFTP error for connection '{0}', path '{1}': {2}", _connectionInfo.Name, path, e.Message);
            // The format gets the path as {0} and the error message as {1}.
            return new RemoteStorageException(string.Format(format, path, e.Message), e) { NoRetry = noRetry };
        }

        private RemoteStorageException Network(Exception e, string path)
        {
            _log.Warn("SFTP network error for connection '{0}', path '{1}': {2}", _connectionInfo.Name, path, e);

            string where = _host + ":" + _port;
            // ErrNetwork has one placeholder. It is filled with text such as "host:22 - Connection
            // refused".
            return new RemoteStorageException(string.Format(Strings.ErrNetwork, where + " - " + e.Message), e);
        }

        #endregion

        /// <summary>
        /// Each property reads the resource on every access, so changed texts are used without a
        /// restart.
        /// </summary>
        private static class Strings
        {
            public static string ErrNoHost { get { return Get("RS_ERR_SFTP_NO_HOST", "В подключении не указан адрес сервера SFTP."); } }
            public static string ErrLogin { get { return Get("RS_ERR_SFTP_LOGIN", "Сервер SFTP отклонил имя пользователя, пароль или ключ."); } }
            public static string ErrKeyFile { get { return Get("RS_ERR_SFTP_KEY_FILE", "Не удалось прочитать файл ключа «{0}»: {1}"); } }
            public static string ErrHostKey { get { return Get("RS_ERR_SFTP_HOST_KEY", "Ключ сервера SFTP не совпадает с запомненным в подключении: получен {0}, ожидался {1}. Если ключ сервера сменился законно, обновите отпечаток в подключении."); } }
            public static string ErrPermission { get { return Get("RS_ERR_SFTP_PERMISSION", "Сервер SFTP запретил доступ к «{0}»: {1}"); } }
            public static string ErrNotFound { get { return Get("RS_ERR_SFTP_NOT_FOUND", "На сервере SFTP не найден путь «{0}»: {1}"); } }
            public static string ErrStatus { get { return Get("RS_ERR_SFTP_STATUS", "Сервер SFTP, «{0}»: {1}"); } }
            public static string ErrNetwork { get { return Get("RS_ERR_NETWORK", "Хранилище недоступно: {0}"); } }

            private static string Get(string name, string fallback)
            {
                try
                {
                    string res = global::ScriptManagerServer.Core.DBComponent.DBComponent.Instance.GetString(name);
                    // A missing resource, or one returned as its own key, falls back to the built-in text.
                    return string.IsNullOrEmpty(res) || res == name ? fallback : res;
                }
                catch (Exception)
                {
                    // Any failure of the resource lookup gives the built-in text.
                    return fallback;
                }
            }
        }
    }
}
