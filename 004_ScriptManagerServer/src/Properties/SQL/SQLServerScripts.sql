-- T-SQL scripts read by SQLScriptsMaster. Each script starts with a [ScriptName = "..."] line.
-- {0}, {1} ... are filled in by the callers with String.Format; blank lines are dropped.

[ScriptName = "GetSqlServerVersion"]
SELECT CAST(SERVERPROPERTY('ProductVersion') AS nvarchar(128))

[ScriptName = "GetServerDescription"]
SELECT CAST(@@VERSION AS nvarchar(4000))

[ScriptName = "GetServerEdition"]
SELECT CAST(SERVERPROPERTY('Edition') AS nvarchar(128))

[ScriptName = "GetEngineEditionVersion"]
SELECT CAST(SERVERPROPERTY('EngineEdition') AS int)

[ScriptName = "GetServerId"]
DECLARE @machineGuid nvarchar(128)
EXEC master.dbo.xp_regread N'HKEY_LOCAL_MACHINE', N'SOFTWARE\Microsoft\Cryptography', N'MachineGuid', @machineGuid OUTPUT
SELECT CASE WHEN @machineGuid IS NULL THEN NULL ELSE @machineGuid + N'_' + @@SERVICENAME END

[ScriptName = "IsUserSysAdmin"]
SELECT IS_SRVROLEMEMBER('sysadmin')

[ScriptName = "GetServerBackupPath"]
EXEC master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer', N'BackupDirectory'

[ScriptName = "GetAppDataPath"]
DECLARE @path nvarchar(4000)
EXEC master.dbo.xp_regread N'HKEY_LOCAL_MACHINE', N'SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders', N'Common AppData', @path OUTPUT
SELECT @path AS path

[ScriptName = "GetServerDiskList"]
EXEC master.dbo.xp_fixeddrives

[ScriptName = "GetServerFoldersList"]
EXEC master.dbo.xp_dirtree N'{0}', 1, {1}

[ScriptName = "GetServerParam"]
EXEC master.dbo.sp_configure N'{0}'

[ScriptName = "SetServerParam"]
EXEC master.dbo.sp_configure N'{0}', {1}
RECONFIGURE WITH OVERRIDE
EXEC master.dbo.sp_configure N'{0}'

[ScriptName = "GetSetConfigParam"]
IF {0} = 1
BEGIN
EXEC master.dbo.sp_configure N'show advanced options', 1
RECONFIGURE WITH OVERRIDE
END
{1}

[ScriptName = "CheckDbExists"]
SELECT DB_ID(N'{0}')

[ScriptName = "DropDatabase_IfExists"]
IF DB_ID(N'{0}') IS NOT NULL
DROP DATABASE [{0}]

[ScriptName = "ApplyFullDbRecoveryModel"]
ALTER DATABASE [{0}] SET RECOVERY FULL

[ScriptName = "ApplySimpleDbRecoveryModel"]
ALTER DATABASE [{0}] SET RECOVERY SIMPLE

[ScriptName = "ResetAutoCloseProperty"]
ALTER DATABASE [{0}] SET AUTO_CLOSE OFF

[ScriptName = "ClearBackupHistory"]
EXEC msdb.dbo.sp_delete_backuphistory @oldest_date = '{0}'

[ScriptName = "CreateFullDbBackupCopy"]
BACKUP DATABASE [{2}] TO DISK = N'{3}' WITH {1}{6} INIT, STATS = 10
IF {0} = 1
BEGIN
PRINT N'{4}'
RESTORE VERIFYONLY FROM DISK = N'{3}'
IF @@ERROR <> 0
RAISERROR(N'{5}', 16, 1)
END

[ScriptName = "GetServerDatabasesStatuses"]
SELECT name, status, status2 FROM master.dbo.sysdatabases
WHERE (status & (32 | 64 | 128 | 256 | 512 | 32768)) = 0
AND CAST(DATABASEPROPERTYEX(name, 'Status') AS nvarchar(60)) = N'ONLINE'

[ScriptName = "GetServerDatabasesList"]
SELECT * FROM (
SELECT d.name,
CAST(DATABASEPROPERTYEX(d.name, 'Status') AS nvarchar(60)) AS status,
CASE WHEN d.name IN (N'master', N'model', N'msdb', N'tempdb') THEN 'Sys' ELSE 'User' END AS Type,
CAST(DATABASEPROPERTYEX(d.name, 'Recovery') AS nvarchar(60)) AS RecoveryModel,
CAST(DATABASEPROPERTYEX(d.name, 'IsAutoClose') AS int) AS IsAutoClose,
lb.backup_finish_date AS LastFullBackup,
lm.physical_device_name AS Physical_device_name,
{1}
FROM master.dbo.sysdatabases d
{2}
LEFT JOIN msdb.dbo.backupset lb ON lb.backup_set_id =
(SELECT MAX(b.backup_set_id) FROM msdb.dbo.backupset b WHERE b.database_name = d.name AND b.type = 'D')
LEFT JOIN msdb.dbo.backupmediafamily lm ON lm.media_set_id = lb.media_set_id AND lm.family_sequence_number = 1
) AS dbs
{0}
ORDER BY name

[ScriptName = "GetServerDatabasesInfo"]
USE [{0}]
SELECT
CAST(SUM(CASE WHEN (status & 64) = 0 THEN CAST(size AS bigint) ELSE 0 END) * 8192 AS bigint) AS DataFileSize,
CAST(SUM(CASE WHEN (status & 64) = 0 THEN CAST(FILEPROPERTY(name, 'SpaceUsed') AS bigint) ELSE 0 END) * 8192 AS bigint) AS UsedDataFileSpace,
CAST(SUM(CASE WHEN (status & 64) <> 0 THEN CAST(size AS bigint) ELSE 0 END) * 8192 AS bigint) AS LogFileSize,
CAST(DATABASEPROPERTYEX(N'{0}', 'IsAutoClose') AS int) AS IsAutoClose
FROM dbo.sysfiles

[ScriptName = "GetServerDatabaseFullInfo"]
USE [{0}]
SELECT
CAST(DATABASEPROPERTYEX(N'{0}', 'Recovery') AS nvarchar(60)) AS RecoveryModel,
CAST(SUM(CASE WHEN (status & 64) = 0 THEN CAST(size AS bigint) ELSE 0 END) / 128.0 AS decimal(18, 2)) AS MbDataFileSizeTotal,
CAST(SUM(CASE WHEN (status & 64) = 0 THEN CAST(FILEPROPERTY(name, 'SpaceUsed') AS bigint) ELSE 0 END) / 128.0 AS decimal(18, 2)) AS MbDataFileSizeUsed,
CAST(SUM(CASE WHEN (status & 64) <> 0 THEN CAST(size AS bigint) ELSE 0 END) / 128.0 AS decimal(18, 2)) AS MbLogFileSizeTotal,
CAST(SUM(CASE WHEN (status & 64) <> 0 THEN CAST(FILEPROPERTY(name, 'SpaceUsed') AS bigint) ELSE 0 END) / 128.0 AS decimal(18, 2)) AS MbLogFileSizeUsed,
(SELECT MAX(backup_finish_date) FROM msdb.dbo.backupset WHERE database_name = N'{0}' AND type IN ('D', 'I')) AS LastBackupDataFile,
(SELECT MAX(backup_finish_date) FROM msdb.dbo.backupset WHERE database_name = N'{0}' AND type = 'L') AS LastBackupLogFile
FROM dbo.sysfiles

[ScriptName = "CheckOlaScripts"]
SELECT CAST(SERVERPROPERTY('ProductVersion') AS nvarchar(128)) AS ProductVersion,
CASE WHEN OBJECT_ID(N'master.dbo.CommandLog', N'U') IS NULL THEN 0 ELSE 1 END AS CommandLog,
CASE WHEN OBJECT_ID(N'master.dbo.CommandExecute', N'P') IS NULL THEN 0 ELSE 1 END AS CommandExecute,
CASE WHEN OBJECT_ID(N'master.dbo.DatabaseBackup', N'P') IS NULL THEN 0 ELSE 1 END AS DatabaseBackup,
CASE WHEN OBJECT_ID(N'master.dbo.DatabaseIntegrityCheck', N'P') IS NULL THEN 0 ELSE 1 END AS DatabaseIntegrityCheck,
CASE WHEN OBJECT_ID(N'master.dbo.IndexOptimize', N'P') IS NULL THEN 0 ELSE 1 END AS IndexOptimize,
v.CommandExecuteVersion, v.DatabaseBackupVersion, v.DatabaseIntegrityCheckVersion, v.IndexOptimizeVersion
FROM (SELECT
(SELECT SUBSTRING(d, CHARINDEX(N'--// Version: ', d) + 14, 19) FROM (SELECT OBJECT_DEFINITION(OBJECT_ID(N'master.dbo.CommandExecute')) AS d) x WHERE CHARINDEX(N'--// Version: ', d) > 0) AS CommandExecuteVersion,
(SELECT SUBSTRING(d, CHARINDEX(N'--// Version: ', d) + 14, 19) FROM (SELECT OBJECT_DEFINITION(OBJECT_ID(N'master.dbo.DatabaseBackup')) AS d) x WHERE CHARINDEX(N'--// Version: ', d) > 0) AS DatabaseBackupVersion,
(SELECT SUBSTRING(d, CHARINDEX(N'--// Version: ', d) + 14, 19) FROM (SELECT OBJECT_DEFINITION(OBJECT_ID(N'master.dbo.DatabaseIntegrityCheck')) AS d) x WHERE CHARINDEX(N'--// Version: ', d) > 0) AS DatabaseIntegrityCheckVersion,
(SELECT SUBSTRING(d, CHARINDEX(N'--// Version: ', d) + 14, 19) FROM (SELECT OBJECT_DEFINITION(OBJECT_ID(N'master.dbo.IndexOptimize')) AS d) x WHERE CHARINDEX(N'--// Version: ', d) > 0) AS IndexOptimizeVersion
) AS v

[ScriptName = "UploadFileToServer"]
DECLARE @folder nvarchar(4000), @file nvarchar(4000), @fmt nvarchar(4000), @cmd nvarchar(4000), @rc int
SET @folder = N'{2}'
SET @file = @folder + N'\{0}'
SET @fmt = @file + N'.fmt'
CREATE TABLE #SelnorenUploadOutput (Line nvarchar(4000))
IF OBJECT_ID(N'tempdb..##SelnorenUploadFile') IS NOT NULL DROP TABLE ##SelnorenUploadFile
CREATE TABLE ##SelnorenUploadFile (Data varbinary(max))
INSERT INTO ##SelnorenUploadFile (Data) VALUES (0x{3})
SET @cmd = N'if not exist "' + @folder + N'" mkdir "' + @folder + N'"'
INSERT INTO #SelnorenUploadOutput EXEC @rc = master.dbo.xp_cmdshell @cmd
SET @cmd = N'(echo 9.0& echo 1& echo 1 SQLBINARY 0 0 "" 1 Data "")>"' + @fmt + N'"'
INSERT INTO #SelnorenUploadOutput EXEC @rc = master.dbo.xp_cmdshell @cmd
IF @rc = 0
BEGIN
SET @cmd = N'bcp "SELECT Data FROM ##SelnorenUploadFile" queryout "' + @file + N'" -f "' + @fmt + N'" -S "' + @@SERVERNAME + N'" ' + {1}
INSERT INTO #SelnorenUploadOutput EXEC @rc = master.dbo.xp_cmdshell @cmd
END
SET @cmd = N'del /q "' + @fmt + N'"'
EXEC master.dbo.xp_cmdshell @cmd, no_output
DROP TABLE ##SelnorenUploadFile
SELECT @rc AS result, Line AS StrMsg FROM #SelnorenUploadOutput WHERE Line IS NOT NULL
UNION ALL
SELECT @rc AS result, CASE WHEN @rc = 0 THEN N'File ' + @file + N' written' ELSE N'Cannot write file ' + @file END
DROP TABLE #SelnorenUploadOutput
