using System;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.ScriptManagerServerCore.ScriptExecutor;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    /// <summary>
    /// Класс, ответственный за копирование различных сущностей, находящихся в БД.
    /// </summary>
    internal class EntityCopier
    {
        /// <summary>
        /// Returns Success only when the policy and every one of its scenarios were copied. On
        /// failure newPolicy may still hold the clone, so callers should check the result before
        /// using it.
        /// </summary>
        public SmError CopyMaintenancePolicyToOtherServer(MaintenancePolicyInfo scrPolicy,
                                                          ServerInfo destServer,
                                                          out MaintenancePolicyInfo newPolicy,
                                                          out string errorMessage)
        {
            errorMessage = null;
            var fRet = SmError.Error;

            newPolicy = null;
            int newPolicyId = 0;

            try
            {
                // копируем политику
                newPolicy = scrPolicy.Clone();

                // устанавливаем в копии политики свойства, зависящие от целевого сервера

                newPolicy.ServerId = destServer.Id;
                // пути к папкам бэкапов рассчитываем по умолчанию для целевого сервера
                newPolicy.BackupPath = SqlServerInfoRetriever.GetBackupPath(destServer);

                // выбранные базы зависят от конкретного сервера
                newPolicy.DataBaseArray = null;

                // смысл в копировании данных только в рамках одного физического сервера
                newPolicy.CopyBakFiles = false;

                // свойства, зависящие от сервера
                newPolicy.ServiceSidePath = null;
                newPolicy.ServiceSideUseSpecifiedAccount = false;
                newPolicy.ServiceSidePassword = null;
                newPolicy.ServiceSideUser = null;

                // политика готова, можно сохранять
                newPolicyId = DBComponent.DBComponent.Instance.AddMaintenancePolicy(newPolicy);

                // копируем сценарии
                fRet = CopyScenarios(scrPolicy, newPolicyId);
            }
            catch (Exception ex)
            {
                fRet = SmError.Error;
                errorMessage = ex.Message;
            }

            // Rollback only runs if the policy row was saved, which is what newPolicyId > 0 means.
            // A failure inside Clone or GetBackupPath leaves nothing to delete.
            if (fRet != SmError.Success && newPolicyId > 0)
            {
                // пытаемся удалить из БД политику
                try
                {
                    // A failed rollback is ignored so that the original error and result are still
                    // returned.
                    DBComponent.DBComponent.Instance.DeleteMaintenancePolicy(newPolicyId);
                }
                catch (Exception)
                {
                }
            }

            return fRet;
        }

        #region Скопировать сценарии

        private SmError CopyScenarios(MaintenancePolicyInfo srcPolicy, int newPolicyId)
        {
            var fRet = SmError.Success;

            // помещаем сценарии в список
            var scenarioList = DBComponent.DBComponent.Instance.GetScenarioList(srcPolicy.Id);

            // A policy with no scenarios copies as Success.
            foreach (var scenario in scenarioList)
            {
                if (CopyScenario(scenario, newPolicyId) != SmError.Success)
                {
                    fRet = SmError.Error;

                    // Copying stops at the first scenario that fails and reports Error, so the
                    // caller deletes the new policy.
                    break;
                }
            }

            return fRet;
        }

        private SmError CopyScenario(ScenarioInfo scenarioInfo, int newPolicyId)
        {
            // настраиваем политику сценария
            scenarioInfo.MaintenancePolicyId = newPolicyId;

            // шаги сценария
            var scrTaskProc = new ScenarioTasksProcessor(scenarioInfo.Id);
            var steps = scrTaskProc.GetScenarioTasks(false);

            // расписания
            var schedulInfo =
                TaskScheduler.Instance.GetScheduleInfo(scenarioInfo.Id, ScheduleObjectType.Scenario);

            // новый сценарий необходимо создать, поэтому обнуляем уникальный идентификатор
            scenarioInfo.Id = 0;

            var res = CoreClass.ScriptManagerServerCore.Instance.
                UpdateScenarioInfo(ref scenarioInfo, steps, schedulInfo);

            return res;
        }

        #endregion
    }
}
