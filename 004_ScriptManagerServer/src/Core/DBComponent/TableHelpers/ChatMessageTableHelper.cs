/*
 * Builds the SQL text for the ChatHistory table and maps its rows to ChatMessage objects.
 * GetSelectQuery supplies the text whose rows the base class turns into objects through
 * FillInfoClass. GetInsertQuery returns text with positional placeholders together with a
 * parameter list from AddAllParams, and the two must line up. GetMarkAllMessagesAdReadQuery sets
 * every unread flag in one statement.
 */
using System.Collections.Generic;
using ScriptManagerServer.Core.Types;
using System.Data.SQLite;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class ChatMessageTableHelper : BaseTableHelper<ChatMessage>
    {
        const string TABLE_NAME = "ChatHistory";
        const string FN_IS_SUPPORT_MSG = "IsSupport";
        const string FN_MESSAGE = "Message";
        const string FN_MSG_DATETIME = "MessageDateTime";
        const string FN_MESSAGE_READ = "IsMessageRead";

        public override string GetSelectQuery(object param)
        {
            // The argument is unboxed straight to int, so anything other than a boxed int throws
            // here.
            int limit = (int)param;
            string query = string.Format("SELECT * FROM {0}",TABLE_NAME);

            if (limit > 0)
            {
                // When limit is positive, the inner query keeps the newest rows by MessageDateTime
                // and the outer query re-sorts them oldest first. For example, limit 20 on 100
                // rows returns the last 20 messages in time order. A limit of zero or less returns
                // the whole table with no ORDER BY.
                query = string.Format("SELECT * FROM (SELECT * FROM {0} ORDER BY {1} DESC LIMIT {2}) ORDER BY {1} ASC", 
                    TABLE_NAME, FN_MSG_DATETIME, limit);
            }
            return query;
        }

        public static string GetInsertQuery(ChatMessage messageInfo, out List<SQLiteParameter> prms)
        {
            string insertChatMessageQuery = string.Format("INSERT INTO {0} ({1},{2},{3},{4}) VALUES (?,?,?,?)",
                            TABLE_NAME, FN_IS_SUPPORT_MSG, FN_MESSAGE, FN_MSG_DATETIME, FN_MESSAGE_READ);
            AddAllParams(messageInfo, out prms);
            return insertChatMessageQuery;
        }

        public static string GetMarkAllMessagesAdReadQuery()
        {
            string markAllMessagesAsReadQuery = string.Format("UPDATE {0} SET {1}=1 WHERE {1}=0",
                            TABLE_NAME, FN_MESSAGE_READ);
            return markAllMessagesAsReadQuery;
        }
        protected override void FillInfoClass(ChatMessage messageInfo, SQLiteDataReader reader)
        {
            messageInfo.IsSupport = GetBoolValue(reader, FN_IS_SUPPORT_MSG);
            messageInfo.Message = GetString(reader, FN_MESSAGE);
            messageInfo.MessageDateTime = GetDate(reader, FN_MSG_DATETIME);
            messageInfo.IsMessageRead = GetBoolValue(reader, FN_MESSAGE_READ);
        }

        /// <summary>
        /// Each AddParam fills the next ? placeholder in order, so the calls must stay in the
        /// INSERT column order: IsSupport, Message, MessageDateTime, IsMessageRead.
        /// </summary>
        private static void AddAllParams(ChatMessage mi, out List<SQLiteParameter> prms)
        {
            prms = new List<SQLiteParameter>();
            AddParam(prms, mi.IsSupport);
            AddParam(prms, mi.Message);
            AddParam(prms, mi.MessageDateTime);
            AddParam(prms, mi.IsMessageRead);
        }
    }
}
