/*
 * Static calendar helpers, several of which NextStartDateEstimator uses to compute repeat dates.
 * They find the n-th weekday of a month, the week of the month of a date, and day differences.
 * They read the culture's first day of the week and convert between DaysOfWeek flags and arrays of
 * DayOfWeek numbers (Sunday 0 to Saturday 6). Other helpers format dates and time spans for
 * display.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using Polenter.DesktopReminder.Data;

namespace Polenter.DesktopReminder.Tools
{
    public static class DateTimeTools
    {
        /// <summary>
        ///   Gets the date by week nr and day of week.
        /// </summary>
        /// <param name = "weekNr">The week nr.</param>
        /// <param name = "dayOfWeek">The day of week.</param>
        /// <param name = "month">The month.</param>
        /// <param name = "year">The year.</param>
        public static DateTime GetDateByWeekNrAndDayOfWeek(int weekNr, DayOfWeek dayOfWeek, int month, int year)
        {
            // A week number below 1 is treated as the first week.
            if (weekNr < 1)
            {
                weekNr = 1;
            }
            DateTime result = new DateTime(year, month, 1);
            var currentDayOfWeek = (int)result.DayOfWeek;
            var targetDayOfWeek = (int)dayOfWeek;
            if (targetDayOfWeek < currentDayOfWeek)
            {
                targetDayOfWeek += 7;
            }
            // offSet is the day of the month of the first target weekday. Example: the month
            // starts on a Tuesday (2) and the target is Monday (1); 1 < 2, so the target becomes
            // 8, and the offset is 8 - 2 + 1 = 7, the 7th.
            var offSet = (targetDayOfWeek - currentDayOfWeek) + 1;

            if (weekNr < 2)
            {
                return new DateTime(year, month, offSet);
            }
            else
            {
                // Each further week adds 7 days; in the example the third Monday is 7 + 14 = 21.
                var day = offSet + ((weekNr - 1) * 7);
                var maxDay = DateTime.DaysInMonth(year, month);
                if (day > maxDay)
                {
                    // Thrown when the month has no such week, such as a missing fifth weekday;
                    // callers catch this and fall back one week.
                    throw new ArgumentOutOfRangeException("weekNr");
                }
                return new DateTime(year, month, day);
            }
        }

        /// <summary>
        ///   Gets the week number.
        /// </summary>
        /// <param name = "date">The date.</param>
        public static int GetWeekNumber(DateTime date)
        {
            // Counts 7-day blocks from the 1st: days 1-7 are week 1, days 8-14 week 2, and days
            // 29-31 week 5.
            return (date.Day - 1) / 7 + 1;
        }

        /// <summary>
        ///   Estimates the day count.
        /// </summary>
        /// <param name = "now">The now.</param>
        /// <param name = "taskTime">The task time.</param>
        public static int EstimateDayCount(DateTime now, DateTime taskTime)
        {
            DateTime date1 = new DateTime(taskTime.Year, taskTime.Month, taskTime.Day);
            DateTime date2 = new DateTime(now.Year, now.Month, now.Day);
            // The time of day is dropped, so the result counts whole calendar days; e.g. now on
            // the 10th at 23:00 and the task on the 12th at 01:00 gives 2. The result is negative
            // when the task date is earlier.
            return Convert.ToInt32(new TimeSpan(date1.Ticks - date2.Ticks).TotalDays);
        }

        /// <summary>
        ///   Gets the first day of week from current culture.
        /// </summary>
        public static int GetFirstDayOfWeekFromCurrentCulture()
        {
            // Reads the current thread's UI culture and returns the DayOfWeek number, with Sunday
            // as 0.
            return (int)Thread.CurrentThread.CurrentUICulture.DateTimeFormat.FirstDayOfWeek;
        }

        /// <summary>
        ///   Gets the first day of week from int.
        /// </summary>
        /// <param name = "dayOfWeek">The day of week.</param>
        public static DayOfWeek GetFirstDayOfWeekFromInt(int dayOfWeek)
        {
            // Plain cast; values outside 0-6 are not checked.
            return (DayOfWeek)dayOfWeek;
        }

        public static int GetDayOfTheWeekAsInt(DateTime today)
        {
            return (int)today.DayOfWeek; //Sunday is 0
        }

	    public static int[] ConvertDaysOfWeekToArray(DaysOfWeek taskDayOfWeek)
        {
            var days = new List<int>();
            // Each set flag adds its DayOfWeek number, so the output is in Sunday-to-Saturday
            // order; e.g. Monday|Friday (4|64) gives [1, 5].
            if ((taskDayOfWeek & DaysOfWeek.Sunday) > 0) //Sunday = 2^1
            {
                days.Add((int)DayOfWeek.Sunday);
            }
            if ((taskDayOfWeek & DaysOfWeek.Monday) > 0)//Monday = 2^2
            {
                days.Add((int)DayOfWeek.Monday);
            }
            if ((taskDayOfWeek & DaysOfWeek.Tuesday) > 0)//Tuesday  = 2^3
            {
                days.Add((int)DayOfWeek.Tuesday);
            }
            if ((taskDayOfWeek & DaysOfWeek.Wednesday) > 0)//Wednesday = 2^4
            {
                days.Add((int)DayOfWeek.Wednesday);
            }
            if ((taskDayOfWeek & DaysOfWeek.Thursday) > 0)//Thursday = 2^5
            {
                days.Add((int)DayOfWeek.Thursday);
            }
            if ((taskDayOfWeek & DaysOfWeek.Friday) > 0)//Friday = 2^6
            {
                days.Add((int)DayOfWeek.Friday);
            }
            if ((taskDayOfWeek & DaysOfWeek.Saturday) > 0)//Saturday = 2^7
            {
                days.Add((int)DayOfWeek.Saturday);
            }
            return days.ToArray();
        }

        public static DaysOfWeek ConvertDaysOfWeekFromArray(int[] daysOfWeek)
        {
            // Inverse of ConvertDaysOfWeekToArray. Numbers outside 0-6 are ignored, duplicates set
            // the same bit once, and an empty array gives 0, meaning no days.
            DaysOfWeek result = 0;
            foreach (var dayOfWeek in daysOfWeek)
            {
                if (dayOfWeek == (int)DayOfWeek.Sunday)
                {
                    result |= DaysOfWeek.Sunday;
                }
                if (dayOfWeek == (int)DayOfWeek.Monday)
                {
                    result |= DaysOfWeek.Monday;
                }
                if (dayOfWeek == (int)DayOfWeek.Tuesday)
                {
                    result |= DaysOfWeek.Tuesday;
                }
                if (dayOfWeek == (int)DayOfWeek.Wednesday)
                {
                    result |= DaysOfWeek.Wednesday;
                }
                if (dayOfWeek == (int)DayOfWeek.Thursday)
                {
                    result |= DaysOfWeek.Thursday;
                }
                if (dayOfWeek == (int)DayOfWeek.Friday)
                {
                    result |= DaysOfWeek.Friday;
                }
                if (dayOfWeek == (int)DayOfWeek.Saturday)
                {
                    result |= DaysOfWeek.Saturday;
                }
            }
            return result;
        }

        /// <summary>
        /// For ascending input, as ConvertDaysOfWeekToArray produces, rotates the days so the week
        /// starts at firstDayOfTheWeek; e.g. [0, 2, 5] with first day 1 gives [2, 5, 0].
        /// </summary>
        public static int[] SortDaysOfWeekByFirstDayOfTheWeek(int[] daysOfWeek, int firstDayOfTheWeek)
        {

            if (daysOfWeek.Length == 0)
            {
                return daysOfWeek;
            }
            if (daysOfWeek[0] == firstDayOfTheWeek)
            {
                return daysOfWeek;
            }
            // An out-of-range first day, such as the -1 that Task.SetTaskAsDone passes through the
            // estimator, falls back to the current UI culture.
            if (firstDayOfTheWeek < 0 || firstDayOfTheWeek > 6)
            {
                firstDayOfTheWeek = GetFirstDayOfWeekFromCurrentCulture();
            }

            var dowBeforeFirstDoW = new List<int>();
            var dowAfterFirstDoW = new List<int>();
            foreach (var dayOfWeek in daysOfWeek)
            {
                if (dayOfWeek < firstDayOfTheWeek)
                {
                    dowBeforeFirstDoW.Add(dayOfWeek);
                }
                else
                {
                    dowAfterFirstDoW.Add(dayOfWeek);
                }
            }
            // Days from the first day onward come first; the earlier days wrap to the end.
            dowAfterFirstDoW.AddRange(dowBeforeFirstDoW);
            return dowAfterFirstDoW.ToArray();
        }

        public static int GetWeekOfYear(DateTime dateTime, DayOfWeek firstDayOfWeek)
        {
            CultureInfo ci = CultureInfo.CurrentUICulture;
            // The week rule comes from the current UI culture, but the first day of the week comes
            // from the caller.
            return ci.Calendar.GetWeekOfYear(dateTime, ci.DateTimeFormat.CalendarWeekRule, firstDayOfWeek);
        }

        public static DateTime GetDateOfTheFirstDayOfTheWeek(DateTime currentDate, int firstDayOfWeek)
        {
            // Steps back to the most recent firstDayOfWeek, zero to six days; e.g. Thursday (4)
            // with Monday (1) as the first day goes back 3 days.
            int diff = (int)currentDate.DayOfWeek - firstDayOfWeek;
            if (diff < 0)
            {
                diff += 7;
            }
            return currentDate.AddDays(-diff);
        }

        public static DateTime GetDateFromDateAndTime(DateTime dateTime)
        {
            // Keeps the date and drops the time; the result has DateTimeKind.Unspecified.
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
        }

        public static string ToBasicDateString(this DateTime date)
        {
            // Uses the current culture's short date pattern.
            return date.ToShortDateString();
        }

        public static string TimeSpanToString(TimeSpan span, string hourSuffix, string minuteSuffix)
        {
            var result = new StringBuilder();
            // A negative span gets a leading minus and is then formatted by its magnitude.
            if (span < TimeSpan.Zero)
            {
                result.Append("-");
                span = span.Negate();
            }
            // Days appear only when nonzero, followed by a dot, and seconds are never shown; e.g.
            // 1 day 2 h 5 min with suffixes "h" and "m" gives "1.02h05m".
            if (span.Days > 0)
            {
                result.Append(span.Days + ".");
            }
            string hours = span.Hours.ToString().PadLeft(2, '0');
            string minutes = span.Minutes.ToString().PadLeft(2, '0');
            result.Append(string.Format("{0}{1}{2}{3}", hours, hourSuffix, minutes, minuteSuffix));
            return result.ToString();
        }
    }
}
