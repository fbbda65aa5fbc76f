/*
 * Computes when a repeated task next starts from its StartDate, its RepeatOptions and the current
 * time. GetNextStartDate picks a strategy by interval. Weekly steps by weeks and then to selected
 * weekdays. Daily steps by days but also checks whether today still counts. Monthly and yearly
 * keep either the day number (Absolute) or the week of the month and weekday (Relative). Each
 * strategy steps at least once and keeps stepping until the result is not before the current time,
 * so an overdue task skips missed occurrences. DayCount is the step size in every unit.
 */
using System;
using Polenter.DesktopReminder.Data;

namespace Polenter.DesktopReminder.Tools
{
    internal class NextStartDateEstimator
    {
        /// <summary>
        /// Loops stop at the first result not earlier than this value, including its time of day.
        /// Results are usually dates at midnight, so today counts as past once any time of day has
        /// gone by; the daily path checks today separately.
        /// </summary>
        private readonly DateTime _currentTime;
        /// <summary>
        /// The day number (Sunday 0) on which a week starts, used for multi-day weekly repeats;
        /// outside 0-6 the culture's first day is used.
        /// </summary>
        private readonly int _firstDayOfWeek;
        private readonly Task _task;    

        public NextStartDateEstimator(Task task, DateTime currentTime, int firstDayOfWeek)
        {
            if (task == null)
            {
                throw new ArgumentNullException("task");
            }
            _task = task;
            _currentTime = currentTime;
            _firstDayOfWeek = firstDayOfWeek;
        }

        /// <summary>
        /// Gets the next starttime for the task
        /// </summary>
        public DateTime GetNextStartDate()
        {
            RepeatOptions repeatOption = _task.RepeatOptions;

            // Every strategy steps forward from the task's current start, not from the current
            // time.
            DateTime result = _task.StartDate;

            if (repeatOption.Interval == RepeatInterval.Weekly)
            {
                int[] validDays = DateTimeTools.ConvertDaysOfWeekToArray(repeatOption.DayOfWeek);
                // With zero or one weekday selected, the step is whole weeks followed by a move to
                // the selected weekday.
                if (validDays.Length < 2)
                {
                    return getDateInXWeeks(result, repeatOption.DayCount, validDays);
                }
                return getDateInXWeeksIfMoreWeekDaysAreSelected(result, repeatOption.DayCount, validDays);
            }
            if (repeatOption.Interval == RepeatInterval.Daily)
            {
                return getDateInXDaysRegardingTimeOfDay(_task);
            }

            // Only yearly and monthly reach this point, since weekly and daily have already
            // returned; the throws cover enum values outside the defined ones.
            switch (repeatOption.Mode)
            {
                case RepeatMode.Absolute:
                    if (repeatOption.Interval == RepeatInterval.Yearly)
                    {
                        return getAbsoluteDateInXYears(result, repeatOption.DayCount);
                    }
                    else if (repeatOption.Interval == RepeatInterval.Monthly)
                    {
                        return getAbsoluteDateInXMonths(result, repeatOption.DayCount);
                    }
                    else
                    {
                        throw new InvalidOperationException("RepeatOptions.Interval is out of range");
                    }
                case RepeatMode.Relative:
                    if (repeatOption.Interval == RepeatInterval.Yearly)
                    {
                        return getRelativeDateInXYears(result, repeatOption.DayCount);
                    }
                    else if (repeatOption.Interval == RepeatInterval.Monthly)
                    {
                        return getRelativeDateInXMonths(result, repeatOption.DayCount);
                    }
                    else
                    {
                        throw new InvalidOperationException("RepeatOptions.Interval is out of range");
                    }
                default:
                    throw new InvalidOperationException("RepeatOptions.Mode is out of range");
            }
        }

        private DateTime getDateInXDaysRegardingTimeOfDay(Task task)
        {
            var dayCount = task.RepeatOptions.DayCount;
            DateTime result = task.StartDate;
            if (dayCount == 0)
            {
                return result;
            }
            // Example: start on the 1st, every 2 days, now the 5th at 08:00 with a task time of
            // 09:00. The days are 4 apart, 4 % 2 is 0 and 09:00 is still ahead, so the 5th is
            // returned.
            if (task.IsDayTimeDefined)
            {
                //new day is not today, but today is on the repeat cycle
                if (result.Date < _currentTime.Date && (_currentTime.Date - result.Date).Days % dayCount == 0)
                {
                    //does start time not reach us TODAY?
                    if (task.DayTimeOptions.Time > _currentTime.TimeOfDay)
                    {
                        //start time will reach us TODAY
                        return _currentTime.Date;
                    }
                }
            }
            // Otherwise steps from StartDate by dayCount; e.g. start on the 1st, every 3 days, now
            // the 5th at 10:00: the 4th is before now, so the 7th is returned.
            return getAbsoluteDateInXDays(task.StartDate, dayCount);
        }

        private DateTime getDateInXWeeksIfMoreWeekDaysAreSelected(DateTime result, int weekCount, int[] validDays)
        {
            if (validDays.Length == 0)
            {
                return getDateInXWeeks(result, weekCount, validDays);
            }
            //ordnen Sie die validien Tage so, dass sie mit dem ersten Tag der Woche beginnen
            var sortedDays = DateTimeTools.SortDaysOfWeekByFirstDayOfTheWeek(validDays, _firstDayOfWeek);
            // The last selected weekday in week order marks where one cycle ends and the next week
            // in use begins.
            var lastDayOfWeekAsInt = sortedDays[sortedDays.Length - 1];
            // The whole step repeats until the result is not before the current time.
            do
            {
                var currentDayOfWeekAsInt = (int)result.DayOfWeek;

                //add a step to start with the next week
                if (currentDayOfWeekAsInt == lastDayOfWeekAsInt)
                {
                    // weekCount 1 adds nothing here, so the walk below continues into the
                    // following week; weekCount 2 skips one week. Example: Monday and Thursday
                    // selected, week starting Monday, weekCount 2, start on a Thursday: 7 days are
                    // added, and the walk reaches the Monday 11 days after the start.
                    result = getAbsoluteDateInXDaysCore(result, 7 * (weekCount - 1));
                }
                do
                {
                    // Advances one day at a time until a selected weekday is reached, always
                    // moving at least one day.
                    result = getAbsoluteDateInXDaysCore(result, 1);
                    currentDayOfWeekAsInt = (int)result.DayOfWeek;
                }
                while (Array.Exists(sortedDays, x => x == currentDayOfWeekAsInt) == false);
            }
            while (result < _currentTime);

            return result;
        }

        /// <summary>
        /// Steps whole weeks until the result is not before now, then moves day by day to a
        /// selected weekday; with none selected, the week step alone is the result. Example: weekly
        /// with Friday selected and a Wednesday start gives the Wednesday a week later plus two
        /// days, the Friday.
        /// </summary>
        private DateTime getDateInXWeeks(DateTime result, int weekCount, int[] validDays)
        {
            result = getAbsoluteDateInXDays(result, weekCount * 7);

            if (validDays.Length == 0)
            {
                return result;
            }
            var currentDayOfWeekAsInt = (int)result.DayOfWeek;
            while (Array.Exists(validDays, x => x == currentDayOfWeekAsInt) == false)
            {
                result = getAbsoluteDateInXDays(result, 1);
                currentDayOfWeekAsInt = (int)result.DayOfWeek;
            }
            return result;
        }

        private DateTime getRelativeDateInXMonths(DateTime result, int monthCount)
        {
            if (monthCount == 0)
            {
                return result;
            }
            do
            {
                // Each step starts from the previous result, so a week number lowered by the
                // fallback stays lowered.
                result = getRelativeDateInXMonthsCore(result, monthCount);
            }
            while (result < _currentTime);
            return result;
        }

        /// <summary>
        /// Keeps the weekday and week of the month of date in the month monthCount later; e.g. a
        /// third Tuesday (days 15-21) maps to the third Tuesday of the target month.
        /// </summary>
        private static DateTime getRelativeDateInXMonthsCore(DateTime date, int monthCount)
        {
            if (monthCount == 0)
            {
                return date;
            }

            //calculate relative date
            var dayOfTheDate = date.DayOfWeek;
            //for skipping the year
            var year = date.Year;
            var month = date.Month + monthCount;
            //wenn der Monat groesser als 12 ist, muss im korrigieren
            //und das Jahr erhoehen
            while (month > 12)
            {
                // Wraps months past December into later years for any positive step; e.g. month 11
                // plus 14 gives month 1, two years on.
                month -= 12;
                year++;
            }
            var weekNr = DateTimeTools.GetWeekNumber(date);
            try
            {
                return DateTimeTools.GetDateByWeekNrAndDayOfWeek(weekNr, dayOfTheDate, month, year);
            }
            catch (ArgumentOutOfRangeException)
            {
                // A fifth weekday the target month lacks throws, so the fourth is taken instead; a
                // fourth always exists.
                return DateTimeTools.GetDateByWeekNrAndDayOfWeek(weekNr - 1, dayOfTheDate, month, year);
            }
        }

        private DateTime getRelativeDateInXYears(DateTime result, int yearCount)
        {
            if (yearCount == 0)
            {
                return result;
            }
            do
            {
                // As with months, each step starts from the previous result.
                result = getRelativeDateInXYearsCore(result, yearCount);
            }
            while (result < _currentTime);
            return result;
        }

        /// <summary>
        /// Same month, same week of the month and same weekday, yearCount years later.
        /// </summary>
        private static DateTime getRelativeDateInXYearsCore(DateTime date, int yearCount)
        {
            //calculate relative date
            var dayOfTheDate = date.DayOfWeek;
            var year = date.Year + yearCount;
            var month = date.Month;
            var weekNr = DateTimeTools.GetWeekNumber(date);
            try
            {
                return DateTimeTools.GetDateByWeekNrAndDayOfWeek(weekNr, dayOfTheDate, month, year);
            }
            catch (ArgumentOutOfRangeException)
            {
                //Zum beispiel, wenn man diesen Monat rechtnen soll
                //und 4 mal Mi ist, dann gibt es meistens z.B. auch ein 5. Mi
                //wenn es aber keinen 5 Mi. geben soll, so setze den 4ten Mi
                return DateTimeTools.GetDateByWeekNrAndDayOfWeek(weekNr - 1, dayOfTheDate, month, year);
            }
        }

        private DateTime getAbsoluteDateInXDays(DateTime result, int days)
        {
            if (days == 0)
            {
                return result;
            }
            do
            {
                // A start already in the future still moves one step, because the loop body runs
                // before the test.
                result = getAbsoluteDateInXDaysCore(result, days);
            }
            while (result < _currentTime);
            return result;
        }

        private static DateTime getAbsoluteDateInXDaysCore(DateTime date, int days)
        {
            if (days == 0)
            {
                return date;
            }
            return date.AddDays(days);
        }

        private DateTime getAbsoluteDateInXMonths(DateTime result, int monthCount)
        {
            if (monthCount == 0)
            {
                return result;
            }
            //each step counts from the start, so a day clamped in a short month is not carried on
            var start = result;
            var months = 0;
            do
            {
                // Example: day 31, every 1 month. Steps compute start plus 1, 2, ... months, so a
                // 30-day month gives the 30th while the next 31-day month gives the 31st again.
                months += monthCount;
                result = getAbsoluteDateInXMonthsCore(start, months);
            }
            while (result < _currentTime);
            return result;
        }

        private static DateTime getAbsoluteDateInXMonthsCore(DateTime date, int monthCount)
        {
            if (monthCount == 0)
            {
                return date;
            }
            var month = date.Month + monthCount;
            var year = date.Year;

            //Wenn der Monat größer als 12 ist - korrigiere ihn
            //und erhöhe ggf. das Jahr
            while (month > 12)
            {
                month -= 12;
                // Same wrap as in the relative case; monthCount can exceed 12 after several steps.
                year++;
            }
            //estimate day
            var day = correctDayOfTheMonth(date.Day, month, year);
            return new DateTime(year, month, day);
        }

        private static int correctDayOfTheMonth(int day, int month, int year)
        {
            var dayPerMonth = DateTime.DaysInMonth(year, month);
            //SpeziallFall: 2007-01-31 mit Repeat = 2 Monat
            //Absoluter Monat ist der 31 Maerz
            //wenn im Februar die 31 nicht möglich ist, setze die auf den letzten des Monat 
            if (day > dayPerMonth)
            {
                day = dayPerMonth;
            }
            return day;
        }

        private DateTime getAbsoluteDateInXYears(DateTime result, int yearCount)
        {
            if (yearCount == 0)
            {
                return result;
            }
            //each step counts from the start, so a leap day clamped to the 28th is not carried on
            var start = result;
            var years = 0;
            do
            {
                // Example: from 29 February, each step gives the 28th in common years and the 29th
                // again in leap years.
                years += yearCount;
                result = getAbsoluteDateInXYearsCore(start, years);
            }
            while (result < _currentTime);
            return result;
        }

        private static DateTime getAbsoluteDateInXYearsCore(DateTime date, int yearStep)
        {
            if (yearStep == 0)
            {
                return date;
            }
            var year = date.Year + yearStep;
            var day = date.Day;
            var daysInMonth = DateTime.DaysInMonth(year, date.Month);
            // Only 29 February can be missing from the same month in another year, so only it is
            // clamped.
            if (day > daysInMonth)
            {
                //is the target day existing?
                day = daysInMonth;
            }
            return new DateTime(year, date.Month, day);
        }

    }
}
