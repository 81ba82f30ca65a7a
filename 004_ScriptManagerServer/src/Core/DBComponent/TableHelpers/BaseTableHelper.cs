using System;
using System.Collections.Generic;
using System.Data.SQLite;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    /// <summary>
    /// Base for helpers that build SQL text for one table or join and turn each reader row into a
    /// new TObjectInfo.
    /// </summary>
    abstract class BaseTableHelper<TObjectInfo> where TObjectInfo : new()
    {
        /// <summary>
        /// gets command text for selecting objects from database
        /// </summary>
        /// <param name="param">additional parametr to create command text</param>
        /// <returns>command text for selecting objects from database</returns>
        public abstract String GetSelectQuery(object param);

        /// <summary>
        /// Copies the current row of the reader into objInfo; any exception raised here is wrapped
        /// by GetObjectInfo.
        /// </summary>
        protected abstract void FillInfoClass(TObjectInfo objInfo, SQLiteDataReader reader);
        
        /// <summary>
        /// get object info from data reader
        /// </summary>
        /// <param name="dataReader">data source</param>
        /// <returns>object info</returns>
        /// <exception cref="ConfigDBException">if failed with ref code 'SmErrors.InvalidConfigTableFormat'</exception>
        public TObjectInfo GetObjectInfo(SQLiteDataReader dataReader)
        {
            // For a reference type default is null, so a fresh instance is created; for a value
            // type the default value is filled instead.
            TObjectInfo objInfo = default(TObjectInfo) == null ? new TObjectInfo() : default(TObjectInfo);
            try
            {
                // The reader must already be positioned on a row; this reads only that row.
                FillInfoClass(objInfo, dataReader);
            }
            catch (Exception exc)
            {
                // Any read or cast failure becomes InvalidConfigTableFormat, keeping the original
                // exception as the inner cause.
                ConfigDBException.Throw(SmError.InvalidConfigTableFormat, exc);
            }
            return objInfo;
        }
        /// <summary>
        /// Convert DateTime to SQLite date using string format "yyyy-MM-dd HH:mm:ss"
        /// </summary>
        /// <param name="dt"/>
        /// <returns>string SQLite date</returns>
        public static String GetSQLiteDateAsString(DateTime dt)
        {
            // Fixed invariant layout, so 5 March 2024 14:07:09 becomes "2024-03-05 14:07:09" and
            // such strings sort in time order.
            return dt.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Parses "key=value;key=value" into objects that implement IStringParamsSupportable; other
        /// objects and null or empty input are left untouched.
        /// </summary>
        protected static void LoadParamsFromString(String paramsString, TObjectInfo objectInfo)
        {
            if (String.IsNullOrEmpty(paramsString))
                return;

            if (!(objectInfo is IStringParamsSupportable))
                return;

            // A trailing ';' yields an empty part, which is dropped by the length check below.
            String[] parts = paramsString.Split(new char[] { ';' });
            if (parts.Length > 0)
            {
                foreach (String part in parts)
                {
                    String[] param = part.Split(new char[] { '=' });
                    // Parts without '=' or with more than one '=' (for example "a=b=c") are
                    // skipped without error.
                    if (param.Length == 2)
                        (objectInfo as IStringParamsSupportable).SetParam(param[0], param[1]);
                }
            }
        }

        /// <summary>A parameter for sql-request
        /// An overloaded method for String values
        /// </summary>
        /// <param name="lst">List to which a parameter is added</param>
        /// <param name="value">A parameter for sql-request</param>
        /// <returns>List containing added parameter</returns>
        protected static List<SQLiteParameter> AddParam(List<SQLiteParameter> lst, String value)
        {
            // A null list is returned as null and nothing is added; parameters are positional, so
            // the order of calls must match the '?' marks.
            if (lst != null)
            {
                SQLiteParameter prm = new SQLiteParameter(System.Data.DbType.String, (object)value);
                lst.Add(prm);
            }
            return lst;
        }

        /// <summary>A parameter for sql-request
        /// An overloaded method for Int32 values
        /// </summary>
        /// <param name="lst">List to which a parameter is added</param>
        /// <param name="value">A parameter for sql-request</param>
        /// <returns>List containing added parameter</returns>
        protected static List<SQLiteParameter> AddParam(List<SQLiteParameter> lst, Int32 value)
        {
            if (lst != null)
            {
                SQLiteParameter prm = new SQLiteParameter(System.Data.DbType.Int32, (object)value);
                lst.Add(prm);
            }
            return lst;
        }

        /// <summary>A parameter for sql-request.
        /// An overloaded method for Boolean values 
        /// </summary>
        /// <param name="lst">List to which a parameter is added</param>
        /// <param name="value">A parameter for sql-request</param>
        /// <returns>List containing added parameter</returns>
        protected static List<SQLiteParameter> AddParam(List<SQLiteParameter> lst, Boolean value)
        {
            if (lst != null)
            {
                SQLiteParameter prm = new SQLiteParameter(System.Data.DbType.Boolean, value);
                lst.Add(prm);
            }
            return lst;
        }

        /// <summary>A parameter for sql-request
        /// An overloaded method for DateTime values
        /// </summary>
        /// <param name="lst">List to which a parameter is added</param>
        /// <param name="value">A parameter for sql-request</param>
        /// <returns>List containing added parameter</returns>
        protected static List<SQLiteParameter> AddParam(List<SQLiteParameter> lst, DateTime value)
        {
            if (lst != null)
            {
                SQLiteParameter prm = new SQLiteParameter(System.Data.DbType.DateTime, value);
                lst.Add(prm);
            }
            return lst;
        }

        /// <summary>
        /// gets object of Int64 from result recordset by name 
        /// </summary>
        /// <param name="reader">current reader</param>
        /// <param name="fieldName">name of field</param>
        /// <returns>object value from field</returns>
        protected static Int64? GetInt64(SQLiteDataReader reader, String fieldName)
        {
            return GetObj<Int64?>(reader, fieldName);
        }

        /// <summary>
        /// gets object of Int64 from result recordset by name 
        /// </summary>
        /// <param name="reader">current reader</param>
        /// <param name="fieldName">name of field</param>
        /// <returns>object value from field</returns>
        protected static Int64 GetInt64Value(SQLiteDataReader reader, String fieldName)
        {
            return GetObj<Int64>(reader, fieldName);
        }

        /// <summary>
        /// gets object of Int32 from result recordset by name 
        /// </summary>
        /// <param name="reader">current reader</param>
        /// <param name="fieldName">name of field</param>
        /// <returns>object value from field</returns>
        protected static Int32? GetInt(SQLiteDataReader reader, String fieldName)
        {
            // Stays null when the column holds DBNull.
            Int32? result = null;
            try
            {
                result = GetObj<Int32?>(reader, fieldName);
            }
            catch (InvalidCastException)
            {
                // SQLite integers usually arrive as Int64, which the nullable Int32 cast rejects,
                // so the value is converted here; any other type is rethrown.
                if ((reader)[fieldName] is Int64)
                {
                    // Convert.ToInt32 throws OverflowException for values outside the Int32 range.
                    result = Convert.ToInt32((reader)[fieldName]);
                }
                else
                {
                    throw;
                }
            }
            return result;
        }

        /// <summary>
        /// gets object of Int32 from result recordset by name 
        /// </summary>
        /// <param name="reader">current reader</param>
        /// <param name="fieldName">name of field</param>
        /// <returns>object value from field</returns>
        /// <exception cref="ConfigDBException">invalid object type</exception> 
        protected static Int32 GetIntValue(SQLiteDataReader reader, String fieldName)
        {
            Int32 value = 0;
            // Checks the type before converting, so a DBNull or text value raises
            // InvalidConfigTableFormat instead of returning 0.
            if ((reader)[fieldName] is Int64 || (reader)[fieldName] is Int32)
            {
                value = Convert.ToInt32((reader)[fieldName]);
            }
            else
            {
                ConfigDBException.Throw(SmError.InvalidConfigTableFormat, null);
            }
            return value;
        }

        /// <summary>
        /// gets object of Bool from result recordset by name 
        /// </summary>
        /// <param name="reader">current reader</param>
        /// <param name="fieldName">name of field</param>
        /// <returns>object value from field</returns>
        protected static Boolean GetBoolValue(SQLiteDataReader reader, String fieldName)
        {
            return GetObj<Boolean>(reader, fieldName);
        }


        /// <summary>
        /// gets object of Bool from result recordset by name 
        /// </summary>
        /// <param name="reader">current reader</param>
        /// <param name="fieldName">name of field</param>
        /// <returns>object value from field</returns>
        protected static Boolean? GetBool(SQLiteDataReader reader, String fieldName)
        {
            return GetObj<Boolean?>(reader, fieldName);
        }

        /// <summary>
        /// gets object of String from result recordset by name 
        /// </summary>
        /// <param name="reader">current reader</param>
        /// <param name="fieldName">name of field</param>
        /// <returns>object value from field</returns>
        protected static string GetString(SQLiteDataReader reader, String fieldName)
        {
            return GetObj<String>(reader, fieldName);
        }

        /// <summary>
        /// gets object of DateTime from result recordset by name 
        /// </summary>
        /// <param name="reader">current reader</param>
        /// <param name="fieldName">name of field</param>
        /// <returns>object value from field</returns>
        protected static DateTime GetDate(SQLiteDataReader reader, String fieldName)
        {
            return GetObj<DateTime>(reader, fieldName);
        }

        /// <summary>
        /// get object from result recordset by name 
        /// </summary>
        /// <typeparam name="T">returning type</typeparam>
        /// <param name="reader">current reader</param>
        /// <param name="fieldName">name of field</param>
        /// <returns>object value from field</returns>
        protected static T GetObj<T>(SQLiteDataReader reader, String fieldName)
        {
            // DBNull gives default(T): null for reference and nullable types, 0 or false for value
            // types.
            T result = default(T);
            Object obj = (reader)[fieldName];
            if (!DBNull.Value.Equals(obj))
            {
                // This is an unboxing cast, so T must match the stored type exactly; Int64 data
                // cannot be read as Int32 through this method.
                result = (T)obj;
            }
            return result;
        }

    }
}
