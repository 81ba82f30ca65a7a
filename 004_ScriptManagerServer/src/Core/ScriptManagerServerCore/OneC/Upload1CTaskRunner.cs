/*
 * Dumps a 1C infobase to a .dt file by running the designer executable, for either a file infobase
 * or a server infobase. Run checks parameters, finds the designer, connects network shares under
 * the task account if one is given, checks the infobase and builds the target path. It then
 * disconnects users (a cluster disconnector for server bases, an external command for file bases)
 * and hands off to DumpWithRetries, which calls Dump again while the base reports busy. Each
 * attempt writes to a temporary file that Finish moves over the target only after success. Cancel
 * may run on another thread and kills the live designer through the lock-guarded _runner field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	/// <summary>
	/// Выгрузка информационной базы в файл .dt через конфигуратор.
	/// </summary>
	internal class Upload1CTaskRunner
	{
		/// <summary>
		/// Only checked inside a file infobase folder; if it is absent, a warning is logged and the
		/// task goes on.
		/// </summary>
		private const string INFOBASE_FILE = "1Cv8.1CD";
		/// <summary>
		/// Upper bound in seconds for each pause between busy retries; the last pause is cut to the
		/// time left before the deadline.
		/// </summary>
		private const int RETRY_SECONDS = 30;

		/// <summary>Период повтора отчета о занятости по файловой базе.</summary>
		internal static int HoldersReportSeconds = 30;

		private readonly Task1CDtUploadParams _params;
		private readonly string _language;
		private readonly IOneCTaskLog _log;
		private readonly Func<bool> _isCanceled;
		/// <summary>
		/// Guards _runner so that Cancel, called from another thread, reads a consistent reference
		/// while Dump sets and clears it.
		/// </summary>
		private readonly object _syncRoot = new object();

		/// <summary>
		/// Set by FindDesigner and passed to both disconnectors, so FindDesigner must run before
		/// DisconnectUsers and PrepareFileDisconnect.
		/// </summary>
		private string _platformBinPath;
		/// <summary>
		/// Output of the latest designer attempt, kept so DumpWithRetries can print it when it
		/// gives up on a busy base.
		/// </summary>
		private string _lastDesignerOutput;
		/// <summary>
		/// Last session list printed for a busy base; an identical list on a later attempt is not
		/// logged again.
		/// </summary>
		private string _lastSessions;
		/// <summary>
		/// Non-null only while Dump is waiting on a designer process.
		/// </summary>
		private OneCProcessRunner _runner;

		public Upload1CTaskRunner(Task1CDtUploadParams taskParams, string language,
			IOneCTaskLog log, Func<bool> isCanceled)
		{
			_params = taskParams;
			_language = language;
			_log = log;
			_isCanceled = isCanceled;
		}

		/// <summary>
		/// Both ids are passed to the disconnectors, so they must be set before Run.
		/// </summary>
		public int TaskId { get; set; }
		public int ExecTaskRowId { get; set; }

		/// <summary>
		/// Any failed step returns Error at once, but every return passes through the finally
		/// block, so users disconnected before a later failure are still restored.
		/// </summary>
		public Upload1CResult Run()
		{
			var shares = new List<NetworkShareConnection>();
			OneCClusterDisconnector disconnector = null;
			OneCFileDisconnector fileDisconnector = null;
			string outFile = null;
			string resultFile = null;
			string tempDtPath = null;

			try
			{
				if (_params == null)
				{
					Error("UP1C_ERR_NO_PARAMS", "Параметры задачи выгрузки не заданы.");
					return Upload1CResult.Error;
				}

				string designerExe;
				if (!FindDesigner(out designerExe)) return Upload1CResult.Error;

				// Подключаемся к сетевым ресурсам под учетной записью задачи.
				if (!ConnectShares(shares)) return Upload1CResult.Error;

				if (!CheckInfobase()) return Upload1CResult.Error;

				string targetPath;
				if (!PrepareTargetFile(out targetPath)) return Upload1CResult.Error;

				// The designer writes under this temporary name, for example base.dt becomes
				// base.dt.qmbtmp; a stale copy is deleted first so Finish cannot mistake it for
				// fresh output.
				tempDtPath = targetPath + ".qmbtmp";
				OneCDesigner.DeleteFileSafe(tempDtPath);

				// Temporary files for the designer's text output and its dump result code, removed
				// in the finally block.
				OneCDesigner.GetTempFileNames(out outFile, out resultFile);

				// Each disconnector is only created for its own base type: the cluster one for
				// server bases, the file one for file bases.
				if (!DisconnectUsers(out disconnector)) return Upload1CResult.Error;
				fileDisconnector = PrepareFileDisconnect();

				if (IsCanceled())
				{
					Info("UP1C_CANCELED", "Выгрузка прервана: выполнение сценария отменено.");
					return Upload1CResult.Canceled;
				}

				return DumpWithRetries(designerExe, tempDtPath, targetPath,
					outFile, resultFile, fileDisconnector);
			}
			catch (Exception ex)
			{
				// Only the exception message is logged; cleanup in finally still runs.
				Error("UP1C_ERR_UNEXPECTED", "Непредвиденная ошибка выгрузки: {0}", ex.Message);
				return Upload1CResult.Error;
			}
			finally
			{
				// Восстановление после отключения пользователей делаем всегда,
				// в том числе при ошибке конфигуратора или отмене задачи.
				if (disconnector != null)
				{
					disconnector.Restore();
					disconnector.Dispose();
				}

				if (fileDisconnector != null)
				{
					// Once a file disconnector exists, the unlock command runs on every outcome,
					// including cancel and error.
					fileDisconnector.RunUnlockCommand();
					fileDisconnector.Dispose();
				}

				OneCDesigner.DeleteFileSafe(outFile);
				OneCDesigner.DeleteFileSafe(resultFile);
				OneCDesigner.DeleteFileSafe(tempDtPath);

				// Shares are released last, after the temp files that may sit on them are deleted;
				// a failing Dispose is swallowed so the remaining shares are still released.
				foreach (NetworkShareConnection share in shares)
				{
					try
					{
						share.Dispose();
					}
					catch (Exception)
					{
					}
				}
			}
		}

		/// <summary>
		/// Отмена из внешнего мира: снимает запущенный конфигуратор.
		/// </summary>
		public void Cancel()
		{
			// The reference is copied under the lock and Kill is called outside it. With no
			// designer running, Cancel does nothing; it sets no flag of its own, and later steps
			// stop through the _isCanceled callback.
			OneCProcessRunner runner;
			lock (_syncRoot)
			{
				runner = _runner;
			}

			if (runner != null)
			{
				runner.Kill();
			}
		}

		#region Поиск платформы и проверки

		/// <summary>
		/// A manual path wins over version lookup. Otherwise the task's PlatformBinPath is used,
		/// unless FindByVersion returns a platform, whose BinPath then replaces it.
		/// </summary>
		private bool FindDesigner(out string designerExe)
		{
			designerExe = null;

			// Путь к конфигуратору указан вручную
			if (!string.IsNullOrEmpty(_params.ManualExePath))
			{
				string path = OneCPlatformLocator.ResolveDesignerPath(_params.ManualExePath);
				if (!System.IO.File.Exists(path))
				{
					Error("UP1C_ERR_NO_DESIGNER_MANUAL",
						"Не найден конфигуратор по указанному пути: {0}", path);
					return false;
				}

				designerExe = path;
				_platformBinPath = System.IO.Path.GetDirectoryName(path);
				Info("UP1C_PLATFORM_MANUAL", "Платформа 1С: {0} (путь указан вручную)", designerExe);
				return true;
			}

			// Платформа выбрана из списка найденных
			string binDir = _params.PlatformBinPath;
			OneCPlatformInfo platform = OneCPlatformLocator.FindByVersion(_params.PlatformVersion);
			if (platform != null)
			{
				binDir = platform.BinPath;
			}

			if (string.IsNullOrEmpty(binDir))
			{
				Error("UP1C_ERR_NO_PLATFORM",
					"Платформа 1С версии {0} на этой машине не найдена.", _params.PlatformVersion);
				return false;
			}

			string exe = OneCPlatformLocator.GetExePath(binDir, "1cv8.exe");
			if (!System.IO.File.Exists(exe))
			{
				Error("UP1C_ERR_NO_DESIGNER",
					"Не найден {0} в каталоге платформы {1}. Нужен толстый клиент 1С:Предприятие.",
					"1cv8.exe", binDir);
				return false;
			}

			designerExe = exe;
			_platformBinPath = binDir;
			Info("UP1C_PLATFORM", "Платформа 1С: {0}", binDir);
			return true;
		}

		/// <summary>
		/// Подключение к корням сетевых ресурсов каталога базы и папки
		/// выгрузки под учетной записью, указанной в задаче.
		/// </summary>
		private bool ConnectShares(List<NetworkShareConnection> shares)
		{
			// Only a specifically named account needs share connections; otherwise nothing is
			// added and the process's own account is used.
			if (_params.AccessAccountKind != OneCAccessAccountKind.Specified)
				return true;

			var roots = new List<string>();
			// The base folder is only added for a file base. Roots are compared
			// case-insensitively, so a base folder and a dump folder on one share get a single
			// connection.
			AddShareRoot(roots, _params.IsFileInfobase() ? _params.FileFolder : null);
			AddShareRoot(roots, _params.DtFolder);

			foreach (string share in roots)
			{
				try
				{
					shares.Add(new NetworkShareConnection(share, _params.AccessUser, _params.AccessPassword));
					Info("UP1C_SHARE_CONNECTED",
						"Подключение к {0} под учётной записью {1}", share, _params.AccessUser);
				}
				catch (Exception ex)
				{
					Error("UP1C_ERR_SHARE",
						"Не удалось подключиться к {0} под учётной записью {1}: {2}",
						share, _params.AccessUser, ex.Message);
					// Connections made before the failure stay in the list and are disposed by
					// Run's finally block.
					return false;
				}
			}

			return true;
		}

		private static void AddShareRoot(List<string> roots, string path)
		{
			if (string.IsNullOrEmpty(path)) return;

			// Paths for which GetShareRoot gives an empty root, and roots already in the list, are
			// not added.
			string share = NetworkShareConnection.GetShareRoot(path);
			if (!string.IsNullOrEmpty(share)
				&& !roots.Contains(share, StringComparer.OrdinalIgnoreCase))
			{
				roots.Add(share);
			}
		}

		private bool CheckInfobase()
		{
			if (_params.IsFileInfobase())
			{
				if (string.IsNullOrEmpty(_params.FileFolder))
				{
					Error("UP1C_ERR_NO_BASE_FOLDER", "Не задан каталог файловой информационной базы.");
					return false;
				}

				if (!System.IO.Directory.Exists(_params.FileFolder))
				{
					Error("UP1C_ERR_BASE_FOLDER",
						"Каталог информационной базы недоступен: {0}", _params.FileFolder);
					return false;
				}

				// A missing database file only warns, so an unusual folder layout does not stop
				// the dump.
				if (!System.IO.File.Exists(System.IO.Path.Combine(_params.FileFolder, INFOBASE_FILE)))
				{
					Warning("UP1C_WARN_NO_1CD",
						"В каталоге {0} нет файла {1} - это точно файловая информационная база?",
						_params.FileFolder, INFOBASE_FILE);
				}

				Info("UP1C_BASE_FILE", "Информационная база: файловая, {0}", _params.FileFolder);
			}
			else
			{
				// ServerPort is not validated here, only logged.
				if (string.IsNullOrEmpty(_params.ServerName) || string.IsNullOrEmpty(_params.InfobaseName))
				{
					Error("UP1C_ERR_NO_SERVER_BASE", "Не задан сервер 1С или имя информационной базы.");
					return false;
				}

				Info("UP1C_BASE_SERVER", "Информационная база: {0} на сервере {1}:{2}",
					_params.InfobaseName, _params.ServerName, _params.ServerPort);
			}

			return true;
		}

		private bool PrepareTargetFile(out string targetPath)
		{
			targetPath = null;
			if (string.IsNullOrEmpty(_params.DtFolder) || string.IsNullOrEmpty(_params.DtFileName))
			{
				Error("UP1C_ERR_NO_DT_PATH", "Не задана папка или имя файла выгрузки.");
				return false;
			}

			// The file name passes through macro substitution; an empty result is rejected before
			// any folder is created.
			string fileName = OneCFileName.BuildFileName(_params.DtFileName, _params);
			if (string.IsNullOrEmpty(fileName))
			{
				Error("UP1C_ERR_BAD_DT_NAME",
					"Имя файла выгрузки пусто после подстановки макросов: {0}", _params.DtFileName);
				return false;
			}

			// A missing dump folder is created; only a failed creation stops the task.
			if (!System.IO.Directory.Exists(_params.DtFolder))
			{
				try
				{
					System.IO.Directory.CreateDirectory(_params.DtFolder);
					Info("UP1C_DT_FOLDER_CREATED", "Создана папка выгрузки: {0}", _params.DtFolder);
				}
				catch (Exception ex)
				{
					Error("UP1C_ERR_DT_FOLDER", "Папка выгрузки недоступна: {0}. {1}",
						_params.DtFolder, ex.Message);
					return false;
				}
			}

			targetPath = System.IO.Path.Combine(_params.DtFolder, fileName);
			Info("UP1C_DT_FILE", "Файл выгрузки: {0}", targetPath);
			return true;
		}

		#endregion

		#region Отключение пользователей

		private bool DisconnectUsers(out OneCClusterDisconnector disconnector)
		{
			disconnector = null;
			// Returning true with a null disconnector means there is nothing to restore.
			if (!_params.DisconnectUsers || !_params.IsServerInfobase())
				return true;

			disconnector = new OneCClusterDisconnector(_params, _platformBinPath,
				TaskId, ExecTaskRowId, _log, _isCanceled);

			bool disconnected;
			try
			{
				// The disconnector is already stored in the out parameter, so if Disconnect
				// throws, Run's finally block still restores and disposes it. A false result only
				// logs a note and the dump proceeds.
				disconnected = disconnector.Disconnect();
			}
			catch (Exception ex)
			{
				Error("UP1C_ERR_DISCONNECT", "Не удалось отключить пользователей: {0}", ex.Message);
				return false;
			}

			if (!disconnected)
			{
				Info("UP1C_TRY_ANYWAY", "В базе остались сеансы - выгрузка всё равно запускается.");
			}

			return true;
		}

		/// <summary>
		/// Отключение пользователей на файловой базе: запускает внешнюю
		/// команду отключения из параметров задачи.
		/// </summary>
		private OneCFileDisconnector PrepareFileDisconnect()
		{
			if (!_params.DisconnectUsers || !_params.IsFileInfobase())
				return null;

			var disconnector = new OneCFileDisconnector(_params, _platformBinPath, TaskId, ExecTaskRowId, _log);

			// Availability and current holders are logged before the command starts; its
			// completion is awaited later in DumpWithRetries, not here.
			disconnector.ReportAvailability();
			disconnector.ReportHolders(false);
			disconnector.StartDisconnectCommand();

			return disconnector;
		}

		private bool IsCanceled()
		{
			// A null callback means the task is never treated as canceled.
			return _isCanceled != null && _isCanceled();
		}

		/// <summary>
		/// Сон по секунде — иначе отмена задачи ждёт окончания интервала.
		/// </summary>
		private bool Sleep(int seconds)
		{
			// Checks cancellation before each one-second step and again at the end, returning
			// false if canceled; Sleep(0) just returns the current state.
			for (int i = 0; i < seconds; i++)
			{
				if (IsCanceled()) return false;
				System.Threading.Thread.Sleep(1000);
			}
			return !IsCanceled();
		}

		/// <summary>
		/// Запускает выгрузку повторно, пока база занята, но не дольше
		/// WaitMinutes.
		/// </summary>
		private Upload1CResult DumpWithRetries(string designerExe, string tempDtPath, string targetPath,
			string outPath, string resultPath, OneCFileDisconnector fileDisconnector)
		{
			// The deadline applies only when a file disconnector exists; negative WaitMinutes
			// counts as zero. Without one the deadline is now, and a busy result fails at once
			// below.
			DateTime giveUp = DateTime.Now
				.AddMinutes(fileDisconnector != null ? Math.Max(0, _params.WaitMinutes) : 0);
			// Allows ForceClose at most once per run, only after the deadline has passed.
			bool forceClosed = false;

			// First phase: wait for the external disconnect command, polling each second and
			// reporting holders every HoldersReportSeconds. It shares giveUp with the retry loop,
			// so time spent here shortens the retries.
			if (fileDisconnector != null && fileDisconnector.CommandStarted)
			{
				Info("UP1C_FILE_COMMAND_WAIT",
					"Ждем завершения команды отключения пользователей, не дольше {0} мин.",
					Math.Max(0, _params.WaitMinutes));

				DateTime nextHoldersReport = DateTime.Now.AddSeconds(HoldersReportSeconds);
				while (fileDisconnector.CommandRunning && DateTime.Now < giveUp)
				{
					if (!Sleep(1))
					{
						Info("UP1C_CANCELED", "Выгрузка прервана: выполнение сценария отменено.");
						return Upload1CResult.Canceled;
					}

					if (DateTime.Now >= nextHoldersReport)
					{
						fileDisconnector.ReportHolders(true);
						nextHoldersReport = DateTime.Now.AddSeconds(HoldersReportSeconds);
					}
				}

				// Если команда не завершилась за время ожидания, останавливаем её.
				if (fileDisconnector.CommandRunning)
				{
					fileDisconnector.StopDisconnectCommand();
				}
				else
				{
					// Команда завершилась сама: отмечаем это в протоколе.
					fileDisconnector.ReportCommandExit();
				}
			}

			// Second phase: one designer attempt per pass. A result that is not busy, success or
			// error, returns at once. A busy file base waits and retries until the deadline, then
			// stops the command and tries ForceClose once before a final attempt.
			while (true)
			{
				bool busy;
				Upload1CResult dump = Dump(designerExe, tempDtPath, targetPath, outPath, resultPath, out busy);
				if (!busy)
				{
					return dump;
				}

				if (IsCanceled())
				{
					Info("UP1C_CANCELED", "Выгрузка прервана: выполнение сценария отменено.");
					return Upload1CResult.Canceled;
				}

				if (fileDisconnector == null)
				{
					Error("UP1C_ERR_BUSY", "База занята: конфигуратор не получил монопольный доступ.");
					WriteDesignerOutput(_lastDesignerOutput, true);
					return Upload1CResult.Error;
				}

				// Перед ожиданием сообщаем, кто держит базу.
				fileDisconnector.ReportHolders(true);

				TimeSpan left = giveUp - DateTime.Now;
				if (left > TimeSpan.Zero)
				{
					// Example: with 75 s left the wait is 30; with 12.4 s left it is truncated to
					// 12; with 0.3 s left it is raised to 1.
					int wait = (int)Math.Max(1, Math.Min(RETRY_SECONDS, left.TotalSeconds));
					Info("UP1C_FILE_BUSY_RETRY",
						"База занята. Следующая попытка через {0} с, ждать осталось {1:F0} мин.",
						wait, left.TotalMinutes);

					if (!Sleep(wait))
					{
						Info("UP1C_CANCELED", "Выгрузка прервана: выполнение сценария отменено.");
						return Upload1CResult.Canceled;
					}
					continue;
				}

				fileDisconnector.StopDisconnectCommand();
				// After a successful ForceClose the loop runs one more attempt. If that is busy
				// too, left is no longer positive and forceClosed is set, so the loop breaks.
				if (forceClosed || !fileDisconnector.ForceCloseAvailable) break;

				forceClosed = true;
				if (!fileDisconnector.ForceClose()) break;
			}

			// The message depends on whether any wait time was configured.
			if (_params.WaitMinutes > 0)
				Error("UP1C_ERR_BUSY_GIVEUP", "База занята, выгрузка не выполнена: время ожидания {0} мин вышло.", _params.WaitMinutes);
			else
				Error("UP1C_ERR_BUSY_NOWAIT", "База занята, выгрузка не выполнена: ожидание выхода пользователей не задано.");
			WriteDesignerOutput(_lastDesignerOutput, true);
			return Upload1CResult.Error;
		}

		#endregion

		#region Выгрузка

		private Upload1CResult Dump(string designerExe, string tempDtPath, string targetPath,
			string outPath, string resultPath, out bool busy)
		{
			busy = false;

			// Перед каждой попыткой удаляем файлы прошлой попытки,
			// чтобы они не исказили результат.
			OneCDesigner.DeleteFileSafe(tempDtPath);
			OneCDesigner.DeleteFileSafe(outPath);
			OneCDesigner.DeleteFileSafe(resultPath);

			// When the code comes from the unlock command, null is passed to GetSecrets instead of
			// the code for masking the logged command line.
			string permissionCode = GetDumpPermissionCode(out bool fromCommand);
			string arguments = OneCDesigner.BuildDumpArguments(_params, tempDtPath,
				outPath, resultPath, permissionCode, _language);

			Info("UP1C_RUN", "Запуск конфигуратора: \"{0}\" {1}", designerExe,
				OneCProcessRunner.MaskSecrets(arguments, OneCDesigner.GetSecrets(_params, fromCommand ? null : permissionCode)));

			// A new runner is made for each attempt and published under the lock so Cancel can
			// kill it; it is cleared once Run returns.
			var runner = new OneCProcessRunner();
			lock (_syncRoot)
			{
				_runner = runner;
			}

			// Zero or negative TimeoutMinutes passes 0 to the runner; 5 minutes becomes 300
			// seconds.
			int timeoutSeconds = _params.TimeoutMinutes > 0 ? _params.TimeoutMinutes * 60 : 0;
			OneCProcessResult result = runner.Run(designerExe, arguments, timeoutSeconds, _isCanceled);

			lock (_syncRoot)
			{
				_runner = null;
			}

			if (!string.IsNullOrEmpty(runner.JobAssignError))
			{
				Warning("UP1C_WARN_JOB",
					"Процесс конфигуратора не удалось связать со службой ({0}): " +
					"если службу снять, он продолжит работать.", runner.JobAssignError);
			}

			// Both files are read before the cancel and timeout checks. dumpResult is nullable,
			// and without a value only the exit code decides failure.
			string designerOutput = OneCDesigner.ReadTextAuto(outPath,
				out string outputCodePage);
			int? dumpResult = OneCDesigner.ReadDumpResult(resultPath);

			if (result.Canceled)
			{
				Info("UP1C_CANCELED", "Выгрузка прервана: выполнение сценария отменено.");
				return Upload1CResult.Canceled;
			}

			if (result.TimedOut)
			{
				Error("UP1C_ERR_TIMEOUT", "Превышено предельное время выгрузки ({0} мин), конфигуратор снят принудительно.",
					_params.TimeoutMinutes);
				WriteDesignerOutput(designerOutput, true);
				return Upload1CResult.Error;
			}

			// Failure means a nonzero exit code or a nonzero code in the result file; a missing
			// result code alone is not a failure.
			bool dumpFailed = result.ExitCode != 0 || (dumpResult.HasValue && dumpResult.Value != 0);
			Info("UP1C_DESIGNER_DONE",
				"Конфигуратор завершился: код {0}, результат выгрузки {1}, за {2:F0} с",
				result.ExitCode, dumpResult.HasValue ? dumpResult.Value.ToString() : "не получен",
				result.Duration.TotalSeconds);

			_lastDesignerOutput = designerOutput;
			// An attempt is busy only when it failed and produced output that is not a licence
			// error but does match the busy-base check. Only busy attempts are retried by
			// DumpWithRetries.
			busy = dumpFailed && !string.IsNullOrEmpty(designerOutput)
				&& !OneCDesigner.IsLicenceError(designerOutput)
				&& OneCDesigner.IsInfobaseBusyError(designerOutput);

			if (!busy)
			{
				// Output from an attempt that is not busy is written in full, as error lines when
				// the dump failed.
				WriteDesignerOutput(designerOutput, dumpFailed);
			}
			else
			{
				// База занята: выводим список сеансов, если он непустой и изменился.
				string sessions = OneCDesigner.ExtractActiveSessions(designerOutput);
				if (!string.IsNullOrEmpty(sessions) && sessions != _lastSessions)
				{
					_lastSessions = sessions;
					WriteDesignerOutput(sessions, false);
				}
			}

			// For a busy failure that is not a session-denied error, nothing is logged here and
			// DumpWithRetries reports instead.
			if (dumpFailed)
			{
				if (OneCDesigner.IsLicenceError(designerOutput))
				{
					Error("UP1C_ERR_LICENCE", "Конфигуратор не получил лицензию 1С. Нужна лицензия, доступная учётной записи службы: программная «для всех пользователей компьютера», сетевой ключ или лицензия от сервера 1С.");
				}
				else if (OneCDesigner.IsSessionDeniedError(designerOutput))
				{
					if (_params.IsFileInfobase())
						Error("UP1C_ERR_DENIED_FILE", "База заблокирована, и код разрешения не подошёл. Код для входа берётся из команды разблокировки (ключ /UC) и должен совпадать с тем, которым блокирует команда отключения: у типовых конфигураций, если код не задан явно, это «КодРазрешения».");
					else
						Error("UP1C_ERR_DENIED", "База заблокирована, и код разрешения задачи не подошёл: блокировку поставили другим кодом.");
				}
				else if (!busy)
				{
					Error("UP1C_ERR_DESIGNER", "Выгрузка не выполнена.");
				}
				return Upload1CResult.Error;
			}

			return Finish(tempDtPath, targetPath, result.Duration);
		}

		private Upload1CResult Finish(string tempDtPath, string targetPath, TimeSpan duration)
		{
			// Success codes are not enough alone: the temp file must exist and be non-empty.
			if (!System.IO.File.Exists(tempDtPath))
			{
				Error("UP1C_ERR_NO_FILE", "Конфигуратор отчитался об успехе, но файла выгрузки нет: {0}", tempDtPath);
				return Upload1CResult.Error;
			}

			long size = new System.IO.FileInfo(tempDtPath).Length;
			if (size <= 0)
			{
				Error("UP1C_ERR_EMPTY_FILE", "Файл выгрузки пуст: {0}", tempDtPath);
				return Upload1CResult.Error;
			}

			try
			{
				// An existing target is deleted first because File.Move with two paths does not
				// overwrite.
				if (System.IO.File.Exists(targetPath))
				{
					System.IO.File.Delete(targetPath);
				}

				System.IO.File.Move(tempDtPath, targetPath);
			}
			catch (Exception ex)
			{
				Error("UP1C_ERR_RENAME", "Не удалось заменить файл {0}: {1}", targetPath, ex.Message);
				return Upload1CResult.Error;
			}

			// Size is shown in units of 1048576 bytes: 5242880 bytes prints as 5.0 MB, using the
			// current culture's separator.
			Info("UP1C_DONE", "Файл создан: {0}, {1:N1} МБ, выгрузка заняла {2:F0} с",
				targetPath, size / 1048576.0, duration.TotalSeconds);
			return Upload1CResult.Success;
		}

		/// <summary>
		/// Код разрешения выгрузки. На файловой базе с отключением
		/// пользователей берется код из команды разблокировки, если он
		/// там указан; иначе — код разрешения из параметров задачи.
		/// </summary>
		private string GetDumpPermissionCode(out bool fromCommand)
		{
			// A null code from the unlock command falls back to the task's PermissionCode; an
			// empty string from the command is still used.
			fromCommand = false;

			if (_params.IsFileInfobase() && _params.DisconnectUsers)
			{
				string commandCode = OneCTaskCommand.GetPermissionCode(_params.FileUnlockCommand);
				if (commandCode != null)
				{
					fromCommand = true;
					return commandCode;
				}
			}

			return _params.PermissionCode;
		}

		private void WriteDesignerOutput(string text, bool isError)
		{
			if (string.IsNullOrEmpty(text)) return;

			// Each non-blank line is logged with the "    | " prefix and no message key; trimming
			// '\r' handles CRLF output.
			foreach (string line in text.Split('\n'))
			{
				string trimmed = line.Trim('\r', ' ', '\t');
				if (trimmed.Length == 0)
					continue;

				_log.Write(isError, null, "    | " + trimmed);
			}
		}

		#endregion

		/// <summary>
		/// Info and Warning both write with isError false; only Error marks the entry as an error.
		/// </summary>
		private void Info(string key, string fallback, params object[] args)
		{
			_log.Write(false, key, fallback, args);
		}

		private void Warning(string key, string fallback, params object[] args)
		{
			_log.Write(false, key, fallback, args);
		}

		private void Error(string key, string fallback, params object[] args)
		{
			_log.Write(true, key, fallback, args);
		}
	}
}
