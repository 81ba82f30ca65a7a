/*
 * Runs whatever a fired schedule points at. Quartz calls Execute, which reads the object id and
 * type that TaskScheduler stored in the job's data map and dispatches on the type. A scenario is
 * started only when its maintenance policy is active or missing. The other types refresh disk or
 * database info, send unsent emails, remove old service log records, start the update check, or
 * start the event-report sender. All work is started inside Execute, which then returns an already
 * completed task.
 */
using System;
using System.Threading.Tasks;
using Quartz;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.ScriptManagerServerCore.CoreClass;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core
{
    class ScenarioExecutionJob : IJob
    {
        /// <summary>
        /// These keys must match the ones TaskScheduler.StartTriggers uses when it fills the job
        /// data map.
        /// </summary>
        public const string OBJECT_ID = "OBJECT_ID";
        public const string OBJECT_TYPE = "OBJECT_TYPE";

        //==== IJob ====
        public Task Execute(IJobExecutionContext context)
        {
            NLog.Logger log = Singleton<SMLog>.Instance.GetLogger(LogType.Scheduler, null);
            var dataMap = context.JobDetail.JobDataMap;
            int objectId = dataMap.GetInt(OBJECT_ID);
            // The type is stored as an int through Convert.ToInt32, so it is cast back to the enum
            // here.
            ScheduleObjectType objectType = (ScheduleObjectType)dataMap.GetInt(OBJECT_TYPE);

            log.Info("Fire: Object Type: {0}. Object Id: {1}", objectType, objectId);

            if (objectType == ScheduleObjectType.Scenario)
            {
                // A scenario is skipped, not deferred, when its policy is inactive; the next cron
                // fire checks again.
                if (IsScenarioMPEnabled(objectId))
                {
                    string reason;
                    ScriptManagerServerCore.CoreClass.ScriptManagerServerCore.Instance.StartScenario(objectId, true, false, out reason);
                }
                else
                {
                    log.Info("Maintenance policy is not acrive. SELNOREN Job {0} will not be started.", objectId);
                }
            }
            else if (objectType == ScheduleObjectType.DisksInfoRefresh)
            {
                Singleton<DisksInfo>.Instance.RefreshDisksInfoForServers(); ;
            }
            else if (objectType == ScheduleObjectType.DatabasesInfoRefresh)
            {
                Singleton<DatabasesServerInfo>.Instance.RefreshDatabasesInfoForAllServers();
            }
            else if (objectType == ScheduleObjectType.EmailNotifications)
            {
                Singleton<ScriptManagerServerCore.EmailNotifier.EMailNotifier>.Instance.SendAllUnsentEmails();
            }
            else if (objectType == ScheduleObjectType.RemoveOldServiceLogRecords)
            {
                OldObjectsRemover oldObjectsRemover = new OldObjectsRemover();
                oldObjectsRemover.RemoveObjects(log);
            }
            else if (objectType == ScheduleObjectType.UpdateChecker)
            {
                Singleton<UpdateChecker>.Instance.StartCheckThread();
            }
            else if (objectType == ScheduleObjectType.EventsReports)
            {
                ScriptManagerServerCore.SelnorenAnalytics.SelnorenEventSender.Instance.StartSendThread();
            }
            // A type that matches no branch is logged above and then does nothing.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Defaults to true, so only an existing policy with IsActive false blocks a run. For
        /// example, a scenario with no policy info (info null) returns true.
        /// </summary>
        private bool IsScenarioMPEnabled(int scenarioId)
        {
            bool result = true;
            MaintenancePolicyInfo info;
            ScriptManagerServerCore.CoreClass.ScriptManagerServerCore.Instance.GetMaintenancePolicyInfoByScenarioId(scenarioId, out info);
            if (info != null)
                result = info.IsActive;

            return result;
        }
    }
}
