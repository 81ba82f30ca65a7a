/*
 * Provides backup storage on an FTP or FTPS server behind the IRemoteStorage interface. FtpStorage
 * builds one FtpClient from the connection settings, connects it lazily inside Guard before each
 * operation, and resolves every relative path against the configured root folder with
 * NormalizeRelative and Combine. FtpListParser turns Unix or DOS style LIST lines and MLSD fact
 * lines into FtpListEntry objects, the element type that FtpClient.List returns, and
 * ListFilesInternal walks those entries into RemoteFileInfo items. Client failures become
 * RemoteStorageException with localized texts from the nested Strings class, and errors that are
 * flagged NoRetry carry that flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;
using System.Text.RegularExpressions;

using ScriptManager.Helpers;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    /// <summary>
    /// One entry from a directory listing; Modified stays DateTime.MinValue when no date could be
    /// read, and ListFilesInternal then asks the server for the time separately.
    /// </summary>
    internal class FtpListEntry
    {
        public string Name;
        public bool IsDirectory;
        public long Size;
        public DateTime Modified;
        /// <summary>True when the modification time includes the time of day, not only the date</summary>
        public bool HasTime;
    }

    /// <summary>
    /// Разбор строк ответа LIST (форматы Unix и DOS) и строк MLSD (RFC 3659).
    /// </summary>
    internal static class FtpListParser
    {
        /// <summary>
        /// Built once by CreateDosCulture; its two-digit-year window sends DOS years such as 24 to
        /// 2024.
        /// </summary>
        private static readonly CultureInfo DosCulture = CreateDosCulture();

        /// <summary>
        /// Groups: 1 is the type character (-, d or l), then nine permission characters with an
        /// optional ACL marker, link count, owner and group matched lazily, 2 size, 3 month name, 4
        /// day, 5 year or HH:MM time, 6 the name with any link target.
        /// </summary>
        private static readonly Regex UnixRegex = new Regex(
            @"^([\-dl])[rwxsStT\-]{9}[\+\.]?\s+\d+\s+.+?\s+(\d+)\s+(\w{3})\s+(\d{1,2})\s+(\d{4}|\d{1,2}:\d{2})\s+(.+)$",
            RegexOptions.Compiled);

        /// <summary>
        /// Groups: 1 the MM-DD-YY(YY) date, 2 the time with an optional AM/PM, 3 either &lt;DIR&gt;
        /// or the size, 4 the name.
        /// </summary>
        private static readonly Regex DosRegex = new Regex(
            @"^(\d{1,2}-\d{1,2}-\d{2,4})\s+(\d{1,2}:\d{2}(?:\s*[AP]M)?)\s+(<DIR>|\d+)\s+(.+)$",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Reads a line of the form "facts name", for example "type=file;size=1024; a b.zip" gives
        /// name "a b.zip" and size 1024. It returns null for a line without a space and for any
        /// type other than file or dir.
        /// </summary>
        public static FtpListEntry ParseMlsd(string line)
        {
            // Only the first space separates facts from the name, so names containing spaces stay
            // whole.
            int sep = line.IndexOf(' ');
            if (sep < 0)
                return null;

            var res = new FtpListEntry();
            res.Name = line.Substring(sep + 1);
            res.Modified = DateTime.MinValue;

            // An entry without a type fact is treated as a plain file.
            string type = "file";

            foreach (string fact in line.Substring(0, sep).Split(';'))
            {
                int eq = fact.IndexOf('=');
                // Skips pieces with no key, including the empty piece after the trailing
                // semicolon.
                if (eq <= 0)
                    continue;

                string key = fact.Substring(0, eq).ToLowerInvariant();
                string value = fact.Substring(eq + 1);

                switch (key)
                {
                    case "type":
                        type = value.ToLowerInvariant();
                        break;

                    case "size":
                        res.Size = ParseLong(value);
                        break;

                    case "modify":
                        res.Modified = FtpClient.ParseUtcTime(value);
                        // HasTime follows whether FtpClient.ParseUtcTime produced a value other
                        // than DateTime.MinValue.
                        res.HasTime = res.Modified != DateTime.MinValue;
                        break;
                }
            }

            // Types cdir and pdir, the current and parent folder, and every unknown type fall
            // through to the null result below.
            if (type == "dir")
            {
                res.IsDirectory = true;
                return res;
            }

            // type=cdir/pdir и прочие типы пропускаются
            return type == "file" ? res : null;
        }

        /// <summary>
        /// Tries the Unix pattern first, then the DOS one; lines matching neither, such as a "total
        /// 12" header, give null.
        /// </summary>
        public static FtpListEntry Parse(string line)
        {
            if (string.IsNullOrEmpty(line))
                return null;

            Match m = UnixRegex.Match(line);
            if (m.Success)
            {
                var res = new FtpListEntry();
                // Only "d" makes a directory, so symbolic links are reported as files.
                res.IsDirectory = m.Groups[1].Value == "d";
                res.Size = ParseLong(m.Groups[2].Value);
                res.Name = m.Groups[6].Value.Trim();
                res.Modified = ParseUnixDate(m.Groups[3].Value, m.Groups[4].Value, m.Groups[5].Value);
                // Unix listings show a time instead of a year only for recent entries, so only
                // those carry a time of day.
                res.HasTime = m.Groups[5].Value.Contains(":");

                if (m.Groups[1].Value == "l")
                {
                    // A link shows as "name -> target"; the target part is dropped so the entry
                    // keeps the link's own name.
                    int arrow = res.Name.IndexOf(" -> ", StringComparison.Ordinal);
                    if (arrow > 0)
                        res.Name = res.Name.Substring(0, arrow);
                }

                return res;
            }

            m = DosRegex.Match(line);
            if (m.Success)
            {
                // DOS listings put <DIR> in the size column for folders, so their size is set to
                // zero.
                bool isDir = m.Groups[3].Value.Equals("<DIR>", StringComparison.OrdinalIgnoreCase);
                DateTime dt = ParseDosDate(m.Groups[1].Value, m.Groups[2].Value);

                var res = new FtpListEntry();
                res.IsDirectory = isDir;
                res.Size = isDir ? 0 : ParseLong(m.Groups[3].Value);
                res.Name = m.Groups[4].Value.Trim();
                res.Modified = dt;
                res.HasTime = dt != DateTime.MinValue;
                return res;
            }

            return null;
        }

        /// <summary>
        /// Anything that is not a plain integer, or overflows long, becomes 0.
        /// </summary>
        private static long ParseLong(string s)
        {
            long n;
            return long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : 0L;
        }

        /// <summary>
        /// Returns the date as written, in local kind-free form, or DateTime.MinValue when the
        /// parts do not form a valid date.
        /// </summary>
        private static DateTime ParseUnixDate(string month, string day, string yearOrTime)
        {
            // Серверы Unix выдают время без зоны
            try
            {
                DateTime now = DateTime.Now;

                // Example: "Dec 31 23:59" read in early January first gives December 31 of the
                // current year; that is more than two days ahead of now, so one year is
                // subtracted.
                if (yearOrTime.Contains(":"))
                {
                    // Время вместо года: год текущий, а дата в будущем означает прошлый год
                    string ts = string.Format("{0} {1} {2} {3}", month, day, now.Year, yearOrTime);
                    DateTime dt;
                    if (DateTime.TryParseExact(ts, "MMM d yyyy H:mm", CultureInfo.InvariantCulture,
                        DateTimeStyles.None, out dt))
                    {
                        // The two-day margin tolerates clock and time-zone differences between
                        // server and service before a date counts as future.
                        if (dt > now.AddDays(2))
                            dt = dt.AddYears(-1);
                        return dt;
                    }
                }
                else
                {
                    string ds = string.Format("{0} {1} {2}", month, day, yearOrTime);
                    DateTime dt;
                    if (DateTime.TryParseExact(ds, "MMM d yyyy", CultureInfo.InvariantCulture,
                        DateTimeStyles.None, out dt))
                        return dt;
                }
            }
            catch (Exception)
            {
            }

            return DateTime.MinValue;
        }

        private static DateTime ParseDosDate(string date, string time)
        {
            // "10:30 AM" becomes "10:30AM" so it matches the "tt" formats that have no space.
            string ts = date + " " + time.Replace(" ", "");
            // Covers 12-hour and 24-hour times with one- or two-digit month, day and hour, and
            // two- or four-digit years.
            string[] formats = new string[]
            {
                "MM-dd-yy hh:mmtt", "M-d-yy hh:mmtt", "MM-dd-yy h:mmtt", "M-d-yy h:mmtt",
                "MM-dd-yyyy hh:mmtt", "M-d-yyyy hh:mmtt", "MM-dd-yyyy h:mmtt", "M-d-yyyy h:mmtt",
                "MM-dd-yy HH:mm", "M-d-yy HH:mm", "MM-dd-yy H:mm", "M-d-yy H:mm",
                "MM-dd-yyyy HH:mm", "M-d-yyyy HH:mm", "MM-dd-yyyy H:mm", "M-d-yyyy H:mm"
            };

            DateTime res;
            return DateTime.TryParseExact(ts, formats, DosCulture, DateTimeStyles.None, out res) ? res : DateTime.MinValue;
        }

        private static CultureInfo CreateDosCulture()
        {
            // CultureInfo.InvariantCulture is read-only; the clone is writable, so its calendar
            // can be changed.
            var ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            try
            {
                ci.DateTimeFormat.Calendar.TwoDigitYearMax = 2099;
            }
            catch (Exception)
            {
            }
            return ci;
        }
    }

    /// <summary>
    /// Хранилище бэкапов на сервере по протоколу FTP/FTPS.
    /// </summary>
    internal class FtpStorage : IRemoteStorage, IDisposable
    {
        private static readonly NLog.Logger _log = Singleton<SMLog>.Instance.GetLogger(LogType.Core);

        /// <summary>
        /// Recursion limit for ListFilesInternal, counted from the listed folder at depth 0.
        /// </summary>
        private const int MAX_LIST_DEPTH = 16;

        private readonly global::ScriptManagerServer.Core.Types.Connections.ConnectionInfo _connectionInfo;
        private readonly global::ScriptManagerServer.Core.Types.Connections.FtpConnectionInfo _params;

        private readonly FtpClient _client;
        /// <summary>
        /// Folders already created or confirmed in this instance, as full paths under the root, so
        /// EnsureSinglePath skips repeat MKD commands.
        /// </summary>
        private readonly HashSet<string> _knownFolders = new HashSet<string>(StringComparer.Ordinal);

        /// <summary>
        /// Root folder in normalized form without leading or trailing slashes; empty means the
        /// server's starting folder.
        /// </summary>
        private readonly string _rootPath;

        public FtpStorage(global::ScriptManagerServer.Core.Types.Connections.ConnectionInfo connectionInfo)
        {
            _connectionInfo = connectionInfo;
            _params = connectionInfo.Connection as global::ScriptManagerServer.Core.Types.Connections.FtpConnectionInfo;

            if (_params == null)
                throw new ArgumentException("Connection is not FtpConnectionInfo");

            _rootPath = NormalizeRelative(_params.RootFolder);

            string connName = connectionInfo.Name;

            _client = new FtpClient();
            _client.Host = (_params.Host ?? "").Trim();
            // Without an explicit port, implicit TLS uses 990 and plain or explicit-TLS FTP uses
            // 21, the standard FTP ports.
            _client.Port = _params.Port > 0 ? _params.Port : (_params.ImplicitTls ? 990 : 21);
            _client.User = _params.User ?? "";
            _client.Password = _params.Password ?? "";
            // Implicit TLS takes precedence over UseTls when both are set.
            _client.Tls = _params.ImplicitTls ? FtpClient.TlsMode.Implicit : (_params.UseTls ? FtpClient.TlsMode.Explicit : FtpClient.TlsMode.Off);
            _client.Passive = _params.Passive;
            _client.AcceptAnyCertificate = _params.AcceptAnyCertificate;
            _client.ClearDataChannel = _params.ClearDataChannel;
            // Protocol trace lines go to the debug log tagged with the connection name captured at
            // construction.
            _client.Trace = (line) => _log.Debug("FTP '{0}': {1}", connName, line);
        }

        public string DisplayName
        {
            get { return (_client.Tls != FtpClient.TlsMode.Off ? "FTPS (" : "FTP (") + _client.Host + ")"; }
        }

        public string DisplayRootFolder
        {
            // _rootPath has no leading slash, so one is added for display.
            get { return "/" + _rootPath; }
        }

        public RemoteStorageInfo Open(bool ensureRootFolder)
        {
            // Checked before Guard so an empty host fails with a clear message instead of a
            // network error.
            if (_client.Host.Length == 0)
                throw new RemoteStorageException(Strings.ErrNoHost);

            // The action does nothing; the call only makes Guard connect, so login and TLS errors
            // surface here.
            Guard("", () => true);

            if (ensureRootFolder)
                EnsureFolder("");

            // Размер тома FTP не сообщает; нехватка места выявится при загрузке
            string warning = null;
            // On frameworks where the client cannot close TLS on the data channel properly, the
            // storage still opens but returns a warning.
            if (IsDataChannelEncrypted && !FtpClient.CanShutdownTls)
            {
                warning = Strings.WarnTlsShutdown;
                _log.Warn("FTP '{0}': TLS close_notify cannot be sent on this .NET Framework (4.7 or later is needed)", _connectionInfo.Name);
            }

            // FTP reports no volume size, so both totals are zero.
            return new RemoteStorageInfo
            {
                Login = _params.User,
                TotalSpace = 0,
                UsedSpace = 0,
                Warning = warning
            };
        }

        public void EnsureFolder(string relativeFolder)
        {
            string current = "";
            // With root "backup" and folder "a//b" this ensures "backup", "backup/a" and
            // "backup/a/b" in turn; empty parts from doubled slashes are skipped.
            foreach (string part in Combine(_rootPath, relativeFolder).Split('/'))
            {
                if (part.Length == 0)
                    continue;

                current = current.Length == 0 ? part : current + "/" + part;
                EnsureSinglePath(current);
            }
        }

        public List<RemoteFileInfo> ListFiles(string relativeFolder, bool recursive)
        {
            var res = new List<RemoteFileInfo>();
            // Starts at depth 0, so a failure on the requested folder itself is thrown to the
            // caller.
            ListFilesInternal(NormalizeRelative(relativeFolder), recursive, res, 0);
            return res;
        }

        public bool Upload(Stream source, long length, string relativePath, Action<long> progress, Func<bool> isCancelled)
        {
            // Upload does not create folders; EnsureFolder must be called first if the target
            // folder may be missing.
            string path = Combine(_rootPath, relativePath);

            Guard(path, () =>
            {
                // STOR на существующем файле у части серверов дописывает данные в конец или
                // отвечает ошибкой, поэтому файл удаляется явно. Если удалить не удалось,
                // загрузка всё равно выполняется
                if (_client.GetSize(path) >= 0)
                {
                    // A size of zero or more from GetSize is taken to mean the file exists.
                    try
                    {
                        _client.DeleteFile(path);
                        _log.Debug("FTP: existing file '{0}' deleted before upload", path);
                    }
                    catch (FtpException ex)
                    {
                        _log.Debug("FTP: cannot delete '{0}' before upload: {1}", path, ex.Reply);
                    }
                }

                // Passes the caller's stream, progress callback and cancellation check straight to
                // the client; cancellation escapes Guard unchanged.
                _client.Upload(path, source, progress, isCancelled);
                _log.Debug("FTP upload '{0}' done", path);
                return true;
            });

            // Reaching this line means Guard returned; every failure arrives as an exception
            // instead of false.
            return true;
        }

        public void Delete(string relativePath)
        {
            string path = Combine(_rootPath, relativePath);
            Guard(path, () =>
            {
                // A server refusal, such as a missing file, comes back through Translate as
                // RemoteStorageException.
                _client.DeleteFile(path);
                return true;
            });
        }

        public void Dispose()
        {
            _client.Dispose();
        }

        #region Private

        private void EnsureSinglePath(string path)
        {
            // A cached path has already been created or confirmed, so no round trip is made.
            if (_knownFolders.Contains(path))
                return;

            Guard(path, () =>
            {
                try
                {
                    // MakeDirectory creates one level only, which is why EnsureFolder walks the
                    // path from the top.
                    _client.MakeDirectory(path);
                }
                catch (FtpException ex)
                {
                    // Каталог уже есть: 550 или 521
                    if (ex.Code != 550 && ex.Code != 521)
                        throw;

                    _log.Debug("FTP mkdir '{0}' skipped: {1}", path, ex.Reply);
                }

                return true;
            });

            // The path is cached only after Guard succeeds, so a failed attempt is retried on the
            // next call.
            _knownFolders.Add(path);
        }

        private void ListFilesInternal(string relativeFolder, bool recursive, List<RemoteFileInfo> res, int depth)
        {
            string path = Combine(_rootPath, relativeFolder);

            List<FtpListEntry> entries;
            try
            {
                // List runs inside Guard so the client connects first and FTP errors are
                // translated.
                entries = Guard(path, () => _client.List(path));
            }
            catch (RemoteStorageException ex)
            {
                // The requested folder must be readable; an unreadable subfolder is logged and
                // skipped so the rest of the tree is still listed.
                if (depth == 0)
                    throw;

                _log.Warn("FTP: folder '{0}' skipped: {1}", path, ex.Message);
                return;
            }

            foreach (FtpListEntry entry in entries)
            {
                // Paths in the result stay relative to the storage root, e.g. "daily/db.bak".
                string rel = relativeFolder.Length == 0 ? entry.Name : relativeFolder + "/" + entry.Name;

                if (entry.IsDirectory)
                {
                    // Subfolders are listed while depth is below 16, so folders at depth 16 appear
                    // as files' parents but their own subfolders are not entered.
                    if (recursive && depth < MAX_LIST_DEPTH)
                        ListFilesInternal(rel, true, res, depth + 1);
                    else if (recursive)
                        _log.Warn("FTP: folder '{0}' is deeper than {1} levels, not listed", rel, MAX_LIST_DEPTH);

                    continue;
                }

                DateTime modified = entry.Modified;
                // Only entries without a parsed date cost an extra command per file.
                if (modified == DateTime.MinValue)
                    modified = GetModified(Combine(_rootPath, rel));

                res.Add(new RemoteFileInfo
                {
                    RelativePath = rel,
                    Name = entry.Name,
                    Size = entry.Size,
                    Modified = modified
                });
            }
        }

        private DateTime GetModified(string path)
        {
            try
            {
                return Guard(path, () => _client.GetModifiedTime(path));
            }
            catch (RemoteStorageException)
            {
                // A failed time query leaves the file's time unknown instead of failing the whole
                // listing.
                return DateTime.MinValue;
            }
        }

        private T Guard<T>(string path, Func<T> action)
        {
            try
            {
                // Reconnects lazily, so a dropped control connection is re-established on the next
                // operation.
                if (!_client.IsConnected)
                    _client.Connect();

                return action();
            }
            catch (OperationCanceledException)
            {
                // Cancellation reaches the caller as OperationCanceledException, not as a storage
                // error.
                throw;
            }
            catch (RemoteStorageException)
            {
                // Exceptions already translated pass through unchanged so they are not wrapped
                // again.
                throw;
            }
            catch (FtpException ex)
            {
                throw Translate(ex, path);
            }
            catch (FtpDataConnectionException ex)
            {
                _log.Warn("FTP data connection failed for '{0}', path '{1}': {2}", _connectionInfo.Name, path, ex.Message);
                // The message names the endpoint that could not be reached.
                throw new RemoteStorageException(string.Format(Strings.ErrDataConnect, ex.EndPoint), ex);
            }
            catch (AuthenticationException ex)
            {
                _log.Warn("FTP TLS failure for '{0}': {1}", _connectionInfo.Name, ex);

                string message = _client.CertificateRejected ? Strings.ErrCertificate : Strings.ErrTls;
                // The certificate message is chosen when the client recorded a rejected server
                // certificate; other TLS failures get the generic TLS text, and both are marked
                // NoRetry.
                throw new RemoteStorageException(string.Format(message, ex.Message), ex) { NoRetry = true };
            }
            catch (IOException ex)
            {
                throw Network(ex, path);
            }
            catch (SocketException ex)
            {
                throw Network(ex, path);
            }
            catch (InvalidOperationException ex)
            {
                // ObjectDisposedException derives from InvalidOperationException, so use of a
                // disposed client is reported as a network error too.
                throw Network(ex, path);
            }
        }

        internal static string NormalizeRelative(string path)
        {
            if (string.IsNullOrEmpty(path))
                return "";

            // Example: " \sub\dir\ " becomes "sub/dir"; null or empty gives "".
            return path.Trim().Replace('\\', '/').Trim('/');
        }

        /// <summary>
        /// Expects root already normalized; root "backup" with "/x/y.bak" gives "backup/x/y.bak",
        /// and an empty relative part gives root itself.
        /// </summary>
        internal static string Combine(string root, string relative)
        {
            string rel = NormalizeRelative(relative);
            if (root.Length == 0)
                return rel;

            return rel.Length == 0 ? root : root + "/" + rel;
        }

        private RemoteStorageException Translate(FtpException e, string path)
        {
            _log.Warn("FTP error for connection '{0}', path '{1}', command {2}: {3}", _connectionInfo.Name, path, e.Command, e.Reply);

            // Standard FTP reply codes: 530 not logged in, 552 and 452 storage exceeded or
            // insufficient, 522 data protection refused, 425 data connection failed, 426 transfer
            // aborted.
            switch (e.Code)
            {
                case 530:
                    // ErrLogin has no placeholder, so the server reply is appended instead.
                    return new RemoteStorageException(Strings.ErrLogin + " " + e.Reply, e) { NoRetry = true };

                case 552:
                case 452:
                    return new RemoteStorageException(Strings.ErrNoSpace, e) { NoRetry = true };

                case 522:
                    // При шифрованном канале данных сервер требует возобновления TLS-сессии,
                    // чего .NET не умеет; при PROT C отвергнут сам режим без шифрования
                    if (IsDataChannelEncrypted)
                        return new RemoteStorageException(Strings.ErrTlsReuse, e) { NoRetry = true };

                    // TLS is on but PROT C was chosen, so the server rejected the clear data
                    // channel.
                    if (_client.Tls != FtpClient.TlsMode.Off && _params.ClearDataChannel)
                        return new RemoteStorageException(string.Format(Strings.ErrClearDataRefused, e.Reply), e) { NoRetry = true };

                    return new RemoteStorageException(string.Format(Strings.ErrStatus, e.Reply), e);

                case 425:
                    // With an encrypted data channel, a failed data connection is reported as the
                    // same TLS session reuse problem as reply 522.
                    if (IsDataChannelEncrypted)
                        return new RemoteStorageException(Strings.ErrTlsReuse, e) { NoRetry = true };

                    return new RemoteStorageException(string.Format(Strings.ErrDataConnect, e.Reply), e);

                // Other 426 replies, and all with a clear data channel, are reported as plain
                // server status.
                case 426:
                    // Канал данных закрыт без TLS close_notify: на старых .NET Framework его послать нельзя
                    if (IsDataChannelEncrypted && !FtpClient.CanShutdownTls)
                        return new RemoteStorageException(Strings.ErrTlsShutdown, e) { NoRetry = true };

                    return new RemoteStorageException(string.Format(Strings.ErrStatus, e.Reply), e);

                default:
                    return new RemoteStorageException(string.Format(Strings.ErrStatus, e.Reply), e);
            }
        }

        /// <summary>Шифруется ли канал данных: TLS включён, а PROT C не выбран</summary>
        private bool IsDataChannelEncrypted
        {
            get { return _client.Tls != FtpClient.TlsMode.Off && !_params.ClearDataChannel; }
        }

        private RemoteStorageException Network(Exception e, string path)
        {
            _log.Warn("FTP network error for connection '{0}', path '{1}': {2}", _connectionInfo.Name, path, e);

            // The host and port are added so the message shows which server was unreachable.
            string where = _client.Host + ":" + _client.Port;
            return new RemoteStorageException(string.Format(Strings.ErrNetwork, where + " - " + e.Message), e);
        }

        #endregion

        private static class Strings
        {
            public static string ErrNoHost { get { return Get("RS_ERR_FTP_NO_HOST", "В подключении не указан адрес сервера FTP."); } }
            public static string ErrLogin { get { return Get("RS_ERR_FTP_LOGIN", "Сервер FTP отклонил имя пользователя или пароль."); } }
            public static string ErrCertificate { get { return Get("RS_ERR_FTP_CERT", "Сертификат сервера FTP не прошёл проверку: {0}. Если сервер использует самоподписанный сертификат, включите в подключении «принимать любой сертификат сервера»."); } }
            public static string ErrTls { get { return Get("RS_ERR_FTP_TLS", "Не удалось установить защищённое соединение (TLS) с сервером FTP: {0}"); } }
            public static string ErrDataConnect { get { return Get("RS_ERR_FTP_DATA_CONNECT", "Не удалось открыть канал данных с сервером FTP ({0}). Проверьте, что межсетевой экран разрешает исходящие подключения к диапазону портов пассивного режима сервера."); } }
            public static string ErrTlsReuse { get { return Get("RS_ERR_FTP_TLS_REUSE", "Сервер FTP требует возобновления TLS-сессии на канале данных, чего платформа .NET не умеет. Включите в подключении «данные без шифрования канала (PROT C)» — пароль останется защищённым, а файлы защитит шифрование файлов; либо отключите требование на сервере (для vsftpd — require_ssl_reuse=NO), либо используйте SFTP."); } }
            public static string ErrTlsShutdown { get { return Get("RS_ERR_FTP_TLS_SHUTDOWN", "Сервер FTP отверг переданный файл: канал данных закрыт без завершения TLS-сессии, а на этой версии .NET Framework (нужна 4.7 или новее) завершить её невозможно. Обновите .NET Framework на машине службы либо включите в подключении «данные без шифрования канала (PROT C)»."); } }
            public static string WarnTlsShutdown { get { return Get("RS_WARN_FTP_TLS_SHUTDOWN", "Внимание: на этой версии .NET Framework (нужна 4.7 или новее) TLS-сессия канала данных не завершается штатно. Сервер FTP может отмечать передачи как подозрительные, а при строгой проверке — отвергать их. Обновите .NET Framework на машине службы либо включите в подключении «данные без шифрования канала (PROT C)»."); } }
            public static string ErrClearDataRefused { get { return Get("RS_ERR_FTP_PROT_C_REFUSED", "Сервер FTP требует шифрования канала данных и не принимает режим «данные без шифрования канала (PROT C)»: снимите этот флажок в подключении или разрешите режим на сервере (для vsftpd — force_local_data_ssl=NO). Ответ сервера: {0}"); } }
            public static string ErrStatus { get { return Get("RS_ERR_FTP_STATUS", "Сервер FTP: {0}"); } }
            public static string ErrNetwork { get { return Get("RS_ERR_NETWORK", "Хранилище недоступно: {0}"); } }
            public static string ErrNoSpace { get { return Get("RS_ERR_NO_SPACE", "В хранилище недостаточно места для файла."); } }

            private static string Get(string name, string fallback)
            {
                try
                {
                    // Looks up a localized text by key from DBComponent.
                    string res = global::ScriptManagerServer.Core.DBComponent.DBComponent.Instance.GetString(name);
                    // The built-in text is used when the lookup is empty, echoes the key back, or
                    // throws.
                    return string.IsNullOrEmpty(res) || res == name ? fallback : res;
                }
                catch (Exception)
                {
                    return fallback;
                }
            }
        }
    }
}
