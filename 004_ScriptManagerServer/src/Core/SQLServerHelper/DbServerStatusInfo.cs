/*
 * Turns one row of a database-status result set into a DbServerStatusInfo. Fill reads the name,
 * status and type columns through the base class's DBNull-aware getters. It then maps the status
 * text to a DatabaseStatus value and the type text to a system-database flag.
 */
using System;
using System.Data.SqlClient;

namespace ScriptManagerServer.Core.SQLServerHelper
{
  public class DbServerStatusInfo : SQLBaseTableInfo
  {
    public string Name;
    public DatabaseStatus Status;
    public bool IsSystem;

    private static readonly string FN_NAME = "name";
    private static readonly string FN_STATUS = "status";
    private static readonly string FN_TYPE = "Type";

    public override void Fill(SqlDataReader reader)
    {
      Name = GetString(reader, FN_NAME);
      Status = GetStatus(GetString(reader, FN_STATUS));
      IsSystem = IsDatabaseSystem(GetString(reader, FN_TYPE));
    }

    /// <summary>
    /// Compares the text case-insensitively against six known states, so "online" and "ONLINE" both
    /// give Online. Any other text, such as "SHUTDOWN", leaves the result at DatabaseStatus.None.
    /// </summary>
    private static DatabaseStatus GetStatus(string status)
    {
      DatabaseStatus result = DatabaseStatus.None;
      if (status.Equals("ONLINE", StringComparison.OrdinalIgnoreCase))
      {
        result = DatabaseStatus.Online;
      }
      else if (status.Equals("RECOVERING", StringComparison.OrdinalIgnoreCase))
      {
        result = DatabaseStatus.Recovering;
      }
      else if (status.Equals("OFFLINE", StringComparison.OrdinalIgnoreCase))
      {
        result = DatabaseStatus.Offline;
      }
      else if (status.Equals("RESTORING", StringComparison.OrdinalIgnoreCase))
      {
        result = DatabaseStatus.Restoring;
      }
      else if (status.Equals("SUSPECT", StringComparison.OrdinalIgnoreCase))
      {
        result = DatabaseStatus.Suspect;
      }
      else if (status.Equals("EMERGENCY", StringComparison.OrdinalIgnoreCase))
      {
        result = DatabaseStatus.Emergency;
      }
      return result;
    }

    /// <summary>
    /// Only the text "Sys", in any letter case such as "SYS", counts as a system database; any
    /// other type value gives false.
    /// </summary>
    private bool IsDatabaseSystem(string strStatus)
    {
      bool result = strStatus.Equals("Sys", StringComparison.OrdinalIgnoreCase);
      return result;
    }
  }
  

}
