-- Stand-in for the DatabaseBackup procedure of Ola Hallengren's SQL Server Maintenance Solution (not available here):
-- a plain BACKUP DATABASE / BACKUP LOG of each listed database into @Directory (the server's backup folder by default).
IF OBJECT_ID(N'dbo.DatabaseBackup', N'P') IS NOT NULL DROP PROCEDURE dbo.DatabaseBackup
GO
CREATE PROCEDURE dbo.DatabaseBackup
--// Version: 2024-01-01 00:00:00
@Databases nvarchar(max),
@Directory nvarchar(max) = NULL,
@BackupType nvarchar(4) = 'FULL',
@Verify nvarchar(1) = 'N',
@CopyOnly nvarchar(1) = 'N',
@LogToTable nvarchar(1) = 'N',
@Execute nvarchar(1) = 'Y'
AS
BEGIN
SET NOCOUNT ON
DECLARE @List nvarchar(max), @Item nvarchar(max), @Pos int
DECLARE @Selected TABLE (DatabaseName sysname NOT NULL)
SET @List = ISNULL(@Databases, N'') + N','
WHILE LEN(@List) > 0
BEGIN
SET @Pos = CHARINDEX(N',', @List)
SET @Item = LTRIM(RTRIM(LEFT(@List, @Pos - 1)))
SET @List = SUBSTRING(@List, @Pos + 1, LEN(@List))
IF @Item IN (N'USER_DATABASES', N'ALL_DATABASES')
INSERT INTO @Selected SELECT name FROM sys.databases WHERE database_id > 4 AND state = 0 AND source_database_id IS NULL
IF @Item IN (N'SYSTEM_DATABASES', N'ALL_DATABASES')
INSERT INTO @Selected SELECT name FROM sys.databases WHERE database_id IN (1, 3, 4)
IF @Item NOT IN (N'', N'USER_DATABASES', N'SYSTEM_DATABASES', N'ALL_DATABASES') AND DB_ID(@Item) IS NOT NULL
INSERT INTO @Selected VALUES (@Item)
END
DECLARE @DatabaseName sysname, @File nvarchar(max), @Command nvarchar(max), @Result int, @Error int
SET @Error = 0
IF @Directory IS NULL
EXEC master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer', N'BackupDirectory', @Directory OUTPUT
DECLARE DatabaseCursor CURSOR LOCAL FAST_FORWARD FOR SELECT DISTINCT DatabaseName FROM @Selected
OPEN DatabaseCursor
FETCH NEXT FROM DatabaseCursor INTO @DatabaseName
WHILE @@FETCH_STATUS = 0
BEGIN
IF @BackupType <> 'LOG' OR DATABASEPROPERTYEX(@DatabaseName, 'Recovery') <> 'SIMPLE'
BEGIN
SET @File = @Directory + N'\' + REPLACE(@DatabaseName, N' ', N'_') + N'_' + @BackupType + N'_'
+ REPLACE(REPLACE(REPLACE(CONVERT(nvarchar(19), GETDATE(), 120), N'-', N''), N' ', N'_'), N':', N'')
+ CASE WHEN @BackupType = 'LOG' THEN N'.trn' ELSE N'.bak' END
SET @Command = CASE WHEN @BackupType = 'LOG' THEN N'BACKUP LOG ' ELSE N'BACKUP DATABASE ' END + QUOTENAME(@DatabaseName)
+ N' TO DISK = N''' + REPLACE(@File, N'''', N'''''') + N''' WITH CHECKSUM'
+ CASE WHEN @BackupType = 'DIFF' THEN N', DIFFERENTIAL' ELSE N'' END
+ CASE WHEN @CopyOnly = 'Y' THEN N', COPY_ONLY' ELSE N'' END
EXEC @Result = dbo.CommandExecute @Command = @Command, @CommandType = N'BACKUP', @DatabaseName = @DatabaseName, @LogToTable = @LogToTable, @Execute = @Execute
IF @Result <> 0 SET @Error = @Result
IF @Result = 0 AND @Verify = 'Y'
BEGIN
SET @Command = N'RESTORE VERIFYONLY FROM DISK = N''' + REPLACE(@File, N'''', N'''''') + N''' WITH CHECKSUM'
EXEC @Result = dbo.CommandExecute @Command = @Command, @CommandType = N'RESTORE_VERIFYONLY', @DatabaseName = @DatabaseName, @LogToTable = @LogToTable, @Execute = @Execute
IF @Result <> 0 SET @Error = @Result
END
END
FETCH NEXT FROM DatabaseCursor INTO @DatabaseName
END
CLOSE DatabaseCursor
DEALLOCATE DatabaseCursor
RETURN @Error
END
