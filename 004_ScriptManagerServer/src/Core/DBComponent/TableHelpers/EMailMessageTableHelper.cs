/*
 * Builds SQL text for a queue of outgoing e-mail messages and maps its rows back into
 * EmailMessageInfo objects. A new message is inserted without a send point. GetSelectQuery returns
 * every row whose send point is still NULL. GetUpdateQuery or GetExpireUnsentQuery later writes a
 * send point and result, which takes the row out of that set. GetRecordsWithKeyForToday finds
 * stored messages of a given type whose key matches, and GetRemoveOldRecordsQuery deletes rows by
 * event date; values are embedded as literals with single quotes doubled in the text fields.
 */
using System;
using System.Data.SQLite;

using ScriptManagerServer.Core.Types;
using System.Globalization;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class EMailMessageTableHelper : BaseTableHelper<EmailMessageInfo>
    {
        private const string TABLE_NAME = "MessageToSend";
        /// <summary>
        /// Column names of the queue table; the same constants feed every query builder and
        /// FillInfoClass, so a renamed column changes in one place.
        /// </summary>
        private const string FN_ID = "MessageId";
        private const string FN_RECEIVERS = "Receiver";
        private const string FN_EVENTPOINT = "EventPoint";
        private const string FN_SENDPOINT = "SendPoint";
        private const string FN_SUBJECT = "SubjectLetter";
        private const string FN_BODY = "BodyLetter";
        private const string FN_TYPE = "EventType";
        private const string FN_KEY = "Key";
        private const string FN_SENDRESULT = "SendResult";

        /// <summary>
        /// MessageId and SendPoint are not written, so the row starts in the unsent set that
        /// GetSelectQuery returns; Type is stored as its integer value without quotes.
        /// </summary>
        public static string GetInsertQuery(EmailMessageInfo mi)
        {
                string strdatetime = GetSQLiteDateAsString(mi.EventPoint);
                // Subject and body are escaped with Replace directly, so both must be non-null,
                // while a null Receivers or Key goes through EscapeQuotes and String.Format
                // renders it as an empty string inside the quotes.
                string subject = mi.SubjectLetter.Replace("'", "''");
                string body = mi.BodyLetter.Replace("'", "''");

                string query = String.Format(
                    "INSERT INTO {0} ({1},{2},{3},{4},{5},{6}) " +
                    "VALUES ('{7}','{8}','{9}','{10}',{11},'{12}')"
                    ,
                    TABLE_NAME,
                    FN_RECEIVERS,
                    FN_EVENTPOINT,
                    FN_SUBJECT,
                    FN_BODY,
                    FN_TYPE,
                    FN_KEY,
                    EscapeQuotes(mi.Receivers),
                    strdatetime,
                    subject,
                    body,
                    (int)mi.Type,
                    EscapeQuotes(mi.Key)
                );
                return query;
        }

        /// <summary>
        /// Records the send time and the numeric result for one message by id; the result is
        /// formatted with the invariant culture.
        /// </summary>
        public static string GetUpdateQuery(Int32 id, DateTime dtSendPoint, Int32 result)
        {
           string strdatetime = GetSQLiteDateAsString(dtSendPoint);
            string query = String.Format(
                "UPDATE {0} SET {1}='{2}', {3}={4} WHERE {5}={6}", 
                TABLE_NAME, 
                FN_SENDPOINT, 
                strdatetime,
                FN_SENDRESULT,
                result.ToString(CultureInfo.InvariantCulture),
                FN_ID, 
                id);
            return query;
        }

        /// <summary>
        /// Writes the given send point and result into every still-unsent message whose EventPoint
        /// is earlier than olderThan, in one statement, so GetSelectQuery stops returning them;
        /// both dates use the same conversion the insert applies to EventPoint.
        /// </summary>
        public static string GetExpireUnsentQuery(DateTime olderThan, DateTime dtSendPoint, Int32 result)
        {
            string query = String.Format("UPDATE {0} SET {1}='{2}', {3}={4} " +
                "WHERE {1} IS NULL AND {5} < '{6}'", 
                TABLE_NAME, 
                FN_SENDPOINT, 
                GetSQLiteDateAsString(dtSendPoint),
                FN_SENDRESULT,
                result.ToString(CultureInfo.InvariantCulture),
                FN_EVENTPOINT, 
                GetSQLiteDateAsString(olderThan));
            return query;
        }

        /// <summary>
        /// Any message type not handled below gets an empty string back. keys must hold at least
        /// one element, and two for ScenarioFinished, or indexing throws.
        /// </summary>
        public static string GetRecordsWithKeyForToday(string[] keys, EmailMessageType mt)
        {
            string query = "";
            if (mt == EmailMessageType.DiskSizeIsLow)
            {
                // An aggregate with no GROUP BY yields one row; SQLite fills the bare columns from
                // the row with the greatest EventPoint, and when nothing matched they are NULL, so
                // the outer filter turns that case into an empty result.
                query = String.Format(
                "Select * From " +
                    "(Select Max({0})," +
                    "* From {1} WHERE {2} = {3} AND Date({0}) = Date('now', 'localtime') AND {4} Like '%{5}%') " +
                "WHERE Not {0} IsNull",
                FN_EVENTPOINT,
                TABLE_NAME,
                FN_TYPE,
                (int)mt,
                FN_KEY,
                EscapeQuotes(keys[0]));
            } 
            /*
             * Для типа ScenarioFinished есть два поля ключей. Будут найдены сообщения для всех
             * сценариев, где тот же Сервер + База, если дата последнего сообщения - сегодня
             */
            else if (mt == EmailMessageType.ScenarioFinished)
            {
                // The innermost select takes today's three latest messages of this type whose Key
                // contains keys[0]; those whose Key also contains keys[1] are grouped by full Key,
                // and a group survives only with all three. Example: latest keys K,K,K give one
                // row with CountMessage 3; K,K,L or fewer than three messages today give none.
                query = String.Format(
                "Select * FROM (Select *, Count(1) as CountMessage From " +
                    "(Select * From {0} WHERE {5} = {6} AND Date({1}) = Date('now', 'localtime') AND {2} Like '%{3}%' " +
                    "Order By {1} Desc Limit 3) WHERE {2} Like '%{4}%' Group By {2}) WHERE CountMessage = 3",
                TABLE_NAME, 
                FN_EVENTPOINT,
                FN_KEY,
                EscapeQuotes(keys[0]),
                EscapeQuotes(keys[1]),
                FN_TYPE,
                (int)mt);
            }

            /*
             * Для типа NewSoftwareUpdate
             */
            else if (mt == EmailMessageType.NewSoftwareUpdate)
            {
                // With no percent signs in the pattern, LIKE must match the whole Key (ignoring
                // ASCII case in SQLite), and no date limit applies, so an earlier message with
                // that key is found whenever it was stored.
                query = String.Format(
                "SELECT * FROM {0} WHERE {1}={2} AND {3} LIKE '{4}'",
                TABLE_NAME,
                FN_TYPE,
                (int)mt,
                FN_KEY,
                EscapeQuotes(keys[0]));
            }

            /*
             * Для типов TrialIsAboutToExpire & SubscriptionIsAboutToExpire
             */
            else if (mt == EmailMessageType.TrialIsAboutToExpire || mt == EmailMessageType.SubscriptionIsAboutToExpire)
            {
                // Same whole-Key match as above, limited to messages whose EventPoint falls on
                // today's local date.
                query = String.Format(
                "SELECT * FROM {0} WHERE {1}={2} AND {3} LIKE '{4}' AND Date({5}) = Date('now', 'localtime')",
                TABLE_NAME,
                FN_TYPE,
                (int)mt,
                FN_KEY,
                EscapeQuotes(keys[0]),
                FN_EVENTPOINT);
            }

            return query;
        }

        /// <summary>
        /// Rows are compared by calendar date only: with timeToLiveInDays 30 the cutoff is the date
        /// 30 days before now, so rows from that day are kept and only earlier ones deleted; 0
        /// deletes everything dated before today.
        /// </summary>
        public static string GetRemoveOldRecordsQuery(int timeToLiveInDays)
        {
            DateTime eventPoint = DateTime.Now.AddDays(-timeToLiveInDays);
            string strDateTime = eventPoint.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            string query = string.Format("DELETE FROM {0} WHERE date({1}) < date('{2}')", TABLE_NAME, FN_EVENTPOINT, strDateTime);
            return query;
        }

        /// <summary>
        /// The parameter is ignored; every row with no send point is returned.
        /// </summary>
        public override string GetSelectQuery(object param)
        {
            string query = String.Format("SELECT * from {0} WHERE {1} is NULL", TABLE_NAME, FN_SENDPOINT);
            return query;
        }
        //=====================================================================
        protected override void FillInfoClass(EmailMessageInfo msginfo, SQLiteDataReader reader)
        {
            // Id is read with Convert.ToInt32 rather than a nullable helper, so the column is
            // expected to hold a value.
            msginfo.Id = Convert.ToInt32(reader[FN_ID]);
            msginfo.Receivers = GetString(reader, FN_RECEIVERS);
            msginfo.EventPoint = GetDate(reader, FN_EVENTPOINT);
            msginfo.SendPoint = GetDate(reader, FN_SENDPOINT);
            msginfo.SubjectLetter = GetString(reader, FN_SUBJECT);
            msginfo.BodyLetter = GetString(reader, FN_BODY);
            msginfo.Type = (EmailMessageType)GetInt(reader, FN_TYPE);
            msginfo.Key = GetString(reader, FN_KEY);
            msginfo.SendResult = GetInt(reader, FN_SENDRESULT);
      }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; null stays
        /// null.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
