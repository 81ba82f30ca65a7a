using System;
using System.Collections.Generic;
using System.Linq;
using ScriptManagerServer.Core.DBComponent.TableHelpers;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.ServiceLog
{
    internal class ServiceLog
    {
        #region Const
        public const string SCENARIOS_LOG_TABLE_NAME = "ExecutedScenarios";
        
        public const string FN_CL_ID = "ExecRowID";
        public const string FN_SL_SERVER_ID = "ServerID";
        public const string FN_SL_SCENARIO_ID = "ScenarioID";
        public const string FN_SL_SRART_DATE = "StartScenario";
        public const string FN_SL_LAUNCHED_BY_SCHEDULE = "LaunchedBySchedule";
        public const string FN_SL_END_DATE = "EndScenario";
        /// <summary>
        /// The result code stays NULL while a scenario runs. A NULL here is what the
        /// unfinished-scenario count and FinishWithErrorAllUnfinishedScenarios treat as unfinished.
        /// </summary>
        public const string FN_SL_RESULT = "ResultScenarioCode";


        public const string TASK_LOG_TABLE_NAME = "TaskLog";

        public const string FN_EXEC_TASK_ROW_ID = "ExecTaskRowId";
        /// <summary>
        /// This column has the same name as FN_CL_ID, so a task row links to its scenario run
        /// through a column called ExecRowID in both tables. DatabaseServiceLogHelper joins on that
        /// shared name.
        /// </summary>
        public const string FN_EXEC_SCENARIO_ROW_ID = "ExecRowID";
        public const string FN_TL_TASK_ID = "TaskID";
        public const string FN_TL_LINENUMBER = "TaskLineNumber";
        public const string FN_TL_DBNAME = "DataBase";
        public const string FN_TL_START = "StartTask";
        public const string FN_TL_END = "EndTask";
        /// <summary>
        /// The task result code stays NULL until FinishTask or FinishWithErrorAllUnfinishedTasks
        /// sets it. A NULL here marks the task as unfinished.
        /// </summary>
        public const string FN_TL_ERROR_CODE = "ResultTaskCode";
        public const string FN_TL_MESSAGES = "TaskMessages";
        #endregion Const

        // объект для установки блокировок ресурса при записи прогресса выполнения сценариев и
        // задач в файле лога
        private object _syncReadWriteOps;

        // экземпляр класса типа DBComponent. В основном для выполнения операций с Sqlite
        // наипример ExecuteCommand
        private DBComponent _dbComponent;

        #region private functions XTR for DBComponent class
        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="dbComponent">ссылка на DBComponent для выполнения команд по работе с базой данных </param>
        /// <param name="syncReadWriteOps">объект для установки блокировок ресурса при записи прогресса выполнения сценариев и
        /// задач в файле лога</param>
        public ServiceLog(DBComponent dbComponent, object syncReadWriteOps)
        {
            // The lock object is supplied by the caller, so the same object can guard log writes
            // made elsewhere.
            _syncReadWriteOps = syncReadWriteOps;
            _dbComponent = dbComponent;
        }
        #endregion


        /// <summary>
        /// Метод позвращает инфо о выполнении сценария по его id записи
        /// </summary>
        /// <param name="execRowId">id записи</param>
        /// <returns>информация о записи лога</returns>
        public ScenarioServiceLogItem GetScenarioServiceLogItem(int execRowId)
        {
            string query = ScenarioServiceLogItemHelper.GetSelectOneRowQuery(execRowId);
            List<ScenarioServiceLogItem> ssli = DBComponent.Instance.GetObjectsByQuery<
                ScenarioServiceLogItem, ScenarioServiceLogItemHelper>(query);

            ScenarioServiceLogItem ssliRez = null;
            // Null when the query returns no list or no rows. Only the first row is used.
            if (ssli != null && ssli.Count > 0)
            {
                ssliRez = ssli[0];
            }
            return ssliRez;
        }
        /// <summary>
        /// Метод возвращает список записей с информацией о запусках сценариев
        /// с указанными параметрами
        /// При задании параметра > 0 выборка уточнятся до указанного параметра
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="scenarioId"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <returns></returns>
        public List<ScenarioServiceLogItem> GetScenarioServiceLogItems(int serverId, int
            scenarioId, DateTime? fromDate, DateTime? toDate)
        {
            List<ScenarioServiceLogItem> ssliRez = null;
            string query = new ScenarioServiceLogItemHelper().GetSelectQuery(serverId, scenarioId, fromDate, toDate);

           ssliRez =  DBComponent.Instance.GetObjectsByQuery<
                ScenarioServiceLogItem, ScenarioServiceLogItemHelper>(query);
            return ssliRez;
        }
        /// <summary>
        /// Метод возвращает список с информацией о задачах
        /// выполненных в рамках сценария
        /// </summary>
        /// <param name="execRowId">id записи о выполнении сценария</param>
        /// <param name="sortByDesc">направление сортировки по ID.
        /// true - по убыванию.</param>
        /// <returns>список с информацией о задачах(может быть <c>null</c>)</returns>
        public List<TaskServiceLogItem> GetTaskServiceLogItems(int execRowId, bool
           sortByDesc = true)
        {
            List<TaskServiceLogItem> tsliRez = null;
            string query = TaskServiceLogItemHelper.GetSelectQuery(execRowId, sortByDesc);

            tsliRez = DBComponent.Instance.GetObjectsByQuery<TaskServiceLogItem, TaskServiceLogItemHelper>(query);
            return tsliRez;
        }
        /// <summary>
        /// Метод возвращает информацию о выполнении задачи
        /// по id записи
        /// </summary>
        /// <param name="execTaskRowId">id записи о выполнении задачи</param>
        /// <returns>информация о выполнении задачи(может быть <c>null</c>)</returns>
        public TaskServiceLogItem GetTaskServiceLogItem(int execTaskRowId)
        {
            string query = TaskServiceLogItemHelper.GetTaskLogItemQuery(execTaskRowId);
            List<TaskServiceLogItem> rez =
                DBComponent.Instance.GetObjectsByQuery<TaskServiceLogItem, TaskServiceLogItemHelper>(query);
            TaskServiceLogItem tsliRez = null;
            if (rez != null && rez.Count > 0)
            {
                tsliRez = rez[0];
            }
            return tsliRez;
        }
        /// <summary>
        /// Метод возвращает сообщения, выведенные задачей
        /// при выполнении сценария
        /// </summary>
        /// <param name="execRowId">id записи о выполнении сценария</param>
        /// <param name="taskLineNumber">номер задачи в сценарии</param>
        /// <param name="dbName">имя БД задачи</param>
        /// <returns>информация о выводе сообщений задачи(может быть <c>null</c>)</returns>
        public TaskOutputInfo GetTaskOutput(int execRowId, int taskLineNumber, string dbName)
        {
            string query = TaskOutputTableHelper.GetTaskOutputQuery(execRowId, taskLineNumber, dbName);

            List<TaskOutputInfo> rez = DBComponent.Instance.GetObjectsByQuery<TaskOutputInfo, 
                TaskOutputTableHelper>(query);

            // Stays null when the query returns no list or no rows.
            TaskOutputInfo toiRez = null;
            if (rez != null && rez.Count > 0)
            {
                toiRez = new TaskOutputInfo();
                toiRez.ExecRowID = rez[0].ExecRowID;
                toiRez.TaskLineNumber = rez[0].TaskLineNumber;
                // Each result row holds one message. The rows are folded into a single object
                // whose ExecRowID and line number come from the first row. With 3 rows, Messages
                // has length 3, in query order.
                toiRez.Messages = new string[rez.Count];

                for (int i = 0; i < rez.Count; i++)
                {
                    toiRez.Messages[i] = rez[i].Message;
                }
            }
            return toiRez;
        }

		/// <summary>
		/// Метод возвращает информацию о последнем запуске сценария на сервере
		/// </summary>
		/// <param name="scenarioId">ID сценария</param>
		/// <returns>Информация о последнем запуске сценария на сервере</returns>
		public ScenarioServiceLogItem GetLastServiceLogItemForScenario(int scenarioId)
		{
			ScenarioServiceLogItem rez = null;
			string query = new ScenarioServiceLogItemHelper().GetLastScenarioServiceLogItemQuery(scenarioId);

			var items = DBComponent.Instance.GetObjectsByQuery<ScenarioServiceLogItem, ScenarioServiceLogItemHelper>(query);

			// Takes the last row, not the first. Which run counts as the latest therefore depends
			// on the row order the query returns.
			if (items != null && items.Count > 0)
				rez = items.Last();

			return rez;
		}

        public List<DatabaseServiceLogItem> GetDatabaseServiceLogItems(int mpId, string dbName, DateTime? dtFrom, DateTime? dtTo)
        {
            List<DatabaseServiceLogItem> rez = null;
            // The tuple order (mpId, name, from, to) must match how
            // DatabaseServiceLogHelper.GetSelectQuery unpacks it.
            rez = DBComponent.Instance.GetObjects<DatabaseServiceLogItem, DatabaseServiceLogHelper>(new Tuple<int, string, DateTime?, DateTime?>(mpId,dbName, dtFrom, dtTo));
            return rez;
        }

        public List<UnfinishedScenarioServiceLogItemInfo> GetAllUnfinishedScenarioInfo()
        {
            List<UnfinishedScenarioServiceLogItemInfo> rez = DBComponent.Instance.GetObjects<
                UnfinishedScenarioServiceLogItemInfo, UnfinishedScenarioServiceLogItemTableHelper>(null);
            return rez;
        }
        public UnfinishedTaskServiceLogItemInfo GetAllUnfinishedTaskInfo(int scenarioExecRowId)
        {
            List<UnfinishedTaskServiceLogItemInfo> li = null;
            UnfinishedTaskServiceLogItemInfo rez = null;
            li = DBComponent.Instance.GetObjects<UnfinishedTaskServiceLogItemInfo, UnfinishedTaskServiceLogItemTableHelper>(
                scenarioExecRowId);
            // Only the first matching row is returned. The result is null when there is none.
            if (li != null && li.Count > 0)
            {
                rez = li[0];
            }
            return rez;
        }
        /// <summary>
        /// Метод добавляет запись об старте сценария
        /// </summary>
        /// <param name="serverId">связанный сервер</param>
        /// <param name="scenarioId">сценарий</param>
        /// <returns>id записи с информацией</returns>
        public int StartNewScenario(int serverId, int scenarioId, bool startBySchedule)
        {
            int lastInsRowID = 0;
            // The lock keeps other inserts that use the same lock from running between this INSERT
            // and GetLastInsertRowId, which would otherwise return the other insert's row id.
            lock (_syncReadWriteOps)
            {
                string dtDb = ScenarioServiceLogItemHelper.GetSQLiteDateAsString(DateTime.Now);
                // Convert.ToInt32 stores the schedule flag as 1 or 0. The start date is written as
                // a quoted text literal.
                string insScenarioStartQuery = string.Format("INSERT INTO {0} ({1}, {2}, {3}, {4}) VALUES ({5}, {6}, '{7}', {8})",
                                                         SCENARIOS_LOG_TABLE_NAME, FN_SL_SERVER_ID, FN_SL_SCENARIO_ID,
                                                         FN_SL_SRART_DATE, FN_SL_LAUNCHED_BY_SCHEDULE, serverId, scenarioId, dtDb, Convert.ToInt32(startBySchedule));

                int res = _dbComponent.ExecuteCommand(insScenarioStartQuery, SmError.ServiceLogScenarioAddError, true, false);
                // Any affected-row count of one or more counts as success. Zero raises
                // ServiceLogScenarioAddError.
                if (res >= 1)
                {
                    lastInsRowID = _dbComponent.GetLastInsertRowId();
                }
                else
                {
                    ConfigDBException.Throw(SmError.ServiceLogScenarioAddError);
                }
            }
            return lastInsRowID;
        }
        /// <summary>
        /// Метод обновляет запись об окончании сценария
        /// </summary>
        /// <param name="idRecord">id записи с информацией</param>
        /// <param name="errorCode">код результата</param>
        public void FinishScenario(int idRecord, ServiceLogScenarioError errorCode)
        {
            string dtDb = ScenarioServiceLogItemHelper.GetSQLiteDateAsString(DateTime.Now);
            // Setting the result code in this UPDATE is what removes the run from the unfinished
            // queries.
            string finScenarioQuery = string.Format("UPDATE {0} SET {1}='{2}', {3}={4} WHERE {5}={6} ",
                                                    SCENARIOS_LOG_TABLE_NAME, FN_SL_END_DATE, dtDb, FN_SL_RESULT, (int)errorCode,
                                                    FN_CL_ID, idRecord);
            int res = _dbComponent.ExecuteCommand(finScenarioQuery, SmError.ServiceLogScenarioUpdateError, true, false);
            // Exactly one row must match the id. An unknown id updates nothing and raises
            // ServiceLogScenarioUpdateError.
            if (res != 1)
            {
                ConfigDBException.Throw(SmError.ServiceLogScenarioUpdateError);
            }
        }

        /// <summary>
        /// Scenarios are closed first, then tasks. Both updates touch only rows whose result code
        /// is NULL and set it to StopWithError. The end date stays unset on these rows.
        /// </summary>
        public void FinishWithErrorAllUnfinishedScenarios(out int updatedScenarios, out int updatedTasks )
        {
            updatedScenarios = FinishWithErrorAllUnfinishedScenarios();
            updatedTasks = FinishWithErrorAllUnfinishedTasks();
        }
        /// <summary>
        /// Метод удаляет записи из лога выполнения задач и сценариев, которые
        /// старше указанного срока
        /// </summary>
        /// <param name="timeOfLifeInMonth">время жизни записи лога в месяцах</param>
        /// <returns>количество удаленных записей</returns>
        public int DeleteOldRecords(int timeOfLifeInMonth)
        {
            // отступили timeOfLifeInMonth месяцев назад 
            DateTime oldDate = DateTime.Now.AddMonths(-timeOfLifeInMonth);
            //сиквале формат даты в строку
            string oldDateSql = oldDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

            // date() compares calendar days only and ignores the time of day. With 3, rows that
            // started before the day three months ago are deleted, and rows from that day are
            // kept. AddMonths clamps the day, so day 31 minus one month gives the last day of a
            // shorter month. Zero deletes rows that started before today. A negative value moves
            // the cutoff into the future.
            string delQuery = string.Format("DELETE FROM {0} WHERE date({1}) < date('{2}')",
                SCENARIOS_LOG_TABLE_NAME, FN_SL_SRART_DATE, oldDateSql);

            int res = _dbComponent.ExecuteCommand(delQuery, SmError.ServiceLogRemoveOldRecords, true, false);

            return res;
        }

        /// <summary>
        /// Метод возвращает количество не завершенных сценариев в логах
        /// </summary>
        /// <returns>Количество не завершенных сценариев в логах</returns>
        public int GetUnfinishedScenariosCount()
        {
            // Unfinished means a NULL result code, not a NULL end date.
            string query = string.Format("SELECT count(*) from {0} where {1} is null",
                SCENARIOS_LOG_TABLE_NAME, FN_SL_RESULT);

            int cnt = _dbComponent.ExecuteCommand(query, SmError.Error, false, true);
            return cnt;
        }

        /// <summary>
        /// Метод очишает лог во выполнению сценариев
        /// </summary>
        /// <returns>количество удаленных записей </returns>
        public int ClearScenariosLog()
        {
            string query = string.Format("DELETE from {0}", SCENARIOS_LOG_TABLE_NAME);            
            int count = _dbComponent.ExecuteCommand(query, SmError.Error, false, false);
            return count;
        }
        /// <summary>
        /// Метод возвращает количество записей в логе сценариев
        /// </summary>
        /// <returns>Количество записей в логе сценариев</returns>
        public int GetRecordsCountInScenariosLog()
        {
            string query = string.Format("SELECT count(*) from {0}",SCENARIOS_LOG_TABLE_NAME); 
            int count = _dbComponent.ExecuteCommand(query, SmError.Error, false, true);
            return count;
        }

        #region private functions XTR for ClosedProgramm
        private int FinishWithErrorAllUnfinishedScenarios()
        {
            //пометим все подвисшие остановленым сообщением
            string upQueryScenarios = string.Format("UPDATE {0} SET {1}={2} WHERE {1} is null ",
                                           SCENARIOS_LOG_TABLE_NAME, FN_SL_RESULT, (int)ServiceLogScenarioError.StopWithError);
            int res = _dbComponent.ExecuteCommand(upQueryScenarios, SmError.ServiceLogUpdateUnfinishedScenariosError, true, false);
            return res;
        }
        #endregion


        #region task progress log methods

        /// <summary>
        /// Метод добавляет запись об старте задачи
        /// </summary>
        /// <param name="execScenarioRowId">id записи о старте сценария</param>
        /// <param name="taskId">связанная задача</param>
        /// <param name="taskLineNumber">номер задачи в списке сценария</param>
        /// <returns>id записи с информацией</returns>
        public int StartNewTask(int execScenarioRowId, int taskId, int taskLineNumber, string databaseName)
        {
            int lastInsTaskID = 0;
            // Same lock as in StartNewScenario, so no other guarded insert can run between this
            // INSERT and reading its row id.
            lock (_syncReadWriteOps)
            {
                string dtDb = ScenarioServiceLogItemHelper.GetSQLiteDateAsString(DateTime.Now);
                // A null name is stored as empty text. Single quotes are doubled for the SQL
                // literal, so a'b becomes a''b.
                string dbNameForSql = (databaseName ?? string.Empty).Replace("'", "''");
                string insTaskStartQuery = string.Format("INSERT INTO {0} ({1}, {2}, [{3}], {4}, {5}) VALUES ({6}, {7}, {8}, '{9}', '{10}')",
                                           TASK_LOG_TABLE_NAME, FN_EXEC_SCENARIO_ROW_ID, FN_TL_TASK_ID, FN_TL_LINENUMBER,
                                           FN_TL_DBNAME, FN_TL_START,execScenarioRowId, taskId, taskLineNumber,
                                          dbNameForSql, dtDb);
                int res = _dbComponent.ExecuteCommand(insTaskStartQuery, SmError.ServiceLogTaskAddError, true, false);
                if (res == 1)
                {
                    lastInsTaskID = _dbComponent.GetLastInsertRowId();
                }
                else
                {
                    ConfigDBException.Throw(SmError.ServiceLogTaskAddError);
                }
            }
            return lastInsTaskID;
        }
        /// <summary>
        /// Метод обновляет запись об окончании задачи
        /// </summary>
        /// <param name="recordId">id записи с информацией</param>
        /// <param name="errorCode">код результата</param>
        public void FinishTask(int recordId, ServiceLogTaskError errorCode)
        {
            string dtDb = ScenarioServiceLogItemHelper.GetSQLiteDateAsString(DateTime.Now);
            string finScenarioQuery = string.Format("UPDATE {0} SET {1}='{2}', {3}={4} WHERE {5}={6} ",
                                                    TASK_LOG_TABLE_NAME, FN_TL_END, dtDb, FN_TL_ERROR_CODE,
                                                    (int)errorCode, FN_EXEC_TASK_ROW_ID, recordId);
            int res = _dbComponent.ExecuteCommand(finScenarioQuery, SmError.ServiceLogTaskUpdateError, true, false);
            if (res != 1)
            {
                ConfigDBException.Throw(SmError.ServiceLogTaskUpdateError);
            }
        }

        /// <summary>
        /// Метод обновляет записи о вывод сообщений задачи
        /// </summary>
        /// <param name="recordId">id записи с информацией</param>
        /// <param name="messages">текст сообщений задачи</param>
        public void UpdateTaskMessages(int recordId, string messages)
        {
            //запись сообщений задачи
            string strForSql = messages.Replace("'", "''");
            string finScenarioQuery = string.Format("UPDATE {0} SET {1}='{2}'  WHERE {3}={4} ",
                                                    TASK_LOG_TABLE_NAME, FN_TL_MESSAGES, strForSql, FN_EXEC_TASK_ROW_ID, recordId);
            int res = _dbComponent.ExecuteCommand(finScenarioQuery, SmError.ServiceLogTaskUpdateError, true, false);
            if (res != 1)
            {
                ConfigDBException.Throw(SmError.ServiceLogTaskUpdateError);
            }
        }

        private int FinishWithErrorAllUnfinishedTasks()
        {
            //пометим все подвисшие остановленым сообщением
            string upQueryScenarios = string.Format("UPDATE {0} SET {1}={2} WHERE {1} is null ",
                                           TASK_LOG_TABLE_NAME, FN_TL_ERROR_CODE, Convert.ToInt32(ServiceLogScenarioError.StopWithError));
            int res = _dbComponent.ExecuteCommand(upQueryScenarios, SmError.ServiceLogUpdateUnfinishedScenariosError, true, false);
            return res;
        }

        /// <summary>
        /// Метод возвращает количество не завершенных задач в логах
        /// </summary>
        /// <returns>Количество не завершенных задач в логах</returns>
        public int GetUnfinishedTasksCount()
        {
            string query = string.Format("SELECT count(*) from {0} where {1} is null",
                TASK_LOG_TABLE_NAME, FN_TL_ERROR_CODE);

            int cnt = _dbComponent.ExecuteCommand(query, SmError.Error, false, true);
            return cnt;
        }
        /// <summary>
        /// Метод очищает лог выполнения задач
        /// </summary>
        /// <returns>количество удаленных записей</returns>
        public int ClearTasksLog()
        {
            string query = string.Format("DELETE from {0}", TASK_LOG_TABLE_NAME);
            int count = _dbComponent.ExecuteCommand(query, SmError.Error, false, false);
            return count;
        }
        /// <summary>
        /// Метод возвращает количество записей в логе задач
        /// </summary>
        /// <returns>Количество записей в логе задач</returns>
        public int GetRecordsCountInTasksLog()
        {
            string query = string.Format("SELECT count(*) from {0}", TASK_LOG_TABLE_NAME);
            int count = _dbComponent.ExecuteCommand(query, SmError.Error, false, true);
            return count;
        }
        #endregion task progress log methods
    }
}
