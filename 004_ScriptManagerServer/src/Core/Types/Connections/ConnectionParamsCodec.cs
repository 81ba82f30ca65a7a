/*
 * Writes typed connection settings as escaped "name=value;" pairs and splits such a string back
 * into name and value text. Small converters turn that text back into bool, int, long and
 * DateTime. The connection classes call Append once per setting when saving, and call Parse
 * followed by the To... helpers when loading. A value only round-trips if it is written and read
 * with the matching pair of methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ScriptManagerServer.Core.Types.Connections
{
    /// <summary>
    /// Packs connection settings into one "name=value;" string for the Parameters column of the
    /// Connections table and reads them back; '\' escapes ';', '=' and '\' inside values, so
    /// passwords and tokens may hold any character. A null value is not written.
    /// </summary>
    internal static class ConnectionParamsCodec
    {
        private const char PAIR_SEPARATOR = ';';
        private const char VALUE_SEPARATOR = '=';
        private const char ESCAPE = '\\';

        /// <summary>
        /// Each ';', '=' or '\' in the value gets a '\' placed before it. For example, name PWD
        /// with value a;b=c gives "PWD=a\;b\=c;".
        /// </summary>
        public static void Append(StringBuilder sb, string name, string value)
        {
            if (value == null)
                return;

            sb.Append(name).Append(VALUE_SEPARATOR);
            foreach (char c in value)
            {
                if (c == PAIR_SEPARATOR || c == VALUE_SEPARATOR || c == ESCAPE)
                    sb.Append(ESCAPE);
                sb.Append(c);
            }
            sb.Append(PAIR_SEPARATOR);
        }

        /// <summary>
        /// Booleans are written as "1" and "0", which ToBool reads back.
        /// </summary>
        public static void Append(StringBuilder sb, string name, bool value)
        {
            Append(sb, name, value ? "1" : "0");
        }

        public static void Append(StringBuilder sb, string name, int value)
        {
            Append(sb, name, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void Append(StringBuilder sb, string name, long value)
        {
            Append(sb, name, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The "o" round-trip format keeps the full ticks and the Kind, which ToDateTime restores
        /// through DateTimeStyles.RoundtripKind.
        /// </summary>
        public static void Append(StringBuilder sb, string name, DateTime value)
        {
            Append(sb, name, value.ToString("o", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Pairs in the order written; a part without '=' is skipped, null or empty input gives none.
        /// </summary>
        public static List<KeyValuePair<string, string>> Parse(string paramsString)
        {
            var result = new List<KeyValuePair<string, string>>();
            if (string.IsNullOrEmpty(paramsString))
                return result;

            var name = new StringBuilder();
            var value = new StringBuilder();
            bool inValue = false;
            // A '\' takes the next character literally wherever it stands; a '\' as the very last
            // character has nothing to escape and is kept as text. Only the first unescaped '=' of
            // a pair splits name from value, and later ones go into the value. Duplicate names are
            // all returned in order, so the caller's last assignment wins. For example,
            // "A=1;B;C=x=y" gives A=1 and C=x=y: B has no '=' and is dropped, and the last pair is
            // added after the loop even though no ';' closes it.
            for (int i = 0; i < paramsString.Length; i++)
            {
                char c = paramsString[i];
                if (c == ESCAPE && i + 1 < paramsString.Length)
                {
                    (inValue ? value : name).Append(paramsString[++i]);
                }
                else if (c == VALUE_SEPARATOR && !inValue)
                {
                    inValue = true;
                }
                else if (c == PAIR_SEPARATOR)
                {
                    if (inValue)
                        result.Add(new KeyValuePair<string, string>(name.ToString(), value.ToString()));
                    name.Clear();
                    value.Clear();
                    inValue = false;
                }
                else
                {
                    (inValue ? value : name).Append(c);
                }
            }
            if (inValue)
                result.Add(new KeyValuePair<string, string>(name.ToString(), value.ToString()));
            return result;
        }

        public static bool ToBool(string value)
        {
            // Any other text, including "0", an empty string and null, reads as false.
            return value == "1" || string.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        public static int ToInt(string value, int defaultValue)
        {
            int result;
            // NumberStyles.Integer allows surrounding white space and a leading sign. Text that is
            // not a number, or that does not fit the type, gives defaultValue.
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public static long ToLong(string value, long defaultValue)
        {
            long result;
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public static DateTime ToDateTime(string value)
        {
            DateTime result;
            // Unreadable or null text gives DateTime.MinValue, the value the connection classes
            // use for an unknown expiry.
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out result) ? result : DateTime.MinValue;
        }
    }
}
