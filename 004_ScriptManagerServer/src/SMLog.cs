using System;
using System.Collections.Generic;
using NLog;
using NLog.Config;
using NLog.Targets;
using ScriptManager.Helpers;
using ScriptManagerServer.Core;

namespace ScriptManagerServer
{
	/// <summary>
	/// Класс представляет маршрутизатор, с помощью которого можно получать различные логги
	/// </summary>
	internal class SMLog : Singleton<SMLog>
	{
		/// <summary>
		/// Вспомогательные имена логов
		/// </summary>
		private const string DbConfigLoggerName = "DbConfigLogger";

		/// <summary>
		/// Each name here is both the logger name and the file name under Logs, so renaming one
		/// starts a new log file.
		/// </summary>
		private const string CallbackLoggerName = "CallbackLog";
		private const string DiskInfoRefresherLoggerName = "DiskInfoRefreshLogger";
		private const string DatabasesInfoRefreshLoggerName = "DatabasesInfoRefreshLogger";
		private const string SchedulerLoggerName = "Scheduler";
		private const string CoreLoggerName = "Core";
		private const string AgentNotifications = "AgentNotifications";
		private const string SqlServerRetriever = "ServerInfoRetriever";

		private object objectSync = new object();

		/// <summary>
		/// Хранит привязку названия логгера к его правилам
		/// </summary>
		private Dictionary<string , LoggingRule> _rules;

		/// <summary>
		/// Данные флаги необходимы для того, чтобы исключить бесконечную рекурсию
		/// GetLogger -> InitFreshStatsRefresher -> Logger.ReloadLogger -> GetLoger
		/// Т.е. когда происходит создание DiskInfoRefresher'а, то в процессе данного действия запрашивается его логгер,
		/// для запроса логгера ему необходимо запусить логгер предварительно и так по кругу.
		/// поэтому в таких случаях сначала создание самого логгера, а потом его уже настройка.
		/// </summary>
		private bool _dbLogCreated;

		/// <summary>
		/// Each flag guards one fixed logger: after the first call it is returned without adding
		/// another file target and rule.
		/// </summary>
		private bool _callbackLogCreated;
		private bool _diskInfoLogCreated;
		private bool _dbInfoLogCreated;
		private bool _schedulerLogCreated;
		private bool _coreLogCreated;
		private bool _agentNotificationsLogCreated;
		private bool _sqlServerRetrieverLogCreated;

		/// <summary>
		/// Получить запрошенный логгер
		/// </summary>
		/// <param name="logType"> Тип логгера</param>
		/// <param name="param"> Дополнительный параметр</param>
		public NLog.Logger GetLogger( LogType logType , object param = null )
		{
			NLog.Logger result = null;

			if( logType == LogType.ScenarioExecutor )
			{
				// The caller must pass a boxed int scenario id here; anything else throws
				// InvalidCastException.
				result = GetScenarioExecutorLogger( (int)param );
			}
			else if( logType == LogType.RestoreFromBackup )
			{
				// The caller must pass a Tuple of source and destination database names; a
				// different object throws InvalidCastException.
				var descr = (Tuple<string , string>)param;
				result = GetRestoreBackupLogger( descr.Item1 , descr.Item2 );
			}
			else if( logType == LogType.SingleTaskExecution )
			{
				result = GetSingleTaskExecutionLogger( param as string );
			}
			else if( logType == LogType.ConfigDb )
			{
				result = GetLoggerWithName( DbConfigLoggerName , ref _dbLogCreated );
			}
			else if( logType == LogType.DiskInfo )
			{
				result = GetLoggerWithName( DiskInfoRefresherLoggerName , ref _diskInfoLogCreated );
			}
			else if( logType == LogType.DatabasesInfo )
			{
				result = GetLoggerWithName( DatabasesInfoRefreshLoggerName , ref _dbInfoLogCreated );
			}
			else if( logType == LogType.Scheduler )
			{
				result = GetLoggerWithName( SchedulerLoggerName , ref _schedulerLogCreated );
			}
			else if( logType == LogType.Core )
			{
				result = GetLoggerWithName( CoreLoggerName , ref _coreLogCreated );
			}
			else if( logType == LogType.Callback )
			{
				result = GetLoggerWithName( CallbackLoggerName , ref _callbackLogCreated );
			}
			else if( logType == LogType.AgentNotifications )
			{
				result = GetLoggerWithName( AgentNotifications , ref _agentNotificationsLogCreated );
			}
			else if( logType == LogType.SqlServerInfoRetriever )
			{
				result = GetLoggerWithName( SqlServerRetriever , ref _sqlServerRetrieverLogCreated );
			}

			return result;
		}

		/// <summary>
		/// Очистить все ресурсы и правила для данного логгера
		/// </summary>
		public void RemoveLogger( Logger logger )
		{
			// The target is removed before taking the lock, so this call is not serialized with
			// GetLogger.
			LogManager.Configuration.RemoveTarget( logger.Name );

			lock( objectSync )
			{
				bool contains = _rules.ContainsKey( logger.Name );
				if( contains )
				{
					LoggingRule rule = _rules[ logger.Name ];
					LogManager.Configuration.LoggingRules.Remove( rule );

					_rules.Remove( logger.Name );
				}
			}
		}

		/// <summary>
		/// Получить логгер для случая отдельного выполнения задачи
		/// </summary>
		/// <param name="dbName"> Имя базы данных</param>
		private NLog.Logger GetSingleTaskExecutionLogger( string dbName )
		{
			if( string.IsNullOrEmpty( dbName ) )
				dbName = "<No_Database_Name>";

			// The millisecond timestamp gives each run its own logger and file, e.g.
			// "SingleTaskExecution_Db1_To__05-03-2025_14-07-09-123".
			string time = DateTime.Now.ToString( "dd-MM-yyyy_HH-mm-ss-fff" );
			string loggerName = string.Format( "SingleTaskExecution_{0}_To__{1}" , dbName , time );

			NLog.Logger result = GetLogger( loggerName );
			return result;
		}

		/// <summary>
		/// Получить логгер для восстановления из резервной копии
		/// </summary>
		/// <param name="sourceDb"> Исходная база данных</param>
		/// <param name="destDb"> Целевая база данных</param>
		private NLog.Logger GetRestoreBackupLogger( string sourceDb , string destDb )
		{
			string time = DateTime.Now.ToString( "dd-MM-yyyy_HH-mm-ss-fff" );
			string loggerName = string.Format( "RestoreBackupFrom_{0}_To_{1}__{2}" , sourceDb , destDb , time );

			NLog.Logger result = GetLogger( loggerName );
			return result;
		}

		/// <summary>
		/// Получить логгер для сценария
		/// </summary>
		/// <param name="scenarioId"> Id проводимого сценария</param>
		private NLog.Logger GetScenarioExecutorLogger( int scenarioId )
		{
			string time = DateTime.Now.ToString( "dd-MM-yyyy_HH-mm-ss-fff" );
			string loggerName = string.Format( "{0}__{1}" , scenarioId , time );

			NLog.Logger result = GetLogger( loggerName );
			return result;
		}

		/// <summary>
		/// The flag is set only after GetLogger returns, so a nested request for the same name made
		/// during creation still builds the logger instead of waiting on a flag.
		/// </summary>
		private NLog.Logger GetLoggerWithName( string name , ref bool isAlreadyCreating )
		{
			NLog.Logger result = null;
			lock( objectSync )
			{
				if( isAlreadyCreating )
				{
					result = NLog.LogManager.GetLogger( name );
				}
				else
				{
					result = GetLogger( name );
					// From here on the configured logger is reused, and its target and rule are not
					// added twice.
					isAlreadyCreating = true;
				}
			}

			return result;
		}

		/// <summary>
		/// Методы, которые непосредственно работают с библиотекой NLog
		/// ========================================================
		/// собственно получить логгер по префиксу
		/// </summary>
		/// <param name="prefix"> Имя логгера</param>
		private NLog.Logger GetLogger( string prefix )
		{
			NLog.Logger logger = null;

			lock( objectSync )
			{
				// The first request builds an empty configuration and the rule dictionary, so
				// loggers are configured only in code.
				if( NLog.LogManager.Configuration == null )
				{
					CreateConfiguration();
				}

				FileTarget fileTarget = new FileTarget();
				// The target is registered under the logger name, which lets RemoveLogger drop it
				// by the same name.
				LogManager.Configuration.AddTarget( prefix , fileTarget );

				string loggerDirectory = Core.ScriptManagerServerCore.RegistryConfigReader.GetInstallationPath();

				fileTarget.FileName = string.Format( "{0}/Logs/{1}.txt" , loggerDirectory , prefix );
                fileTarget.Layout = "${date} [${threadid}] [${level}]\t${message}";

				// The rule is built for "*" and then narrowed to this one name, so every logger
				// writes only to its own file.
				LoggingRule loggingRule = new LoggingRule( "*" , GetLogLevel() , fileTarget );
				loggingRule.LoggerNamePattern = prefix;
				LogManager.Configuration.LoggingRules.Add( loggingRule );
				// Loggers already handed out keep their old rules until this runs.
				LogManager.ReconfigExistingLoggers();

				logger = NLog.LogManager.GetLogger( prefix );

				if( logger != null )
				{
					// Adding the same name twice throws ArgumentException, so two time-stamped
					// names must never collide within the same millisecond.
					_rules.Add( prefix , loggingRule );
				}
			}

			return logger;
		}

		/// <summary>
		/// Создать начальную конфигурацию
		/// </summary>
		private void CreateConfiguration()
		{
			LoggingConfiguration loggingConfiguration = new LoggingConfiguration();
			LogManager.Configuration = loggingConfiguration;

			// словарь с целевыми файлами
			_rules = new Dictionary<string , LoggingRule>();
		}

		/// <summary>
		/// Получить уровень логирования из настроек
		/// </summary>
		private static LogLevel GetLogLevel()
		{
			LogLevel result = LogLevel.Off;

			// уровень из настроек
			int logLevel = Core.ScriptManagerServerCore.RegistryConfigReader.LogLevel;

			// The registry value is an index into this list: 0 gives Trace, 2 gives Info, 6 gives
			// Off.
			LogLevel[] levels = { LogLevel.Trace , LogLevel.Debug , LogLevel.Info , LogLevel.Warn , LogLevel.Error , LogLevel.Fatal , LogLevel.Off };

			// An out-of-range value switches logging off rather than throwing.
			if( logLevel < 0 || logLevel >= levels.Length )
			{
				result = LogLevel.Off;
			}
			else
			{
				result = levels[ logLevel ];
			}

			return result;
		}
	}
}
