/*
 * Collects database information from SQL Server instances and stores size snapshots in the
 * configuration database. A refresh pass gets the server list from DBComponent and refreshes each
 * server in turn. Each server refresh checks the licence, schedules expiry notifications, reads
 * per-database sizes over one SQLExecutor connection, turns them into DbSizeInfo rows and saves
 * them. The database-list queries come from a single script template, filled in with a status
 * filter and with version-dependent columns. Most failures become SmError codes and are written to
 * the Windows event log or the NLog logger, but GetServerDatabasesInfo passes its exceptions on to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using System.Diagnostics;
using System.Globalization;
using System.Linq;

using NLog;

using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.ScriptManagerServerCore.EmailNotifier;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;

using ScriptManager.Helpers;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
     /// <summary>
     /// Exposed as a Singleton, so every caller shares one _log instance.
     /// </summary>
     class DatabasesServerInfo : Singleton<DatabasesServerInfo>
     {
          /// <summary>
          /// Wraps the NLog logger for LogType.DatabasesInfo; the constructor sets it and every
          /// method writes its progress and errors through it.
          /// </summary>
          private LogWrapper _log;

          public DatabasesServerInfo()
          {
               var logger = SMLog.Instance.GetLogger(LogType.DatabasesInfo);
               _log = new LogWrapper(logger);
          }

          /// <summary>
          /// Reads one row of full information for dbName over its own connection and can save a
          /// size snapshot. On failure it returns SmError.Error and copies the exception message to
          /// errDescription. dbFullInfo is set before the snapshot is saved, so if AddDbSizeInfo
          /// throws, the caller gets Error together with the row that was read.
          /// </summary>
          public SmError GetFullDbInfo(ServerInfo serverInfo, string dbName, bool saveSizeInfoToConfigDb, out DbServerFullInfo dbFullInfo, out string errDescription)
          {
               var rc = SmError.Success;
               dbFullInfo = null;
               errDescription = null;

               try
               {
                    using (var executor = new SQLExecutor())
                    {
                         executor.OpenConnection(serverInfo, 10, false, null);
                         // The database name goes to GetScript along with the script key, instead
                         // of being formatted in here.
                         var script = SQLScriptsMaster.Instance.GetScript("GetServerDatabaseFullInfo", dbName);
                         dbFullInfo = executor.ExecuteScriptGetOneRow<DbServerFullInfo>(script);
                         // A snapshot is saved only when a row came back; a null result is
                         // returned as Success with dbFullInfo null.
                         if (saveSizeInfoToConfigDb && dbFullInfo != null)
                         {
                              var sizeInfo = new DbSizeInfo();
                              sizeInfo.CheckPoint = DateTime.Now;
                              sizeInfo.DataBaseName = dbName;
                              sizeInfo.ServerId = serverInfo.Id;
                              // The query reports megabytes, but DbSizeInfo holds bytes; for
                              // example 1.5 MB becomes 1.5 × 1024 × 1024 = 1,572,864. The cast to
                              // long drops any fractional byte.
                              sizeInfo.DataFileSize = (long)(dbFullInfo.MbDataFileSizeTotal * 1024 * 1024);
                              sizeInfo.UsedDataFileSpace = (long)(dbFullInfo.MbDataFileSizeUsed * 1024 * 1024);
                              sizeInfo.LogFileSize = (long)(dbFullInfo.MbLogFileSizeTotal * 1024 * 1024);
                              DBComponent.DBComponent.Instance.AddDbSizeInfo(sizeInfo);
                         }
                    }
               }
               catch (Exception ex)
               {
                    // The failure is written to the event log as a warning, not an error, and no
                    // exception reaches the caller.
                    rc = SmError.Error;
                    errDescription = ex.Message;
                    var str = WinEventLogWriter.WINLOG_ERR_GET_DB_FULLINFO;
                    WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, str, EventLogEntryType.Warning);
               }

               return rc;
          }

          /// <summary>
          /// Lists the databases on a server with their statuses and leaves out system databases.
          /// serverInfo is read before the try block, so it must not be null. If the query returns
          /// null, the result is Success and databasesInfo stays null, not an empty list.
          /// </summary>
          public SmError GetDatabasesStatusesList(ServerInfo serverInfo, out List<DbServerStatusInfo> databasesInfo)
          {
               _log.LogMsg(SelnorenLogLevel.Info, @"START: Retrieving databases info from server {0}", serverInfo.Name);
               var rc = SmError.Success;
               databasesInfo = null;

               try
               {
                    // A null filter gives an empty where clause, so databases in every status are
                    // listed.
                    var sqlScript = GetServerDatabasesListScript(serverInfo.Version, null);
                    _log.LogMsg(SelnorenLogLevel.Info, @"Sending query to server ... ");
                    var srvDbList = SQLExecutor.ExecuteSqlScript<DbServerStatusInfo>(serverInfo, sqlScript);
                    if (srvDbList != null)
                    {
                         _log.LogMsg(SelnorenLogLevel.Info, @"{0} database info retrievied from server", srvDbList.Count);
                         // Null rows from the executor are dropped along with system databases.
                         databasesInfo = srvDbList.Where(
                                   (DbServerStatusInfo dbInfo) =>
                                   {
                                        return dbInfo != null && !dbInfo.IsSystem;
                                   }).ToList();
                    }
                    else
                    {
                         _log.LogMsg(SelnorenLogLevel.Info, @"No databases info retrievied from server");
                    }
               }
               catch (Exception exc)
               {
                    rc = SmError.Error;
                    _log.LogMsg(SelnorenLogLevel.Error, @"Exception occured: {0}", exc);
               }

               _log.LogMsg(SelnorenLogLevel.Info, @"FINISH: Getting databases info from server {0}", serverInfo.Name);
               return rc;
          }

          /// <summary>
          /// Refreshes every configured server and keeps going after a server fails. The result is
          /// Error if any server failed, even though later servers still ran.
          /// RefreshDatabasesInfoForServer catches its own exceptions, so these catch blocks mainly
          /// cover failures in GetServerList.
          /// </summary>
          public SmError RefreshDatabasesInfoForAllServers()
          {
               var rc = SmError.Success;

               try
               {
                    List<ServerInfo> serverInfos = DBComponent.DBComponent.Instance.GetServerList();
                    foreach (var serverInfo in serverInfos)
                    {
                         List<DbSizeInfo> resList = null;
                         var rci = RefreshDatabasesInfoForServer(serverInfo, out resList);
                         if (rci != SmError.Success)
                         {
                              rc = SmError.Error;
                         }
                    }
               }
               catch (ConfigDBException cdbExc)
               {
                    // A configuration-database failure passes its own error code through instead
                    // of the generic Error.
                    rc = cdbExc.ErrorCode;
                    var str = WinEventLogWriter.WINLOG_ERR_CANNOT_GET_DISKS_INFO;
                    WinEventLogWriter.Instance.WriteEvent(cdbExc.ErrorCode, cdbExc, str, EventLogEntryType.Warning);
               }
               catch (Exception exc)
               {
                    rc = SmError.Error;
                    var str = WinEventLogWriter.WINLOG_ERR_CANNOT_GET_DISKS_INFO;
                    WinEventLogWriter.Instance.WriteEvent(SmError.Error, exc, str, EventLogEntryType.Warning);
               }

               return rc;
          }

          /// <summary>
          /// Updates the stored size information for one server. resList stays null when serverInfo
          /// is null or a step fails before the list is built. If only the final save fails,
          /// resList holds the rows that were not stored and rc reports the failure.
          /// </summary>
          internal SmError RefreshDatabasesInfoForServer(ServerInfo serverInfo, out List<DbSizeInfo> resList)
          {
               _log.LogMsg(SelnorenLogLevel.Debug, @"==> RefreshDatabasesInfoForServer(server='{0}')", serverInfo.Name);

               resList = null;
               SmError rc = SmError.Success;
               if (serverInfo == null)
               {
                    rc = SmError.InvalidArgument;
               }
               else
               {
                    try
                    {
                         // The licence check and the two notification schedules run before any
                         // database query, so a failure in either of them skips the size refresh
                         // for this server.
                         serverInfo.QueryLicenceIfUnknown();

                         EMailNotifier.Instance.ScheduleTrialAboutToExpireNotification(serverInfo, _log.Logger);
                         EMailNotifier.Instance.ScheduleSubscriptionAboutToExpireNotification(serverInfo, _log.Logger);

                         // Only online or recovering databases are read here; restoring databases
                         // are left out of the stored snapshot.
                         var srvList = GetServerDatabasesInfo(serverInfo,
                                   DatabaseStatusQuery.OnlineOrRecovering);
                         resList = FormConfigDbList(serverInfo, srvList);
                         DBComponent.DBComponent.Instance.AddDatabaseInfoForServer(resList);
                    }
                    catch (ConfigDBException cdbExc)
                    {
                         rc = cdbExc.ErrorCode;

                         string str = WinEventLogWriter.WINLOG_ERR_CANNOT_GET_DB_INFO;
                         WinEventLogWriter.Instance.WriteEvent(rc, cdbExc, str, EventLogEntryType.Warning);
                         _log.LogException(SelnorenLogLevel.Warning, WinEventLogWriter.WINLOG_ERR_CANNOT_GET_DB_INFO, cdbExc);
                    }
                    catch (Exception exc)
                    {
                         rc = SmError.Error;
                         _log.LogException(SelnorenLogLevel.Warning, WinEventLogWriter.WINLOG_ERR_CANNOT_GET_DB_INFO, exc);
                    }
               }

               _log.LogMsg(SelnorenLogLevel.Debug, "RefreshDatabasesInfoForServer: {0} -->", rc);
               return rc;
          }

          /// <summary>
          /// Returns the names of user databases in the requested statuses. It returns null instead
          /// of an empty list when the server sends no rows. Rows whose Type is missing or not
          /// "User" (compared case-insensitively), and rows with an empty name, are skipped.
          /// </summary>
          internal List<string> GetDbNamesFromServer(ServerInfo serverInfo, DatabaseStatusQuery dbStatusQuery)
          {
               List<string> lstDbNames = null;

               string[] fieldsNames = new string[] { "name", "Type" };
               string sqlScript = GetServerDatabasesListScript(serverInfo.Version, GetDbStatusFilterAsString(dbStatusQuery));
               List<Dictionary<string, object>> dictList = SQLExecutor.ExecuteSqlScript(serverInfo, sqlScript, fieldsNames, true);
               if (dictList != null && dictList.Count > 0)
               {
                    lstDbNames = new List<string>();

                    foreach (Dictionary<string, object> dict in dictList)
                    {
                         string dbType = dict["Type"] as string;
                         if (dbType != null && dbType.Equals("User", StringComparison.OrdinalIgnoreCase))
                         {
                              string dbName = dict["name"] as string;
                              if (!string.IsNullOrEmpty(dbName))
                                   lstDbNames.Add(dbName);
                         }
                    }
               }

               return lstDbNames;
          }

          /// <summary>
          /// Builds backup details for online user databases, optionally limited to the names in
          /// lstDbForQuery. It returns null when the query yields no rows. When a filter list is
          /// given, it is matched with List.Contains, which is case-sensitive, and a row with no
          /// name is always skipped.
          /// </summary>
          public List<DbServerSizeInfo> GetOnlineUserDatabaseList(ServerInfo serverInfo, List<string> lstDbForQuery = null)
          {
               string[] fieldsNames = new string[] { "name", "Type", "LastFullBackup", "RecoveryModel", "Physical_device_name", "last_log_backup_lsn", "IsAutoClose" };
               string sqlScript = GetServerDatabasesListScript(serverInfo.Version, GetDbStatusFilterAsString(DatabaseStatusQuery.OnlineOnly));
               List<Dictionary<string, object>> dictList = SQLExecutor.ExecuteSqlScript(serverInfo, sqlScript, fieldsNames, false);

               List<DbServerSizeInfo> lstUserDbInfo = null;
               if (dictList != null && dictList.Count > 0)
               {
                    lstUserDbInfo = new List<DbServerSizeInfo>();

                    var lstBackupFullFiles = new List<string>();
                    foreach (Dictionary<string, object> dict in dictList)
                    {
                         string dbType = dict["Type"] as string;
                         if (dbType.Equals("User", StringComparison.OrdinalIgnoreCase))
                         {
                              string dbName = dict["name"] as string;
                              if (lstDbForQuery != null && (dbName == null || !lstDbForQuery.Contains(dbName)))
                                   continue; // filter out databses

                              var dbSizeInfo = new DbServerSizeInfo();
                              dbSizeInfo.DbName = dbName;
                              // Any recovery model other than "Full" is recorded as Simple, as
                              // GetRecoveryModelType shows.
                              dbSizeInfo.RecoveryModel = GetRecoveryModelType(dict["RecoveryModel"] as string);
                              // The unboxing cast requires the column to come back as a boxed int.
                              dbSizeInfo.IsAutoClose = dict["IsAutoClose"] == null ? 0 : (int)(dict["IsAutoClose"]);
                              dbSizeInfo.LastFullBackupInfo.Time = dict["LastFullBackup"] as DateTime?;
                              dbSizeInfo.LastFullBackupInfo.FullFileName = dict["Physical_device_name"] as string;
                              // The LSN is stored as text, and the column is NULL for servers
                              // older than version 9 (see GetServerDatabasesListScript).
                              dbSizeInfo.LastFullBackupInfo.LastLogBackupLsn = dict["last_log_backup_lsn"] == null ? null : dict["last_log_backup_lsn"].ToString();

                              // Only non-empty backup paths are gathered, so the file lookup below
                              // runs once for all databases instead of once per database.
                              if (!string.IsNullOrEmpty(dbSizeInfo.LastFullBackupInfo.FullFileName))
                                   lstBackupFullFiles.Add(dbSizeInfo.LastFullBackupInfo.FullFileName);

                              lstUserDbInfo.Add(dbSizeInfo);
                         }
                    }

                    if (lstBackupFullFiles.Count > 0)
                    {
                         // The helper is given a fixed en-US culture instead of the current
                         // culture.
                         var ci = new CultureInfo("en-US");
                         var filesInfo = HelpersFunc.GetBackupFilesInfo(ci, serverInfo, lstBackupFullFiles);
                         if (filesInfo != null)
                         {
                              foreach (var fi in filesInfo)
                              {
                                   // Each file result is compared with every database, so several
                                   // databases that share the same backup path all get the same
                                   // flag. Databases whose path is missing from filesInfo keep
                                   // their default BackupFileExists value.
                                   foreach (var dbInfo in lstUserDbInfo)
                                   {
                                        if (!string.IsNullOrEmpty(dbInfo.LastFullBackupInfo.FullFileName) &&
                                            dbInfo.LastFullBackupInfo.FullFileName.Equals(fi.Filename, StringComparison.OrdinalIgnoreCase))
                                        {
                                             // A size of UInt64.MaxValue is taken to mean that no
                                             // file was found at that path.
                                             dbInfo.LastFullBackupInfo.BackupFileExists = fi.Size != UInt64.MaxValue;
                                        }
                                   }
                              }
                         }
                    }
               }

               return lstUserDbInfo;
          }

          /// <summary>
          /// Reads size information for every non-system database in the requested statuses over
          /// one connection. Exceptions are rethrown to the caller, so
          /// RefreshDatabasesInfoForServer is the one that handles them.
          /// </summary>
          public List<DbServerSizeInfo> GetServerDatabasesInfo(ServerInfo serverInfo, DatabaseStatusQuery dbStatusQuery)
          {
               var dbList = new List<DbServerSizeInfo>();

               List<Tuple<string, int, int>> dbStatusesList = null;

               try
               {
                    using (SQLExecutor sqlExecutor = new SQLExecutor())
                    {
                         sqlExecutor.OpenConnection(serverInfo, 10, false);

                         // The status list is read first, because it decides which databases get a
                         // size query below. If it cannot be read, it is null and every database
                         // gets a name-only entry.
                         GetDbStatuses(sqlExecutor, out dbStatusesList);

                         string sqlScript = GetServerDatabasesListScript(serverInfo.Version, GetDbStatusFilterAsString(dbStatusQuery));
                         List<DbServerNameInfo> srvList = sqlExecutor.ExecuteScriptGetAllRows<DbServerNameInfo>(sqlScript);
                         foreach (var srv in srvList)
                         {
                              if (!srv.IsSystem())
                              {
                                   DbServerSizeInfo dbInfo = null;
                                   // A database missing from the status list gets an entry that
                                   // carries only its name, so its sizes stay at their default
                                   // values. It is still added and later stored.
                                   if (!IsDatabaseInNormalState(srv.Name, dbStatusesList))
                                   {
                                        dbInfo = new DbServerSizeInfo();
                                        dbInfo.DbName = srv.Name;
                                   }
                                   else
                                   {
                                        // The database name is inserted into the script template
                                        // with String.Format before the single-row query runs.
                                        sqlScript = String.Format(SQLScriptsMaster.Instance.GetScript("GetServerDatabasesInfo"), srv.Name);
                                        dbInfo = sqlExecutor.ExecuteScriptGetOneRow<DbServerSizeInfo>(sqlScript);
                                        // The name, recovery model and last full backup time come
                                        // from the list row, not from the size query.
                                        dbInfo.DbName = srv.Name;
                                        dbInfo.RecoveryModel = GetRecoveryModelType(srv.RecoveryModel);
                                        dbInfo.LastFullBackupInfo.Time = srv.LastFullBackup;
                                   }

                                   dbList.Add(dbInfo);
                              }
                         }
                    }
               }
               catch (Exception exc)
               {
                    throw exc;
               }

               return dbList;
          }

          /// <summary>
          /// Maps a recovery model name to the enum. Only "Full", compared case-insensitively,
          /// becomes Full; everything else, including "BULK_LOGGED", becomes Simple.
          /// </summary>
          private SelnorenRecoveryModel GetRecoveryModelType(string strRecoveryModel)
          {
               SelnorenRecoveryModel rm = SelnorenRecoveryModel.Simple;
               if (strRecoveryModel.Equals("Full", StringComparison.OrdinalIgnoreCase))
               {
                    rm = SelnorenRecoveryModel.Full;
               }

               return rm;
          }

          /// <summary>
          /// Fills the three placeholders of the list template: {0} is the where clause, {1} is the
          /// LSN column and {2} is an optional join. For example, OnlineOnly on version 10 gives
          /// "where status='ONLINE'" together with the join on sys.database_recovery_status.
          /// </summary>
          private string GetServerDatabasesListScript(int serverVersion, string statusValue)
          {
               _log.LogMsg(SelnorenLogLevel.Info, @"Start: Form script for getting databses info from server");
               string sqlScriptTemplate = SQLScriptsMaster.Instance.GetScript("GetServerDatabasesList");
               string whereSqlStr = "";
               if (!string.IsNullOrEmpty(statusValue))
               {
                    whereSqlStr = "where " + statusValue;
               }

               string sqlScript;

               // Versions below 9 do not have the sys.database_recovery_status catalog view, so
               // they get a NULL LSN column and no join. The column set stays the same for callers
               // that read last_log_backup_lsn.
               if (serverVersion < 9)
               {
                    sqlScript = String.Format(sqlScriptTemplate,
                        whereSqlStr, "NULL as last_log_backup_lsn", string.Empty);
               }
               else
               {
                    sqlScript = String.Format(sqlScriptTemplate,
                        whereSqlStr, "last_log_backup_lsn", "Left Join (Select database_id, last_log_backup_lsn From sys.database_recovery_status) as rs ON dbid = rs.database_id");
               }

               _log.LogMsg(SelnorenLogLevel.Info, @"Finish: Form script for getting databses info from server");
               return sqlScript;
          }

          /// <summary>
          /// Runs the statuses script on the caller's already open connection and gathers name,
          /// status and status2 tuples. The list is null when there are no rows or when the query
          /// fails. A failure is logged to the event log and is not rethrown, so
          /// GetServerDatabasesInfo carries on.
          /// </summary>
          private void GetDbStatuses(SQLExecutor executor, out List<Tuple<string, int, int>> dbStatusesList)
          {
               dbStatusesList = null;
               string sqlScript = SQLScriptsMaster.Instance.GetScript("GetServerDatabasesStatuses");
               string[] fieldsName = new string[] { "name", "status", "status2" };

               try
               {
                    List<Dictionary<string, object>> dictList = executor.ExecuteScript(sqlScript, fieldsName, false);
                    if (dictList != null && dictList.Count > 0)
                    {
                         dbStatusesList = new List<Tuple<string, int, int>>();

                         foreach (Dictionary<string, object> dict in dictList)
                         {
                              string dbName = dict[fieldsName[0]] as string;
                              Int32 dbStatus = Convert.ToInt32(dict[fieldsName[1]]);
                              Int32 dbStatus2 = Convert.ToInt32(dict[fieldsName[2]]);

                              var tplDbStatuses = new Tuple<string, int, int>(dbName, dbStatus, dbStatus2);
                              dbStatusesList.Add(tplDbStatuses);
                         }
                    }
               }
               catch (Exception exc)
               {
                    // Any tuples added before the failure are thrown away, so callers never get a
                    // partial list.
                    dbStatusesList = null;
                    var str = WinEventLogWriter.WINLOG_ERR_GET_DB_STATUSES;
                    WinEventLogWriter.Instance.WriteEvent(SmError.Error, exc, str, EventLogEntryType.Warning);
               }
          }

          /// <summary>
          /// Only checks whether dbName appears in the list, comparing names case-insensitively;
          /// the two status numbers are not looked at. A null list is treated as empty and gives
          /// false.
          /// </summary>
          private bool IsDatabaseInNormalState(string dbName, List<Tuple<string, int, int>> dbNormalDatabases)
          {
               bool isInNormalState = false;
               foreach (var dbTuple in dbNormalDatabases ?? Enumerable.Empty<Tuple<string, int, int>>())
               {
                    if (dbName.Equals(dbTuple.Item1, StringComparison.OrdinalIgnoreCase))
                    {
                         isInNormalState = true;
                         break;
                    }
               }

               return isInNormalState;
          }

          /// <summary>
          /// Turns the enum into a where-clause condition on status. Any value not matched below
          /// falls back to the default, which also allows RESTORING.
          /// </summary>
          static string GetDbStatusFilterAsString(DatabaseStatusQuery dbStatusQuery)
          {
               string strStatusFilter = "status='ONLINE' or status='RECOVERING' or status='RESTORING'";
               if (dbStatusQuery == DatabaseStatusQuery.OnlineOnly)
               {
                    strStatusFilter = "status='ONLINE'";
               }
               else if (dbStatusQuery == DatabaseStatusQuery.OnlineOrRecovering)
               {
                    strStatusFilter = "status='ONLINE' or status='RECOVERING'";
               }
               else if (dbStatusQuery == DatabaseStatusQuery.OnlineOrRecoveringOrRestoring)
               {
                    strStatusFilter = "status='ONLINE' or status='RECOVERING' or status='RESTORING'";
               }
               return strStatusFilter;
          }

          /// <summary>
          /// Makes one DbSizeInfo per server entry for the configuration database, all with the
          /// same ServerId. DateTime.Now is read separately for each entry, so their local
          /// timestamps can differ slightly. Entries made only from a name carry default sizes.
          /// </summary>
          private List<DbSizeInfo> FormConfigDbList(ServerInfo si, IEnumerable<DbServerSizeInfo> srvList)
          {
               var resList = new List<DbSizeInfo>();
               foreach (var srv in srvList)
               {
                    var dbi = new DbSizeInfo()
                    {
                         ServerId = si.Id,
                         CheckPoint = DateTime.Now,
                         DataBaseName = srv.DbName,
                         DataFileSize = srv.DataFileSize,
                         UsedDataFileSpace = srv.UsedDataFileSpace,
                         LogFileSize = srv.LogFileSize
                    };

                    resList.Add(dbi);
               }

               return resList;
          }
     }
}
