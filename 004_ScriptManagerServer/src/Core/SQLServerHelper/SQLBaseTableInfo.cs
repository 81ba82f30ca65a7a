/*
 * Base for row classes that copy the current row of a SqlDataReader into fields. Subclasses
 * implement Fill and call the typed getters, each of which goes through GetObj. A DBNull column
 * therefore becomes the target type's default: null, 0 or DateTime.MinValue.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace ScriptManagerServer.Core.SQLServerHelper
{
  [DataContract]
  public abstract class SQLBaseTableInfo
  {
    public abstract void Fill(SqlDataReader reader);

    protected static long? GetInt64(SqlDataReader reader, string fieldName)
    {
      return GetObj<Int64?>(reader, fieldName);
    }

    protected static int GetIntValue(SqlDataReader reader, string fieldName)
    {
      return GetObj<int>(reader, fieldName);
    }
   
    /// <summary>
    /// The column must hold a boxed short exactly; the short is then widened to int. A column of
    /// any other type makes the cast in GetObj throw InvalidCastException.
    /// </summary>
    protected static int GetShortValue(SqlDataReader reader, string fieldName)
    {
      return GetObj<short>(reader, fieldName);
    }
    /// <summary>
    /// Same as GetShortValue but for a tinyint column, which arrives as a boxed byte.
    /// </summary>
    protected static int GetByteValue(SqlDataReader reader, string fieldName)
    {
      return GetObj<byte>(reader, fieldName);
    }
    /// <summary>
    /// Tries an int? unbox first, and converts instead when the column holds a bigint or smallint.
    /// For example, a boxed 5L becomes 5. A bigint outside the int range makes Convert.ToInt32
    /// throw OverflowException, and any other column type rethrows the original cast error.
    /// </summary>
    protected static int? GetInt(SqlDataReader reader, string fieldName)
    {
      int? result = null;
      try
      {
        result = GetObj<int?>(reader, fieldName);
      }
      catch (InvalidCastException)
      {
        if (reader[fieldName] is Int64)
        {
          result = Convert.ToInt32(reader[fieldName]);
        }
        else if (reader[fieldName] is Int16)
        {
          result = Convert.ToInt16(reader[fieldName]);
        }
        else
        {
          throw;
        }
      }

      return result;
    }

    protected static bool? GetBool(SqlDataReader reader, string fieldName)
    {
      return GetObj<bool?>(reader, fieldName);
    }

    protected static string GetString(SqlDataReader reader, string fieldName)
    {
      return GetObj<string>(reader, fieldName);
    }

    protected static DateTime GetDate(SqlDataReader reader, string fieldName)
    {
      return GetObj<DateTime>(reader, fieldName);
    }
    protected static DateTime? GetDateRef(SqlDataReader reader, string fieldName)
    {
      return GetObj<DateTime?>(reader, fieldName);
    }

    protected static decimal GetDecimal(SqlDataReader reader, string fieldName)
    {
      return GetObj<decimal>(reader, fieldName);
    }

    protected static float GetFloat(SqlDataReader reader, string fieldName)
    {
      return GetObj<float>(reader, fieldName);
    }

    /// <summary>
    /// DBNull gives default(T); any other value is cast directly. For value types that cast is an
    /// unboxing and needs the exact stored type, so a boxed int read as long throws. Unboxing to
    /// the matching nullable type, such as a boxed int to int?, works.
    /// </summary>
    protected static T GetObj<T>(SqlDataReader reader, string fieldName)
    {
      T result = default(T);
      var obj = reader[fieldName];
      if (!System.DBNull.Value.Equals(obj))
        result = (T)obj;
      return result;
    }

  }
}
