/*
 * Gathers database status information on a background task and reports each status, tagged with
 * its server id, to a receiver object. CheckStatus stores the receiver, then starts
 * StartGatheringInformation. That method asks the shared server wrapper for the server list or a
 * single server's databases. CallbackStatuses passes each matching entry to the stored receiver.
 * The receiver is one field shared by every run.
 */
using System;
using ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;

using System.Threading.Tasks;

namespace ScriptManager
{
    class DatabaseStatusChecker
    {
        #region Singleton

        /// <summary>
        /// Marked volatile so that a thread checking for null outside the lock sees a fully built
        /// instance once another thread has assigned it.
        /// </summary>
        private static volatile DatabaseStatusChecker _instance;
        private static object _syncObj = new object();

        public static DatabaseStatusChecker Instance
        {
            get
            {
                // The first check skips the lock once the instance exists; the second, inside the
                // lock, stops two threads that both saw null from each creating an instance.
                if (_instance == null)
                    lock (_syncObj)
                        if (_instance == null)
                            _instance = new DatabaseStatusChecker();

                return _instance;
            }
        }

        #endregion

        /// <summary>
        /// Объект, куда будут возвращаться результаты
        /// </summary>
        private IDatabaseStatusReceiver _callback;

        /// <summary>
        /// Проверяет статус указанной БД через указанный объект интерфейса
        /// </summary>
        /// <param name="callback">Объект, куда следует вернуть считанную информацию</param>
        /// <param name="serverInfo">Server that stores database. Check ALL servers' DBs if NULL and dbName is NULL as well</param>
        /// <param name="dbName">Database name on specified server</param>
        public void CheckStatus(IDatabaseStatusReceiver callback, ServerInfo serverInfo = null, string dbName = null)
        {
            lock (_syncObj)
            {
                // The stored receiver is replaced on every call, and a running task reads this
                // field only when it reports, so a task still in progress sends its remaining
                // results to the latest receiver.
                _callback = callback;
            }
            // Nothing is awaited, so CheckStatus returns before any status is reported, and
            // SetDatabaseStatus runs on a pool thread, not the caller's thread.
            Task.Factory.StartNew(() => StartGatheringInformation(serverInfo, dbName));
        }

        private void StartGatheringInformation(ServerInfo serverInfo = null, string dbName = null)
        {
            // With no server given, dbName is not used: every database on every listed server is
            // reported.
            if (serverInfo == null)
            {
                // Check all servers and DBs
                ServerInfo[] servers;
                ScriptManager.Helpers.Singleton<ScriptManager.ServerWrapper>.Instance.Server.GetServerList(out servers);
                // A null or empty server list produces no callbacks at all.
                if (servers != null && servers.Length > 0)
                {
                    foreach (ServerInfo si in servers)
                    {
                        DbServerStatusInfo[] statuses;
                        ScriptManager.Helpers.Singleton<ScriptManager.ServerWrapper>.Instance.Server.GetDatabasesStatusesList(out statuses, si);
                        CallbackStatuses(si.Id, statuses);
                    }
                }
            }
            else
            {
                DbServerStatusInfo[] statuses;
                ScriptManager.Helpers.Singleton<ScriptManager.ServerWrapper>.Instance.Server.GetDatabasesStatusesList(out statuses, serverInfo);
                CallbackStatuses(serverInfo.Id, statuses, dbName);
            }
        }

        private void CallbackStatuses(Int32 serverId, DbServerStatusInfo[] statuses, string onlyForDb = null)
        {
            if (statuses != null && statuses.Length > 0)
            {
                foreach (DbServerStatusInfo st in statuses)
                {
                    // A null or empty filter reports every entry; otherwise names are matched
                    // ignoring case, so "Sales" matches "SALES".
                    if (String.IsNullOrEmpty(onlyForDb) || st.Name.Equals(onlyForDb, StringComparison.OrdinalIgnoreCase))
                    {
                        _callback.SetDatabaseStatus(serverId, st);
                        // With a filter, only the first matching database is reported.
                        if (!String.IsNullOrEmpty(onlyForDb)) break;
                    }
                }
            }
        }
    }
}
