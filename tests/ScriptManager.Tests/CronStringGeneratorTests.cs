/*
 * Checks the cron strings from CronStringGenerator by parsing them with Quartz's CronExpression in
 * UTC. Each test compares the next fire times after Start, which is midnight on Sunday 1 February
 * 2026. Day or window templates are combined with a time of day through JoinStrings before they
 * are parsed. The minutes-interval case yields several strings, whose fire times are merged.
 */
using System;
using System.Collections.Generic;
using Quartz;
using ScriptManager.Schedule;
using Xunit;

namespace ScriptManager.Tests
{
    /// <summary>
    /// Each schedule template's cron string, as the server's Quartz scheduler reads it: its next fire time.
    /// </summary>
    public class CronStringGeneratorTests
    {
        // Sunday 1 February 2026, 00:00 UTC.
        private static readonly DateTimeOffset Start = new DateTimeOffset(2026, 2, 1, 0, 0, 0, TimeSpan.Zero);

        /// <summary>
        /// The time zone is fixed to UTC, so the expected DateTimes hold whatever the machine's
        /// zone. .Value throws if the expression has no later fire time.
        /// </summary>
        private static DateTime Next(string cron, DateTimeOffset after)
        {
            var expression = new CronExpression(cron) { TimeZone = TimeZoneInfo.Utc };
            return expression.GetNextValidTimeAfter(after).Value.UtcDateTime;
        }

        [Fact]
        public void DailyAtATime()
        {
            string cron = CronStringGenerator.JoinStrings(CronStringGenerator.GetOnceADayString(), "0 5 9 * * ?");

            // Start is midnight, so the first 09:05 fire falls on the same day.
            Assert.Equal(new DateTime(2026, 2, 1, 9, 5, 0), Next(cron, Start));
        }

        [Fact]
        public void WeeklyOnDays()
        {
            string cron = CronStringGenerator.JoinStrings(CronStringGenerator.GetEveryWeekOn("WED,FRI"), "0 30 22 * * ?");

            // From Sunday the 1st, the first listed day is Wednesday the 4th. After Thursday the
            // 5th, the next is Friday the 6th.
            Assert.Equal(new DateTime(2026, 2, 4, 22, 30, 0), Next(cron, Start));
            Assert.Equal(new DateTime(2026, 2, 6, 22, 30, 0), Next(cron, new DateTimeOffset(2026, 2, 5, 0, 0, 0, TimeSpan.Zero)));
        }

        [Fact]
        public void MonthlyOnDayEveryNMonths()
        {
            // Every 3 months from January: 15 April after 15 January.
            string cron = CronStringGenerator.GetNDayAtEveryNMonth(3, 15);

            Assert.Equal(new DateTime(2026, 4, 15), Next(cron, Start));
        }

        [Fact]
        public void MonthlyOnNthAndLastWeekday()
        {
            // The Mondays of February 2026 are the 2nd, 9th, 16th and 23rd, so "2" selects the
            // 9th.
            Assert.Equal(new DateTime(2026, 2, 9), Next(CronStringGenerator.EveryWeekDayInMonth("2", "MON", 1), Start));
            // February 2026 has four Mondays: the last is the 23rd.
            Assert.Equal(new DateTime(2026, 2, 23), Next(CronStringGenerator.EveryWeekDayInMonth("L", "MON", 1), Start));
        }

        [Fact]
        public void OneTime()
        {
            string cron = CronStringGenerator.GetOneTimeString(new DateTime(2026, 3, 5, 14, 30, 0));

            Assert.Equal(new DateTime(2026, 3, 5, 14, 30, 0), Next(cron, Start));
            // After its single date, the expression has no later time and GetNextValidTimeAfter
            // returns null. Next cannot be used here, because it calls .Value.
            Assert.Null(new CronExpression(cron) { TimeZone = TimeZoneInfo.Utc }.GetNextValidTimeAfter(new DateTimeOffset(2026, 3, 6, 0, 0, 0, TimeSpan.Zero)));
        }

        [Fact]
        public void EveryNHoursInAWindow()
        {
            // From 8:15 to 18:00 every 4 hours gives fire times at 8:15, 12:15 and 16:15. A window
            // whose start is after its end yields an empty string.
            string cron = CronStringGenerator.GetStringForHoursInterval(new TimeSpan(8, 15, 0), new TimeSpan(18, 0, 0), 4);

            Assert.Equal(new DateTime(2026, 2, 1, 8, 15, 0), Next(cron, Start));
            Assert.Equal(new DateTime(2026, 2, 1, 12, 15, 0), Next(cron, new DateTimeOffset(2026, 2, 1, 8, 15, 0, TimeSpan.Zero)));
            Assert.Equal("", CronStringGenerator.GetStringForHoursInterval(new TimeSpan(18, 0, 0), new TimeSpan(8, 0, 0), 4));
        }

        [Fact]
        public void EveryNMinutesCarriesAcrossTheHour()
        {
            // 10:50 to 11:30 every 15 minutes: 10:50, 11:05, 11:20.
            List<string> crons = CronStringGenerator.GetStringForMinutesInterval(new TimeSpan(10, 50, 0), new TimeSpan(11, 30, 0), 15);

            var times = new List<DateTime>();
            foreach (string cron in crons)
            {
                // Each string is stepped through Start's day. GetNextValidTimeAfter returns a time
                // strictly after its argument, so passing the last fire time moves on to the next
                // one.
                DateTimeOffset after = Start;
                DateTime next;
                // The loop stops at the first fire time on a later date. The lists of all strings
                // are then merged and sorted.
                while ((next = Next(cron, after)).Date == Start.Date)
                {
                    times.Add(next);
                    after = new DateTimeOffset(next, TimeSpan.Zero);
                }
            }
            times.Sort();
            Assert.Equal(new[] { new DateTime(2026, 2, 1, 10, 50, 0), new DateTime(2026, 2, 1, 11, 5, 0), new DateTime(2026, 2, 1, 11, 20, 0) }, times);
        }
    }
}
