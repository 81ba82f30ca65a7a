/*
 * Runs the pending one-off update operations stored in the configuration database. Each operation
 * row is read through DBComponent and dispatched by name. The only name handled adds a
 * system-database backup scenario for the standalone maintenance policy of each server, through a
 * callback supplied by the caller, and then deletes the row. Rows with other names are logged and
 * left in the database. A failure in one operation is logged and the remaining operations still
 * run.
 */
using System;
using NLog;
using ScriptManagerServer.Core.DBComponent;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    internal class ConfigDbUpdater
    {
        /// <summary>
        /// Callback that builds the system-database backup scenario for a maintenance policy id.
        /// </summary>
        public delegate void AddCreateBackupOfSysDbsScenarioDelegate(int maintenancePolicyId);
        private const string ADD_MAINTENANCE_SYS_DB = "Insert_MaintenanceSysDatabasesSelnorenJob_ForEveryServer";

        private Logger _log;
        private readonly AddCreateBackupOfSysDbsScenarioDelegate AddCreateBackupOfSysDbsScenario;
        private int _serverId;

        public ConfigDbUpdater(Logger log, AddCreateBackupOfSysDbsScenarioDelegate addCreateBackupOfSysDbsScenario)
        {
            _log = log;
            AddCreateBackupOfSysDbsScenario = addCreateBackupOfSysDbsScenario;
        }

        /// <summary>
        /// Any exception from reading the operation list is caught here, so the update step never
        /// stops the caller.
        /// </summary>
        public void StartUpdate()
        {
            _log.Info(" --> Start updater operations");
            try
            {
                var opList = DBComponent.DBComponent.Instance.GetUpdateOperations();
                if (opList == null || opList.Count == 0)
                {
                    _log.Info("No updater operations");
                }
                else
                {
                    foreach (var op in opList)
                    {
                        ExecuteUpdateOp(op);
                    }
                }
            }
            catch (Exception exc)
            {
                _log.Error("Exception occured: {0}", exc);
            }
            _log.Info("Finish updater operations ---> ");
        }

        private void ExecuteUpdateOp(ScriptManagerServer.Core.Types.UpdateOperationInfo opInfo)
        {
            _log.Info("---> Execute operation: {0}", opInfo.Operation);
            try
            {
                // The name is compared ignoring case; rows with any other name fall through
                // without being deleted.
                if (opInfo.Operation.Equals(ADD_MAINTENANCE_SYS_DB, StringComparison.OrdinalIgnoreCase))
                {
                    AddMaintanceSysDbScenario();
                    // The row is deleted only after the scenarios were added, so an exception
                    // leaves it stored in the database.
                    RemoveUpdateOperation(opInfo.RowId);
                }
            }
            catch (Exception exc)
            {
                _log.Error("Exception occured: {0}", exc);
            }
            _log.Info("Operation {0} executed", opInfo.Operation);
        }

        private void RemoveUpdateOperation(int rowId)
        {
            DBComponent.DBComponent.Instance.DeleteUpdateOperation(rowId);
        }

        private void AddMaintanceSysDbScenario()
        {
            var serverInfoList = DBComponent.DBComponent.Instance.GetServerList();
            foreach (var srvInfo in serverInfoList)
            {
                var maintPolInfo = DBComponent.DBComponent.Instance.GetStandaloneMaintenancePolicyByServerId(srvInfo.Id);
                // Servers without a standalone maintenance policy are skipped.
                if (maintPolInfo == null)
                    continue;
                AddCreateBackupOfSysDbsScenario.Invoke(maintPolInfo.Id);
            }
        }
    }
}
