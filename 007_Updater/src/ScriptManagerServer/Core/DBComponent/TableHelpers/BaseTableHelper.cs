/*
 * Turns rows from a SQLite data reader into info objects and builds parameter lists for SQLite
 * commands. A derived helper supplies the select query and FillInfoClass. GetObjectInfo creates a
 * fresh TObjectInfo through its parameterless constructor and passes it to FillInfoClass, which is
 * expected to read columns with the static getters here. Most getters go through GetObj, which
 * turns a database NULL into the type's default and otherwise casts the raw column value
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    public abstract class BaseTableHelper<TObjectInfo>
         where TObjectInfo : new()
    {
        /// <summary>
        /// Возвращает SQL запрос для получения всех данных объекта из БД
        /// </summary>
        public abstract string GetSelectQuery();

        /// <summary>
        /// Fills mpInfo from the reader's current row. GetObjectInfo never calls Read, so the
        /// caller must already have positioned the reader on a row.
        /// </summary>
        protected abstract void FillInfoClass(TObjectInfo mpInfo, SQLiteDataReader dataReader);

        public TObjectInfo GetObjectInfo(SQLiteDataReader dataReader)
        {
            var objectInfo = new TObjectInfo();
            FillInfoClass(objectInfo, dataReader);
            return objectInfo;
        }

        /// <summary>
        /// Преобразует дату из формата DateTime в строку формата SQLite
        /// </summary>
        public static string GetSQLiteDateAsString(DateTime dt)
        {
            //SQLite.NET library reads dates in the format 'yyyy-MM-dd HH:mm:ss' which represent UTC time
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        } 

        /// <summary>
        /// Appends an unnamed positional parameter and returns the same list, so calls can be
        /// chained. A null list comes back as null with nothing added. The three overloads differ
        /// only in the DbType they set.
        /// </summary>
        protected static List<SQLiteParameter> AddParam(List<SQLiteParameter> lst, string value)
        {
            if (lst != null)
            {
                var p = new SQLiteParameter(DbType.String, value);
                lst.Add(p);
            }
            return lst;
        }

        protected static List<SQLiteParameter> AddParam(List<SQLiteParameter> lst, int value)
        {
            if (lst != null)
            {
                var p = new SQLiteParameter(DbType.Int32, value);
                lst.Add(p);
            }
            return lst;
        }

        protected static List<SQLiteParameter> AddParam(List<SQLiteParameter> lst, bool value)
        {
            if (lst != null)
            {
                var p = new SQLiteParameter(DbType.Boolean, value);
                lst.Add(p);
            }
            return lst;
        }

        protected static long? GetInt64(SQLiteDataReader reader, string fieldName)
        {
            return GetObj<long?>(reader, fieldName);
        }

        protected static long GetInt64Value(SQLiteDataReader reader, string fieldName)
        {
            return GetObj<long>(reader, fieldName);
        }

        protected static int? GetInt(SQLiteDataReader reader, string fieldName)
        {
            int? res = null;

            // The column usually comes back from SQLite as a boxed Int64, and unboxing that to
            // int? throws InvalidCastException. The catch handles that case with Convert.ToInt32,
            // which throws OverflowException outside the int range. Any other stored type is
            // rethrown.
            try
            {
                res = GetObj<int?>(reader, fieldName);
            }
            catch (InvalidCastException)
            {
                if (reader[fieldName] is long)
                    res = Convert.ToInt32(reader[fieldName]);
                else
                    throw;
            }

            return res;
        }

        protected static int GetIntValue(SQLiteDataReader reader, string fieldName)
        {
            int res = 0;
            // Unlike GetInt, this never throws on an unexpected type. NULL, text or any value that
            // is neither long nor int all give 0.
            if ((reader[fieldName] is long) || (reader[fieldName] is int))
                res = Convert.ToInt32(reader[fieldName]);

            return res;
        }

        protected static bool GetBoolValue(SQLiteDataReader reader, string fieldName)
        {
            return GetObj<bool> (reader, fieldName);
        }

        protected static bool? GetBool(SQLiteDataReader reader, string fieldName)
        {
            return GetObj<bool?>(reader, fieldName);
        }

        protected static string GetString(SQLiteDataReader reader, string fieldName)
        {
            return GetObj<string>(reader, fieldName);
        }

        protected static DateTime GetDate(SQLiteDataReader reader, string fieldName)
        {
            return GetObj<DateTime>(reader, fieldName);
        }

        /// <summary>
        /// NULL becomes default(T): null for string and nullable types, and 0, false or
        /// DateTime.MinValue for the value types. Other values are cast with no conversion, so T
        /// must match the stored runtime type exactly. For example, GetInt64Value works on an Int64
        /// column, but GetObj&lt;int&gt; on the same column throws.
        /// </summary>
        protected static T GetObj<T>(SQLiteDataReader reader, string fieldName)
        {
            T res = default(T);

            var val = reader[fieldName];
            if (!DBNull.Value.Equals(val))
            {
                res = (T)val;
            }

            return res;
        }
    }
}
