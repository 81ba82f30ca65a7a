using System;
using System.Diagnostics;
using System.Threading;
using System.Text;
using System.IO;
using System.Collections.Generic;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	/// <summary>
	/// Disconnects users from a file-based infobase: runs an external disconnect command,
	/// reports who still holds the base and, as a last resort, closes its files and 1C processes.
	/// </summary>
	class OneCFileDisconnector : IDisposable
	{
		const int SETTLE_MS = 3000;
		const int KILL_WAIT_MS = 10000;
		const int COMMAND_TIMEOUT_SECONDS = 300;

		readonly Task1CDtUploadParams _params;
		readonly string _platformBinPath;
		readonly int _taskId;
		readonly int _execTaskRowId;
		readonly IOneCTaskLog _log;
		readonly OneCFileLocation _location;
		readonly bool _isAdministrator;
		Process _commandProcess;
		DateTime _commandStartedAt;
		bool _commandExitReported;
		OneCJobObject _job;
		int _recoveryActionId;             /* unlock command saved for startup recovery */
		string _lastSignature = null;
		bool _holdersErrorReported;        /* a failed query is reported once, not on every retry */
		bool _filesErrorReported;

		public OneCFileDisconnector(Task1CDtUploadParams taskParams, string platformBinPath, int taskId, int execTaskRowId, IOneCTaskLog log)
		{
			_params        = taskParams;
			_platformBinPath = platformBinPath;
			_taskId        = taskId;
			_execTaskRowId = execTaskRowId;
			_log           = log;
			_location      = OneCFileLocation.Resolve(taskParams.FileFolder);
			_isAdministrator = OneCFileInfobaseUsers.IsAdministrator();
		}

		public bool CommandStarted
		{
			get { return _commandProcess != null; }
		}

		public bool CommandRunning
		{
			get
			{
				try { return _commandProcess != null && !_commandProcess.HasExited; }
				catch (Exception) { return false; }
			}
		}

		/// <summary>Records the end of the disconnect command once, with its own duration.</summary>
		public void ReportCommandExit()
		{
			if (_commandProcess == null || _commandExitReported)
			{
				return;
			}
			try
			{
				if (!_commandProcess.HasExited)
				{
					return;
				}
				_commandExitReported = true;
				Info("UP1C_FILE_COMMAND_DONE", "Команда отключения пользователей завершилась через {0}, код {1}",
				     FormatDuration(GetCommandDuration()), _commandProcess.ExitCode);
			}
			catch (Exception) { }
		}

		/// <summary>Whether files and processes of the infobase can be forcibly closed.</summary>
		public bool ForceCloseAvailable
		{
			get { return _params.ForceCloseFiles && _location.IsLocal && _isAdministrator; }
		}

		/// <summary>Explains in the log whether an external close is possible and why not.</summary>
		public void ReportAvailability()
		{
			if (!_params.ForceCloseFiles)
			{
				Info("UP1C_FILE_WAIT_ONLY", "Принудительное завершение работы пользователей выключено: задача ждёт, пока они выйдут сами.");
			}
			else if (!_isAdministrator)
			{
				Info("UP1C_FILE_NO_RIGHTS", "Не хватает прав: учётная запись службы не администратор этой машины, принудительно отключить пользователей не удастся. Задача будет только ждать их выхода.");
			}
			else if (!_location.IsLocal)
			{
				Info("UP1C_FILE_NOT_LOCAL",
				     "Принудительное завершение работы пользователей недоступно: {0}. Принудительное отключение пользователей от файлов БД возможно с {1} (машина с DorvaFen). Ждём выхода пользователей и пытаемся выгрузить.",
				     _location.Reason, Environment.MachineName);
			}
			else
			{
				Info("UP1C_FILE_FORCE_READY", "Принудительное завершение работы пользователей доступно: каталог базы на машине службы, права администратора есть.");
			}
		}

		/// <summary>
		/// Reports who still holds the infobase. With onlyIfChanged, only when the holders changed.
		/// </summary>
		public void ReportHolders(bool onlyIfChanged)
		{
			List<OneCFileHolder> holders = GetHolders();
			List<OneCOpenFile> files = GetOpenFiles();

			string signature = GetSignature(holders, files);
			// The signature is compared before the empty check, so a change to "nothing holds the
			// base" is remembered and a later reappearance of the same holders is reported again.
			if (onlyIfChanged && signature == _lastSignature)
			{
				return;
			}
			// The signature is stored even on the first call without onlyIfChanged, so a later
			// call with onlyIfChanged stays quiet until something differs.
			_lastSignature = signature;

			if (holders.Count == 0 && files.Count == 0)
			{
				return;   /* nothing to say: the base is free */
			}

			Info("UP1C_FILE_HOLDERS", "БД удерживают: процессов {0}, открытых по сети файлов {1}", holders.Count, files.Count);
			int commandPid = GetCommandProcessId();
			foreach (OneCFileHolder holder in holders)
			{
				// The disconnect command itself may appear among the holders; it is marked so it
				// is not mistaken for a user.
				Info(null, "    процесс " + holder + (holder.ProcessId == commandPid ? " - команда отключения пользователей" : string.Empty));
			}
			foreach (string user in GetUsers(files))
			{
				Info(null, "    по сети: " + user);
			}
		}

		/// <summary>
		/// Last resort: closes network files and kills 1C processes on the local machine.
		/// Returns false when there was nothing to close.
		/// </summary>
		public bool ForceClose()
		{
			Info("UP1C_FILE_FORCE_START", "Время ожидания вышло: принудительно закрываем файлы базы и снимаем процессы 1С. Пользователи предупреждения не получат.");
			var closed = 0;

			/* files opened over the network first */
			string error;
			foreach (OneCOpenFile file in GetOpenFiles())
			{
				if (OneCFileInfobaseUsers.CloseNetworkFile(file.FileId, out error))
				{
					closed++;
					Info("UP1C_FILE_CLOSED", "    закрыт файл {0} (пользователь {1})", file.Path, file.UserName);
				}
				else if (!string.IsNullOrEmpty(error))
				{
					Error("UP1C_ERR_FILE_CLOSE", "    не удалось закрыть {0}: {1}", file.Path, error);
				}
			}

			/* then the processes themselves */
			foreach (OneCFileHolder holder in GetHolders())
			{
				// Processes whose name does not start with "1cv8" are listed but never killed, so
				// an unrelated program keeping the files open can still block the export.
				if (!holder.Is1C)
				{
					Info("UP1C_FILE_FOREIGN", "    файлы базы держит посторонний процесс {0} - он не снимается", holder);
					continue;
				}
				string killError = OneCFileInfobaseUsers.KillProcess(holder.ProcessId);
				if (string.IsNullOrEmpty(killError))
				{
					closed++;
					Info("UP1C_FILE_KILLED", "    снят процесс {0}", holder);
				}
				else
				{
					Error("UP1C_ERR_FILE_KILL", "    не удалось снять {0}: {1}", holder, killError);
				}
			}

			// Failed closes and kills do not count, so false also means every attempt failed, not
			// only that the list was empty.
			if (closed == 0)
			{
				Info("UP1C_FILE_NOTHING", "Закрывать нечего: ни открытых по сети файлов, ни процессов 1С не нашлось.");
				return false;
			}

			// Sleeps only when something was closed; with closed at zero the caller gets false at
			// once.
			Thread.Sleep(SETTLE_MS);   /* let the locks vanish before re-checking */
			return true;
		}

		TimeSpan GetCommandDuration()
		{
			try
			{
				return _commandProcess.ExitTime - _commandProcess.StartTime;
			}
			catch (Exception)
			{
				// ExitTime or StartTime can throw, for instance when the process was not started
				// in a way that lets them be read; wall-clock time since the start is used then.
				return DateTime.Now - _commandStartedAt;
			}
		}

		static string FormatDuration(TimeSpan duration)
		{
			// Negative durations count as zero and seconds are rounded; for example 125.6 s gives
			// 126, shown as "2 мин 6 сек.".
			int seconds = (int)Math.Round(Math.Max(0, duration.TotalSeconds));
			int minutes = seconds / 60;
			seconds = seconds % 60;
			return minutes > 0 ? string.Format("{0} мин {1} сек.", minutes, seconds) : string.Format("{0} сек.", seconds);
		}

		int GetCommandProcessId()
		{
			try { return _commandProcess != null ? _commandProcess.Id : 0; }
			catch (Exception) { return 0; }
		}

		List<OneCFileHolder> GetHolders()
		{
			string error;
			List<OneCFileHolder> holders = OneCFileInfobaseUsers.GetLocalHolders(_params.FileFolder, out error);
			// A failing query is logged only on its first failure for this instance; later
			// failures are silent and the list returned is used as is.
			ReportOnce(ref _holdersErrorReported, error, "UP1C_FILE_NO_RM", "Держателей базы среди процессов определить не удалось: {0}");
			return holders;
		}

		List<OneCOpenFile> GetOpenFiles()
		{
			// Without a local folder or administrator rights, network files are not queried and
			// the empty list makes the report show only local processes.
			if (!_location.IsLocal || !_isAdministrator)
			{
				return new List<OneCOpenFile>();
			}
			string error;
			List<OneCOpenFile> files = OneCFileInfobaseUsers.GetOpenNetworkFiles(_location.LocalPath, out error);
			ReportOnce(ref _filesErrorReported, error, "UP1C_FILE_NO_NET", "Открытые по сети файлы базы перечислить не удалось: {0}");
			return files;
		}

		void ReportOnce(ref bool reported, string error, string key, string format)
		{
			if (string.IsNullOrEmpty(error) || reported)
			{
				return;
			}
			reported = true;
			Info(key, format, error);
		}

		static List<string> GetUsers(List<OneCOpenFile> files)
		{
			var users = new List<string>();
			foreach (OneCOpenFile file in files)
			{
				// Files with no user name are grouped under a single "?" entry.
				string name = string.IsNullOrEmpty(file.UserName) ? "?" : file.UserName;
				if (!users.Contains(name))
				{
					users.Add(name);
				}
			}
			return users;
		}

		static string GetSignature(List<OneCFileHolder> holders, List<OneCOpenFile> files)
		{
			var sb = new StringBuilder();
			foreach (OneCFileHolder holder in holders)
			{
				// Holders are keyed by process id only and users by name without duplicates, so a
				// change in which files are open or how many locks they hold does not count as a
				// change.
				sb.Append(holder.ProcessId).Append(';');
			}
			sb.Append('|');
			foreach (string user in GetUsers(files))
			{
				sb.Append(user).Append(';');
			}
			return sb.ToString();
		}

		void Info(string key, string fallback, params object[] args)
		{
			_log.Write(false, key, fallback, args);
		}

		void Error(string key, string fallback, params object[] args)
		{
			_log.Write(true, key, fallback, args);
		}
		#region Disconnect command

		/// <summary>Starts the disconnect command without waiting for it to finish.</summary>
		public void StartDisconnectCommand()
		{
			// A command made only of whitespace counts as not set, and the recovery record is then
			// never written.
			if (string.IsNullOrEmpty(_params.FileDisconnectCommand) || _params.FileDisconnectCommand.Trim().Length == 0)
			{
				Info("UP1C_FILE_NO_COMMAND", "Команда отключения пользователей не задана: задача ждёт, пока они выйдут сами.");
				return;
			}

			/* saved before the command runs: if the command leaves the base locked and the service dies,
			   the next start is what unlocks it */
			SaveUnlockRecovery();

			string command = OneCTaskCommand.Expand(_params.FileDisconnectCommand, _params, _platformBinPath);
			string exe, args;
			if (!OneCTaskCommand.Split(command, out exe, out args))
			{
				Error("UP1C_ERR_FILE_COMMAND", "В команде отключения пользователей не удалось разобрать имя программы.");
				return;
			}

			Info("UP1C_FILE_COMMAND", "Отключение пользователей: {0}", OneCProcessRunner.MaskSecrets(command, OneCTaskCommand.GetSecrets(_params)));
			try
			{
				var psi = new ProcessStartInfo(exe, args) {
					UseShellExecute = false,
					CreateNoWindow = true,
					WorkingDirectory = Path.GetDirectoryName(exe) ?? string.Empty,
				};
				_job = OneCJobObject.Create();
				_commandStartedAt = DateTime.Now;
				_commandExitReported = false;
				// The start time is taken before Process.Start so the duration fallback in
				// GetCommandDuration has a value even when StartTime or ExitTime cannot be read.
				_commandProcess = System.Diagnostics.Process.Start(psi);
				// The job is created before the process starts and assigned right after it; a
				// failed assignment is only logged and the command keeps running.
				if (!_job.Assign(_commandProcess))
				{
					Info("UP1C_WARN_JOB_CMD", "Процесс команды не удалось связать со службой ({0}): если службу снять, он продолжит работать.", _job.Error);
				}
			}
			catch (Exception ex)
			{
				Error("UP1C_ERR_FILE_COMMAND_RUN", "Не удалось запустить команду отключения пользователей: {0}", ex.Message);
			}
		}

		/// <summary>Ensures the disconnect command is not left running before unlocking or closing the database.</summary>
		public void StopDisconnectCommand()
		{
			if (_commandProcess == null)
			{
				return;
			}
			try
			{
				try
				{
					_commandProcess.Refresh();
					if (!_commandProcess.HasExited)
					{
					Info("UP1C_FILE_COMMAND_KILL", "Процесс команды отключения ещё работает - снимаем его. Если конфигурация показала окно, она его и ждала.");
						if (_job != null)
						{
							// Terminating the job also ends any children the command started,
							// which a direct Kill of the command process alone would leave behind.
							_job.Terminate();
						}
						/* fall back to the direct kill if the Job Object was rejected */
						if (!_commandProcess.HasExited)
						{
							_commandProcess.Kill();
						}
						_commandProcess.WaitForExit(KILL_WAIT_MS);
					}
					else
					{
						// An already finished command still gets its exit line logged here, once,
						// before the handle is released.
						ReportCommandExit();
					}
				}
				catch (Exception ex)
				{
					Error("UP1C_ERR_FILE_COMMAND_KILL", "Не удалось снять процесс команды отключения: {0}", ex.Message);
				}
			}
			finally
			{
				// The process and job are released even when the kill failed, so CommandStarted
				// turns false and a second call or Dispose does nothing.
				try { _commandProcess.Dispose(); } catch (Exception) { }
				_commandProcess = null;
				if (_job != null)
				{
					_job.Dispose();
					_job = null;
				}
			}
		}

		/// <summary>Unlocks the infobase, only after all locks are gone.</summary>
		public void RunUnlockCommand()
		{
			/* the disconnect command must not be left running when the base is unlocked */
			StopDisconnectCommand();

			if (string.IsNullOrEmpty(_params.FileUnlockCommand) || _params.FileUnlockCommand.Trim().Length == 0)
			{
				// No unlock command configured: any saved record is dropped, since there is
				// nothing left to replay.
				DeleteUnlockRecovery();
				return;
			}

			string command = OneCTaskCommand.Expand(_params.FileUnlockCommand, _params, _platformBinPath);
			string masked = OneCProcessRunner.MaskSecrets(command, OneCTaskCommand.GetSecrets(_params));
			Info("UP1C_FILE_UNLOCK", "Разблокировка базы: {0}", masked);
			string error;
			OneCProcessResult result;
			// The recovery record is deleted only on success; a timeout, a nonzero exit code or an
			// exception leaves it in place for the next start.
			if (RunCommand(command, out error, out result))
			{
				Info("UP1C_FILE_UNLOCK_DONE", "Разблокировка выполнена, код {0}, за {1:F0} с", result.ExitCode, result.Duration.TotalSeconds);
				DeleteUnlockRecovery();   /* done - nothing to recover */
			}
			else
			{
				/* the record survives, so DorvaFen unlocks the base on its next start */
				Error("UP1C_ERR_FILE_UNLOCK", "Команда разблокировки не выполнена: {0}. Она будет повторена при следующем запуске службы.", error);
			}
		}

		/// <summary>Runs a command line (program plus arguments) and waits for it.</summary>
		public static bool RunCommand(string command, out string error)
		{
			OneCProcessResult result;
			return RunCommand(command, out error, out result);
		}

		/// <summary>Runs a command line (program plus arguments), bounded and with captured output.</summary>
		public static bool RunCommand(string command, out string error, out OneCProcessResult result)
		{
			error = null;
			result = null;
			string exe, args;
			if (!OneCTaskCommand.Split(command, out exe, out args))
			{
				error = "не удалось разобрать имя программы";
				return false;
			}
			try
			{
				var runner = new OneCProcessRunner();
				OneCProcessResult r = runner.Run(exe, args, COMMAND_TIMEOUT_SECONDS, null);
				result = r;
				if (r.TimedOut)
				{
					// The runner is given COMMAND_TIMEOUT_SECONDS, 300 s; past that the command is
					// reported as timed out and counted as a failure.
					error = string.Format("команда не завершилась за {0} с и была снята", COMMAND_TIMEOUT_SECONDS);
					return false;
				}
				// Any nonzero exit code counts as failure even though the command ran to the end.
				if (r.ExitCode != 0)
				{
					error = string.Format("код завершения {0}", r.ExitCode);
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return false;
			}
		}

		public void Dispose()
		{
			StopDisconnectCommand();
		}

		/// <summary>Records the unlock command so a start after this service's death runs it.</summary>
		void SaveUnlockRecovery()
		{
			if (string.IsNullOrEmpty(_params.FileUnlockCommand) || _params.FileUnlockCommand.Trim().Length == 0)
			{
				return;
			}
			try
			{
				// The stored command is already expanded with the task parameters, and the
				// password is kept beside it, so recovery can run it without the task.
				var payload = new Types.OneCFileCommandRecovery {
					Command = OneCTaskCommand.Expand(_params.FileUnlockCommand, _params, _platformBinPath),
					InfobaseFolder = _params.FileFolder,
					Secret = _params.UserPassword,
				};
				// A failed save is only logged; the command still runs, though nothing would
				// unlock the base after a crash.
				_recoveryActionId = DBComponent.DBComponent.Instance.AddRecoveryAction("OneCFileCommand", _taskId, _execTaskRowId, payload);
			}
			catch (Exception ex)
			{
				Error("UP1C_ERR_FILE_RECOVERY", "Не удалось записать команду разблокировки для восстановления: {0}", ex.Message);
			}
		}

		/// <summary>The infobase is already unlocked in place: the record must not unlock it again.</summary>
		void DeleteUnlockRecovery()
		{
			// Zero means no record was saved or it was already removed.
			if (_recoveryActionId <= 0)
			{
				return;
			}
			try
			{
				DBComponent.DBComponent.Instance.DeleteRecoveryAction(_recoveryActionId);
				// Reset only after a successful delete, so a failed delete can be retried on a
				// later unlock.
				_recoveryActionId = 0;
			}
			catch (Exception ex)
			{
				Error("UP1C_ERR_FILE_RECOVERY_DEL", "Не удалось убрать запись о команде разблокировки: {0}", ex.Message);
			}
		}
		#endregion
	}

	/// <summary>A local process that holds files of the infobase.</summary>
	class OneCFileHolder
	{
		public int ProcessId { get; set; }
		public string Name { get; set; }

		/// <summary>Only 1C processes may be forcibly closed.</summary>
		public bool Is1C
		{
			get { return !string.IsNullOrEmpty(Name) && Name.StartsWith("1cv8", StringComparison.OrdinalIgnoreCase); }
		}

		public override string ToString()
		{
			return string.Format("{0} (PID {1})", string.IsNullOrEmpty(Name) ? "?" : Name, ProcessId);
		}
	}

	/// <summary>A file of the infobase opened over the network.</summary>
	class OneCOpenFile
	{
		public int FileId { get; set; }
		public string Path { get; set; }
		public string UserName { get; set; }
		public int Locks { get; set; }
	}
}
