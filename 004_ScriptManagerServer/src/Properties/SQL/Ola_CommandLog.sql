-- Stand-in for the CommandLog table of Ola Hallengren's SQL Server Maintenance Solution (not available here):
-- a plain log table written by the stand-in procedures of this set.
IF OBJECT_ID(N'dbo.CommandLog', N'U') IS NULL
CREATE TABLE dbo.CommandLog (
ID int IDENTITY(1, 1) NOT NULL CONSTRAINT PK_CommandLog PRIMARY KEY CLUSTERED,
DatabaseName sysname NULL,
Command nvarchar(max) NOT NULL,
CommandType nvarchar(60) NOT NULL,
StartTime datetime NOT NULL,
EndTime datetime NULL,
ErrorNumber int NULL,
ErrorMessage nvarchar(max) NULL)
