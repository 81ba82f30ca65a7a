/*
 * Stores each object's schedule as one schedule row plus one trigger row per cron string, keyed by
 * object id and object type, through the DBComponent given to the constructor. Reading groups
 * trigger rows into ScheduleInfo objects, taking the enabled flag, XML form and descriptions from
 * the first row of each group. Writing replaces an object's schedule in a fixed order: delete its
 * rows from both tables, insert the schedule row, then insert one trigger per cron string. A
 * failed insert raises ConfigDBException carrying an SmError code.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data.Common;
using NLog;
using ScriptManagerServer.Core.DBComponent.TableHelpers;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent
{
	/// <summary>
	/// Исключение от БД конфигурации.
	/// Host не глотающий такие исключения способен уронить дальнейшее выполнение программы
	/// </summary>
	class ConfigDBException : Exception
	{
		/// <summary>
		/// Код ошибки
		/// </summary>
		public SmError ErrorCode;

		/// <summary>
		/// Дополнительные параметры
		/// </summary>
		public object Param;

		/// <summary>
		/// Builds the exception with an empty message, so callers identify the failure by ErrorCode
		/// and Param; this method never returns normally.
		/// </summary>
		public static void Throw(SmError err, Exception sourceException = null, object param = null)
		{
			var ex = new ConfigDBException("", sourceException)
			{
				ErrorCode = err,
				Param = param,
			};
			throw ex;
		}

		private ConfigDBException(string msg, Exception sourceException) : base(msg, sourceException)
		{

		}
	}
	class SchedulerDB
	{
		private DBComponent _dbComponent;

		public SchedulerDB(DBComponent dbComponent)
		{
			_dbComponent = dbComponent;
		}

		/// <summary>
		/// Возвращает информацию о всех включенных SSI сценариях
		/// </summary>
		public List<ScheduleInfo> GetAllEnabledScenarioScheduleInfo()
		{
			var res = new List<ScheduleInfo>();
			var q = ScheduleTableHelper.GetSelectQuery(0, ScheduleObjectType.None);
			var allTriggers = _dbComponent.GetObjectsByQuery<ScheduleTriggerInfo, ScheduleTableHelper>(q);
			if (allTriggers != null && allTriggers.Count > 0)
			{
				int curId = allTriggers[0].ObjectId;
				var curType = allTriggers[0].ObjectType;
				int firstPosInArray = 0;
				// The loop runs one step past the end so that the last group is flushed. A group
				// ends where ObjectId or ObjectType changes, so one object's rows must be adjacent
				// in the result. For ids 5,5,7, it flushes positions 0–1 at i=2 and position 2 at
				// i=3.
				for (int i = 0; i <= allTriggers.Count; i++)
				{
					if ((i == allTriggers.Count) || (allTriggers[i].ObjectId != curId) || (allTriggers[i].ObjectType != curType))
					{
						int count = (i - firstPosInArray);
						var portion = new ScheduleTriggerInfo[i-firstPosInArray];
						allTriggers.CopyTo(firstPosInArray, portion, 0, count);
						var SsiInfo = GetScheduleInfo(portion);
						if (SsiInfo != null && IsScheduleEnable(SsiInfo))
						{
							res.Add(SsiInfo);
						}
						if (i < allTriggers.Count)
						{
							curId = allTriggers[i].ObjectId;
							curType = allTriggers[i].ObjectType;
							firstPosInArray = i;
						}
					}
				}
			}
			return res;
		}

		public ScheduleInfo GetScheduleInfo(int objectId, ScheduleObjectType type)
		{
			var q = ScheduleTableHelper.GetSelectQuery(objectId, type);
			var triggers = _dbComponent.GetObjectsByQuery<ScheduleTriggerInfo, ScheduleTableHelper>(q);
			// An empty result gives an empty array, for which the array overload returns null.
			var ssi = GetScheduleInfo(triggers.ToArray());
			return ssi;
		}

		/// <summary>
		/// Переопределяет все тригирры и возвращает общее количество вставленных записей
		/// </summary>
		public int ReplaceTriggers(ScheduleInfo schedule)
		{
			// Deleting first keeps the re-insert from duplicating rows. The returned count covers
			// only inserted rows: one schedule row plus one per trigger.
			DeleteTriggersForObject(schedule.ObjectId, schedule.ObjectType);
			var count = AddNewSchedule(schedule);
			count += AddTrigersForScenario(schedule);
			return count;
		}

		public int DeleteScheduleForMaintenancePolicy(int mpId)
		{
			var q = ScheduleTableHelper.GetDeleteQueryForMaintenanePlan(mpId);
			var res = _dbComponent.ExecuteCommand(q, SmError.ScheduleAddScheduleError, true);
			return res;
		}

		public int DeleteScheduleForServer(int serverId)
		{
			var q = ScheduleTableHelper.GetDeleteQueryForServer(serverId);
			var res = _dbComponent.ExecuteCommand(q, SmError.ScheduleAddScheduleError, true);
			return res;
		}

		public int DeleteScheduleForScenario(int scenarioId)
		{
			var res = DeleteTriggersForObject(scenarioId, ScheduleObjectType.Scenario);
			return res;
		}

		public bool IsScheduleEnable(ScheduleInfo scheduleInfo)
		{
			bool res = false;
			if (scheduleInfo != null)
			{
				res = scheduleInfo.Enabled;
				// Only an enabled scenario schedule checks the maintenance policy linked to its
				// scenario, and that policy's IsActive decides the result. Without a policy, the
				// schedule's own flag stands.
				if (res && scheduleInfo.ObjectType == ScheduleObjectType.Scenario)
				{
					_dbComponent.GetScenarioInfo(scheduleInfo.ObjectId);
					var mp = _dbComponent.GetMaintenancePolicyByScenarioId(scheduleInfo.ObjectId);
					if (mp != null)
					{
						res = mp.IsActive;
					}
				}
			}
			return res;
		}

		public ScheduleInfo GetScheduleInfo(ScheduleTriggerInfo[] triggers)
		{
			ScheduleInfo res = null;
			// A null or empty array yields null, not an empty ScheduleInfo.
			if (triggers != null && triggers.Length > 0)
			{
				res = new ScheduleInfo(triggers[0].ObjectId, triggers[0].ObjectType);
				res.Enabled = triggers[0].Enabled;
				res.XmlForm = triggers[0].XmlForm;

				res.CronStrings = new List<string>();
				res.HumanDescription_Rus = triggers[0].HumanDescription_Rus;
				res.HumanDescription_Eng = triggers[0].HumanDescription_Eng;
				res.HumanDescription_Loc = triggers[0].HumanDescription_Loc;
				// Every row adds its cron string in array order; the other fields come from the
				// first row only.
				foreach (var trigger in triggers)
				{
					res.CronStrings.Add(trigger.CronString);
				}
			}
			return res;
		}

		public int AddTrigersForScenario(ScheduleInfo schedule)
		{
			int res = 0;
			foreach (var cs in schedule.CronStrings)
			{
				int rowsChanged = AddNewTrigger(schedule.ObjectId, schedule.ObjectType, cs);
				// AddNewTrigger throws unless exactly one row changed, so each completed iteration
				// adds one.
				if (rowsChanged > 0)
				{
					res++;
				}
			}
			return res;
		}

		private int AddNewSchedule(ScheduleInfo ssi)
		{
			var q = ScheduleTableHelper.GetInsertQueryToScheduleTable(ssi);

			var count = _dbComponent.ExecuteCommand(q, SmError.ScheduleAddScheduleError, true);
			// Exactly one inserted row is expected; any other count raises
			// ScheduleAddScheduleError.
			if (count != 1)
			{
				ConfigDBException.Throw(SmError.ScheduleAddScheduleError, null, null);
			}
			return count;
		}

		private int AddNewTrigger(int objectId, ScheduleObjectType type, string cronString)
		{
			var q = ScheduleTableHelper.GetInsertQueryToTriggersTable(objectId, type, cronString);

			var count = _dbComponent.ExecuteCommand(q, SmError.ScheduleAddTriggerError, true);
			if (count != 1)
			{
				ConfigDBException.Throw(SmError.ScheduleAddTriggerError, null, null);
			}
			return count;
		}

		private int DeleteTriggersForObject(int objectId, ScheduleObjectType type)
		{
			// Clears the schedule table, then the trigger table; the result is the sum of rows
			// removed from both.
			var q = ScheduleTableHelper.GetDeleteQuery(objectId, type);
			int count = _dbComponent.ExecuteCommand(q, SmError.ScheduleDeleteTriggersError, true);

			q = ScheduleTableHelper.GetDeleteQueryForTriggersTable(objectId, type);
			count += _dbComponent.ExecuteCommand(q, SmError.ScheduleDeleteTriggersError, true);
			return count;
		}
	}
}
