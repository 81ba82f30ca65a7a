-- Stand-in for the CommandExecute procedure of Ola Hallengren's SQL Server Maintenance Solution (not available here):
-- runs one command, prints it and, with @LogToTable = 'Y', records it in dbo.CommandLog.
IF OBJECT_ID(N'dbo.CommandExecute', N'P') IS NOT NULL DROP PROCEDURE dbo.CommandExecute
GO
CREATE PROCEDURE dbo.CommandExecute
--// Version: 2024-01-01 00:00:00
@Command nvarchar(max),
@CommandType nvarchar(60),
@DatabaseName sysname = NULL,
@LogToTable nvarchar(1) = 'N',
@Execute nvarchar(1) = 'Y'
AS
BEGIN
SET NOCOUNT ON
DECLARE @Error int, @ErrorMessage nvarchar(max), @StartTime datetime, @LogId int
SET @Error = 0
SET @StartTime = GETDATE()
RAISERROR(N'%s', 10, 1, @Command) WITH NOWAIT
IF @LogToTable = 'Y'
BEGIN
INSERT INTO dbo.CommandLog (DatabaseName, Command, CommandType, StartTime) VALUES (@DatabaseName, @Command, @CommandType, @StartTime)
SET @LogId = SCOPE_IDENTITY()
END
IF @Execute = 'Y'
BEGIN TRY
EXEC sp_executesql @Command
END TRY
BEGIN CATCH
SET @Error = ERROR_NUMBER()
SET @ErrorMessage = ERROR_MESSAGE()
RAISERROR(N'Msg %d: %s', 16, 1, @Error, @ErrorMessage) WITH NOWAIT
END CATCH
IF @LogToTable = 'Y'
UPDATE dbo.CommandLog SET EndTime = GETDATE(), ErrorNumber = @Error, ErrorMessage = @ErrorMessage WHERE ID = @LogId
RETURN @Error
END
