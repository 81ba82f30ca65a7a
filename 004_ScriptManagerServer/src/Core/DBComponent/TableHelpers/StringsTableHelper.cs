/*
 * Reads rows of the Strings table, each holding a name, Rus and Eng text and a comment, either all
 * at once or filtered to one name.
 */
using System;
using System.Data.SQLite;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class StringsTableHelper: BaseTableHelper<StringInfo>
    {
        private const string TABLE_NAME = "Strings";
        private const string FN_NAME = "Name";
        private const string FN_RUS = "Rus";
        private const string FN_ENG = "Eng";
        private const string FN_COMMENT = "Comment";


        /// <summary>
        /// A null or empty name returns the whole table. Any other name is matched exactly with its
        /// quotes doubled, e.g. it's gives WHERE Name='it''s'.
        /// </summary>
        public static string GetStringQuery(string name = null)
        {
            string query = string.Format("SELECT * FROM {0}", TABLE_NAME);

            if (!string.IsNullOrEmpty(name))
                query += string.Format(" WHERE {0}='{1}' ", FN_NAME, name.Replace("'", "''"));

            return query;
        }
         /// <summary>
        /// param is not used
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>

        public override string GetSelectQuery(object param)
        {
            string query = string.Format("SELECT * FROM {0}", TABLE_NAME);
            return query;
        }

        protected override void FillInfoClass(StringInfo si, SQLiteDataReader reader)
        {
            si.Name = GetString(reader, FN_NAME);
            si.Rus = GetString(reader, FN_RUS);
            si.Eng = GetString(reader, FN_ENG);
            si.Comment = GetString(reader, FN_COMMENT);
        }
    }
}
