/*
 * Checks DateStringConverter. DateTime.MinValue and null both give UnknownWord.
 * ConvertWithDateOnly drops the time, matching the culture's short date. A TimeSpan of 1 day
 * 2:03:04 prints as "02:03:04", so the days are dropped.
 */
using System;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using Xunit;

namespace ScriptManager.Tests
{
    public class DateStringConverterTests
    {
        [Fact]
        public void NoDateIsUnknownAndTimeSpansDropDays()
        {
            Assert.Equal(strings.UnknownWord, DateStringConverter.Convert(DateTime.MinValue));
            Assert.Equal(strings.UnknownWord, DateStringConverter.Convert((DateTime?)null));
            Assert.Equal(new DateTime(2026, 3, 5).ToString("d"), DateStringConverter.ConvertWithDateOnly(new DateTime(2026, 3, 5, 14, 30, 0)));
            Assert.Equal("02:03:04", DateStringConverter.ConverTime(new TimeSpan(1, 2, 3, 4)));
        }
    }
}
