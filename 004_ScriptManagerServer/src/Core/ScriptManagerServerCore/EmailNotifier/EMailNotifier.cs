using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;

using DbFieldsEncryptor;
using NLog;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Notifications;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.EmailNotifier
{
    /// <summary>
    /// E-mail notifications. The Schedule* methods queue a message in the MessageToSend table (and
    /// raise the matching agent notification); the EmailNotifications job sends the queue by SMTP.
    /// </summary>
    class EMailNotifier : Singleton<EMailNotifier>
    {
        /// <summary>
        /// SendResult values: 0 sent, as the console's status label reads them (1 and 4 are the
        /// notify service's bad request and blocked); any other value is an SMTP error.
        /// </summary>
        public const int SEND_RESULT_SENT = 0;
        public const int SEND_RESULT_SMTP_ERROR = 2;
        public const int SEND_RESULT_EXPIRED = 3;

        /// <summary>
        /// A message that could not be sent for a day (no settings) is dropped; the daily checks
        /// queue a fresh one.
        /// </summary>
        private const int UNSENT_TTL_DAYS = 1;
        private const int SMTP_TIMEOUT_MS = 60000;
        private const int SUBSCRIPTION_WARN_DAYS = 10;
        private const int TRIAL_WARN_DAYS = 10;

        private readonly Logger _log;
        private readonly object _sendLock = new object();

        public EMailNotifier()
        {
            _log = Singleton<SMLog>.Instance.GetLogger(LogType.Core, null);
        }

        #region Sending

        /// <summary>
        /// Sends one message to the settings' receivers with the settings' SMTP account. On failure
        /// returns Error and appends the SMTP error text to exception.
        /// </summary>
        public SmError SendEmail(string message, string subject, bool isBodyHtml, SettingsInfo settings,
                                 StringBuilder exception)
        {
            return SendEmail(message, subject, isBodyHtml, settings, settings.EmailNotificationReceivers, exception);
        }

        private SmError SendEmail(string message, string subject, bool isBodyHtml, SettingsInfo settings,
                                  string receivers, StringBuilder exception)
        {
            SmError error = SmError.Success;
            try
            {
                using (var mail = new MailMessage())
                {
                    mail.From = new MailAddress(settings.SmtpSenderEmail, settings.SmtpSenderDisplayName, Encoding.UTF8);
                    // Receivers are typed separated by ';' or ','.
                    mail.To.Add((receivers ?? "").Replace(';', ','));
                    mail.Subject = subject;
                    mail.SubjectEncoding = Encoding.UTF8;
                    mail.Body = message;
                    mail.BodyEncoding = Encoding.UTF8;
                    mail.IsBodyHtml = isBodyHtml;

                    using (var client = new SmtpClient(settings.SmtpServer, settings.SmtpPort))
                    {
                        client.DeliveryMethod = SmtpDeliveryMethod.Network;
                        client.EnableSsl = settings.SmtpUseSsl;
                        client.Timeout = SMTP_TIMEOUT_MS;
                        if (!string.IsNullOrEmpty(settings.SmtpUser))
                        {
                            client.Credentials = new NetworkCredential(settings.SmtpUser,
                                                                       SELNORENEncryptor.Decrypt(settings.SmtpPassword));
                        }
                        client.Send(mail);
                    }
                }
                _log.Info("E-mail '{0}' sent to {1}", subject, receivers);
            }
            catch (Exception ex)
            {
                error = SmError.Error;
                for (Exception e = ex; e != null; e = e.InnerException)
                {
                    if (exception.Length > 0)
                        exception.Append(" ");
                    exception.Append(e.Message);
                }
                _log.Warn("Cannot send e-mail '{0}' to {1}: {2}", subject, receivers, exception);
            }
            return error;
        }

        /// <summary>
        /// The EmailNotifications job: every queued message is sent and stamped with its SendPoint
        /// and SendResult. A failure also tells the agent that mail does not work; a success clears
        /// that notice.
        /// </summary>
        public void SendAllUnsentEmails()
        {
            lock (_sendLock)
            {
                try
                {
                    DBComponent.DBComponent.Instance.ExpireUnsentEmails(DateTime.Now.AddDays(-UNSENT_TTL_DAYS),
                                                                        DateTime.Now, SEND_RESULT_EXPIRED);

                    // What is queued was meant to go out when it was queued; only the SMTP
                    // account is taken from the settings now.
                    SettingsInfo settings = Singleton<SettingsHelper>.Instance.GetSettings();
                    if (settings == null)
                        return;

                    List<EmailMessageInfo> messages = DBComponent.DBComponent.Instance.GetUnsentEmails();
                    _log.Info("{0} e-mail(s) to send", messages == null ? 0 : messages.Count);
                    if (messages == null)
                        return;

                    foreach (EmailMessageInfo mi in messages)
                    {
                        var errText = new StringBuilder();
                        SmError err = SendEmail(mi.BodyLetter, mi.SubjectLetter, true, settings, mi.Receivers, errText);
                        int result = err == SmError.Success ? SEND_RESULT_SENT : SEND_RESULT_SMTP_ERROR;
                        DBComponent.DBComponent.Instance.SetMailSentdate(mi.Id, DateTime.Now, result);

                        if (err == SmError.Success)
                        {
                            NotificationsManager.Instance.RemoveNotification(NotificationType.EmailSendFailed, "");
                        }
                        else
                        {
                            NotificationsManager.Instance.FireNotification(NotificationType.EmailSendFailed,
                                                                           FormHtml(mi.SubjectLetter, errText.ToString()));
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Warn("Cannot send queued e-mails: {0}", ex);
                }
            }
        }

        #endregion

        #region Scheduling

        /// <summary>
        /// Disks below their limit: an agent notice per disk and one e-mail per disk and day.
        /// </summary>
        public void ScheduleDiskSpaceLimitReachedNotification(ServerInfo serverInfo, List<LogicalDisksInfo> disks,
                                                              Logger log)
        {
            var creator = new NotificationCreator();
            foreach (LogicalDisksInfo disk in disks)
            {
                try
                {
                    NotificationInfo ni = creator.CreateFreeDiskSpaceReachedNotification(serverInfo.Name, disk.DiskName,
                        disk.AvailableSize, disk.AvailableSpaceLimit, "");
                    string html = FormHtml(serverInfo.Name, ni.ShortDescription);

                    NotificationsManager.Instance.FireNotification(NotificationType.FreeDiskSpaceReached, serverInfo.Name,
                        disk.DiskName, disk.AvailableSize, disk.AvailableSpaceLimit, html);

                    string key = string.Format("Server={0};Disk={1}", serverInfo.Name, disk.DiskName);
                    QueueEmail(EmailMessageType.DiskSizeIsLow, key, ni.ShortDescription, html, log);
                }
                catch (Exception ex)
                {
                    log.Warn("Cannot schedule disk space notification for disk {0}: {1}", disk.DiskName, ex);
                }
            }
        }

        /// <summary>
        /// A trial with TRIAL_WARN_DAYS or fewer days left: an agent notice and one e-mail a day.
        /// </summary>
        public void ScheduleTrialAboutToExpireNotification(ServerInfo serverInfo, Logger log)
        {
            if (serverInfo.Inffo == null || serverInfo.Inffo.Type != ServerInfo.LicenceState.Trial ||
                serverInfo.Inffo.Dr > TRIAL_WARN_DAYS)
                return;

            try
            {
                int daysLeft = serverInfo.Inffo.Dr;
                NotificationInfo ni = new NotificationCreator().CreateTrialAboutToExpireNotification(serverInfo.Name, daysLeft, "");
                string html = FormHtml(serverInfo.Name, ni.ShortDescription);

                NotificationsManager.Instance.FireNotification(NotificationType.TrialAboutExpire, serverInfo.Name, daysLeft, html);
                QueueEmail(EmailMessageType.TrialIsAboutToExpire, serverInfo.Name, ni.ShortDescription, html, log);
            }
            catch (Exception ex)
            {
                log.Warn("Cannot schedule trial notification for server {0}: {1}", serverInfo.Name, ex);
            }
        }

        /// <summary>
        /// A licence whose support date is SUBSCRIPTION_WARN_DAYS or fewer days away: an agent
        /// notice and one e-mail a day.
        /// </summary>
        public void ScheduleSubscriptionAboutToExpireNotification(ServerInfo serverInfo, Logger log)
        {
            if (serverInfo.Inffo == null || serverInfo.Inffo.Type != ServerInfo.LicenceState.Licenced ||
                serverInfo.Inffo.Sd <= DateTime.MinValue)
                return;

            int daysLeft = (int)(serverInfo.Inffo.Sd.Date - DateTime.Now.Date).TotalDays;
            if (daysLeft < 0 || daysLeft > SUBSCRIPTION_WARN_DAYS)
                return;

            try
            {
                NotificationInfo ni = new NotificationCreator().CreateSubscriptionAboutToExpireNotification(serverInfo.Name, daysLeft, "");
                string html = FormHtml(serverInfo.Name, ni.ShortDescription);

                NotificationsManager.Instance.FireNotification(NotificationType.SubscriptionAboutExpire, serverInfo.Name, daysLeft, html);
                QueueEmail(EmailMessageType.SubscriptionIsAboutToExpire, serverInfo.Name, ni.ShortDescription, html, log);
            }
            catch (Exception ex)
            {
                log.Warn("Cannot schedule subscription notification for server {0}: {1}", serverInfo.Name, ex);
            }
        }

        /// <summary>
        /// A new product version: one e-mail per version.
        /// </summary>
        public void ScheduleNewVersionNotification(string newVersion, string subject, string htmlText, Logger log)
        {
            QueueEmail(EmailMessageType.NewSoftwareUpdate, newVersion, subject, htmlText, log);
        }

        /// <summary>
        /// Queues a message unless notifications are off or one with the same key is already
        /// queued (today, or ever for a new version).
        /// </summary>
        private void QueueEmail(EmailMessageType type, string key, string subject, string htmlBody, Logger log)
        {
            SettingsInfo settings = Singleton<SettingsHelper>.Instance.GetSettings();
            if (settings == null || !settings.SmtpNotificationEnable ||
                string.IsNullOrEmpty(settings.EmailNotificationReceivers))
                return;

            if (DBComponent.DBComponent.Instance.GetRecordsWithKeyForToday(new[] { key }, type) != null)
            {
                log.Info("E-mail {0} '{1}' is already queued", type, key);
                return;
            }

            var mi = new EmailMessageInfo
                         {
                             Receivers = settings.EmailNotificationReceivers,
                             EventPoint = DateTime.Now,
                             SubjectLetter = subject,
                             BodyLetter = htmlBody,
                             Type = type,
                             Key = key
                         };
            DBComponent.DBComponent.Instance.AddNewEmailNotification(mi);
            log.Info("E-mail {0} '{1}' queued", type, key);
        }

        #endregion

        private static string FormHtml(string title, string text)
        {
            return string.Format("<html><body><p><b>{0}</b></p><p>{1}</p><p>{2}</p></body></html>",
                                 WebUtility.HtmlEncode(title ?? ""),
                                 WebUtility.HtmlEncode(text ?? ""),
                                 HelpersFunc.ConvertDateToString(DateTime.Now));
        }
    }
}
