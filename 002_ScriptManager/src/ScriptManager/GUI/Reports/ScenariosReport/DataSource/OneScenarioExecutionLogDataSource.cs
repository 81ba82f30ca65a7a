/*
 * Turns one execution's task log entries, fetched from the server through the shared ServerWrapper
 * singleton, into rows for a data-bound report. GetTaskServiceLogItems copies each server item
 * into a ReportTaskServiceLogItem. That constructor calls GetErrorString to turn the nullable task
 * result into a display word.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using ScriptManager.Helpers;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;

namespace ScriptManager.GUI.Reports.ScenariosReport.DataSource
{
    /// <summary>
    /// Copies every field of a server log item and adds ErrorString, so the report can bind to a
    /// text status next to the original result value.
    /// </summary>
    public class ReportTaskServiceLogItem : ScriptManagerServer.Core.Types.TaskServiceLogItem
    {
        public ReportTaskServiceLogItem(ScriptManagerServer.Core.Types.TaskServiceLogItem tsli)
        {
            this.DbName = tsli.DbName;
            this.EndTime = tsli.EndTime;
            this.ExecRowId = tsli.ExecRowId;
            this.IsPredefined = tsli.IsPredefined;
            this.Result = tsli.Result;
            this.StartTime = tsli.StartTime;
            this.TaskId = tsli.TaskId;
            this.TaskLineNumber = tsli.TaskLineNumber;
            this.TaskMessages = tsli.TaskMessages;
            this.TaskName = tsli.TaskName;

            // Result must already be copied at this point, because the status word is derived from
            // this.Result.
            this.ErrorString = OneScenarioExecutionLogDataSource.GetErrorString(this.Result);
        }

        public string ErrorString { get; set; }
    }

    [DataObject]
    public class OneScenarioExecutionLogDataSource
    {
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<ReportTaskServiceLogItem> GetTaskServiceLogItems(int execRowId)
        {
            // Stays null, not an empty list, when the server returns a null array or an array with
            // no items.
            List<ReportTaskServiceLogItem> listToReturn = null;

            TaskServiceLogItem[] arrToCopy;
            Singleton<ServerWrapper>.Instance.Server.GetTaskServiceLogItems(out arrToCopy, execRowId);

            if (arrToCopy != null)
            {
                if (arrToCopy.Length > 0)
                {
                    listToReturn = new List<ReportTaskServiceLogItem>();
                    ReportTaskServiceLogItem newSSLI;
                    foreach (TaskServiceLogItem tmpSLI in arrToCopy)
                    {
                        newSSLI = new ReportTaskServiceLogItem(tmpSLI);
                        listToReturn.Add(newSSLI);
                    }
                }
            }

            return listToReturn;
        }

        /// <summary>
        /// Covers three cases: no value gives the unknown word, Success gives the OK word, and any
        /// other error value gives the error word. For example, a failed task shows the error word.
        /// </summary>
        public static string GetErrorString(ServiceLogTaskError? result)
        {
            string retStr = null;
            if (result.HasValue == false)
            {
                retStr = ScriptManager.Properties.strings.UnknownWord;
            }
            else if (result.Value == ServiceLogTaskError.Success)
            {
                retStr = ScriptManager.Properties.strings.OkWord;
            }
            else
            {
                retStr = ScriptManager.Properties.strings.ErrorWord;
            }
            return retStr;
        }
    }
}
