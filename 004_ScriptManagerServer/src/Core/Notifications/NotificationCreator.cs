/*
 * Turns a notification type plus a positional argument array into a NotificationInfo with a
 * localized short text, a severity level and, for some types, a Data key used to find the same
 * notification again. CreateNotification unpacks the arguments by position and type for each kind
 * and hands them to a per-type builder. GetNotificationKeyData rebuilds only the Data key from
 * arguments. For it to match a stored notification, the key must be built the same way as at
 * creation, through the shared key-string helpers.
 */
using System;
using ScriptManagerServer.Core.ScriptManagerServerCore;

namespace ScriptManagerServer.Core.Notifications
{
    internal class NotificationCreator
    {
        /// <summary>
        /// Each type expects its own argument layout; for example, ScenarioFailed takes server,
        /// scenario name, html text and scenario id. Too few arguments throw
        /// IndexOutOfRangeException, and a non-string where a string is cast throws
        /// InvalidCastException. A type not handled here returns null.
        /// </summary>
        public NotificationInfo CreateNotification(NotificationType notifType, params object[] args)
        {
            NotificationInfo notification = null;

            if (notifType == NotificationType.ScenarioFailed)
            {
                string serverName = (string) args[0];
                string scenarioName = (string) args[1];
                string htmlText = (string) args[2];
                string scenarioId = (string)args[3];

                notification = CreateScenarioFailedNotification(serverName, scenarioName, htmlText, scenarioId);
            }
            else if (notifType == NotificationType.NewSelnorenVersionReleased)
            {
                string newVersion = (string) args[0];
                string htmlText = (string) args[1];

                notification = CreateNewSelnorenVersionNotification(newVersion, htmlText);
            }
            else if (notifType == NotificationType.FreeDiskSpaceReached)
            {
                string serverName = (string)args[0];
                string diskLetter = (string)args[1];
                // Convert.ToInt64 accepts any convertible value, such as an int, a long or a
                // numeric string, so callers need not pass exactly a long; the same holds for
                // daysLeft below.
                long freeBytesLeft = Convert.ToInt64(args[2]);
                long limit = Convert.ToInt64(args[3]);
                string htmlText = (string) args[4];

                notification = CreateFreeDiskSpaceReachedNotification(serverName, diskLetter, freeBytesLeft, limit, htmlText);
            }
            else if (notifType == NotificationType.TrialAboutExpire)
            {
                string serverName = (string)args[0];
                int daysLeft = Convert.ToInt32( args[1]);
                string htmlText = (string)args[2];

                notification = CreateTrialAboutToExpireNotification(serverName, daysLeft, htmlText);
            }
            else if (notifType == NotificationType.SubscriptionAboutExpire)
            {
                string serverName = (string)args[0];
                int daysLeft = Convert.ToInt32(args[1]);
                string htmlText = (string)args[2];

                notification = CreateSubscriptionAboutToExpireNotification(serverName, daysLeft, htmlText);
            }
            else if (notifType == NotificationType.EmailSendFailed)
            {
                string htmlText = (string)args[0];

                notification = CreateEmailSendFailedNotification(htmlText);
            }

            return notification;
        }

        /// <summary>
        /// Only ScenarioFailed and FreeDiskSpaceReached have key data; any other type returns an
        /// empty string. Here args[0] goes straight into the key. For a ScenarioFailed lookup to
        /// match, the caller must pass the value that was given as scenarioId (args[3]) at
        /// creation: id "17" gives "ScenarioId=17" in both cases.
        /// </summary>
        public string GetNotificationKeyData(NotificationType type, params object[] args)
        {
            string keyData = "";
            if (type == NotificationType.ScenarioFailed)
            {
                string scenarioName = (string) args[0];
                keyData = GetScenarioFailedDataKeyString(scenarioName);
            }
            else if (type == NotificationType.FreeDiskSpaceReached)
            {
                string diskLetter = (string) args[0];
                keyData = GetFreeDiskSpaceReachedDataKeyString(diskLetter);
            }

            return keyData;
        }

        /// <summary>
        /// The short text is formatted from the scenario name, while Data uses the scenario id. Two
        /// failures of one scenario therefore share a Data key.
        /// </summary>
        private NotificationInfo CreateScenarioFailedNotification(string serverName, string scenarioName, string htmlText,
                                                                  string scenarioId)
        {
            return new NotificationInfo()
                       {
                           ShortDescription = HelpersFunc.GetString("NOTIF_SCENARIO_FAILED",
                                                                    scenarioName),
                           FullDescription = htmlText,
                           ServerName = serverName,
                           Level = NotificationLevel.Error,
                           Type = NotificationType.ScenarioFailed,
                           Data = GetScenarioFailedDataKeyString(scenarioId)
                       };
        }

        /// <summary>
        /// Server name is empty and Data is not set. The short text is filled with the
        /// application's short name and the new version string.
        /// </summary>
        private NotificationInfo CreateNewSelnorenVersionNotification(string newVersion, string htmlText)
        {
            NotificationInfo notification = new NotificationInfo();

            notification.ServerName = "";
            string appName = HelpersFunc.GetString("SHORT_APP_NAME");
            notification.ShortDescription = HelpersFunc.GetString("NOTIF_NEW_VERSION_FOUND",
                                                                  appName, newVersion);
            notification.FullDescription = htmlText;
            notification.Level = NotificationLevel.Info;
            notification.Type = NotificationType.NewSelnorenVersionReleased;

            return notification;
        }

        /// <summary>
        /// Both byte counts are turned into text with GetBytesAsString before formatting. Data
        /// holds only the disk letter, so disk "C" gives "Letter=C". A later warning for the same
        /// disk and server carries the same key whatever the free space is.
        /// </summary>
        public NotificationInfo CreateFreeDiskSpaceReachedNotification(string serverName,
                                                                        string diskLetter, 
                                                                        long freeBytesLeft,
                                                                        long limit, 
                                                                        string htmlText)
        {
            NotificationInfo notification = new NotificationInfo();
            
            string bytes = HelpersFunc.GetBytesAsString(freeBytesLeft);
            string limitStr = HelpersFunc.GetBytesAsString(limit);

            notification.ServerName = serverName;
            notification.ShortDescription = HelpersFunc.GetString("NOTIF_LOW_DISK_SPACE", 
                diskLetter, bytes, limitStr);
            notification.FullDescription = htmlText;
            notification.Level = NotificationLevel.Warning;
            notification.Type = NotificationType.FreeDiskSpaceReached;
            notification.Data = GetFreeDiskSpaceReachedDataKeyString(diskLetter);

            return notification;
        }

        /// <summary>
        /// Trial and subscription warnings are Critical, carry only the day count in their text and
        /// set no Data key.
        /// </summary>
        public NotificationInfo CreateTrialAboutToExpireNotification(string serverName, 
                                                         int daysLeft, 
                                                         string htmlText)
        {
            return new NotificationInfo()
                       {
                           ServerName = serverName,
                           ShortDescription = HelpersFunc.GetString("NOTIF_TRIAL_DAYS_EXPIRED", daysLeft),
                           FullDescription = htmlText,
                           Level = NotificationLevel.Critical,
                           Type = NotificationType.TrialAboutExpire
                       };
        }

        public NotificationInfo CreateSubscriptionAboutToExpireNotification(string serverName,
                                                 int daysLeft,
                                                 string htmlText)
        {
            return new NotificationInfo()
            {
                ServerName = serverName,
                ShortDescription = HelpersFunc.GetString("NOTIF_SUBSCR_DAYS_LEFT", daysLeft),
                FullDescription = htmlText,
                Level = NotificationLevel.Critical,
                Type = NotificationType.SubscriptionAboutExpire
            };
        }

        public NotificationInfo CreateEmailSendFailedNotification(string htmlText)
        {
            return new NotificationInfo()
            {
                ServerName = "",
                ShortDescription = GetEmailSendFailedText(),
                FullDescription = htmlText,
                Level = NotificationLevel.Critical,
                Type = NotificationType.EmailSendFailed
            };
        }

        /// <summary>
        /// Falls back to a built-in message when the resource lookup gives null or an empty string,
        /// so this notification always has a short text.
        /// </summary>
        private static string GetEmailSendFailedText()
        {
            string shortDescription = HelpersFunc.GetString("NOTIF_EMAIL_SEND_FAILED");
            if (string.IsNullOrEmpty(shortDescription))
            {
                shortDescription = "Отправка почтовых уведомлений не работает. " +
                                   "Подробности - в настройках SELNOREN.";
            }
            return shortDescription;
        }

        public NotificationInfo CreateTrialExpiredNotification()
        {
            return null;
        }

        /// <summary>
        /// Keys have the form "Name=value". Keeping each in one helper lets creation and
        /// GetNotificationKeyData produce identical strings.
        /// </summary>
        private string GetScenarioFailedDataKeyString(string scenarioId)
        {
            return "ScenarioId=" + scenarioId;
        }

        private string GetFreeDiskSpaceReachedDataKeyString(string letter)
        {
            return "Letter=" + letter;
        }
    }
}
