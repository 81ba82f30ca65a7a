using System;
using System.Data.SQLite;
namespace Updater.Updates
{
    /// <summary>
    /// Представляет таблицы с информацией о БД.
    /// </summary>
    public class TablesDescriptor
    {
        #region Таблица Version
        /// <summary>
        /// Информация о версии БД и программного обеспечения. Таблица Version
        /// </summary>
        public const string VERSION_NAME = "Version";

        /// <summary>
        /// Поле версии ПО. Version.ProductVersion
        /// </summary>
        public const string VERSION_FN_PRODUCT_VER = "ProductVersion";
        #endregion

        #region Таблица Servers

        /// <summary>
        /// Таблица с информацией о серверах. Таблица Servers
        /// </summary>
        public const string SERVERS_DB_NAME = "Servers";

        /// <summary>
        /// Поле даты от какого числа при создании обращения в техподдержку. Servers.Support_up_to_date
        /// </summary>
        public const string SERVERS_SUPPORT_DATE = "Support_up_to_date";

        /// <summary>
        /// Поле идентификатора сервера. Servers.ServerID
        /// </summary>
        public const string SERVERS_FN_ID = "ServerID";
        #endregion

        #region Таблица Tasks

        /// <summary>
        /// Задания Таблица Tasks
        /// </summary>
        public const string TASKS_NAME = "Tasks";

        /// <summary>
        /// Поле идентификатора задания. Tasks.TaskID
        /// </summary>
        public const string TASKS_FN_ID = "TaskID";
        #endregion

        #region Таблица Scenarios

        /// <summary>
        /// Сценарии. Таблица Scenarios
        /// </summary>
        public const string SCENARIOS_NAME = "Scenarios";

        /// <summary>
        /// Уникальный ключ сценария. Scenarios.ScenarioID
        /// </summary>
        public const string SCENARIOS_FN_ID = "ScenarioID";

        /// <summary>
        /// Политика обслуживания сценария. Scenarios.MaintenancePolicyID
        /// </summary>
        public const string SCENARIOS_FN_MP_ID = "MaintenancePolicyID";
        #endregion

        #region Таблица MaintenancePolicies

        /// <summary>
        /// Политика обслуживания. Таблица MaintenancePolicies
        /// </summary>
        public const string MP_NAME = "MaintenancePolicies";

        /// <summary>
        /// Уникальный идентификатор политики. MaintenancePolicies.MaintenancePolicyID
        /// </summary>
        public const string MP_FN_ID = "MaintenancePolicyID";

        /// <summary>
        /// Сервер программы резервного копирования к которотому относится политика. MaintenancePolicies.ServerID
        /// </summary>
        public const string MP_FN_SRV_ID = "ServerID";

        /// <summary>
        /// Имя политики обслуживания. MaintenancePolicies.Name
        /// </summary>
        public const string MP_FN_NAME = "Name";

        /// <summary>
        /// Активна ли политика обслуживания. MaintenancePolicies.Active
        /// </summary>
        public const string MP_FN_ISACTIVE = "Active";

        /// <summary>
        /// Шаблон имени бэкап-файла. MaintenancePolicies.BackupFileNameTemplate
        /// </summary>
        public const string MP_FN_BACKUP_FN_TEMPL = "BackupFileNameTemplate";

        /// <summary>
        /// Для автономных заданий Quest Management for Backup. MaintenancePolicies.ForStandaloneSelnorenJobs
        /// </summary>
        public const string MP_FN_FOR_STANDALONE = "ForStandaloneSelnorenJobs";

        #endregion

        #region Таблица ScenariosTasks
        /// <summary>
        /// Задания сценария. Таблица ScenariosTasks
        /// </summary>
        public const string SCENARIOSTASKS_NAME = "ScenariosTasks";

        /// <summary>
        /// Поле ключа задания сценария. ScenariosTasks.TaskID
        /// </summary>
        public const string SCENARIOSTASKS_FN_ID = "TaskID";

        /// <summary>
        /// Поле номера строки выполнения. ScenariosTasks.LineNumber
        /// </summary>
        public const string SCENARIOSTASKS_FN_LINENUMBER = "LineNumber";

        #endregion

        #region Таблица ExecutedScenarios

        /// <summary>
        /// Выполненные сценарии. Таблица ExecutedScenarios
        /// </summary>
        public const string EXECUTEDSCENARIOS_NAME = "ExecutedScenarios";

        /// <summary>
        /// Поле идентификатора сценария. ExecutedScenarios.ScenarioID
        /// </summary>
        public const string EXECUTEDSCENARIOS_FN_ID = "ScenarioID";

        /// <summary>
        /// Поле даты запуска сценария. ExecutedScenarios.StartScenario
        /// </summary>
        public const string EXECUTEDSCENARIOS_FN_START = "StartScenario";
        #endregion

        #region Таблица TaskLog

        /// <summary>
        /// Лог выполнения задания. Таблица TaskLog
        /// </summary>
        public const string TASKLOG_NAME = "TaskLog";

        /// <summary>
        /// Идентификатор задания. Таблица TaskLog.TaskID
        /// </summary>
        public const string TASKLOG_FN_ID = "TaskID";
        #endregion

        #region Таблица Schedule

        /// <summary>
        /// Расписание. Таблица Schedule
        /// </summary>
        public const string SCHEDULE_NAME = "Schedule";

        /// <summary>
        /// Триггеры. Таблица ScheduleTriggers
        /// </summary>
        public const string SCHEDULE_TRIGGERS_NAME = "ScheduleTriggers";

        /// <summary>
        /// Идентификатор расписания. Таблица Schedule.ObjectId
        /// </summary>
        public const string SCHEDULE_FN_ID = "ObjectId";

        /// <summary>
        /// Тип расписания. Таблица Schedule.ObjectType
        /// </summary>
        public const string SCHEDULE_FN_TYPE = "ObjectType";

        #endregion

        #region Таблица MaintenancePoliciesDatabases

        /// <summary>
        /// Таблица MaintenancePoliciesDatabases
        /// </summary>
        public const string MP_DB_NAME = "MaintenancePoliciesDatabases";

        /// <summary>
        /// Идентификатор политики обслуживания. Таблица MaintenancePolicyDatabases.MaintenancePolicyID
        /// </summary>
        public const string MP_DB_FN_ID = "MaintenancePolicyID";

        #endregion

        #region Таблица Strings

        /// <summary>
        /// Таблица Strings
        /// </summary>
        public const string STRINGS_DB_NAME = "Strings";

        /// <summary>
        /// Идентификатор строки. Таблица Strings.Name
        /// </summary>
        public const string STRINGS_FN_ID = "Name";

        /// <summary>
        /// Строка на русском. Таблица Strings.Rus
        /// </summary>
        public const string STRINGS_FN_RUS = "Rus";

        /// <summary>
        /// Строка на английском. Таблица Strings.Eng
        /// </summary>
        public const string STRINGS_FN_ENG = "Eng";

        #endregion

        #region Таблица Settings

        /// <summary>
        /// Таблица Settings
        /// </summary>
        public const string SETTINGS_NAME = "Settings";

        /// <summary>
        /// Код языка. Таблица Settings.LanguageCode
        /// </summary>
        public const string SETTINGS_FN_LANG = "LanguageCode";

        /// <summary>
        /// Время жизни сервисных записей. Таблица Settings.TimeOfLifeServiceLogRecords
        /// </summary>
        public const string SETTINGS_FN_SRVICE_LOG_TTL = "TimeOfLifeServiceLogRecords";

        #endregion

        #region Таблица MessageToSend

        /// <summary>
        /// Таблица MessageToSend
        /// </summary>
        public const string SENT_MSG_DB_TABLE_NAME = "MessageToSend";

        /// <summary>
        /// Индекс состояния события. Таблица MessageToSend.EventPoint
        /// </summary>
        public const string SENTMSG_FN_EVENTPOINT = "EventPoint";

        /// <summary>
        /// Индекс состояния отправки. Таблица MessageToSend.SendPoint
        /// </summary>
        public const string SENTMSG_FN_SENDPOINT = "SendPoint";

        #endregion

        #region Таблица sqlite_sequence

        /// <summary>
        /// Таблица sqlite_sequence
        /// </summary>
        public const string SQLITE_NAME = "sqlite_sequence";

        /// <summary>
        /// Имя таблицы, где работававет автоинкремент. Таблица sqlite_sequence.name
        /// </summary>
        public const string SQLITE_FN_NAME = "name";

        /// <summary>
        /// Значение последнего ключа. Таблица sqlite_sequence.seq
        /// </summary>
        public const string SQLITE_FN_SEC = "seq";
        #endregion


        #region Таблица DataBasesSize
        /// <summary>
        /// Таблица DataBasesSize
        /// </summary>
        public const string DBSIZE_TABLE_NAME = "DataBasesSize";

        /// <summary>
        /// Поле даты снятия размера баз. DataBasesSize.CheckPoint
        /// </summary>
        public const string DBSIZE_FN_CHECKPOINT = "CheckPoint";
        #endregion


        /// <summary>
        /// Начальное число устанавливаемое в sequence таблице 
        /// после того, как все данные будут перенесены в новую БД
        /// </summary>
        public const int START_NEW_ID = 1000;
    }
}
