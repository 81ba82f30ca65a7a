/*
 * Notification data classes. The constructor stamps CreationDate with local time and starts Type
 * as Unknown. UnreadNotificationsStat holds one count for each of four levels.
 */
using System;

namespace ScriptManagerServer
{
  public class NotificationInfo
  {
    public int Id;

    public NotificationType Type;
    public NotificationLevel Level;

    public DateTime CreationDate;
    public string ShortDescription;
    public string FullDescription;

    public string ServerName;
    public string Data;

    public NotificationInfo()
    {
      CreationDate = DateTime.Now;
      Type = NotificationType.Unknown;
    }
  }

  public class UnreadNotificationsStat
  {
    public int InfoCount;
    public int WarningCount;
    public int ErrorCount;
    public int CriticalCount;
  }

}
