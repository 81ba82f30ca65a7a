-- Stand-in for the DatabaseIntegrityCheck procedure of Ola Hallengren's SQL Server Maintenance Solution (not available here):
-- a plain DBCC CHECKDB of each listed database.
IF OBJECT_ID(N'dbo.DatabaseIntegrityCheck', N'P') IS NOT NULL DROP PROCEDURE dbo.DatabaseIntegrityCheck
GO
CREATE PROCEDURE dbo.DatabaseIntegrityCheck
--// Version: 2024-01-01 00:00:00
@Databases nvarchar(max),
@PhysicalOnly nvarchar(1) = 'N',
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
DECLARE @DatabaseName sysname, @Command nvarchar(max), @Result int, @Error int
SET @Error = 0
DECLARE DatabaseCursor CURSOR LOCAL FAST_FORWARD FOR SELECT DISTINCT DatabaseName FROM @Selected
OPEN DatabaseCursor
FETCH NEXT FROM DatabaseCursor INTO @DatabaseName
WHILE @@FETCH_STATUS = 0
BEGIN
SET @Command = N'DBCC CHECKDB (' + QUOTENAME(@DatabaseName) + N') WITH NO_INFOMSGS, ALL_ERRORMSGS'
+ CASE WHEN @PhysicalOnly = 'Y' THEN N', PHYSICAL_ONLY' ELSE N'' END
EXEC @Result = dbo.CommandExecute @Command = @Command, @CommandType = N'DBCC_CHECKDB', @DatabaseName = @DatabaseName, @LogToTable = @LogToTable, @Execute = @Execute
IF @Result <> 0 SET @Error = @Result
FETCH NEXT FROM DatabaseCursor INTO @DatabaseName
END
CLOSE DatabaseCursor
DEALLOCATE DatabaseCursor
RETURN @Error
END
