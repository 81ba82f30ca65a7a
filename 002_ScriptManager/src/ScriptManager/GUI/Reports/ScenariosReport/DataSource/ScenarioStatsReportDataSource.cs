/*
 * Builds the rows of a scenario run history report. GetScenarioExecutionHistory fetches service
 * log entries for a date range from the server and drops them by success or failure according to
 * the two show flags. Depending on objectType, it then keeps only the entries that match a server
 * or policy id. Each remaining entry is wrapped in a ScenarioExecutionInfo, which computes the
 * duration and a status word.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using ScriptManager.Helpers;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;

namespace ScriptManager.GUI.Reports.ScenariosReport.DataSource
{
    [DataObject]
    class ScenarioExecutionInfo
    {
        /// <summary>
        /// Duration is end minus start, so a run from 10:00 to 10:05 yields 00:05:00. An entry with
        /// no result is counted as an error here, not as in progress.
        /// </summary>
        public ScenarioExecutionInfo(ScenarioServiceLogItem ssli)
        {
            ServerName = ssli.ServerName;
            ServerId = ssli.ServerId;
            MaintenancePolicyName = ssli.MaintenancePolicyName;
            MaintenancePolicyId = ssli.MaintenancePolicyId;
            ScenarioName = ssli.ScenarioName;
            ScenarioId = ssli.ScenarioId;
            ExecRowID = ssli.ExecRowId;
            StartTime = ssli.StartTime;
            EndTime = ssli.FinishedtTime;
            Duration = EndTime - StartTime;
            IsError = !ssli.Result.HasValue || ssli.Result.Value != ServiceLogScenarioError.Success;
            Error = IsError ? ScriptManager.Properties.strings.ErrorWord : ScriptManager.Properties.strings.OkWord;
            LaunchedBySchedule = ssli.LaunchedBySchedule.Value;
        }

        public string ServerName { get; set; }
        public int ServerId { get; set; }
        public string MaintenancePolicyName { get; set; }
        public int MaintenancePolicyId { get; set; }
        public string ScenarioName { get; set; }
        public int ScenarioId { get; set; }
        public int ExecRowID { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public TimeSpan Duration { get; set; }
        public string Error { get; set; }
        public bool IsError { get; set; }
        public bool LaunchedBySchedule { get; set; }
    }

    [DataObject]
    class ScenarioStatsReportDataSource
    {
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<ScenarioExecutionInfo> GetScenarioExecutionHistory(int objectId, int objectType, int parentObjectId, DateTime from, DateTime to, bool showSucceded, bool showFailed)
        {
            List<ScenarioExecutionInfo> arrToReturn = new List<ScenarioExecutionInfo>();

            ScenarioServiceLogItem[] ssli;
            // Type 3 passes objectId as the second id argument of the history query. Every other
            // type passes parentObjectId as the first argument, and types 1 and 2 are narrowed
            // again further down.
            if (objectType == 3)
            {
                Singleton<ServerWrapper>.Instance.Server.GetServiceLogHistory(out ssli, 0, objectId, from, to);
            }
            else
            {
                Singleton<ServerWrapper>.Instance.Server.GetServiceLogHistory(out ssli, parentObjectId, 0, from, to);
            }

            if (ssli != null && ssli.Length > 0)
            {
                bool shouldBeAdded;
                ScenarioExecutionInfo sei;

                foreach (ScenarioServiceLogItem itemToAdd in ssli)
                {
                    // An item is skipped when it succeeded and showSucceded is false, or when its
                    // result is anything but Success and showFailed is false. A null result
                    // compares unequal to Success, so it falls under the failed case and is hidden
                    // when showFailed is false.
                    if ((itemToAdd.Result.HasValue
                                    && itemToAdd.Result == ServiceLogScenarioError.Success
                                    && showSucceded == false)
                                ||
                                (itemToAdd.Result != ServiceLogScenarioError.Success
                                    && showFailed == false))
                    {
                        continue;
                    }


                    // Types other than 1 and 2 keep every item that passed the status filter. Type
                    // 1 matches on server id and type 2 on maintenance policy id.
                    shouldBeAdded = true;
                    if (objectType == 1)
                    {
                        shouldBeAdded = itemToAdd.ServerId == objectId;
                    }
                    else if (objectType == 2)
                    {
                        shouldBeAdded = itemToAdd.MaintenancePolicyId == objectId;
                    }

                    if (shouldBeAdded == true)
                    {
                        sei = new ScenarioExecutionInfo(itemToAdd);
                        arrToReturn.Add(sei);
                    }
                }
            }

            return arrToReturn;
        }
    }
}
