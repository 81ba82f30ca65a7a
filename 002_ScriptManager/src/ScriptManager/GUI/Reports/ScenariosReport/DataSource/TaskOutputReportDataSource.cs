/*
 * Fetches the output of one task run from the server and splits it into report rows, each marked
 * as error or normal text. GetTasksOutput passes each returned message string to AddMessages.
 * AddMessages breaks the string into blocks and strips the tags defined on ScenarioServiceLogForm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using ScriptManager.Helpers;

namespace ScriptManager.GUI.Reports.ScenariosReport.DataSource
{
    [DataObject]
    public class TaskOutputInfo
    {
        public string Message { get; set; }
        public bool IsError { get; set; }
    }

    [DataObject]
    public class TaskOutputDataSource
    {
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<TaskOutputInfo> GetTasksOutput(int execRowId, int taskLineNumber, string dbName)
        {
            // Null, not an empty list, when the server returns no output object or no messages.
            List<TaskOutputInfo> listToReturn = null;

            ScriptManagerServer.Core.Types.TaskOutputInfo toi;
            Singleton<ServerWrapper>.Instance.Server.GetTaskOutput(out toi, execRowId, taskLineNumber, dbName);

            if (toi != null && toi.Messages != null && toi.Messages.Length > 0)
            {
                listToReturn = new List<TaskOutputInfo>();

                foreach (string msg in toi.Messages)
                {
                    this.AddMessages(listToReturn, msg);
                }
            }

            return listToReturn;
        }

        private void AddMessages(List<TaskOutputInfo> listToAdd, string messages)
        {
            if (string.IsNullOrEmpty(messages) == false)
            {
                // Blocks are separated by a blank line, so a\n\nb gives two rows.
                // RemoveEmptyEntries drops the empty pieces left by consecutive separators.
                string[] seps = new string[] { "\n\n" };
                string[] msgs = messages.Split(seps, StringSplitOptions.RemoveEmptyEntries);

                TaskOutputInfo toi;
                string tmpMsg, tmpMsg2;
                foreach (string msg in msgs)
                {
                    toi = new TaskOutputInfo();
                    // A block is an error only if its trimmed text starts with the error open tag.
                    // Replace removes every occurrence of the tags, not just the outer pair.
                    if (msg.Trim().StartsWith(ScenarioServiceLogForm.ERR_MSG_OPEN_TAG))
                    {
                        toi.IsError = true;

                        tmpMsg = msg.Trim().Replace(ScenarioServiceLogForm.ERR_MSG_OPEN_TAG, "");
                        tmpMsg = tmpMsg.Replace(ScenarioServiceLogForm.ERR_MSG_CLOSE_TAG, "");
                        toi.Message = tmpMsg;
                    }
                    else
                    {
                        toi.IsError = false;

                        tmpMsg2 = msg.Trim().Replace(ScenarioServiceLogForm.NORM_MSG_OPEN_TAG, "");
                        tmpMsg2 = tmpMsg2.Replace(ScenarioServiceLogForm.NORM_MSG_CLOSE_TAG, "");
                        toi.Message = tmpMsg2;
                    }
                    listToAdd.Add(toi);
                }
            }
        }
    }
}
