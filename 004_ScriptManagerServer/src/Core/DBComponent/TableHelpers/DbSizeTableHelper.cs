/*
 * Builds the SQL text for a table of database size samples kept per server and database, and fills
 * DbSizeInfo objects from the rows. The select, delete and insert queries all work on one row
 * shape. The statistics query returns a different shape, with only first and last checkpoint
 * columns. FillInfoClass tells the two shapes apart by whether the plain columns can be read.
 */
using System;
using ScriptManagerServer.Core.Types;
using System.Data.SQLite;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class DbSizeTableHelper : BaseTableHelper<DbSizeInfo>
    {
        private const string TABLE_NAME = "DataBasesSize";
        private const string FN_SEREVER_ID = "ServerID";
        private const string FN_CHECKPOINT = "CheckPoint";
        private const string FN_DB_NAME = "DataBaseName";
        private const string FN_DATA_SIZE = "DataFileSize";
        private const string FN_LOG_SIZE = "LogFileSize";
        private const string FN_USED_SPACE = "UsedDataFileSpace";

        /// <summary>
        /// Aliases used only by the statistics query and read back in the second branch of
        /// FillInfoClass.
        /// </summary>
        private const string FN_FIRST_CHECKPOINT = "FirstCheckPoint";
        private const string FN_FIRST_USED_SIZE = "FirstUsedDataFileSpace";
        private const string FN_LAST_CHECKPOINT = "LastCheckPoint";
        private const string FN_LAST_USED_SIZE = "LastUsedDataFileSpace";

        public override string GetSelectQuery(object param)
        {
            string sql = string.Format("SELECT * FROM {0}", TABLE_NAME);
            // With no parameter, or one that is not a Tuple of server id, database name and date,
            // every row is returned. Otherwise a row must match the server and the exact name and
            // have a checkpoint day strictly after the given day, so samples taken on that day
            // itself are left out.
            if (param != null)
            {
                Tuple<int, string, DateTime> prm = param as Tuple<int, string, DateTime>;
                if (prm != null)
                {
                    string dtDb = GetSQLiteDateAsString(prm.Item3);
                    string dbNameForSql = (prm.Item2 ?? string.Empty).Replace("'", "''");
                    string addWhere = string.Format(" WHERE {0}={1} AND {2}='{3}' AND date({4}) > date('{5}') ",
                                                    FN_SEREVER_ID, prm.Item1, FN_DB_NAME, dbNameForSql, FN_CHECKPOINT, dtDb);
                    sql += addWhere;
                }
            }
            return sql;
        }

        /// <summary>
        /// Removes every sample of the given server, whatever database it belongs to.
        /// </summary>
        public string GetDeleteQuery(int ServerId)
        {
            string sql = string.Format("DELETE FROM {0} WHERE {1}={2}", TABLE_NAME, FN_SEREVER_ID, ServerId);
            return sql;
        }

        public string GetInsertQuery(DbSizeInfo dbsi)
        {
            string dtDb = GetSQLiteDateAsString(dbsi.CheckPoint);
            string dbNameForSql = (dbsi.DataBaseName ?? string.Empty).Replace("'", "''");

            string sql = string.Format(
                "INSERT into {0} ({1},{2},{3},{4},{5},{6}) values({7},'{8}','{9}',{10},{11},{12}) ",
            TABLE_NAME, FN_SEREVER_ID, FN_CHECKPOINT, FN_DB_NAME, FN_DATA_SIZE, FN_LOG_SIZE, FN_USED_SPACE,
            dbsi.ServerId, dtDb, dbNameForSql, dbsi.DataFileSize, dbsi.LogFileSize, dbsi.UsedDataFileSpace);
            return sql;
        }

        public static string GetSelectSizeStatsInfo(int serverId, string dbName)
        {
            string dbNameForSql = (dbName ?? string.Empty).Replace("'", "''");
            // Each subquery keeps one row: the earliest and the latest checkpoint for the server
            // and name. The LEFT JOIN has no ON clause, so SQLite pairs those single rows into one
            // result row. With no samples both subqueries are empty and nothing is returned. With
            // one sample, first and last come from the same row.
            string sql = string.Format(
@"Select {0}, {1}, {2}, {3} FROM (Select {4} as {0},{5} as {1}  FROM {6} WHERE ({7} = {8} AND {9} = '{10}') Order By {4} LIMIT 1) LEFT JOIN 
(Select {4} as {2}, {11} as {3} FROM {6} WHERE ({7} = {8} AND {9} = '{10}') Order By {4} DESC LIMIT 1)",
            FN_FIRST_CHECKPOINT, FN_FIRST_USED_SIZE, FN_LAST_CHECKPOINT, FN_LAST_USED_SIZE,
            FN_CHECKPOINT, FN_USED_SPACE, TABLE_NAME, FN_SEREVER_ID,  serverId, FN_DB_NAME, dbNameForSql, FN_USED_SPACE);

            return sql;
        }

        /// <summary>
        /// The cutoff is today moved back by the given number of months and compared by day. With
        /// 3, rows whose checkpoint day is before the day three months ago are deleted; with 0,
        /// every row dated before today goes.
        /// </summary>
        public static string GetRremoveOldRecordsQuery(int timeOfLifeInMonth)
        {
            // отступили timeOfLifeInMonth месяцев назад 
            DateTime oldDate = DateTime.Now.AddMonths(-timeOfLifeInMonth);
            //сиквале формат даты в строку
            string oldDateSql = oldDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

            string delQuery = string.Format("DELETE FROM {0} WHERE date({1}) < date('{2}')",
                TABLE_NAME, FN_CHECKPOINT, oldDateSql);
            return delQuery;
        }

        protected override void FillInfoClass(DbSizeInfo dbi, SQLiteDataReader reader)
        {

            bool resFill1 = false;
            // The statistics query returns none of these columns, so reading them throws and the
            // catch switches to the first and last columns. Fields set before a failure keep their
            // values.
            try
            {
                dbi.ServerId = Convert.ToInt32(reader[FN_SEREVER_ID]);
                dbi.CheckPoint = GetDate(reader, FN_CHECKPOINT);
                dbi.DataBaseName = GetString(reader, FN_DB_NAME);
                dbi.DataFileSize = GetInt64(reader, FN_DATA_SIZE).Value;
                dbi.LogFileSize = GetInt64(reader, FN_LOG_SIZE).Value;
                dbi.UsedDataFileSpace = GetInt64(reader, FN_USED_SPACE).Value;
            }
            catch (Exception)
            {
                resFill1 = true;
            }

            if (resFill1)
            {
                dbi.FirstCheckPoint = GetDate(reader, FN_FIRST_CHECKPOINT);
                dbi.FirstUsedDataFileSpace = GetInt64Value(reader, FN_FIRST_USED_SIZE);
                dbi.LastCheckPoint = GetDate(reader, FN_LAST_CHECKPOINT);
                dbi.LastUsedDataFileSpace = GetInt64Value(reader, FN_LAST_USED_SIZE);
            }
        }
    }
}
