/*
 * Replays recovery records left in the database by interrupted uploads. OneCClusterLock records
 * reapply their saved lock state through ras and rac, and OneCFileCommand records rerun their
 * saved unlock command. A successful record is deleted and noted in its task's log. A failed one
 * is logged and kept for the next call until it is older than GiveUpDays, then dropped. Unreadable
 * records are deleted at once, unknown types are skipped but kept, and one record's exception does
 * not stop the rest.
 */
using System;
using System.Collections.Generic;
using NLog;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.DBComponent.TableHelpers;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	/// <summary>
	/// Lifts a cluster lock or a file infobase lock left behind by a killed
	/// service, if any. Safe to call when there is nothing to do.
	/// </summary>
	internal static class OneCRecoveryProcessor
	{
		/// <summary>
		/// After five days the record is dropped: by then the lock period has
		/// long expired by itself.
		/// </summary>
		private const int GiveUpDays = 5;

		/// <summary>
		/// If the record list cannot be read, the error is logged and the call returns without
		/// processing anything.
		/// </summary>
		public static void ProcessRecoveryActions(Logger log)
		{
			List<RecoveryActionInfo> actions;

			try
			{
				actions = DBComponent.DBComponent.Instance.GetRecoveryActions();
			}
			catch (Exception ex)
			{
				log.Error("Cannot read recovery actions: {0}", ex);
				return;
			}

			if (actions.Count == 0)
				return;

			log.Info("Recovery actions found: {0}", actions.Count);

			foreach (RecoveryActionInfo action in actions)
			{
				try
				{
					Process(action, log);
				}
				catch (Exception ex)
				{
					log.Error("Recovery action {0} ({1}) failed: {2}", action.Id, action.ActionType, ex);
				}
			}
		}

		private static void Process(RecoveryActionInfo action, Logger log)
		{
			if (string.Equals(action.ActionType, "OneCFileCommand", StringComparison.OrdinalIgnoreCase))
			{
				ProcessFileCommand(action, log);
				return;
			}

			if (!string.Equals(action.ActionType, "OneCClusterLock", StringComparison.OrdinalIgnoreCase))
			{
				log.Warn("Unknown recovery action type '{0}', skipped", action.ActionType);
				return;
			}

			// Without readable data or a saved previous state there is nothing to restore, so the
			// record is removed.
			OneCClusterLockRecovery data = DBComponent.DBComponent.ReadRecoveryData<OneCClusterLockRecovery>(action);

			if (data == null || data.PreviousState == null)
			{
				log.Warn("Recovery action {0}: data cannot be read, record removed", action.Id);
				Delete(action, log);
				return;
			}

			string error;

			if (RestoreClusterLock(data, out error))
			{
				log.Info("Recovery action {0}: infobase lock restored ({1})", action.Id, data.Describe());

				AppendToTaskLog(action, string.Format(
					"Блокировка информационной базы {0} снята при старте службы: выгрузка была прервана аварийно.",
					data.Describe()), false);

				Delete(action, log);

				return;
			}

			// A record created six days ago gives TotalDays of about 6, which is greater than 5,
			// so the message is extended and the record deleted. A record three days old is kept
			// for the next start.
			bool abandon = (DateTime.Now - action.Created).TotalDays > GiveUpDays;

			string message = string.Format(
				"Не удалось восстановить параметры информационной базы {0}: запрет сеансов - {1}, запрет регламентных заданий - {2}, период - {3}. Ошибка: {4}",
				data.Describe(),
				OnOffText(data.PreviousState.SessionsDeny),
				OnOffText(data.PreviousState.ScheduledJobsDeny),
				DescribePeriod(data.PreviousState),
				error);

			if (abandon)
				message += string.Format(" Попытки прекращены: записи больше {0} суток. Период блокировки сеансов к этому времени истёк сам, а запрет регламентных заданий сам не снимется - проверьте базу.",
					GiveUpDays);

			log.Error("Recovery action {0}: {1}", action.Id, message);

			AppendToTaskLog(action, message, true);

			if (abandon)
				Delete(action, log);
		}

		private static void ProcessFileCommand(RecoveryActionInfo action, Logger log)
		{
			OneCFileCommandRecovery data = DBComponent.DBComponent.ReadRecoveryData<OneCFileCommandRecovery>(action);

			if (data == null || string.IsNullOrEmpty(data.Command))
			{
				log.Warn("Recovery action {0}: data cannot be read, record removed", action.Id);
				Delete(action, log);
				return;
			}

			List<string> secrets = new List<string>();
			secrets.Add(data.Secret);

			// The command is masked with its saved secret before it reaches any log, while the
			// unmasked command is the one that runs.
			string maskedCommand = OneCProcessRunner.MaskSecrets(data.Command, secrets);

			string error;

			if (OneCFileDisconnector.RunCommand(data.Command, out error))
			{
				log.Info("Recovery action {0}: file infobase unlock command done ({1})", action.Id, data.Describe());

				AppendToTaskLog(action, string.Format(
					"База {0} разблокирована при старте службы: выгрузка была прервана аварийно. Команда: {1}",
					data.Describe(), maskedCommand), false);

				Delete(action, log);

				return;
			}

			bool abandon = (DateTime.Now - action.Created).TotalDays > GiveUpDays;

			string message = string.Format("Не удалось разблокировать базу {0}: {1}. Команда: {2}",
				data.Describe(), error, maskedCommand);

			if (abandon)
				message += string.Format(" Попытки прекращены: записи больше {0} суток. Если база осталась заблокированной, снимите блокировку сами - этой же командой.",
					GiveUpDays);

			log.Error("Recovery action {0}: {1}", action.Id, message);

			AppendToTaskLog(action, message, true);

			if (abandon)
				Delete(action, log);
		}

		/// <summary>
		/// Restores the previous blocking flags and period unconditionally.
		/// </summary>
		private static bool RestoreClusterLock(OneCClusterLockRecovery data, out string error)
		{
			error = null;

			RasHost ras = null;

			try
			{
				string rasAddress;

				// A saved ras is reused only in Existing mode and when its address was recorded.
				// Otherwise a temporary ras is started against the saved agent address and
				// disposed in finally.
				if (data.RasMode == (int)OneCRasMode.Existing && !string.IsNullOrEmpty(data.RasAddress))
				{
					rasAddress = data.RasAddress;
				}
				else
				{
					ras = new RasHost();

					rasAddress = ras.Start(
						OneCPlatformLocator.GetExePath(data.PlatformBinPath, "ras.exe"),
						data.AgentAddress);
				}

				// A null cancel callback means these rac calls cannot be cancelled.
				RacClusterAdmin rac = new RacClusterAdmin(
					OneCPlatformLocator.GetExePath(data.PlatformBinPath, "rac.exe"),
					rasAddress, data.ClusterUser, data.ClusterPassword,
					data.InfobaseUser, data.InfobasePassword, null);

				rac.FindCluster(data.ServerPort, data.ServerName);

				try
				{
					// A RacException here, or one of its subclasses, is taken as a missing
					// infobase and counts as success, so the record is deleted. Other exception
					// types fall through to the outer catch and count as failure.
					rac.FindInfobase(data.InfobaseName);
				}
				catch (RacException)
				{
					// База не найдена - восстанавливать нечего.
					return true;
				}

				// The saved state is applied whatever the infobase's current lock settings are.
				rac.RestoreLock(data.PreviousState);

				return true;
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return false;
			}
			finally
			{
				if (ras != null)
					ras.Dispose();
			}
		}

		/// <summary>
		/// Appends the result to the queued task's execution log.
		/// </summary>
		private static void AppendToTaskLog(RecoveryActionInfo action, string message, bool isError)
		{
			// Records without an execution row have no task log to append to.
			if (action.ExecTaskRowId <= 0)
				return;

			try
			{
				TaskServiceLogItem item = DBComponent.DBComponent.Instance.ServiceLog.GetTaskServiceLogItem(action.ExecTaskRowId);

				if (item == null)
					return;

				string line = HelpersFunc.WrapMessageTags(message, isError);

				// The new line is appended after a newline, keeping the earlier task messages.
				string updated = string.IsNullOrEmpty(item.TaskMessages)
					? line
					: item.TaskMessages + "\n" + line;

				DBComponent.DBComponent.Instance.ServiceLog.UpdateTaskMessages(action.ExecTaskRowId, updated);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// A failed delete is only logged, so the record stays and is processed again at the next
		/// call.
		/// </summary>
		private static void Delete(RecoveryActionInfo action, Logger log)
		{
			try
			{
				DBComponent.DBComponent.Instance.DeleteRecoveryAction(action.Id);
			}
			catch (Exception ex)
			{
				log.Error("Cannot delete recovery action {0}: {1}", action.Id, ex);
			}
		}

		private static string DescribePeriod(OneCInfobaseLockState state)
		{
			// A fixed word is shown when both period bounds are empty, instead of a bare
			// separator.
			if (string.IsNullOrEmpty(state.DeniedFrom) && string.IsNullOrEmpty(state.DeniedTo))
				return "пустой";

			return string.Format("{0} .. {1}", state.DeniedFrom, state.DeniedTo);
		}

		private static string OnOffText(bool value)
		{
			return value ? "включён" : "выключен";
		}
	}
}
