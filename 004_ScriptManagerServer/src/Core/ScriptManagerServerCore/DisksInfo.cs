/*
 * Keeps each server's list of logical disks in the configuration database in step with what the
 * SQL Server itself reports. RefreshDisksInfoForServers takes each server returned by
 * GetServerList through RefreshDisksInfoForServerCheckSize. That method calls
 * RefreshDisksInfoForServer and then, for servers passing the licence check, schedules low-space
 * emails or clears stale notifications. RefreshDisksInfoForServer reads the stored list and the
 * live list, merges live sizes into the stored entries with SyncLists, and writes the merged list
 * back. A lock-guarded set of server ids stops two refreshes of the same server from overlapping:
 * the id is added before the work and removed in a finally block. Caught failures are logged and
 * returned as SmError codes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.Notifications;
using ScriptManagerServer.Core.ScriptManagerServerCore.EmailNotifier;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    class DisksInfo : Singleton<DisksInfo>
    {
        /// <summary>
        /// Logger for the DiskInfo category, set once in the constructor.
        /// </summary>
        private NLog.Logger _log;
        public DisksInfo()
        {
            _log = Singleton<SMLog>.Instance.GetLogger(LogType.DiskInfo);
        }

        /// <summary>
        /// Метод, запускающийся при старте службы. Производит сбор информации и информации о дисках со всех серверов
        /// </summary>
        /// <returns></returns>
        public SmError RefreshDisksInfoForServers()
        {
            // Starts as Success and becomes Error once any server fails, but a failed server does
            // not stop the loop; for example, with three servers where the second fails, the third
            // is still refreshed and the result is Error.
            var result = SmError.Success;
            _log.Info(" ======= Refreshing disks info process started ======== ");
            try
            {
                // Exceptions from this read, or from the licence check or email scheduling after a
                // refresh, land in the catch blocks below and skip any remaining servers.
                var lst = DBComponent.DBComponent.Instance.GetServerList();
                _log.Info(" {0} servers will be processed ", lst.Count);
                foreach (var server in lst)
                {
                    List<LogicalDisksInfo> resList;
                    // The returned list is not used here; the call is made for its saving and
                    // notification side effects.
                    var errsrv = RefreshDisksInfoForServerCheckSize(server, out resList);    
                    if (errsrv != SmError.Success)
                    {
                        result = SmError.Error;
                        continue;
                    }
                }
            }
            catch (ConfigDBException ex)
            {
                // A configuration database failure keeps its own error code rather than the
                // generic Error.
                result = ex.ErrorCode;
                var evntMsg = WinEventLogWriter.WINLOG_ERR_CANNOT_GET_DISKS_INFO;
                WinEventLogWriter.Instance.WriteEvent(ex.ErrorCode, ex, evntMsg,
                                                      EventLogEntryType.Warning); 
                _log.Warn("Exception occured: {0}",ex);
            }
            catch (Exception ex)
            {
                result = SmError.Error;
                var evntMsg = WinEventLogWriter.WINLOG_ERR_CANNOT_GET_DISKS_INFO;
                WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, evntMsg, EventLogEntryType.Warning);
                _log.Warn("Exception occured: {0}",ex);
            }

            _log.Info(" ======= Refreshing disks info process finished. Error Code: {0} ======== ", result);
            return result;
        }



        public SmError GetDisksInformationFromConfigDbOnly
            (ServerInfo serverInfo, out List<LogicalDisksInfo> resList)
        {
            // Reads the stored list only, with no server query and no in-progress check; resList
            // stays null on any failure, and a ConfigDBException keeps its own code.
            SmError res = SmError.Success;
            resList = null;
            try
            {
                resList = DBComponent.DBComponent.Instance.GetDiskInfoForServer(serverInfo.Id);
            } 
            catch (ConfigDBException ex)
            {
                res = ex.ErrorCode;
            }
            catch (Exception)
            {
                res = SmError.Error;
            }
            return res;
        }


        public SmError GetDisksInformation
            (ServerInfo serverInfo, out List<LogicalDisksInfo> resList, out String errMsg)
        {
            SmError res = SmError.Success;
            resList = null;
            errMsg = "";
            // A positive Id takes the full refresh path, which reads, merges and saves the stored
            // list; any other Id only queries the live server, saves nothing and leaves errMsg
            // empty.
            if (serverInfo.Id > 0) { 
                res = RefreshDisksInfoForServer(serverInfo, out resList, out errMsg);
            } else {
                try
                {
                    // Entries built on this path carry the non-positive Id as their ServerID.
                    resList = GetDiskInfoFromServer(serverInfo);
                    _log.Info("{0} disks retrieved from server", resList.Count);
                }
                catch (Exception ex)
                {
                    res = SmError.Error;
                    _log.Warn("Exception occured: {0}",ex);
                }
            }
            return res;
        }


        public SmError RefreshDisksInfoForServer
            (ServerInfo serverInfo, out List<LogicalDisksInfo> resList, out String errMsg)
        {
            resList = null;
            errMsg = "";
            SmError res = SmError.Success;
            // A null server is only logged, and the method returns Success with a null list.
            if (serverInfo == null)
            {
                _log.Warn(" ---- Invalid argument: serverInfo is null ---- ");
                return res;
            }
            _log.Info(" ---- Try refresh disks for server '{0}' ---- ", serverInfo.Name);

            // This check sits before the try block so that a call turned away here never reaches
            // the finally block, which would otherwise remove the id registered by the refresh
            // that is already running.
            if (!CanProcessServer(serverInfo))
            {
                var error = SmError.DiskInfoRefreshingInProcessNow;
                _log.Info( "Cannot refresh disks info, because refresh process already in progress now. Error code: {0}.", error);
                return error;
            }

            
            try
            {
                // The stored entries form the base of the result, so their stored limits and
                // notify flags survive; SyncLists changes only their sizes and attached flag.
                var dbDisksInfo = DBComponent.DBComponent.Instance.GetDiskInfoForServer(serverInfo.Id);
                _log.Info("{0} disks retrieved from config database", dbDisksInfo.Count);
                var srvDisksInfo = GetDiskInfoFromServer(serverInfo);
                _log.Info("{0} disks retrieved from server", srvDisksInfo.Count);


                _log.Info("Synching lists");
                // SyncLists mutates dbDisksInfo, so after this call it holds the merged list that
                // is both saved and returned.
                SyncLists(dbDisksInfo, srvDisksInfo);
                _log.Info("Saving new information to database ({0} elements)", dbDisksInfo.Count);
                // Replaces the server's stored disk rows with the merged list; if this throws,
                // resList stays null.
                DBComponent.DBComponent.Instance.ReplaceDisksInfoForServer(dbDisksInfo);
                resList = dbDisksInfo;

            }
            catch (ConfigDBException ex)
            {
                res = ex.ErrorCode;
                // Only this branch fills errMsg; the other failures leave it empty.
                errMsg = ex.Message;
                _log.Warn("Exception occured: {0}",ex);
            }
            catch (PollingEnabledException ex)
            {
                // A PollingEnabledException raised by either read is reported as
                // PoolingOptionIsEnabled.
                res = SmError.PoolingOptionIsEnabled;
                _log.Warn("Exception occured: {0}",ex);
            }
            catch (Exception ex)
            {
                res = SmError.Error;
                _log.Warn("Exception occured: {0}",ex);
            }
            finally
            {
                _log.Info("Remove server '{0}' from list of processing servers' ---- ", serverInfo.Name);
                // Runs however the work ends, so the id registered by this call is released even
                // after an exception.
                RemoveServerFromList(serverInfo.Id);
            }
            _log.Info(" ---- Disks for server '{0}' refreshed with error: {1}' ---- ", serverInfo.Name, res);
            return res;
        }

        /// <summary>
        /// Guards serversProcessedNow; both methods that touch the set take this lock.
        /// </summary>
        private object listServersLock = new object();

        /// <summary>
        /// Ids of servers whose refresh is in progress on this instance.
        /// </summary>
        HashSet<int> serversProcessedNow = new HashSet<int>();
        private bool CanProcessServer(ServerInfo serverInfo)
        {
            // The test and the add happen under one lock, so of two concurrent callers for the
            // same id only one gets true.
            var canProcessServer = false;
            lock (listServersLock)
            {
                if (!serversProcessedNow.Contains(serverInfo.Id)) {
                    serversProcessedNow.Add(serverInfo.Id);
                    canProcessServer = true;
                    _log.Info("Server '{0}' added to processing servers list' ---- ", serverInfo.Name);
                }
            }
            return canProcessServer;
        }

        private void RemoveServerFromList(int idServer)
        {
            lock (listServersLock)
            {
                // Removing an id that is not in the set changes nothing.
                if (serversProcessedNow.Contains(idServer))
                {
                    serversProcessedNow.Remove(idServer);
                }
            }
        }

        public SmError UpdateDisksInformation(ServerInfo serverInfo, List<LogicalDisksInfo> disksInfo)
        {
            // Saves the caller's list as given, with no merge against the live server and no
            // in-progress check; serverInfo is used only to build the event log message.
            SmError res = SmError.Success;
            try
            {
                _log.Info("Saving new information to database ({0} elements)", disksInfo.Count);
                DBComponent.DBComponent.Instance.ReplaceDisksInfoForServer(disksInfo);
            }
            catch (Exception ex)
            {
                res = SmError.Error;
                var evntMsg = String.Format(WinEventLogWriter.WINLOG_ERR_CANNOT_UPDATE_DISKS_INFO_FOR_SERVER, serverInfo.Name);
                WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, evntMsg, EventLogEntryType.Warning);
                _log.Warn("Exception occured: {0}",ex);
            }

            return res;
        }

        private SmError RefreshDisksInfoForServerCheckSize
            (ServerInfo serverInfo, out List<LogicalDisksInfo> resList)
        {
            String errMsg;
            var result = RefreshDisksInfoForServer(serverInfo, out resList, out errMsg);
            // The licence and notification steps run only after a successful refresh; a failed
            // refresh returns its own code unchanged.
            if (result == SmError.Success)
            {
                if (!serverInfo.IsLicenceEqualOrBetter(SmLicenceTypes.SCRIPT_MANAGER_ENTERPRISE, null, true))
                {
                    // A server failing the licence check gets ErrorCR and no notification
                    // handling, even though its disks were already saved.
                    result = SmError.ErrorCR;
                }
                else
                {
                    // Проверяем, нужно ли отправить уведомления по предельно допустимому размеру диска
                    var notifyDisks = GetDiskListRequeredNotifications(serverInfo.Name, resList);
                    _log.Info("Information about {0} disks of server '{1}' need to be reported via email.",
                        notifyDisks.Count, serverInfo.Name);
                    // Emails are scheduled only when at least one disk is below its limit.
                    if (notifyDisks.Count > 0)
                    {
                        Singleton<EMailNotifier>.Instance.ScheduleDiskSpaceLimitReachedNotification(serverInfo,
                                                                                                    notifyDisks, _log);
                    }
                }
            }
            return result;
        }

        private List<LogicalDisksInfo> GetDiskListRequeredNotifications
            (string serverName, IEnumerable<LogicalDisksInfo> disksInfo)
        {
            var result = new List<LogicalDisksInfo>();
            // A disk is reported when notify is on and its free space is strictly below its limit,
            // e.g. limit 10 with 8 available; with 10 or 12 available, or with notify off, any
            // existing free-space notification for that server and disk name is removed instead.
            foreach (var диск in disksInfo)
            {
                // Нужно ли отсылать уведомление
                if (диск.UseNotify && диск.AvailableSize < диск.AvailableSpaceLimit)
                {
                    result.Add(диск);
                }
                else 
                {
                    NotificationsManager.Instance.RemoveNotification
                        (NotificationType.FreeDiskSpaceReached, serverName, диск.DiskName);
                }
            }
            return result;
        }


        private List<LogicalDisksInfo> GetDiskInfoFromServer(ServerInfo serverInfo)
        {
            var resLst = new List<LogicalDisksInfo>();
            // The executor and its connection are disposed when the block ends, even if the query
            // throws.
            using (var executor = new SQLExecutor())
            {
                executor.OpenConnection(serverInfo, 10, false);
                var diskInfo = XpSelnorenFuncManager.GetServerDisksInfoQuery(serverInfo, executor);

                foreach (var disk in diskInfo)
                {
                    // Only name, sizes and serial number come from the server; ServerID is taken
                    // from serverInfo, and SyncLists matches disks on that id plus the serial
                    // number.
                    var ldInfo = new LogicalDisksInfo
                    {
                        DiskName = disk.DiskName,
                        TotalSize = disk.TotalSize,
                        AvailableSize = disk.AvailableSize,
                        ServerID = serverInfo.Id,
                        DriveSerialNumber = disk.DriveSerialNumber
                    };
                    // A disk first seen on the server enters the stored list with the limits that
                    // SetDefaultLimits gives it.
                    ldInfo.SetDefaultLimits();
                    resLst.Add(ldInfo);
                }
            }

            return resLst;
        }

        /// <summary>
        /// Процедура карёжит информацию dbList, добавляя в неё новые диски и устанавливая признак о том, что старые диски удалены
        /// </summary>
        /// <param name="dbList">Cписок, ранее полученный из БД</param>
        /// <param name="srvList">Cписок, полученный от сервера</param>
        private void SyncLists(List<LogicalDisksInfo> dbList, List<LogicalDisksInfo> srvList)
        {
            // Проходимся по списку из БД
            foreach (var dbInfo in dbList)
            {
                // Пытаемся найти диск в списке от сервера с ID записи из БД
                var srvInfo = GetDiskInfo(dbInfo.ServerID, dbInfo.DriveSerialNumber, srvList);

                // Если информация по этому диску отсутствует, то ставим признак, что он отсутствует
                if (srvInfo == null)
                {
                    // The stored entry is flagged rather than removed, so its limits and notify
                    // flag remain if the disk reappears.
                    dbInfo.DiskIsAttached = false;
                }
                else // Если информация по этому диску была получена, то обновляем информацию. 
                {
                    dbInfo.DiskIsAttached = true;
                    // Only sizes are copied; the stored name, limits and notify flag stay as
                    // stored.
                    dbInfo.TotalSize = srvInfo.TotalSize;
                    dbInfo.AvailableSize = srvInfo.AvailableSize;
                }
            }

            // Проходимся по списку полученнному от сервера
            foreach (var srvInfo in srvList)
            {
                // Ищем информацию о нём в списке из БД
                var dbInfo = GetDiskInfo(srvInfo.ServerID, srvInfo.DriveSerialNumber, dbList);

                // Если информации по нему нет, то добавляем информацию от сервера в dbList
                if (dbInfo == null)
                {
                    // Additions happen in this second loop over srvList because adding to dbList
                    // while enumerating it would throw; with stored A and B and live B and C,
                    // dbList ends as A detached, B updated and C appended, three entries in all.
                    dbList.Add(srvInfo);
                }
            }
        }

        /// <summary>
        /// Ищет в списке lst диск с серийным номером driveSerialNumber
        /// </summary>
        /// <param name="driveSerialNumber">Серийный номер диска</param>
        /// <param name="lst">Список в котором осуществляется поиск</param>
        /// <param name="serverId">ID сервера</param>
        /// <returns>Найденный элемент</returns>
        private LogicalDisksInfo GetDiskInfo(int serverId, long driveSerialNumber, IEnumerable<LogicalDisksInfo> lst)
        {
            // A linear search that must match both server id and serial number; the first match
            // wins when duplicates exist, and null means no match.
            LogicalDisksInfo res = null;
            foreach (var diskInfo in lst)
            {
                if ((diskInfo.DriveSerialNumber == driveSerialNumber) && (serverId == diskInfo.ServerID))
                {
                    res = diskInfo;
                    break;
                }
            }
            return res;
        }

    }
}
