/*
 * Supplies the scenario log report and its parameter lists. GetServerList and
 * GetMaintenancePolicyForServers fill the choice lists, with each policy name prefixed by its
 * server's name. The static GetAllServerId and GetAllMaintenancePoliciesId turn those lists into
 * object arrays of ids for use as multi-value parameter values. GetItems fetches all service log
 * entries in a date range and keeps those whose policy id is among the selected ids. Parameters
 * that arrive as Object are converted to int arrays by GetIntArray.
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
    public class ScenarioLogReportItem
    {
        /// <summary>
        /// Copies ids and names, computes Duration as end minus start, and keeps the raw nullable
        /// result in ResultCode beside a display word.
        /// </summary>
        public ScenarioLogReportItem(ScenarioServiceLogItem ssli)
        {
            ServerId = ssli.ServerId;
            ServerName = ssli.ServerName;

            MaintenancePolicyId = ssli.MaintenancePolicyId;
            MaintenancePlanName = ssli.MaintenancePolicyName;

            ScenarioId = ssli.ScenarioId;
            ScenarioName = ssli.ScenarioName;

            StartScenario = ssli.StartTime;
            EndScenario = ssli.FinishedtTime;
            Duration = EndScenario - StartScenario;

            ExecRowID = ssli.ExecRowId;

            ResultCode = ssli.Result;
            // A missing result means the scenario is shown as in progress and not flagged as an
            // error. This differs from ScenarioExecutionInfo, where a missing result counts as an
            // error.
            if (ResultCode.HasValue == false)
            {
                IsError = false;
                Result = ScriptManager.Properties.strings.InProgressWord;
            }
            else
            {
                Result = (ResultCode.Value == ServiceLogScenarioError.Success) ? ScriptManager.Properties.strings.SuccessWord : ScriptManager.Properties.strings.ErrorWord;
                IsError = !ResultCode.HasValue || ResultCode.Value != ServiceLogScenarioError.Success;

            }
        }

        public int ServerId { get; set; }
        public string ServerName { get; set; }

        public int MaintenancePolicyId { get; set; }
        public string MaintenancePlanName { get; set; }

        public int ScenarioId { get; set; }
        public string ScenarioName { get; set; }

        public DateTime StartScenario { get; set; }
        public DateTime EndScenario { get; set; }
        public TimeSpan Duration { get; set; }
        public string Result { get; set; }
        public ServiceLogScenarioError? ResultCode { get; set; }
        public bool IsError { get; set; }
        public int ExecRowID { get; set; }
    }

    [DataObject]
    class ServerInfoReportItem
    {
        public ServerInfoReportItem(ScriptManagerServer.Core.Types.ServerInfo si)
        {
            ServerName = si.Name;
            ServerId = si.Id;
        }

        public string ServerName { get; set; }
        public int ServerId { get; set; }
    }

    [DataObject]
    class MaintenancePolicyInfoReportItem
    {
        public MaintenancePolicyInfoReportItem(ScriptManagerServer.Core.Types.MaintenancePolicyInfo policyInfo, string serverName)
        {
            MaintenancePolicyId = policyInfo.Id;
            // The display name joins both names: server SRV1 and policy Nightly give "SRV1:
            // Nightly". A null server name concatenates as empty, giving ": Nightly".
            MaintenancePolicyName = serverName + ": " + policyInfo.Name; 
        }

        public int MaintenancePolicyId { get; set; }
        public string MaintenancePolicyName { get; set; }
    }

    [DataObject]
    class ScenarioLogReportDataSource
    {
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<ScenarioLogReportItem> GetItems(DateTime from, DateTime to, Object mpIds)
        {
            List<ScenarioLogReportItem> arrToReturn = new List<ScenarioLogReportItem>();

            ScenarioServiceLogItem[] ssli = null;
                Singleton<ServerWrapper>.Instance.Server.GetServiceLogHistory(out ssli, 0, 0, from, to); 

            if (ssli != null && ssli.Length > 0)
            {
                // A null mpIds yields a null array, which the check below treats as no filter, so
                // every fetched entry is added.
                int[] intMpIds = GetIntArray(mpIds);

                ScenarioLogReportItem newSSLI;
                foreach (ScenarioServiceLogItem tmpSLI in ssli)
                {
                    if (intMpIds == null || intMpIds.Contains(tmpSLI.MaintenancePolicyId) == true)
                    {
                        newSSLI = new ScenarioLogReportItem(tmpSLI);
                        arrToReturn.Add(newSSLI);
                    }
                }
            }

            return arrToReturn;
        }

        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<ServerInfoReportItem> GetServerList()
        {
            // Null rather than an empty list when the server returns nothing. GetAllServerId and
            // GetMaintenancePolicyForServers both check for that null.
            List<ServerInfoReportItem> listToReturn = null;

            ServerInfo[] arrToCopy;
            Singleton<ServerWrapper>.Instance.Server.GetServerList(out arrToCopy);

            if (arrToCopy != null)
            {
                if (arrToCopy.Length > 0)
                {
                    listToReturn = new List<ServerInfoReportItem>();
                    ServerInfoReportItem newSI;
                    foreach (ServerInfo tmpServerInfo in arrToCopy)
                    {
                        newSI = new ServerInfoReportItem(tmpServerInfo);
                        listToReturn.Add(newSI);
                    }
                }
            }

            return listToReturn;
        }

        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<MaintenancePolicyInfoReportItem> GetMaintenancePolicyForServers(Object serverIds)
        {
            List<MaintenancePolicyInfoReportItem> listToReturn = null;

            MaintenancePolicyInfo[] arrToCopy;
            // Fetches the policy list with -1 as its argument, then keeps only the policies whose
            // ServerId is among the selected server ids.
            Singleton<ServerWrapper>.Instance.Server.GetMaintenancePolicyList(out arrToCopy, -1);

            if (arrToCopy != null)
            {
                if (arrToCopy.Length > 0)
                {
                    // The server list is fetched once here, so each policy's server name can be
                    // looked up in memory instead of with another server call.
                    List<ServerInfoReportItem> servers = GetServerList();  
                    listToReturn = new List<MaintenancePolicyInfoReportItem>();
                    string serverName;
                    MaintenancePolicyInfoReportItem newMPItem;
                    int[] serverIdsArr = GetIntArray(serverIds);
                    foreach (MaintenancePolicyInfo tmpMP in arrToCopy)
                    {
                        if (serverIdsArr.Contains(tmpMP.ServerId.Value))
                        {
                            serverName = GetServerName(tmpMP.ServerId.Value, servers);
                            newMPItem = new MaintenancePolicyInfoReportItem(tmpMP, serverName);
                            listToReturn.Add(newMPItem);
                        }
                    }
                }
            }

            if (listToReturn == null)
            {//it means: empty list
                return null;
            }
            // Sorts by the combined "server: policy" string, so entries are grouped by server name
            // and then ordered by policy name.
            return listToReturn.OrderBy((MaintenancePolicyInfoReportItem item) => { return item.MaintenancePolicyName; }).ToList();
        }

        /// <summary>
        /// Midnight on the first day of the current month in local time; a call on the 17th returns
        /// the 1st of that month at 00:00.
        /// </summary>
        public static DateTime GetFirstDayOfMonth()
        {
            DateTime now = DateTime.Now;
            DateTime startOfMonth = new DateTime(now.Year, now.Month, 1);
            return startOfMonth;
        }

        /// <summary>
        /// Returns every server id boxed in an object array, or null when GetServerList returns
        /// null.
        /// </summary>
        public static Object GetAllServerId()
        {
            ScenarioLogReportDataSource ds = new ScenarioLogReportDataSource();
            List<ServerInfoReportItem> tmp = ds.GetServerList();
            Object[] objs = null;
            if (tmp != null)
            {
                objs = new object[tmp.Count];
                for (int i = 0; i < tmp.Count; ++i)
                {
                    objs[i] = new Object();
                    objs[i] = tmp[i].ServerId;
                }
            }
            return objs;
        }

        /// <summary>
        /// Same shape as GetAllServerId, but for the policies of the given servers. Returns an
        /// empty array instead of null when no policy is listed.
        /// </summary>
        public static Object GetAllMaintenancePoliciesId(Object param)
        {
            ScenarioLogReportDataSource ds = new ScenarioLogReportDataSource();
            List<MaintenancePolicyInfoReportItem> tmp = ds.GetMaintenancePolicyForServers(param);
            Object[] objs = null;
            if (tmp != null)
            {
                objs = new object[tmp.Count];
                for (int i = 0; i < tmp.Count; ++i)
                {
                    objs[i] = new Object();
                    objs[i] = tmp[i].MaintenancePolicyId;
                }
            }
            else
            {
                objs = new object[0];
            }
            return objs;
        }


        #region private methods

        /// <summary>
        /// Linear search that returns the first matching name, or null when no server in the list
        /// has that id.
        /// </summary>
        private string GetServerName(int serverId, IEnumerable<ServerInfoReportItem> servers)
        {
            string serverName = null;
            foreach (ServerInfoReportItem si in servers)
            {
                if (si.ServerId == serverId)
                {
                    serverName = si.ServerName;
                    break;
                }
            }
            return serverName;
        }

        /// <summary>
        /// obj must be null or an object array. Each element goes through Convert.ToInt32, so a
        /// boxed long 7 or the string "7" both become 7. Null input gives a null result.
        /// </summary>
        private int[] GetIntArray(Object obj)
        {
            int[] intArray = null;
            Object[] objArr = (Object[])obj;
            if (objArr != null)
            {
                intArray = new int[objArr.Length];
                for (int i = 0; i < objArr.Length; ++i)
                {
                    intArray[i] = Convert.ToInt32(objArr[i]);
                }
            }
            return intArray;
        }

        #endregion
    }
}
