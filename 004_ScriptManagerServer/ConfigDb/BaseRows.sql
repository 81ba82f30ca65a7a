-- Rows a fresh configuration database holds besides its tables (the shipped database's base rows),
-- added after `Updater.exe dbUpdate 3.1.0.4`: the ones the server's code reads or names.

-- Strings: a name missing here is shown as the name itself (DBComponent.GetString).
INSERT OR IGNORE INTO [Strings] ([Name], [Rus], [Eng]) VALUES
  ('SHORT_APP_NAME', 'SELNOREN', 'SELNOREN'),
  ('FULL_APP_NAME', 'SELNOREN', 'SELNOREN'),
  ('TASK_SYSTEM_FOLDER_NAME', 'Системные', 'System'),
  ('ERR_SCENARIO_ALREADY_STARTED', 'Задание ''{0}'' уже выполняется', 'Job ''{0}'' is already running'),
  ('NOTIF_NEW_VERSION_FOUND', 'Доступна новая версия {0}: {1}', 'A new version of {0} is available: {1}'),
  ('NOTIF_LOW_DISK_SPACE', 'Диск {0}: свободно {1}, меньше порога {2}', 'Disk {0}: {1} free, below the limit of {2}'),
  ('NOTIF_TRIAL_DAYS_EXPIRED', 'Пробный период закончится через {0} дн.', 'The trial period ends in {0} days'),
  ('NOTIF_SUBSCR_DAYS_LEFT', 'Подписка закончится через {0} дн.', 'The subscription ends in {0} days'),
  ('NOTIF_EMAIL_SEND_FAILED', 'Не удалось отправить уведомления по почте', 'E-mail notifications could not be sent'),
  ('LICENCE_SUPPORT_DATE_EXPIRED', 'Срок поддержки лицензии сервера истёк', 'The support period of the server''s licence has ended'),
  ('WORD_BYTES', 'байт', 'bytes'), ('WORD_KB', 'КБ', 'KB'), ('WORD_MB', 'МБ', 'MB'), ('WORD_GB', 'ГБ', 'GB');

-- Settings: record lifetimes (service log and backup history in months, database sizes in months), English.
UPDATE [Settings] SET [TimeOfLifeServiceLogRecords] = 3, [TimeOfLifeDbSizeRecords] = 12,
  [TimeOfLifeBackupHostoryRecords] = 6, [LanguageCode] = 0, [CheckUpdateWhenAppStarted] = 1;

-- Predefined tasks (System = 1): the backup tasks GetBackupTask looks up by BackupType (Full 0, Log 1,
-- Differential 2), and the hidden restoration-plan task (PredefinedDbIds.INVISIBLE_SYSTEM_CREATE_REST_PLAN_TASK_ID).
INSERT OR IGNORE INTO [Tasks] ([TaskID], [Name], [Type], [System], [FolderName], [BackupType], [ScriptUseDatabase]) VALUES
  (1, 'Full backup', 1, 1, 'System', 0, 1),
  (2, 'Transaction log backup', 1, 1, 'System', 1, 1),
  (3, 'Differential backup', 1, 1, 'System', 2, 1),
  (50, 'Create restoration plan', 5, 1, 'System', 0, 0);

-- Scenario 'Create backup for sysdb' (PredefinedDbIds.CREATE_BACKUP_FOR_SYSDB_SCENARIO_ID): the template
-- AddCreateBackupOfSysDbsScenario copies into a policy.
INSERT OR IGNORE INTO [Scenarios] ([ScenarioID], [Name], [MaintenancePolicyID]) VALUES (52, 'Create backup for sysdb', 0);
INSERT INTO [ScenariosTasks] ([ScenarioID], [TaskID], [LineNumber])
  SELECT 52, 1, 1 WHERE NOT EXISTS (SELECT 1 FROM [ScenariosTasks] WHERE [ScenarioID] = 52);

-- Schedules of the service's own jobs (ScheduleObjectType 2..7; Quartz cron strings).
INSERT OR IGNORE INTO [Schedule] ([Enabled], [ObjectId], [ObjectType]) VALUES
  (1, 1, 2), (1, 1, 3), (1, 1, 4), (1, 1, 5), (1, 1, 6), (1, 1, 7);
INSERT INTO [ScheduleTriggers] ([ObjectId], [ObjectType], [TriggerString])
  SELECT * FROM (
    SELECT 1, 2, '0 0 3 * * ?' UNION ALL         -- DatabasesInfoRefresh: daily 03:00
    SELECT 1, 3, '0 0/30 * * * ?' UNION ALL      -- DisksInfoRefresh: every 30 minutes
    SELECT 1, 4, '0 0/5 * * * ?' UNION ALL       -- EmailNotifications: every 5 minutes
    SELECT 1, 5, '0 0 2 * * ?' UNION ALL         -- RemoveOldServiceLogRecords: daily 02:00
    SELECT 1, 6, '0 0 12 * * ?' UNION ALL        -- UpdateChecker: daily 12:00
    SELECT 1, 7, '0 0/10 * * * ?')               -- EventsReports: every 10 minutes
  WHERE NOT EXISTS (SELECT 1 FROM [ScheduleTriggers] WHERE [ObjectType] > 1);
