/*
 * Deletes aged data in four steps that RemoveObjects runs in a fixed order: service log records,
 * database-size records, sent messages older than seven days, and backup history on each server
 * that GetServerList returns. Each step catches its own exceptions, so a failure in one does not
 * stop the later ones. The first three steps report failures to the Windows event log as warnings,
 * while the backup step writes them to the console. Settings are read again in each step.
 */
using System;
using System.Diagnostics;
using NLog;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.SQLServerHelper;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
	class OldObjectsRemover
	{
		private const int TIME_TO_LIVE_FOR_SEND_MESSAGE_IN_DAYS = 7;
		private const int TIME_TO_LIVE_FOR_BACKUP_HISTORY_IN_MONTHS = 6;

		public void RemoveObjects(Logger log)
		{
			RemoveOldServiceLogRecords();
			RemoveOldDbSizeRecords();
            RemoveOldMessageToSendRecords();
			RemoveBackupHistory(log);
		}
		
		protected void RemoveOldServiceLogRecords()
		{
			try
			{
				var settings = Singleton<SettingsHelper>.Instance.GetSettings();
				// With no settings this step deletes nothing, rather than guessing a retention
				// period.
				if (settings != null)
				{
					DBComponent.DBComponent.Instance.ServiceLog.DeleteOldRecords(settings.TimeOfLifeServiceLogRecords);
				}
			}
			catch (Exception ex)
			{
				var msg = WinEventLogWriter.WINLOG_ERR_REMOVE_OLD_SERVICELOG_RECORDS;
				WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, msg, EventLogEntryType.Warning);
			}
		}

		protected void RemoveOldDbSizeRecords()
		{
			try
			{
				var settings = Singleton<SettingsHelper>.Instance.GetSettings();
				if (settings != null)
				{
					DBComponent.DBComponent.Instance.RemoveOldRecordsQuery(settings.TimeOfLifeDbSizeRecords);
				}
			}
			catch (Exception ex)
			{
				var msg = WinEventLogWriter.WINLOG_ERR_REMOVE_OLD_DBSIZE_RECORDS;
				WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, msg, EventLogEntryType.Warning);
			}
		}

		protected void RemoveOldMessageToSendRecords()
		{
			try
			{
				// The seven-day limit is fixed and does not come from the settings.
				DBComponent.DBComponent.Instance.RemoveOldSentMessageRecords(TIME_TO_LIVE_FOR_SEND_MESSAGE_IN_DAYS);
			}
			catch (Exception ex)
			{
				var msg = WinEventLogWriter.WINLOG_ERR_REMOVE_OLD_MSG_RECORDS;
				WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, msg, EventLogEntryType.Warning);
			}
		}

		protected void RemoveBackupHistory(Logger log)
		{
			// The cutoff date and script are built outside the try, so an exception here leaves
			// RemoveObjects.
			string date = GetBackHistiryCleanDate();
			
			log.Info("Clear backup log history from: " + date);				

			string query = Singleton<SQLScriptsMaster>.Instance.GetScript("ClearBackupHistory", date);

			log.Debug("Execute script: " + query);	

			try
			{
				var serverList = DBComponent.DBComponent.Instance.GetServerList();
				// An exception on one server ends the loop, so the remaining servers are skipped.
				foreach (var server in serverList)
				{
					SQLExecutor.ExecuteSqlScript(server, query, false);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		private static string GetBackHistiryCleanDate()
		{
			var settings = Singleton<SettingsHelper>.Instance.GetSettings();
			int months = TIME_TO_LIVE_FOR_BACKUP_HISTORY_IN_MONTHS;
			if (settings != null)
			{
				// Settings override the six-month default only when they are present.
				months = settings.TimeOfLifeBackupHisoryRecords;
			}

			DateTime timeBefore = DateTime.Now.AddMonths(-months);
			// The time of day is dropped, so the cutoff is midnight at the start of that day, with
			// month and day padded to two digits.
			string result = String.Format("{0}-{1:D2}-{2:D2}T00:00:00", timeBefore.Year,
				timeBefore.Month, timeBefore.Day);
			return result;
		}
	}
}
