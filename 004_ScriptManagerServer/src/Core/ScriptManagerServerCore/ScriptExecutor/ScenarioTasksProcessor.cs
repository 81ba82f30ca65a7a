/*
 * Loads a scenario's task list and, when the scenario's maintenance policy asks for a restoration
 * plan, inserts a plan-creation task right after each active backup task. The constructor fetches
 * the policy once from DBComponent by scenario id. GetScenarioTasks fetches the tasks and, on
 * request, runs ProcessScenarioTasks. That method builds each new task with
 * GenerateScenarioTasksInfoForRestorationPlan and calls ShiftTaskLineNumberByOne to keep line
 * numbers in sequence.
 */
using System.Collections.Generic;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.ScriptExecutor
{
    class ScenarioTasksProcessor
    {
        private readonly int _scenarioId;

        /// <summary>
        /// May be null when the scenario has no policy; ProcessScenarioTasks then leaves the list
        /// untouched.
        /// </summary>
        private readonly MaintenancePolicyInfo _mpInfo;
                

        public ScenarioTasksProcessor(int scenarioId)
        {
            _scenarioId = scenarioId;
            _mpInfo = DBComponent.DBComponent.Instance.GetMaintenancePolicyByScenarioId(scenarioId);
        }

        public List<ScenarioTasksInfo> GetScenarioTasks(bool addCreateXmlPlanTasksIfNeeded)
        {
            var tasks = DBComponent.DBComponent.Instance.GetScenarioTasks(_scenarioId);

            if(addCreateXmlPlanTasksIfNeeded)
                ProcessScenarioTasks(tasks);

            return tasks;
        }

        protected void ProcessScenarioTasks(List<ScenarioTasksInfo> lstTasks)
        {
            if (_mpInfo == null || lstTasks == null || lstTasks.Count == 0)
                return;

            if (!_mpInfo.NeedCreateRestorationPlan || string.IsNullOrEmpty(_mpInfo.RestorationPlanFileName))
                return;

            for (var i = 0; i < lstTasks.Count; i++)
            {
                var task = lstTasks[i];

                if (task.Type == TaskTypeEnum.CreateBackup && task.isActive)
                {
                    var restoreTaskPlan = GenerateScenarioTasksInfoForRestorationPlan(task);

                    lstTasks.Insert(i + 1, restoreTaskPlan);

                    // Starts two past the backup task so that the new task, already numbered
                    // backup + 1, is not shifted.
                    ShiftTaskLineNumberByOne(lstTasks.ToArray(), i + 2);
                }
            }
        }

        private static void ShiftTaskLineNumberByOne(ScenarioTasksInfo[] tasks, int iStartFrom)
        {
            if (iStartFrom < tasks.Length)
            {
                for (var i = iStartFrom; i < tasks.Length; i++)
                {
                    var task = tasks[i];
                    task.LineNumber += 1;
                }
            }
        }

        protected ScenarioTasksInfo GenerateScenarioTasksInfoForRestorationPlan(ScenarioTasksInfo prevTaskInfo)
        {
            var restoreTaskInfo = new ScenarioTasksInfo();

            restoreTaskInfo.Type = TaskTypeEnum.CreateBackupRestorationPlan;
            restoreTaskInfo.UseDatabase = false;
            restoreTaskInfo.isActive = true;
            restoreTaskInfo.TaskID = 50;
            restoreTaskInfo.LineNumber = prevTaskInfo.LineNumber + 1;
            restoreTaskInfo.ScenarioID = prevTaskInfo.ScenarioID;
            restoreTaskInfo.isActive = true;
            restoreTaskInfo.ContinueOnTaskError = true;
            restoreTaskInfo.Name = HelpersFunc.GetString("CREATE_RESTORATION_PLAN_TASK_NAME");

            var conn = new ConnectionInfo { ConnectionType = ConnectionType.Folder };
            conn.Connection = new FolderConnectionInfo()
            {
                Folder = _mpInfo.BackupPath,
                IsLocalFolder = true
            };

            // The plan is written to the policy's backup path, marked as a local folder. Source
            // databases and file name also come from the policy.
            restoreTaskInfo.RB_FolderConnection = conn;
            restoreTaskInfo.RestorationPlanCopyMissingFile = false;
            restoreTaskInfo.RestorationPlanFileName = _mpInfo.RestorationPlanFileName;
            restoreTaskInfo.RestorationPlanSourceDatabases = _mpInfo.GetDatabasesNameAsString();

            return restoreTaskInfo;
        }

        
    }
}
