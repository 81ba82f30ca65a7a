/*
 * Makes sure every server has the procedures stored in InitStoredProc. StartCheck reads the server
 * list and passes each server, with its checkAll flag as forceUpdate, to UpdateServerSP.
 * UpdateServerSP reads the procedure list under a lock. For each procedure it asks master whether
 * it exists, drops it when a forced update needs that, and runs its SQL text in master as separate
 * batches, logging the output. A failure on one procedure or server is logged and turns the result
 * false, but the remaining ones are still processed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NLog;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    /// <summary>
    /// Keeps the stored procedures of the InitStoredProc table installed in master on the
    /// registered SQL Servers: a missing procedure is created from its SQL text, and with
    /// forceUpdate every one is created again.
    /// </summary>
    class StoredProceduresChecker : Singleton<StoredProceduresChecker>
    {
        private const string PROC_EXISTS_QUERY = "SELECT OBJECT_ID(N'master.dbo.' + QUOTENAME(@name), N'P')";
        /// <summary>
        /// DROP PROCEDURE takes no database prefix, so the drop runs as dynamic SQL after USE
        /// master. The IF makes it do nothing when the procedure is already gone.
        /// </summary>
        private const string DROP_PROC_QUERY =
            "IF OBJECT_ID(N'master.dbo.' + QUOTENAME(@name), N'P') IS NOT NULL EXEC (N'USE master; DROP PROCEDURE dbo.' + QUOTENAME(@name))";

        /// <summary>
        /// Serializes UpdateServerSP, so two calls cannot drop and create procedures at the same
        /// time.
        /// </summary>
        private readonly object _sync = new object();
        private readonly Logger _log = Singleton<SMLog>.Instance.GetLogger(LogType.Core, null);

        /// <summary>
        /// Checks the procedures on every registered server; true when all of them are in place.
        /// </summary>
        public bool StartCheck(bool checkAll)
        {
            bool result = true;
            List<ServerInfo> servers;
            try
            {
                servers = DBComponent.DBComponent.Instance.GetServerList();
            }
            catch (Exception ex)
            {
                _log.Error("StoredProceduresChecker: cannot read the server list: {0}", ex);
                return false;
            }

            // An empty server list leaves the result true.
            foreach (var serverInfo in servers)
            {
                if (!UpdateServerSP(serverInfo, checkAll))
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Creates the procedures missing on the server (all of them with forceUpdate). Errors are
        /// logged and make the result false.
        /// </summary>
        public bool UpdateServerSP(ServerInfo serverInfo, bool forceUpdate)
        {
            bool result = true;
            lock (_sync)
            {
                List<StoredProcInfo> procedures;
                try
                {
                    procedures = DBComponent.DBComponent.Instance.GetStroredProcInfoForLang();
                }
                catch (Exception ex)
                {
                    _log.Error("StoredProceduresChecker: cannot read InitStoredProc: {0}", ex);
                    return false;
                }
                // With nothing to install the server counts as up to date.
                if (procedures == null || procedures.Count == 0)
                {
                    return true;
                }

                foreach (var procedure in procedures)
                {
                    try
                    {
                        // ExecuteOnProcedure turns a NULL from OBJECT_ID into null, so exists is
                        // true only when master holds a procedure of that name.
                        bool exists = ExecuteOnProcedure(serverInfo, PROC_EXISTS_QUERY, procedure.Name) != null;
                        if (exists && !forceUpdate)
                        {
                            continue;
                        }
                        if (exists)
                        {
                            // The old procedure is dropped before the create runs. If the drop
                            // throws, the catch below skips creating this procedure.
                            ExecuteOnProcedure(serverInfo, DROP_PROC_QUERY, procedure.Name);
                        }

                        var sqlResult = SQLExecutor.ExecuteSqlBatchesWithOutput(serverInfo, "master", SQLExecutor.SplitToBatches(procedure.SqlCommand));
                        HelpersFunc.LogMessagesOutput(_log, procedure.Name, sqlResult.AllOutputMessages);
                        // Errors found in the batch output do not throw. They only mark the server
                        // as failed, and the loop goes on to the next procedure.
                        if (sqlResult.IsErrorInOutput)
                        {
                            _log.Warn("Stored procedure {0} was not created on server '{1}'", procedure.Name, serverInfo.Name);
                            result = false;
                        }
                        else
                        {
                            _log.Info("Stored procedure {0} created on server '{1}'", procedure.Name, serverInfo.Name);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catching per procedure means one broken script or a lost connection does
                        // not stop the later procedures from being tried.
                        _log.Error("Stored procedure {0} on server '{1}': {2}", procedure.Name, serverInfo.Name, ex.Message);
                        result = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Runs a query on the procedure named @name; a NULL answer is returned as null.
        /// </summary>
        private static object ExecuteOnProcedure(ServerInfo serverInfo, string query, string procedureName)
        {
            using (var connection = new SqlConnection(SQLExecutor.GetConnectionString(serverInfo, 10)))
            using (var command = new SqlCommand(query, connection))
            {
                command.Parameters.AddWithValue("@name", procedureName);
                connection.Open();
                object result = command.ExecuteScalar();
                // ExecuteScalar gives DBNull for a SQL NULL. The drop query returns no rows, which
                // also comes back as null.
                return result is DBNull ? null : result;
            }
        }
    }
}
