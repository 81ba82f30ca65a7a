namespace ScriptManager.Helpers.SQLServerHelper
{
    /// <summary>
    /// SQL Server major versions as ServerInfo.Version holds them (the first number of the server's
    /// product version).
    /// </summary>
    static class SQLVersionHelper
    {
        internal const int SQL_VERSION_2005 = 9;
    }
}
