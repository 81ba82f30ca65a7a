/*
 * Converts between DateTime values and display strings, showing the localized unknown word for
 * DateTime.MinValue or null.
 */
namespace ScriptManager.Helpers
{
    using System;
    using ScriptManager.Properties;
    internal class DateStringConverter
    {
        public static DateTime Convert(string sDate)
        {
            // Parses with the current culture and throws on text that cannot be parsed.
            DateTime result = DateTime.Parse(sDate);
            return result;
        }

        public static String Convert(DateTime dt)
        {
            string res = strings.UnknownWord;
            if (DateTime.MinValue != dt)
            {
                // "G" gives the culture's short date followed by its long time.
                res = dt.ToString("G");
            }
            return res;
        }

        public static String ConvertWithDateOnly(DateTime dt)
        {
            string res = strings.UnknownWord;
            if (DateTime.MinValue != dt)
            {
                res = dt.ToString("d");
            }
            return res;
        }
        

        public static String Convert(DateTime? dt)
        {
            string res = strings.UnknownWord;
            if (null != dt)
            {
                // Delegates to the DateTime overload, so a MinValue inside the nullable also
                // yields the unknown word.
                res = Convert(dt.Value);
            }
            return res;
        }

        public static String ConverTime(DateTime dt)
        {
            // Combines 24-hour "HH" with the "tt" designator; 14:05:09 becomes "14:05:09 PM" under
            // en-US.
            string res = dt.ToString("HH:mm:ss tt");
            return res;
        }

        public static String ConverTime(TimeSpan time)
        {
            // "hh" is only the hours component, so days are dropped: 1 day 2 hours gives
            // "02:00:00".
            string res = time.ToString(@"hh\:mm\:ss");
            return res;
        }
    }
}
