-- Stand-in for the IndexOptimize procedure of Ola Hallengren's SQL Server Maintenance Solution (not available here):
-- in each listed database, indexes fragmented above @FragmentationLevel1 percent are reorganized, above
-- @FragmentationLevel2 rebuilt; @UpdateStatistics = 'Y' then runs sp_updatestats.
IF OBJECT_ID(N'dbo.IndexOptimize', N'P') IS NOT NULL DROP PROCEDURE dbo.IndexOptimize
GO
CREATE PROCEDURE dbo.IndexOptimize
--// Version: 2024-01-01 00:00:00
@Databases nvarchar(max),
@FragmentationLevel1 int = 5,
@FragmentationLevel2 int = 30,
@UpdateStatistics nvarchar(1) = 'N',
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
DECLARE @Indexes TABLE (Command nvarchar(max) NOT NULL)
SET @Error = 0
DECLARE DatabaseCursor CURSOR LOCAL FAST_FORWARD FOR SELECT DISTINCT DatabaseName FROM @Selected
OPEN DatabaseCursor
FETCH NEXT FROM DatabaseCursor INTO @DatabaseName
WHILE @@FETCH_STATUS = 0
BEGIN
DELETE FROM @Indexes
SET @Command = N'USE ' + QUOTENAME(@DatabaseName) + N'; SELECT N''ALTER INDEX '' + QUOTENAME(i.name) + N'' ON '' + QUOTENAME(DB_NAME())'
+ N' + N''.'' + QUOTENAME(s.name) + N''.'' + QUOTENAME(o.name) + CASE WHEN ps.avg_fragmentation_in_percent >= @Level2 THEN N'' REBUILD'' ELSE N'' REORGANIZE'' END'
+ N' FROM sys.dm_db_index_physical_stats(DB_ID(), NULL, NULL, NULL, ''LIMITED'') ps'
+ N' JOIN sys.indexes i ON i.object_id = ps.object_id AND i.index_id = ps.index_id'
+ N' JOIN sys.objects o ON o.object_id = i.object_id JOIN sys.schemas s ON s.schema_id = o.schema_id'
+ N' WHERE i.name IS NOT NULL AND o.is_ms_shipped = 0 AND ps.page_count > 8 AND ps.avg_fragmentation_in_percent >= @Level1'
INSERT INTO @Indexes EXEC sp_executesql @Command, N'@Level1 int, @Level2 int', @Level1 = @FragmentationLevel1, @Level2 = @FragmentationLevel2
DECLARE IndexCursor CURSOR LOCAL FAST_FORWARD FOR SELECT Command FROM @Indexes
OPEN IndexCursor
FETCH NEXT FROM IndexCursor INTO @Command
WHILE @@FETCH_STATUS = 0
BEGIN
EXEC @Result = dbo.CommandExecute @Command = @Command, @CommandType = N'ALTER_INDEX', @DatabaseName = @DatabaseName, @LogToTable = @LogToTable, @Execute = @Execute
IF @Result <> 0 SET @Error = @Result
FETCH NEXT FROM IndexCursor INTO @Command
END
CLOSE IndexCursor
DEALLOCATE IndexCursor
IF @UpdateStatistics = 'Y'
BEGIN
SET @Command = N'USE ' + QUOTENAME(@DatabaseName) + N'; EXEC sp_updatestats'
EXEC @Result = dbo.CommandExecute @Command = @Command, @CommandType = N'UPDATE_STATISTICS', @DatabaseName = @DatabaseName, @LogToTable = @LogToTable, @Execute = @Execute
IF @Result <> 0 SET @Error = @Result
END
FETCH NEXT FROM DatabaseCursor INTO @DatabaseName
END
CLOSE DatabaseCursor
DEALLOCATE DatabaseCursor
RETURN @Error
END
