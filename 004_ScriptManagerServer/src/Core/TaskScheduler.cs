/*
 * Wraps one Quartz scheduler behind a lazily created singleton and keeps it in step with the
 * schedules stored in SchedulerDB. Construction loads every enabled schedule, registers one
 * ScenarioExecutionJob per scheduled object with one cron trigger per cron string, and only then
 * starts the scheduler. ReplaceSchedule swaps one object's schedule in memory and in the database,
 * and ReloadAllSchedules wipes the scheduler and repeats the initial load. Jobs are found again by
 * a name built from the object id and type, all in a single group. Every Quartz call is async and
 * is blocked on with GetAwaiter().GetResult().
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Quartz;
using Quartz.Impl;
using NLog;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core
{
    class TaskScheduler
    {
        /// <summary>
        /// Every job and trigger shares this group, so keys differ only by name.
        /// </summary>
        private const string s_DefaultGroupName = "CommonGroup";

        //==== SINGLETON ====
        private static TaskScheduler _instance;
        private static readonly object _syncRoot = new Object();
        public static TaskScheduler Instance
        {
            get
            {
                // Double-checked locking, so the constructor, which loads schedules and starts
                // Quartz, runs at most once.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                            _instance = new TaskScheduler();
                    }
                }
                return _instance;
            }
        }

        //INSTANCE

        IScheduler _scheduler;
        SchedulerDB _schedulerDb;
        Logger _log;

        public void Shutdown()
        {
            // Passing false makes Quartz shut down without waiting for running jobs to complete.
            _scheduler.Shutdown(false).GetAwaiter().GetResult();
        }

        public ScheduleInfo GetScheduleInfo(int objectId, ScheduleObjectType type)
        {
            ScheduleInfo scheduleInfo = _schedulerDb.GetScheduleInfo(objectId, type);
            return scheduleInfo;
        }

        public void ReplaceSchedule(ScheduleInfo scheduleInfo)
        {
            if (scheduleInfo != null)
            {
                // Deleting the job in Quartz also removes its triggers. Without this step the old
                // cron triggers would keep firing next to the new ones, or keep firing after the
                // schedule was disabled.
                DeleteTriggersFromMemory(scheduleInfo);
                _schedulerDb.ReplaceTriggers(scheduleInfo);
                StartTriggers(scheduleInfo);
            }
        }

        public void ReloadAllSchedules()
        {
            // Clear removes all jobs and triggers before they are rebuilt from the database.
            _scheduler.Clear().GetAwaiter().GetResult();
            InitTriggers();
        }

        private TaskScheduler()
        {
            _log = Singleton<SMLog>.Instance.GetLogger(LogType.Scheduler, null);
            _schedulerDb = DBComponent.DBComponent.Instance.SchedulerDB;
            
            ISchedulerFactory schedulerFactory = new StdSchedulerFactory();

            // A new Quartz scheduler stays in standby until Start, so triggers added by
            // InitTriggers don't fire before startup finishes.
            _scheduler = schedulerFactory.GetScheduler().GetAwaiter().GetResult();
            InitTriggers();
            _scheduler.Start().GetAwaiter().GetResult();
        }

        private void InitTriggers()
        {
            // Only enabled schedules are loaded; StartTriggers also checks the enabled state again
            // for each one.
            List<ScheduleInfo> scenarios = _schedulerDb.GetAllEnabledScenarioScheduleInfo();
            foreach (ScheduleInfo item in scenarios)
            {
                StartTriggers(item);
            }
        }

        private void DeleteTriggersFromMemory(ScheduleInfo scheduleInfo)
        {
            string jobName = GetJobName(scheduleInfo);
            JobKey key = new JobKey(jobName, s_DefaultGroupName);
            _scheduler.DeleteJob(key).GetAwaiter().GetResult();
        }

        private void StartTriggers(ScheduleInfo scheduleInfo)
        {
            _log.Info("New schedule object. ObjectType: {0}, ObjectId: {1}, Enabled: {2}", scheduleInfo.ObjectType, scheduleInfo.ObjectId, scheduleInfo.Enabled);

            try
            {
                if ((scheduleInfo != null) && (_schedulerDb.IsScheduleEnable(scheduleInfo)))
                {
                    var jobName = GetJobName(scheduleInfo);
                    var key = new JobKey(jobName, s_DefaultGroupName);
                    // A job already registered under this key is reused. Only a new job gets the
                    // object id and type written into its data map.
                    var job = _scheduler.GetJobDetail(key).GetAwaiter().GetResult();

                    if (job == null)
                    {
                        job = JobBuilder.Create<ScenarioExecutionJob>()
                        .WithIdentity(jobName, s_DefaultGroupName)
                        .Build();

                        job.JobDataMap.Put(ScenarioExecutionJob.OBJECT_ID, scheduleInfo.ObjectId);
                        job.JobDataMap.Put(ScenarioExecutionJob.OBJECT_TYPE, Convert.ToInt32(scheduleInfo.ObjectType));
                    }

                    HashSet<ITrigger> triggerSet = new HashSet<ITrigger>();
                    foreach (var item in scheduleInfo.CronStrings)
                    {
                        // Names come from a process-wide counter, so triggers never collide, even
                        // across objects.
                        var triggerName = GetTriggerName(GetTriggerId());
                        ICronTrigger trigger = TriggerBuilder.Create()
                            .WithIdentity(triggerName, s_DefaultGroupName)
                            .WithCronSchedule(item).Build() as ICronTrigger;

                        triggerSet.Add(trigger);
                    }

                    Dictionary<IJobDetail, IReadOnlyCollection<ITrigger>> triggersAndJobs = new Dictionary<IJobDetail, IReadOnlyCollection<ITrigger>>();
                    triggersAndJobs.Add(job, triggerSet);
                    // With replace set to true, an existing job or trigger with the same key is
                    // overwritten rather than raising an "already exists" error.
                    _scheduler.ScheduleJobs(triggersAndJobs, true).GetAwaiter().GetResult();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so one bad schedule doesn't stop
                // InitTriggers from loading the rest.
                string error = WinEventLogWriter.WINLOG_ERR_ADD_SCHEDULE;
                _log.Info("{0}: {1}", error, ex);
            }
        }



        private static string GetJobName(ScheduleInfo scheduleInfo)
        {
            // For example, ObjectId 7 with ObjectType Scenario gives "job_7_Scenario". The same
            // pair always maps to the same key, which is what DeleteTriggersFromMemory relies on.
            string jobName = string.Format("job_{0}_{1}", scheduleInfo.ObjectId, scheduleInfo.ObjectType);
            return jobName;
        }

        private static string GetTriggerName(int triggerId)
        {
            string triggerName = string.Format("trigger_{0}", triggerId);
            return triggerName;
        }

        /// <summary>
        /// The counter is static, starts at 0 and only grows while the process runs, so the first
        /// trigger is named "trigger_1".
        /// </summary>
        static int _sCurTriggerId = 0;
        private static int GetTriggerId()
        {
            _sCurTriggerId++;
            return _sCurTriggerId;
        }
    }
}
