/*
 * Wraps one SQLite connection to the configuration database for the updater. The constructor opens
 * it and records success in Opened instead of throwing. Every other method builds SQL text and
 * runs it on that connection. ExecuteCommand returns either the affected-row count or the first
 * column of the first row, while GetTableFieldValues and ExecuteCommandGetAllRows read whole
 * result sets. Text values are spliced into queries with string.Format after EscapeSqlString.
 * After a failed open there is no usable connection, so callers must check Opened first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using ScriptManagerServer;

namespace Updater.Updates
{
    internal class DbComponent 
    {
        #region Members

        /// <summary>
        /// True only when OpenConfigDatabase managed to open the connection.
        /// </summary>
        public bool Opened;

        private SQLiteConnection _dbConnection;
        private SQLiteTransaction _tansaction;

        #endregion

        #region Constructors

        public DbComponent(string dbPath)
        {
            // open config db, the result is stored in Opened
            Opened = OpenConfigDatabase(dbPath);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' literal; for example, it's
        /// becomes it''s. Null stays null, and string.Format renders it as empty, giving ''.
        /// </summary>
        public static string EscapeSqlString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public bool UpdateDbVersion(string newVersion)
        {
            // The UPDATE has no WHERE clause, so every row of Version is changed. It reports
            // success only when exactly one row was affected.
            string query = string.Format("UPDATE {0} SET {1}='{2}' ", "Version", "ProductVersion", EscapeSqlString(newVersion));
            object res = ExecuteCommand(query);
            return Convert.ToInt32(res) == 1;
        }

        /// <summary>
        /// Looks up a string by Name in the Strings table, from the column chosen by the stored
        /// language. When there is no row or the value is NULL, strId itself is returned; for
        /// example, a missing key "X" returns "X".
        /// </summary>
        public string GetString(string strId)
        {
            string lang = "Eng";
            LanguageCode dbIpLanguageCode = GetLanguage();
            if (dbIpLanguageCode == LanguageCode.Russian)
                lang = "Rus";

            string query = string.Format("SELECT {1} FROM {0} WHERE {2}='{3}'", "Strings", lang, "Name", EscapeSqlString(strId));
            object resStr = ExecuteCommand(query, true);
            string str = strId;
            if (resStr != null && resStr != DBNull.Value)
                str = (string) resStr;

            return str;
        }

        public string GetVersionFromDb()
        {
            string query = string.Format("SELECT * FROM {0}", "Version");
            object resDbVersion = ExecuteCommand(query, true);
            // SELECT * with ExecuteScalar yields the first column of the first row. No row gives
            // null, and a non-text value makes the cast throw.
            string dbVersion = (string) resDbVersion;
            return dbVersion;
        }

        private LanguageCode GetLanguage()
        {
            string query = string.Format("SELECT {1} FROM {0}", "Settings", "LanguageCode");
            // With no Settings row, ExecuteScalar returns null and Convert.ToInt32(null) gives 0,
            // which is English.
            object result = ExecuteCommand(query, true);

            // convert to int32 pfirts couse on some systems result type is 'int64' and on other it is 'int32'
            LanguageCode resLang = (LanguageCode) Convert.ToInt32(result);

            return resLang;
        }

        /// <summary>
        /// Sets the AUTOINCREMENT counters in sqlite_sequence, so that new Tasks, Scenarios and
        /// MaintenancePolicies rows get ids after the given values. It returns true only when the
        /// three affected-row counts add up to 3, as when each table has its one sequence row.
        /// </summary>
        public bool UpdateSqlLiteSiquenceTable(int curTaskId, int curScenarioId, int curMpId)
        {
            string query = string.Format("UPDATE [{0}] SET {1}={2} WHERE {3}='{4}'", "sqlite_sequence", "seq", curTaskId, "name", "Tasks");
            int res = Convert.ToInt32(ExecuteCommand(query));

            query = string.Format("UPDATE [{0}] SET {1}={2} WHERE {3}='{4}'", "sqlite_sequence", "seq", curScenarioId, "name", "Scenarios");
            res += Convert.ToInt32(ExecuteCommand(query));

            query = string.Format("UPDATE [{0}] SET {1}={2} WHERE {3}='{4}'", "sqlite_sequence", "seq", curMpId, "name", "MaintenancePolicies");
            res += Convert.ToInt32(ExecuteCommand(query));

            return res == 3;
        }

        public List<DateTime> GetSupportDatesFromServersTable()
        {
            string query = string.Format("SELECT {0} FROM {1}", "Support_up_to_date", "Servers");
            // Each non-NULL value is cast straight to DateTime by GetTableFieldValues, so the
            // column must come back as a DateTime.
            List<DateTime> lstRes = GetTableFieldValues<DateTime>(query);
            return lstRes;
        }

        public List<int> GetIds(string tableName, string fieldName, int idFrom)
        {
            // Returns every value of fieldName at or above idFrom. There is no ORDER BY, so the
            // order is whatever SQLite returns.
            string query = string.Format("SELECT {0} FROM {1} WHERE {2} >= {3}", fieldName, tableName, fieldName, idFrom);
            List<int> lstRes = GetTableFieldValues<int>(query);
            return lstRes;
        }

        /// <summary>
        /// Reads only column 0 of each row, and a NULL adds default(T). Integer columns (int or
        /// Int64) are narrowed to int and then passed through Convert.ChangeType, so T can be int,
        /// long or string; for example, an Int64 48 becomes int 48. Other column types are cast
        /// directly, so T must match them.
        /// </summary>
        public List<T> GetTableFieldValues<T>(string query)
        {
            List<T> lst = new List<T>();

            using (var command = new SQLiteCommand(query, _dbConnection))
            {
                using (SQLiteDataReader dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        Type t = dataReader.GetFieldType(0);
                        T val = default(T);
                        object dbVal = dataReader[0];
                        if (!DBNull.Value.Equals(dbVal))
                        {
                            if ((t == typeof(int)) || (t == typeof(Int64)))
                            {
                                int intVal = Convert.ToInt32(dataReader[0]);
                                val = (T) Convert.ChangeType(intVal, typeof(T));
                            }
                            else
                                val = (T) dbVal;
                        }
                        lst.Add(val);
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Builds one dictionary per row, keyed by column name, with NULL kept as DBNull.Value. Two
        /// result columns with the same name make Dictionary.Add throw ArgumentException.
        /// </summary>
        public List<Dictionary<string, object>> ExecuteCommandGetAllRows(string sqlCommand)
        {
            List<Dictionary<string, object>> lstRes = new List<Dictionary<string, object>>();

            using (var command = new SQLiteCommand(sqlCommand, _dbConnection))
            {
                using (SQLiteDataReader dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        Dictionary<string, object> lstRowItems = new Dictionary<string, object>();
                        for (int i = 0; i < dataReader.FieldCount; i++)
                        {
                            string key = dataReader.GetName(i);
                            object value = dataReader[i];
                            lstRowItems.Add(key, value);
                        }
                        lstRes.Add(lstRowItems);
                    }
                }
            }
            return lstRes;
        }

        /// <summary>
        /// ExecuteNonQuery returns the affected-row count as a boxed int. ExecuteScalar returns the
        /// first column of the first row, or null when there are no rows.
        /// </summary>
        public object ExecuteCommand(string sqlCommand, bool returnData = false)
        {
            object res = 0;
            using (var command = new SQLiteCommand(sqlCommand, _dbConnection))
            {
                if(returnData)
                    res = command.ExecuteScalar();
                else
                    res = command.ExecuteNonQuery();
            }
            return res;
        }

        /// <summary>
        /// The path is wrapped in single quotes in the connection string, and "foreign keys=true"
        /// turns on foreign key enforcement for this connection. Any exception from creating or
        /// opening the connection is swallowed and reported as false.
        /// </summary>
        private bool OpenConfigDatabase(string pathToDb)
        {
            bool opened = false;
            try
            {
                // build connection string
                string cnString = "Data Source='" + pathToDb + "';foreign keys=true;";

                // init connection
                _dbConnection = new SQLiteConnection(cnString);

                //init connection state
                _dbConnection.Open();

                // set result flag
                opened = true;
            }
            catch (Exception)
            {
                // Also covers the case where the constructor succeeded but Open failed, which
                // leaves _dbConnection as an unopened object.
                opened = false;
            }

            // return result
            return opened;
        }

        #endregion
    }
}
