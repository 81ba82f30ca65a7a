/*
 * Checks the settings of a 1C infobase dump task before it is saved and returns a list of messages
 * instead of throwing, each marked as OK or error. Check runs the steps in a fixed order. Network
 * shares are connected first, since later steps read or write FileFolder and DtFolder. The
 * platform lookup then yields the bin directory that the cluster and command checks depend on.
 * Each step appends to the shared message list and returns early only from itself, so later steps
 * still report. Share connections opened in the first step stay open until every step has finished
 * and are disposed in Check's finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	/// <summary>
	/// Проверка перед сохранением задачи выгрузки 1С: подключается всё, что задача
	/// сможет использовать, и сообщения словами пользователя — что именно задача найдёт,
	/// а не имена параметров.
	/// </summary>
	internal static class Upload1CTaskChecker
    {
        /// <summary>
        /// Name of the file whose presence in FileFolder marks a file infobase. If it is absent,
        /// CheckInfobase adds only an informational message, not an error.
        /// </summary>
        private const string INFOBASE_FILE = "1Cv8.1CD";

        /// <summary>
        /// Entry point. A null parameter object yields a single error message, and no exception
        /// leaves the method for any input.
        /// </summary>
        public static List<OutputMessageInfo> Check( Task1CDtUploadParams p )
        {
            var messages = new List<OutputMessageInfo>();
            if( p == null )
            {
                Error(messages, "Параметры задачи не заданы.");
                return messages;
            }
            // Filled by CheckShares. It holds only connections that opened successfully, and the
            // finally block below disposes each of them.
            var shares = new List<NetworkShareConnection>();
            try
            {
                CheckShares( p, messages, shares );
                // Null when no platform was found. CheckCluster then returns without doing
                // anything, and CheckFileCommands passes the null on to the command helpers.
                string binPath = CheckPlatform( p, messages );
                CheckInfobase( p, messages );
                CheckCluster( p, messages, binPath );
                CheckFileCommands( p, messages, binPath );
                CheckDtFolder( p, messages );
                CheckDisconnectSettings( p, messages );
            }
            catch( Exception e )
            {
                // An exception escaping any step skips all later steps. Messages added before it
                // are kept and returned with this one.
                Error(messages, "Непредвиденная ошибка проверки: " + e.Message);
            }
            finally
            {
                foreach( var share in shares )
                {
                    // A failing Dispose is swallowed so the remaining connections are still
                    // released and the message list is still returned.
                    try { share.Dispose(); } catch( Exception ) { }
                }
            }
            return messages;
        }

        private static void CheckShares( Task1CDtUploadParams p, List<OutputMessageInfo> messages,
            List<NetworkShareConnection> shares )
        {
            // Shares are connected only when an explicit account is chosen. Otherwise later steps
            // access the paths under the service's own account.
            if( p.AccessAccountKind != OneCAccessAccountKind.Specified )
                return;
            if( string.IsNullOrEmpty(p.AccessUser) )
            {
                Error(messages, "Выбран вход под указанной учётной записью, но имя не задано.");
                return;
            }
            // Candidate paths are FileFolder (only for a file infobase) and DtFolder. A null entry
            // yields no root and is skipped. The two paths are handled independently, with no
            // check for a common root.
            foreach( string path in new[] { p.IsFileInfobase() ? p.FileFolder : null, p.DtFolder } )
            {
                string root = string.IsNullOrEmpty(path) ? null : NetworkShareConnection.GetShareRoot(path);
                if( string.IsNullOrEmpty(root) )
                    continue;
                try
                {
                    // The connection is added to the list only after its constructor returns, so a
                    // failed attempt leaves nothing to dispose.
                    shares.Add(new NetworkShareConnection(root, p.AccessUser, p.AccessPassword));
                    Ok(messages, string.Format("Подключение к {0} под учётной записью {1} выполнено", root, p.AccessUser));
                }
                catch( Exception e )
                {
                    Error(messages, string.Format("Не удалось подключиться к {0} под учётной записью {1}: {2}", root, p.AccessUser, e.Message));
                }
            }
        }

        /// <summary>Проверяет платформу и возвращает каталог её файлов, или null.</summary>
        private static string CheckPlatform( Task1CDtUploadParams p, List<OutputMessageInfo> messages )
        {
            // A manual path takes precedence over the version lookup. The directory is returned
            // even when the designer file is missing, so later checks still use that directory.
            if( !string.IsNullOrEmpty(p.ManualExePath) )
            {
                string designer = OneCPlatformLocator.ResolveDesignerPath(p.ManualExePath);
                if( File.Exists(designer) )
                    Ok(messages, string.Format("Конфигуратор: {0} (путь указан вручную)", designer));
                else
                    Error(messages, string.Format("Не найден конфигуратор по указанному пути: {0}", designer));
                return Path.GetDirectoryName(designer);
            }
            // The error message shows "(не выбрана)" when the version is empty.
            var platform = OneCPlatformLocator.FindByVersion(p.PlatformVersion);
            if( platform == null )
            {
                Error(messages, string.Format("Платформа 1С версии {0} на машине службы не найдена.",
                    string.IsNullOrEmpty(p.PlatformVersion) ? "(не выбрана)" : p.PlatformVersion));
                return null;
            }
            // A missing designer is an error, but BinPath is still returned so that the cluster
            // and command checks can run.
            if( platform.HasDesigner )
                Ok(messages, string.Format("Платформа {0} ({1} бит): {2} найден", platform.Version, platform.Bits, "1cv8.exe"));
            else
                Error(messages, string.Format("В каталоге платформы {0} нет {1}: нужен толстый клиент 1С:Предприятие, тонкий конфигуратор не запускает.", platform.BinPath, "1cv8.exe"));
            // ras and rac matter only when users of a server infobase are to be disconnected, so
            // other tasks skip this check.
            if( p.IsServerInfobase() && p.DisconnectUsers )
            {
                if( platform.CanAdministerCluster() )
                    Ok(messages, string.Format("Администрирование кластера: {0} и {1} найдены", "ras.exe", "rac.exe"));
                else
                    Error(messages, string.Format("В каталоге платформы {0} нет {1} и {2}. Отключить пользователей серверной базы без них нельзя: нужен компонент «Администрирование сервера 1С:Предприятия» той же версии.", platform.BinPath, "rac.exe", "ras.exe"));
            }
            return platform.BinPath;
        }

        /// <summary>
        /// Performs the same cluster steps the task would: reach ras, find the cluster and the
        /// infobase, read the lock state (which confirms admin rights), check the lock message,
        /// then list sessions. It returns silently when prerequisites are missing, because
        /// CheckPlatform and CheckInfobase already report those.
        /// </summary>
        private static void CheckCluster( Task1CDtUploadParams p, List<OutputMessageInfo> messages, string binPath )
        {
            if( !p.IsServerInfobase() || !p.DisconnectUsers
                || string.IsNullOrEmpty(binPath) || string.IsNullOrEmpty(p.ServerName)
                || string.IsNullOrEmpty(p.InfobaseName) )
            {
                return;
            }
            // Non-null only when this method started its own ras. The finally block disposes it
            // whether the checks succeed or fail.
            RasHost ownedHost = null;
            try
            {
                string rasAddress;
                string agentAddress = null;
                if( p.RasMode == OneCRasMode.Existing )
                {
                    if( string.IsNullOrEmpty(p.RasAddress) )
                    {
                        Error(messages, "Выбран работающий ras, но его адрес не задан.");
                        return;
                    }
                    rasAddress = p.RasAddress;
                    Ok(messages, string.Format("Используется работающий ras: {0}", rasAddress));
                }
                else
                {
                    // Without an explicit agent address, the agent port is ServerPort minus one.
                    // For example, server "srv" with port 1541 gives "srv:1540", and a port of 0
                    // or less falls back to "srv:1540".
                    agentAddress = string.IsNullOrEmpty(p.AgentAddress)
                        ? string.Format("{0}:{1}", p.ServerName, (p.ServerPort > 0 ? p.ServerPort - 1 : 1540))
                        : p.AgentAddress;
                    ownedHost = new RasHost();
                    rasAddress = ownedHost.Start(OneCPlatformLocator.GetExePath(binPath, "ras.exe"), agentAddress);
                    Ok(messages, string.Format("ras запущен на {0}, агент кластера {1}", rasAddress, agentAddress));
                }

                var admin = new RacClusterAdmin(
                    OneCPlatformLocator.GetExePath(binPath, "rac.exe"),
                    rasAddress, p.ClusterUser, p.ClusterPassword, p.UserName, p.UserPassword, null);

                // Each call below runs only if the previous one returned. Any exception ends the
                // remaining cluster steps and is turned into a message by the catch blocks.
                RacBlock cluster = admin.FindCluster(p.ServerPort, p.ServerName);
                Ok(messages, string.Format("Кластер найден: {0} ({1}:{2})",
                    cluster.Get("name"), cluster.Get("host"), cluster.Get("port")));
                // A null result means the cluster's port matches the configured one. A mismatch is
                // reported as an error, but the infobase and session checks still run.
                string mismatch = RacClusterAdmin.GetPortMismatchText(cluster, p.ServerPort, p.ServerName,
                    RacClusterAdmin.DescribeRas(p, rasAddress, agentAddress));
                if( mismatch != null )
                    Error(messages, mismatch);

                admin.FindInfobase(p.InfobaseName);
                Ok(messages, string.Format("Информационная база «{0}» найдена в кластере", p.InfobaseName));

                // A successful read of the lock state is what the following message treats as
                // proof of infobase admin rights.
                OneCInfobaseLockState lockState = admin.ReadLockState();
                Ok(messages, string.Format("Права администратора базы подтверждены. Запрет сеансов {0}, запрет регламентных заданий {1}",
                    lockState.SessionsDeny ? "включён" : "выключен",
                    lockState.ScheduledJobsDeny ? "включён" : "выключен"));
                // An informational note is added when sessions are already denied; nothing else
                // changes.
                if( lockState.SessionsDeny )
                    Ok(messages, "Задача сохранит эту блокировку и снимет её только если сама поставила; имеющиеся сеансы она не стала бы отключать.");
                // This inner try lets a RacArgumentException about the message or code be reported
                // while session listing still runs.
                try
                {
                    if( !RacClusterAdmin.CanChangeLockMessage(lockState, p.UserMessage, p.PermissionCode) )
                    {
                        // Encoding.Default.CodePage is the machine's ANSI code page. Failing this
                        // check is informational, since the lock is still applied.
                        Ok(messages, string.Format("Сообщение пользователям не будет передано: в нём или в прежнем сообщении базы есть символы, которых нет в кодировке Windows для программ, не поддерживающих Юникод (кодовая страница {0}). Блокировка будет поставлена, сообщение базы останется прежним.",
                                                                Encoding.Default.CodePage));
                    }
                }
                catch( RacArgumentException me )
                {
                    Error(messages, me.Message);
                }

                var sessions = admin.ListSessions();
                Ok(messages, string.Format("Сеансов в базе: {0}", sessions.Count));
                foreach( RacBlock session in sessions )
                    Ok(messages, "    " + RacClusterAdmin.DescribeSession(session));
            }
            catch( RacAuthException e )
            {
                // Auth and argument exceptions carry ready user-facing text and are shown as is.
                // Any other exception is prefixed as the cluster being unavailable.
                Error(messages, e.Message);
            }
            catch( RacArgumentException e )
            {
                Error(messages, e.Message);
            }
            catch( Exception e )
            {
                Error(messages, "Кластер серверов 1С недоступен: " + e.Message);
            }
            finally
            {
                if( ownedHost != null )
                    ownedHost.Dispose();
            }
        }

        /// <summary>
        /// For a file infobase, checks the folder, the force-close preconditions and current file
        /// holders. For a server infobase, only the server and infobase names must be set.
        /// </summary>
        private static void CheckInfobase( Task1CDtUploadParams p, List<OutputMessageInfo> messages )
        {
            if( p.IsFileInfobase() )
            {
                if( string.IsNullOrEmpty(p.FileFolder) )
                {
                    Error(messages, "Не задан каталог файловой информационной базы.");
                    return;
                }
                var location = OneCFileLocation.Resolve(p.FileFolder);
                // Runs before the folder-existence check, so force-close problems are reported
                // even when the folder is unreachable.
                CheckForceCloseAvailability(p, messages, location);
                if( !Directory.Exists(p.FileFolder) )
                {
                    Error(messages, string.Format("Каталог информационной базы недоступен: {0}", p.FileFolder));
                    return;
                }
                // A missing 1Cv8.1CD only raises a question in an OK message, and the holder check
                // below still runs.
                if( File.Exists(Path.Combine(p.FileFolder, INFOBASE_FILE)) )
                    Ok(messages, string.Format("Каталог информационной базы доступен, {0} найден", INFOBASE_FILE));
                else
                    Ok(messages, string.Format("Каталог {0} доступен, но файла {1} в нём нет - это точно файловая информационная база?", p.FileFolder, INFOBASE_FILE));
                CheckFileHolders(p, messages, location);
            }
            else
            {
                if( string.IsNullOrEmpty(p.ServerName) || string.IsNullOrEmpty(p.InfobaseName) )
                {
                    Error(messages, "Не задан сервер 1С или имя информационной базы.");
                    return;
                }
                Ok(messages, string.Format("Информационная база: {0} на сервере {1}:{2}", p.InfobaseName, p.ServerName, p.ServerPort));
            }
            // An empty user name is informational, because the designer can still log in when the
            // infobase has no permanent administrator.
            if( string.IsNullOrEmpty(p.UserName) )
                Ok(messages, "Пользователь не задан - конфигуратор войдёт без него, если в базе нет постоянного администратора.");
        }

        /// <summary>
        /// Принудительное завершение работы пользователей файловой базы доступно только
        /// под администратором и для каталога на машине службы.
        /// </summary>
        private static void CheckForceCloseAvailability( Task1CDtUploadParams p, List<OutputMessageInfo> messages,
            OneCFileLocation location )
        {
            // Applies only when both ForceCloseFiles and DisconnectUsers are set. The
            // administrator check comes before the locality check, and each failure message ends
            // with the wait text.
            if( !p.ForceCloseFiles || !p.DisconnectUsers )
                return;
            if( !OneCFileInfobaseUsers.IsAdministrator() )
            {
                Error(messages, "Не хватает прав: учётная запись службы не администратор этой машины, "
                    + "принудительно отключить пользователей не удастся. " + GetWaitText(p));
                return;
            }
            if( !location.IsLocal )
            {
                Error(messages, string.Format("Принудительное завершение работы пользователей недоступно: {0}. "
                    + "Принудительное отключение пользователей от файлов БД возможно с {1} (машина с DorvaFen). {2}",
                    location.Reason, Environment.MachineName, GetWaitText(p)));
                return;
            }
            Ok(messages, string.Format("Если пользователи не выйдут за время ожидания, их процессы будут принудительно завершены. {0}", GetWaitText(p)));
        }

        /// <summary>
        /// A wait of 0 or less is reported as no wait. For example, WaitMinutes = 5 gives the text
        /// with "5 мин."
        /// </summary>
        private static string GetWaitText( Task1CDtUploadParams p )
        {
            if( p.WaitMinutes <= 0 )
                return "Ожидание выхода пользователей не задано (0 мин).";
            return string.Format("Задача будет ожидать выхода пользователей - {0} мин.", p.WaitMinutes);
        }

        /// <summary>
        /// Смотрит, кто уже держит файл 1Cv8.1CD: процессы этой машины и, для локального
        /// каталога, открытые по сети сеансы.
        /// </summary>
        private static void CheckFileHolders( Task1CDtUploadParams p, List<OutputMessageInfo> messages,
            OneCFileLocation location )
        {
            string error;
            // A failure to enumerate holders is added as an informational message, not as an
            // error.
            var holders = OneCFileInfobaseUsers.GetLocalHolders(p.FileFolder, out error);
            if( !string.IsNullOrEmpty(error) )
            {
                Ok(messages, string.Format("Процессы, держащие файлы базы, определить не удалось: {0}", error));
            }
            else if( holders.Count == 0 )
            {
                Ok(messages, string.Format("Процессов на машине службы, держащих файлы этой базы, нет. {0}",
                    GetWaitText(p)));
            }
            else
            {
                Ok(messages, string.Format("Файлы БД удерживают процессы этой машины: {0}",
                    holders.Count));
                foreach( var holder in holders )
                    Ok(messages, string.Concat("    ", holder, holder.Is1C ? string.Empty : " - посторонний, снят не будет"));
            }

            // Network sessions are queried only for a folder on this machine, because the query
            // needs location.LocalPath.
            if( !location.IsLocal )
                return;
            var open = OneCFileInfobaseUsers.GetOpenNetworkFiles(location.LocalPath, out error);
            if( !string.IsNullOrEmpty(error) )
            {
                Ok(messages, string.Format("Открытые по сети файлы базы перечислить не удалось: {0}", error));
                return;
            }
            // When no files are open over the network, the message shows location.Display.
            if( open.Count == 0 )
            {
                Ok(messages, string.Format("Открыты по сети: {0}", location.Display));
                return;
            }
            // Collects distinct user names, with an empty name shown as "?". For example, files
            // opened by A, A and an unnamed user give "A, ?".
            var users = new List<string>();
            foreach( var file in open )
            {
                string user = string.IsNullOrEmpty(file.UserName) ? "?" : file.UserName;
                if( !users.Contains(user) )
                    users.Add(user);
            }
            Ok(messages, string.Format("Базу открыли по сети: файлов {0}, пользователи: {1}",
                open.Count, string.Join(", ", users.ToArray())));
        }

        /// <summary>
        /// Disconnect and unlock commands apply only to a file infobase with DisconnectUsers set.
        /// </summary>
        private static void CheckFileCommands( Task1CDtUploadParams p, List<OutputMessageInfo> messages,
            string binPath )
        {
            if( !p.IsFileInfobase() || !p.DisconnectUsers )
                return;
            bool disconnect = CheckOneCommand(p, messages, binPath, p.FileDisconnectCommand, "Отключение пользователей");
            bool unlock = CheckOneCommand(p, messages, binPath, p.FileUnlockCommand, "Разблокировка базы после выгрузки");
            // A disconnect command without an unlock command is an error, because nothing could
            // lift a lock the disconnect command sets.
            if( disconnect && !unlock )
                Error(messages, "Команда разблокировки не задана. Если команда отключения заблокирует базу - а типовые конфигурации делают именно это, - снять блокировку будет некому: код разрешения ставит конфигурация, и он задаче неизвестен.");
            // With a zero wait, the disconnect command's process would be stopped right after it
            // starts, so this combination is an error.
            if( disconnect && p.WaitMinutes <= 0 )
                Error(messages, "Задана команда отключения пользователей, а ожидание - 0 мин: команду ждут не дольше времени ожидания, и её процесс будет снят сразу после запуска. Задайте ожидание - типовым конфигурациям нужно около двух минут.");
        }

        /// <summary>
        /// Returns true whenever the command is non-blank, even if its executable check fails. The
        /// caller's combination rules therefore treat such a command as set. A whitespace-only
        /// command counts as not set.
        /// </summary>
        private static bool CheckOneCommand( Task1CDtUploadParams p, List<OutputMessageInfo> messages,
            string binPath, string command, string title )
        {
            if( string.IsNullOrEmpty(command) || command.Trim().Length == 0 )
            {
                Ok(messages, string.Format("{0}: команда не задана", title));
                return false;
            }
            Ok(messages, string.Format("{0}: {1}", title, OneCTaskCommand.Describe(command, p, binPath)));
            string exePath, reason;
            if( !OneCTaskCommand.CheckExePath(command, p, binPath, out exePath, out reason) )
                Error(messages, string.Format("{0}: {1}", title, reason));
            return true;
        }

        /// <summary>
        /// Checks names, folder existence and a real write, then shows the resulting file name and
        /// the free space. These last two are reached only after the write succeeded.
        /// </summary>
        private static void CheckDtFolder( Task1CDtUploadParams p, List<OutputMessageInfo> messages )
        {
            if( string.IsNullOrEmpty(p.DtFolder) || string.IsNullOrEmpty(p.DtFileName) )
            {
                Error(messages, "Не задана папка или имя файла выгрузки.");
                return;
            }
            if( !Directory.Exists(p.DtFolder) )
            {
                Error(messages, string.Format("Папка выгрузки недоступна: {0}", p.DtFolder));
                return;
            }
            // A new GUID in "N" format (32 hex digits, no dashes) makes a file name that cannot
            // clash with existing files in the folder.
            string probe = Path.Combine(p.DtFolder, "selnoren1c-" + Guid.NewGuid().ToString("N") + ".tmp");
            try
            {
                File.WriteAllText(probe, "selnoren");
                Ok(messages, string.Format("Папка выгрузки доступна для записи: {0}", p.DtFolder));
            }
            catch( UnauthorizedAccessException )
            {
                Error(messages, string.Format("Нет доступа на чтение/запись к папке {0}", p.DtFolder));
                return;
            }
            catch( Exception e )
            {
                Error(messages, string.Format("В папку выгрузки {0} нельзя писать: {1}", p.DtFolder, e.Message));
                return;
            }
            finally
            {
                // Runs on success and on both early returns from the catch blocks, so the probe
                // file is removed in every case.
                OneCDesigner.DeleteFileSafe(probe);
            }
            Ok(messages, string.Format("Имя файла выгрузки: {0}", OneCFileName.BuildFileName(p.DtFileName, p)));
            ReportFreeSpace(p.DtFolder, messages);
        }

        private static void CheckDisconnectSettings( Task1CDtUploadParams p, List<OutputMessageInfo> messages )
        {
            if( !p.DisconnectUsers )
                return;
            // A permission code is required whenever users are disconnected, since entry into the
            // locked infobase depends on it.
            if( string.IsNullOrEmpty(p.PermissionCode) )
                Error(messages, "Не задан код разрешения: без него нельзя будет войти в заблокированную базу.");
        }

        /// <summary>
        /// Free space is reported only for local paths. Any exception is swallowed, because this
        /// message is extra information.
        /// </summary>
        private static void ReportFreeSpace( string folder, List<OutputMessageInfo> messages )
        {
            try
            {
                if( !IsLocalPath(folder) )
                    return;
                var drive = new DriveInfo(Path.GetPathRoot(folder));
                // Bytes are converted to GiB with one decimal. For example, 53687091200 bytes
                // shows as 50.0.
                Ok(messages, string.Format("Свободно на диске {0} - {1:N1} ГБ", drive.Name, drive.AvailableFreeSpace / 1024.0 / 1024.0 / 1024.0));
            }
            catch( Exception ) { }
        }

        private static bool IsLocalPath( string path )
        {
            if( string.IsNullOrEmpty(path) )
                return false;
            try
            {
                string root = Path.GetPathRoot(path);
                // A drive-letter root such as C:\ counts as local. A UNC root begins with two
                // backslashes and does not, and neither does an empty root.
                return !string.IsNullOrEmpty(root) && !root.StartsWith("\\\\");
            }
            catch( Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Adds a message with the error flag false, for information or success.
        /// </summary>
        private static void Ok( List<OutputMessageInfo> messages, string text )
        {
            messages.Add(new OutputMessageInfo(false, text));
        }

        /// <summary>
        /// Adds a message with the error flag true.
        /// </summary>
        private static void Error( List<OutputMessageInfo> messages, string text )
        {
            messages.Add(new OutputMessageInfo(true, text));
        }
    }
}
