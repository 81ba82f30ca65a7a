/*
 * Runs the disconnect of a server infobase in a fixed order. Disconnect starts or reuses ras,
 * finds the cluster and infobase through rac, and records the prior lock state. It then saves a
 * recovery record, sets the lock, waits for sessions and terminates the rest. Restore puts the
 * saved state back only when SetLock has succeeded, then removes the recovery record. _rac,
 * _previousState and _lockSet link the two calls, so Restore does nothing until Disconnect has
 * reached SetLock. Dispose stops only a ras process that this object started itself.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	/// <summary>
	/// Locks a server infobase in the 1C cluster through rac and ras, waits for
	/// sessions to end, terminates the remaining ones and restores the previous
	/// lock state afterwards.
	/// </summary>
	internal class OneCClusterDisconnector : IDisposable
	{
		const int DEFAULT_AGENT_PORT = 1540;
		/// <summary>
		/// Extra minutes added to the lock period beyond the wait and the timeout; see the worked
		/// span in SetLock.
		/// </summary>
		const int LOCK_RESERVE_MINUTES = 60;
		const int DEFAULT_LOCK_SPAN_MINUTES = 1440;
		/// <summary>
		/// Counted from _lockStart, not from the moment the waiting ends.
		/// </summary>
		const int GRACE_SECONDS = 120;
		const int WAIT_POLL_SECONDS = 30;
		const int GRACE_POLL_SECONDS = 15;
		const int TERMINATE_ATTEMPTS = 3;
		const int TERMINATE_PAUSE_SECONDS = 5;
		const int SLEEP_STEP_MS = 500;

		private readonly Task1CDtUploadParams _params;
		private readonly string _platformBinPath;
		private readonly int _taskId;
		private readonly int _execTaskRowId;
		private readonly IOneCTaskLog _log;
		private readonly Func<bool> _isCanceled;

		private RasHost _ras;
		private RacClusterAdmin _rac;
		private OneCInfobaseLockState _previousState;
		private DateTime _lockStart;
		private bool _lockSet;
		private bool _changeMessage;
		/// <summary>
		/// Zero when no record was saved or after it has been deleted; DeleteRecoveryAction skips
		/// any value of zero or less.
		/// </summary>
		private int _recoveryActionId;

		public OneCClusterDisconnector(Task1CDtUploadParams taskParams, string platformBinPath,
			int taskId, int execTaskRowId, IOneCTaskLog log, Func<bool> isCanceled)
		{
			_params = taskParams;
			_platformBinPath = platformBinPath;
			_taskId = taskId;
			_execTaskRowId = execTaskRowId;
			_log = log;
			_isCanceled = isCanceled;
		}

		/// <summary>
		/// Locks the infobase and terminates active sessions. Returns true once
		/// no sessions remain. False means sessions remain or the task was cancelled.
		/// </summary>
		public bool Disconnect()
		{
			string agentAddress;
			// agentAddress stays null when an already running ras is used; here it only feeds the
			// mismatch description.
			string rasAddress = StartRas(out agentAddress);

			_rac = new RacClusterAdmin(
				OneCPlatformLocator.GetExePath(_platformBinPath, "rac.exe"),
				rasAddress, _params.ClusterUser, _params.ClusterPassword,
				_params.UserName, _params.UserPassword, _isCanceled);

			RacBlock cluster = _rac.FindCluster(_params.ServerPort, _params.ServerName);

			Info("UP1C_CLUSTER", "Кластер: {0} ({1}:{2})",
				cluster.Get("name"), cluster.Get("host"), cluster.Get("port"));

			string mismatch = RacClusterAdmin.GetPortMismatchText(
				cluster, _params.ServerPort, _params.ServerName,
				RacClusterAdmin.DescribeRas(_params, rasAddress, agentAddress));

			// A non-null text aborts the run before any lock state is read or changed.
			if (mismatch != null)
				throw new RacException(mismatch);

			_rac.FindInfobase(_params.InfobaseName);

			// Captured before any change, so both Restore and the recovery record can return the
			// infobase to the state it was found in.
			_previousState = _rac.ReadLockState();

			Info("UP1C_LOCK_PREV", "Прежнее состояние базы: запрет сеансов {0}, запрет регламентных заданий {1}",
				OnOffText(_previousState.SessionsDeny), OnOffText(_previousState.ScheduledJobsDeny));

			if (_previousState.SessionsDeny)
			{
				Info("UP1C_LOCK_ALREADY", "База уже заблокирована администратором: на время выгрузки ставится код из задачи, в конце вернутся его код и сообщение.");
			}

			// When this is false, SetLock passes null as the message, so rac leaves the infobase
			// message untouched.
			_changeMessage = RacClusterAdmin.CanChangeLockMessage(
				_previousState, _params.UserMessage, _params.PermissionCode);

			if (!_changeMessage)
			{
				Info("UP1C_WARN_MESSAGE_ANSI",
					"Сообщение пользователям не передаётся: в нём или в прежнем сообщении базы есть символы, "
					+ "которых нет в кодировке Windows для программ, не поддерживающих Юникод (кодовая страница {0}), и rac получил бы вместо них знаки «?». "
					+ "Блокировка ставится, сообщение базы остаётся прежним.",
					Encoding.Default.CodePage);
			}

			// Saved before the lock is set, so startup recovery can lift the lock if the process
			// dies after SetLock. A failed save is only logged and does not stop the disconnect.
			SaveRecoveryAction();

			SetLock();

			return WaitForSessions();
		}

		/// <summary>
		/// Returns previous lock state. Safe to call multiple times and
		/// re-tries even after disconnect failure, since the lock is harmful.
		/// </summary>
		public void Restore()
		{
			// Nothing is restored unless SetLock completed. After a successful restore _lockSet is
			// false, so repeated calls return here.
			if (_rac == null || _previousState == null || !_lockSet)
				return;

			try
			{
				_rac.RestoreLock(_previousState);

				// Cleared as soon as the rac call succeeds, so later calls stop at the guard.
				_lockSet = false;

				Info("UP1C_LOCK_RESTORED", "Прежнее состояние базы возвращено: запрет сеансов {0}, запрет регламентных заданий {1}",
					OnOffText(_previousState.SessionsDeny), OnOffText(_previousState.ScheduledJobsDeny));

				DeleteRecoveryAction();
			}
			catch (Exception ex)
			{
				// On failure _lockSet stays true and the recovery record is kept, so a later
				// Restore call or the next service start can try again.
				Error("UP1C_ERR_RESTORE", "Не удалось вернуть прежнее состояние базы: {0}. Блокировка снимется при следующем запуске службы либо истечёт сама.", ex.Message);
			}
		}

		public void Dispose()
		{
			if (_ras != null)
			{
				_ras.Dispose();
				_ras = null;
			}
		}

		private string StartRas(out string agentAddress)
		{
			agentAddress = null;

			// In this mode _ras stays null, so Dispose never stops an externally started ras.
			if (_params.RasMode == OneCRasMode.Existing)
			{
				if (string.IsNullOrEmpty(_params.RasAddress))
					throw new RacException("Выбран работающий ras, но его адрес не задан.");

				Info("UP1C_RAS_EXISTING", "Используется работающий ras: {0}", _params.RasAddress);

				return _params.RasAddress;
			}

			agentAddress = GetAgentAddress();

			_ras = new RasHost();

			string rasAddress = _ras.Start(
				OneCPlatformLocator.GetExePath(_platformBinPath, "ras.exe"), agentAddress);

			if (!string.IsNullOrEmpty(_ras.JobAssignError))
				Info("UP1C_WARN_JOB_RAS", "Процесс ras не удалось связать со службой ({0}): если службу снять, он продолжит работать.",
					_ras.JobAssignError);

			Info("UP1C_RAS_STARTED", "Запущен ras на {0}, агент кластера {1}", rasAddress, agentAddress);

			return rasAddress;
		}

		private string GetAgentAddress()
		{
			if (!string.IsNullOrEmpty(_params.AgentAddress))
				return _params.AgentAddress;

			// The agent is assumed to sit one port below the cluster port. For example, ServerPort
			// 1541 gives 1540, and a port of zero or less falls back to 1540.
			int agentPort = _params.ServerPort > 0
				? _params.ServerPort - 1
				: DEFAULT_AGENT_PORT;

			return string.Format("{0}:{1}", _params.ServerName, agentPort);
		}

		private void SetLock()
		{
			DateTime now = DateTime.Now;

			// With WaitMinutes 10 the lock starts ten minutes from now, giving users time to
			// leave. With zero or less it starts one minute in the past, so it takes effect at
			// once.
			_lockStart = _params.WaitMinutes > 0
				? now.AddMinutes(_params.WaitMinutes)
				: now.AddMinutes(-1);

			// The period is measured from now, not from _lockStart. For example, WaitMinutes 10
			// and TimeoutMinutes 30 give 10+60+30 = 100 minutes. With TimeoutMinutes 0 they give
			// 10+60+1440 = 1510 minutes.
			int span = _params.WaitMinutes + LOCK_RESERVE_MINUTES
				+ (_params.TimeoutMinutes > 0 ? _params.TimeoutMinutes : DEFAULT_LOCK_SPAN_MINUTES);

			DateTime lockEnd = now.AddMinutes(span);

			_rac.SetLock(_lockStart, lockEnd,
				_changeMessage ? (_params.UserMessage ?? string.Empty) : null,
				_params.PermissionCode, _params.DenyScheduledJobs);

			// Set only after rac.SetLock returns; if that call throws, Restore will skip.
			_lockSet = true;

			if (_lockStart > now)
				Info("UP1C_LOCK_SET_LATER", "Блокировка назначена на {0:HH:mm:ss} (через {1} мин), период до {2:HH:mm:ss}. Регламентные задания: {3}",
					_lockStart, _params.WaitMinutes, lockEnd,
					_params.DenyScheduledJobs ? "запрещены" : "не трогаем");
			else
				Info("UP1C_LOCK_SET_NOW", "Блокировка установлена сразу, период до {0:HH:mm:ss}. Регламентные задания: {1}",
					lockEnd,
					_params.DenyScheduledJobs ? "запрещены" : "не трогаем");
		}

		private bool WaitForSessions()
		{
			// The first phase lasts as long as the delayed lock start. With WaitMinutes 0 the loop
			// body never runs.
			DateTime waitUntil = DateTime.Now.AddMinutes(_params.WaitMinutes);
			string lastReport = null;

			List<RacBlock> sessions = _rac.ListSessions();

			while (sessions.Count > 0 && DateTime.Now < waitUntil && !IsCanceled())
			{
				lastReport = ReportSessions(sessions, lastReport);

				Sleep(WAIT_POLL_SECONDS, waitUntil);

				sessions = _rac.ListSessions();
			}

			if (sessions.Count > 0 && !IsCanceled())
			{
				// For an immediate lock, _lockStart is one minute in the past, so the grace ends
				// about 60 seconds after the lock was set. If the grace end has already passed,
				// this phase is skipped.
				DateTime graceEnd = _lockStart.AddSeconds(GRACE_SECONDS);

				if (graceEnd > DateTime.Now)
				{
					Info("UP1C_GRACE", "Ждём, пока конфигурация закроет сеансы сама: до {0:HH:mm:ss}", graceEnd);

					while (sessions.Count > 0 && DateTime.Now < graceEnd && !IsCanceled())
					{
						lastReport = ReportSessions(sessions, lastReport);

						Sleep(GRACE_POLL_SECONDS, graceEnd);

						sessions = _rac.ListSessions();
					}
				}
			}

			// Returns true only when no sessions remain. A cancellation with sessions still open
			// returns false without terminating any.
			if (sessions.Count == 0 || IsCanceled())
				return sessions.Count == 0;

			return TerminateSessions(sessions);
		}

		private bool TerminateSessions(List<RacBlock> sessions)
		{
			// Up to three rounds. Each round tries every listed session, pauses five seconds and
			// lists the sessions again. Cancellation is checked only between rounds, and the pause
			// itself does not react to it.
			for (int attempt = 1; attempt <= TERMINATE_ATTEMPTS && sessions.Count > 0 && !IsCanceled(); attempt++)
			{
				foreach (RacBlock session in sessions)
				{
					string sessionId = session.Get("session");

					try
					{
						_rac.TerminateSession(sessionId, _params.UserMessage);

						Info("UP1C_SESSION_TERMINATED", "Завершён сеанс: {0}", RacClusterAdmin.DescribeSession(session));
					}
					catch (Exception ex)
					{
						// A failed termination is logged and the loop goes on to the remaining
						// sessions.
						Error("UP1C_ERR_TERMINATE", "Не удалось завершить сеанс {0}: {1}",
							RacClusterAdmin.DescribeSession(session), ex.Message);
					}
				}

				System.Threading.Thread.Sleep(TERMINATE_PAUSE_SECONDS * 1000);

				sessions = _rac.ListSessions();
			}

			if (sessions.Count == 0)
				return true;

			Error("UP1C_ERR_SESSIONS_LEFT", "В базе остались сеансы: {0}", sessions.Count);

			foreach (RacBlock session in sessions)
				Error("UP1C_SESSION_LEFT", "    {0}", RacClusterAdmin.DescribeSession(session));

			return false;
		}

		/// <summary>
		/// Logs an active-session table; returns signature so the table is only
		/// written when it changes, not every poll interval.
		/// </summary>
		private string ReportSessions(List<RacBlock> sessions, string lastSignature)
		{
			// The signature is the session ids joined in list order, for example "a,b,". The same
			// sessions in a different order therefore count as a change and print the table again.
			StringBuilder signature = new StringBuilder();

			foreach (RacBlock session in sessions)
				signature.Append(session.Get("session")).Append(',');

			string sig = signature.ToString();

			if (sig == lastSignature)
				return lastSignature;

			Info("UP1C_SESSIONS", "Активных сеансов: {0}", sessions.Count);

			foreach (RacBlock session in sessions)
				Info("UP1C_SESSION", "    {0}", RacClusterAdmin.DescribeSession(session));

			return sig;
		}

		/// <summary>
		/// Writes data so the service can lift the lock if job is killed mid-flight.
		/// A failure to write it must not break the disconnect.
		/// </summary>
		private void SaveRecoveryAction()
		{
			// The record holds everything needed to reconnect without this object, including
			// credentials and a clone of the previous state. The agent address is computed even in
			// Existing mode.
			OneCClusterLockRecovery data = new OneCClusterLockRecovery
			{
				PlatformBinPath = _platformBinPath,
				ServerName = _params.ServerName,
				ServerPort = _params.ServerPort,
				AgentAddress = GetAgentAddress(),
				RasAddress = _params.RasAddress,
				RasMode = (int)_params.RasMode,
				InfobaseName = _params.InfobaseName,
				InfobaseUser = _params.UserName,
				InfobasePassword = _params.UserPassword,
				ClusterUser = _params.ClusterUser,
				ClusterPassword = _params.ClusterPassword,
				PreviousState = _previousState.Clone()
			};

			try
			{
				_recoveryActionId = DBComponent.DBComponent.Instance.AddRecoveryAction(
					"OneCClusterLock", _taskId, _execTaskRowId, data);
			}
			catch (Exception ex)
			{
				Error("UP1C_ERR_RECOVERY_SAVE", "Не удалось записать сведения для восстановления блокировки: {0}", ex.Message);
			}
		}

		private void DeleteRecoveryAction()
		{
			if (_recoveryActionId <= 0)
				return;

			try
			{
				DBComponent.DBComponent.Instance.DeleteRecoveryAction(_recoveryActionId);
				_recoveryActionId = 0;
			}
			catch (Exception ex)
			{
				Error("UP1C_ERR_RECOVERY_DELETE", "Не удалось убрать запись о блокировке: {0}", ex.Message);
			}
		}

		private void Sleep(int seconds, DateTime deadline)
		{
			// The wait is capped by the deadline and checks for cancellation every 500 ms. For
			// example, a 30-second sleep with the deadline 10 seconds away lasts about 10 seconds.
			DateTime until = DateTime.Now.AddSeconds(seconds);

			if (until > deadline)
				until = deadline;

			while (DateTime.Now < until && !IsCanceled())
				System.Threading.Thread.Sleep(SLEEP_STEP_MS);
		}

		private bool IsCanceled()
		{
			// A null callback means the task is never treated as cancelled.
			return _isCanceled != null && _isCanceled();
		}

		private static string OnOffText(bool value)
		{
			return value ? "включён" : "выключен";
		}

		/// <summary>
		/// Info and Error differ only in the error flag passed to the task log along with the key
		/// and fallback text.
		/// </summary>
		private void Info(string key, string fallback, params object[] args)
		{
			_log.Write(false, key, fallback, args);
		}

		private void Error(string key, string fallback, params object[] args)
		{
			_log.Write(true, key, fallback, args);
		}
	}
}
