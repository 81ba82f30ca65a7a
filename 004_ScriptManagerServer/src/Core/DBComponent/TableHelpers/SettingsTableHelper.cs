/*
 * Reads and writes the application settings, which live in one row of the Settings table. Reading
 * takes the first row and fills SettingsInfo, supplying defaults for a missing SMTP port and SSL
 * flag. Writing builds an UPDATE with positional ? placeholders and appends the matching values to
 * the caller's parameter list. The UPDATE has no WHERE clause, so it sets these columns in every
 * row of the table. AppCaption is read but never written by this helper.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

using ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class SettingsTableHelper : BaseTableHelper<SettingsInfo>
    {
        /// <summary>
        /// The column names are private to this helper, so no other class can build queries from
        /// them.
        /// </summary>
        private const string TABLE_NAME = "Settings";
        private const string FN_APPCAPTION = "AppCaption";
        private const string FN_EMAIL_NOTIFICATION_RECEIVERS = "NotifyEmail";
        private const string FN_EMAIL_NOTIFICATION_SENDER_DN = "SmtpSenderDisplayName";
        private const string FN_EMAIL_SENDER_EMAIL = "SmtpSenderEmail";
        private const string FN_EMAIL_NOTIFICATION_ENABLE = "SmtpNotificationEnable";
        private const string FN_EMAIL_NOTIFICATION_USE_SYSTEM_ACC = "UseSystemSmptAccount";
        private const string FN_SMTP_USER = "SmtpUser";
        private const string FN_SMTP_PASSWORD = "SmtpPassword";
        private const string FN_SMTP_SERVER = "SmtpServer";
        private const string FN_SMTP_PORT = "SmtpPort";
        private const string FN_SMTP_USESSL = "SmtpUseSsl";
        private const string FN_SERVICE_LOG_ITEMS_TTL = "TimeOfLifeServiceLogRecords";
        private const string FN_SERVICE_DNSIZE_ITEMS_TTL = "TimeOfLifeDbSizeRecords";
        private const string FN_SERVICE_BACKUP_HISTORY_ITEMS_TTL = "TimeOfLifeBackupHostoryRecords";
        private const string FN_LANGUAGE = "LanguageCode";
        private const string FN_CHECKUPDATE_ONSTART = "CheckUpdateWhenAppStarted";

        private const string FN_PROXY_STRING = "ProxyString";
        private const string FN_CHATUSER = "ChatUser";

        /// <summary>
        /// param is ignored, and LIMIT 1 returns the first row even if the table holds more than
        /// one.
        /// </summary>
        public override String GetSelectQuery(object param)
        {
            string query = string.Format("SELECT * FROM {0} LIMIT 1", TABLE_NAME);
            return query;
        }

        /// <summary>
        /// Returns the statement text and, as a side effect, appends one value per placeholder to
        /// prms.
        /// </summary>
        public static String GetUpdateQuery(SettingsInfo settings, List<SQLiteParameter> prms)
        {
            // The 17 ? placeholders are bound by position, so the column order here must match the
            // AddParam order below exactly. A column added here needs its value added at the same
            // place.
            String query = string.Format("UPDATE {0} SET {1}=?,{2}=?,{3}=?,{4}=?,{5}=?,{6}=?,{7}=?,{8}=?,{9}=?,{10}=?,"
                                         +
                                         " {11}=?, {12}=?, {13}=?, {14}=?, {15}=?, {16}=?, {17}=?",
                                         TABLE_NAME,
                                         FN_EMAIL_NOTIFICATION_ENABLE,
                                         FN_EMAIL_NOTIFICATION_RECEIVERS,
                                         FN_EMAIL_SENDER_EMAIL,
                                         FN_EMAIL_NOTIFICATION_SENDER_DN,
                                         FN_SMTP_USER,
                                         FN_SMTP_PASSWORD,
                                         FN_SMTP_SERVER,
                                         FN_SMTP_PORT,
                                         FN_SMTP_USESSL,
                                         FN_EMAIL_NOTIFICATION_USE_SYSTEM_ACC,
                                         FN_SERVICE_LOG_ITEMS_TTL,
                                         FN_SERVICE_DNSIZE_ITEMS_TTL,
                                         FN_SERVICE_BACKUP_HISTORY_ITEMS_TTL,
                                         FN_LANGUAGE,
                                         FN_CHECKUPDATE_ONSTART,
                                         FN_PROXY_STRING,
                                         FN_CHATUSER
                                         );



            AddParam(prms, settings.SmtpNotificationEnable);
            AddParam(prms, settings.EmailNotificationReceivers);
            AddParam(prms, settings.SmtpSenderEmail);
            AddParam(prms, settings.SmtpSenderDisplayName);
            AddParam(prms, settings.SmtpUser);
            AddParam(prms, settings.SmtpPassword);
            AddParam(prms, settings.SmtpServer);
            AddParam(prms, settings.SmtpPort);
            AddParam(prms, settings.SmtpUseSsl);
            AddParam(prms, settings.UseSystemSmptAccount);
            AddParam(prms, settings.TimeOfLifeServiceLogRecords);
            AddParam(prms, settings.TimeOfLifeDbSizeRecords);
            AddParam(prms, settings.TimeOfLifeBackupHisoryRecords);
            // The language enum is stored as its integer value; FillInfoClass casts it back.
            AddParam(prms, (int)settings.Language);
            AddParam(prms, settings.CheckUpdateWhenAppStarted);

            AddParam(prms, settings.ProxyString);
            AddParam(prms, settings.ChatUser);
            return query;
        }


        /// <summary>
        /// Fills si from the current row; unlike the update, it also reads AppCaption.
        /// </summary>
        protected override void FillInfoClass(SettingsInfo si, SQLiteDataReader reader)
        {
            si.AppCaption = GetString(reader, FN_APPCAPTION);
            
            si.EmailNotificationReceivers = GetString(reader, FN_EMAIL_NOTIFICATION_RECEIVERS);
            si.SmtpSenderEmail = GetString(reader, FN_EMAIL_SENDER_EMAIL);
            si.SmtpSenderDisplayName = GetString(reader, FN_EMAIL_NOTIFICATION_SENDER_DN);
            si.SmtpUser = GetString(reader, FN_SMTP_USER);
            si.SmtpPassword = GetString(reader, FN_SMTP_PASSWORD);
            si.SmtpServer = GetString(reader, FN_SMTP_SERVER);

            // Port and SSL are read as nullables so that a NULL column can be told apart from a
            // stored value.
            int? port = GetInt(reader, FN_SMTP_PORT);
            var blUseSsl = GetBool(reader, FN_SMTP_USESSL);

            si.UseSystemSmptAccount = GetBoolValue(reader, FN_EMAIL_NOTIFICATION_USE_SYSTEM_ACC);
            si.SmtpNotificationEnable = GetBoolValue(reader, FN_EMAIL_NOTIFICATION_ENABLE);

            // SSL is resolved first because the default port below depends on it; NULL counts as
            // no SSL.
            si.SmtpUseSsl = blUseSsl.HasValue ? blUseSsl.Value : false;

            // A stored port is used as it is. When the port is NULL it falls back to 25, or to 465
            // if SSL is on, e.g. port NULL with SSL 1 gives 465.
            if (port.HasValue)
                si.SmtpPort = port.Value;
            else
            {
                //defult port
                si.SmtpPort = 25;
                if(si.SmtpUseSsl)
                    si.SmtpPort = 465;
            }

            si.TimeOfLifeServiceLogRecords = GetIntValue(reader, FN_SERVICE_LOG_ITEMS_TTL);
            si.TimeOfLifeDbSizeRecords = GetIntValue(reader, FN_SERVICE_DNSIZE_ITEMS_TTL);
            si.TimeOfLifeBackupHisoryRecords = GetIntValue(reader, FN_SERVICE_BACKUP_HISTORY_ITEMS_TTL);

            // The cast does not check the range, so a number with no LanguageCode member becomes
            // an unnamed enum value.
            si.Language = (LanguageCode)GetIntValue(reader, FN_LANGUAGE);

            si.CheckUpdateWhenAppStarted = GetBoolValue(reader, FN_CHECKUPDATE_ONSTART);


            si.ProxyString = GetString(reader, FN_PROXY_STRING);
            si.ChatUser = GetString(reader, FN_CHATUSER);
        }
    }
}
