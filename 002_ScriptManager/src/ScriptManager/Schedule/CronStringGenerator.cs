/*
 * Builds six- or seven-field cron strings (seconds, minutes, hours, day of month, month, day of
 * week, optional year) for several schedule shapes. Each method only formats text and checks no
 * field beyond the guards shown. JoinStrings merges a date pattern with a time-of-day pattern, so
 * a caller can take the time fields from one generator and the date fields from another. Invalid
 * input gives an empty string or an empty list, not an exception.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ScriptManager.Schedule
{
    class CronStringGenerator
    {
        public static string GetOnceADayString()
        {
            return "0 0 0 * * ?";
        }

        /// <summary>
        /// Takes seconds, minutes and hours from daily and the date fields from main. For example,
        /// main "0 0 0 ? * MON *" and daily "0 30 8 * * ?" give "0 30 8 ? * MON *". Any other field
        /// count returns "".
        /// </summary>
        public static string JoinStrings(string main, string daily)
        {
            string[] main_elements = main.Split(' ');
            string[] daily_elements = daily.Split(' ');
            string joined_string = "";
            if ((main_elements.Length == 6 || main_elements.Length == 7) &&
                (daily_elements.Length == 6))
            {
                joined_string = string.Format("{0} {1} {2} {3} {4} {5}", daily_elements[0], daily_elements[1], daily_elements[2],
                    main_elements[3], main_elements[4], main_elements[5]);

                if (main_elements.Length == 7)
                {
                    joined_string = joined_string + " " + main_elements[6];
                }
            }

            return joined_string;
        }

        public static string GetOneTimeString(DateTime dt)
        {
            // Includes the year and sets day of week to "?", so the expression matches a single
            // minute.
            string result =
            string.Format("0 {0} {1} {2} {3} ? {4}",
                dt.Minute, dt.Hour, dt.Day, dt.Month, dt.Year);
            return result;
        }

        public static string GetEveryWeekOn(string weekDays)
        {
            string result = string.Format("0 0 0 ? * {0} *", weekDays);
            return result;
        }

        public static string GetNDayAtEveryNMonth(int nEveryMonth, int atDay)
        {
            string result = string.Format("0 0 0 {0} 1/{1} ?", atDay, nEveryMonth);
            return result;
        }

        public static string EveryWeekDayInMonth(string every, string dayOfWeek, int ofEveryNMonth)
        {
            string result;
            // "L" in any case means the last such weekday of the month. Any other value becomes
            // the n-th occurrence through "#". The month field "1/n" starts in January and steps n
            // months.
            if (every.Equals("L", StringComparison.OrdinalIgnoreCase))
            {
                result = string.Format("0 0 0 ? 1/{0} {1}L *", ofEveryNMonth, dayOfWeek);
            }
            else
            {
                result = string.Format("0 0 0 ? 1/{0} {1}#{2} *", ofEveryNMonth, dayOfWeek, every);
            }
            return result;
        }

        public static string GetStringForHoursInterval(TimeSpan from, TimeSpan to, int everyHour)
        {
            string result = "";

            // Returns "" unless to's hour is later. Every firing uses from's minute, and to's
            // minutes are ignored.
            if (to.Hours > from.Hours)
            {
                result = string.Format("0 {0} {1}-{2}/{3} * * ?", from.Minutes, from.Hours, to.Hours, everyHour);
            }

            return result;
        }

        /// <summary>
        /// Emits one expression per hour so the interval stays even across hour boundaries. For
        /// 08:50 to 10:20 every 15 minutes, the output is "0 50/15 8", "0 5/15 9" and "0 5-20/15
        /// 10", each followed by " * * ?". Intervals outside 1 to 59, or shorter than the span,
        /// give an empty list.
        /// </summary>
        public static List<string> GetStringForMinutesInterval(TimeSpan from, TimeSpan to, int minutesInterval)
        {
            List<string> result = new List<string>();

            if (to > from && minutesInterval > 0 && minutesInterval < 60)
            {
                if (((to - from).TotalMinutes >= minutesInterval))
                {
                    int fromMinutes = from.Minutes;
                    for (int hoursIterator = from.Hours; hoursIterator <= to.Hours; hoursIterator++)
                    {
                        string stringCandidate = string.Format("0 {0}/{1} {2} * * ?", fromMinutes, minutesInterval, hoursIterator);

                        // The last hour is capped at to's minute. If the carried offset is already
                        // past that minute, no expression is added for that hour.
                        if (hoursIterator == to.Hours)
                        {
                            if (fromMinutes > to.Minutes)
                                break;

                            stringCandidate = string.Format("0 {0}-{1}/{2} {3} * * ?", fromMinutes, to.Minutes, minutesInterval, hoursIterator);
                        }

                        result.Add(stringCandidate);
                        // Carries the offset into the next hour. From minute 50 with interval 15,
                        // the remainder is 10, so the next hour starts at minute 5.
                        int counterForResult = (60 - fromMinutes) / minutesInterval;
                        int remaining = (60 - fromMinutes) - counterForResult * minutesInterval;

                        if (remaining == 0)
                        {
                            fromMinutes = 0;
                        }
                        else
                        {
                            fromMinutes = minutesInterval - remaining;
                        }
                    }
                }
            }

            return result;
        }

        private static string GetNumbers(int from, int to, int interval)
        {
            StringBuilder strings = new StringBuilder("");

            if (to > from && (to - from) > interval)
            {
                for (int i = from; i < to; i += interval)
                {
                    strings.Append(i);
                    if (i + interval <= to)
                    {
                        strings.Append(',');
                    }
                }
            }

            return strings.ToString();
        }
    }
}
