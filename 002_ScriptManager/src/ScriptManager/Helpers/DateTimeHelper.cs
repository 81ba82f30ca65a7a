/*
 * Turns the span between two times into a display string and computes reference dates from the
 * current local time. A missing end time, or DateTime.MinValue on either side, yields the
 * localized unknown word; the nullable overload only unwraps the end time and defers to the other
 * overload.
 */
using System;
using System.Linq;
using System.Globalization;

namespace ScriptManager.Helpers {
    public class DateTimeHelper {

        /// <summary>
        /// Возвращает строку с продолжительностью 
        /// или Unknown, если to==null
        /// </summary>
        /// <param name="from">время начала отсчета</param>
        /// <param name="to">время конечное</param>
        /// <returns>строку типа 1h 10m 10s</returns>
        static public string GetDuration(DateTime from, Nullable<DateTime> to)
        {
            string durationString = ScriptManager.Properties.strings.UnknownWord;
            if(to != null)
                durationString = GetDuration(from, (DateTime)to);

            return durationString;
        }

        static public string GetDuration(DateTime from, DateTime to)
        {
            string durationString = ScriptManager.Properties.strings.UnknownWord;
            if (from != DateTime.MinValue && to != DateTime.MinValue) {
                durationString = DateStringConverter.ConverTime((to - from));
            }
            return durationString;
        }


        static public DateTime GetStartOfWeekDate() {
            DateTime today = DateTime.Now;
            DayOfWeek firstDay = System.Globalization.CultureInfo.InstalledUICulture.DateTimeFormat.FirstDayOfWeek;
            // Subtracting DayOfWeek values gives the days since the week's first day. For example,
            // Sunday (0) with Monday (1) as the first day gives -1, which wraps to 6, so the
            // result is the Monday six days back at midnight.
            int diff = today.DayOfWeek - firstDay;
            if (diff < 0) diff += 7;
            DateTime startOfWeek = today.AddDays(-diff).Date;
            return startOfWeek;
        }

        static public DateTime GetYesturdayDate()
        {
            DateTime yester = DateTime.Now;
            // This keeps the current time of day, so the result is exactly one day ago and not
            // midnight of the previous day.
            DateTime yesday = yester.AddDays(-1d);
            return yesday;
        }

        static public DateTime GetStartOfMonth()
        {
            DateTime today = DateTime.Now;
            DateTime startOfMonth = new DateTime(today.Year, today.Month, 1);

            return startOfMonth;
        }
    }


}
