/*
 * Plain data holders: chat messages, server-to-policy name pairs, an exception type with no
 * members of its own, and an operation name paired with a row id.
 */
using System;
using System.Data.SqlClient;

namespace ScriptManagerServer.Core.Types
{
  public class ChatMessage
  {
    public bool IsSupport;
    public string Message;
    public DateTime MessageDateTime;
    public bool IsMessageRead;
  }

  public class MaintenancePolicyServerNameInfo
  {
    public string ServerName;
    public string MaintenancePolicyName;
  }

  public class SelnorenNotAuthException : Exception
  {
  }

  internal class UpdateOperationInfo
  {
    public string Operation;
    public int RowId;
  }
}
