/*
 * Holds a duration as a count and a unit; offsets such as a task's remind offset and an alarm's
 * pre-trigger use it. ToTimeSpan turns day, hour and minute counts into a TimeSpan. FromTimeSpan
 * picks the largest of those three units that divides a span evenly. GetDaysCount gives
 * approximate days for calendar units. Equality and hash codes compare count and unit literally,
 * so 60 minutes and 1 hour are not equal.
 */
using System;

namespace Polenter.DesktopReminder.Data
{
    [Serializable]
    public class TimeOptions
    {
        /// <summary>
        ///   Initializes a new instance of the <see cref = "TimeOptions" /> class.
        /// </summary>
        /// <param name = "count">The count.</param>
        /// <param name = "unit">The unit.</param>
        public TimeOptions(int count, TimeUnit unit)
        {
            Count = count;
            Unit = unit;
        }

        /// <summary>
        ///   Gets or sets the count.
        /// </summary>
        /// <value>The count.</value>
        public int Count { get; set; }

        /// <summary>
        ///   Gets or sets the unit.
        /// </summary>
        /// <value>The unit.</value>
        public TimeUnit Unit { get; set; }

      

        /// <summary>
        ///   Converts to timespan.
        /// </summary>
        public TimeSpan ToTimeSpan()
        {
            // A zero count yields a zero span whatever the unit.
            if (Count == 0)
            {
                return new TimeSpan();
            }
            // Year, Month and Week fall through to default and also give a zero span; only Day,
            // Hour and Minute convert.
            switch (Unit)
            {
                case TimeUnit.Day:
                    return new TimeSpan(Count, 0, 0, 0);
                case TimeUnit.Hour:
                    return new TimeSpan(0, Count, 0, 0);
                case TimeUnit.Minute:
                    return new TimeSpan(0, 0, Count, 0);
                default:
                    return new TimeSpan();
            }
        }

        /// <summary>
        ///   Froms the time span.
        /// </summary>
        /// <param name = "span">The span.</param>
        public static TimeOptions FromTimeSpan(TimeSpan span)
        {
            // Seconds and smaller parts of the span are dropped.
            const int minutesPerDay = 1440;
            // Example: 1 day 2 hours is 1440 + 120 = 1560 minutes; 1560 % 1440 is 120 but 1560 %
            // 60 is 0, so the result is 26 hours.
            var minutesInTotal = span.Days * minutesPerDay + span.Hours * 60 + span.Minutes;
            // A zero span also passes this test and comes back as 0 days.
            if (minutesInTotal % minutesPerDay == 0)
            {
                return new TimeOptions(minutesInTotal / minutesPerDay, TimeUnit.Day);
            }
            if (minutesInTotal % 60 == 0)
            {
                return new TimeOptions(minutesInTotal / 60, TimeUnit.Hour);
            }
            return new TimeOptions(minutesInTotal, TimeUnit.Minute);
        }

        /// <summary>
        ///   Gets the count of days that represents the span.
        /// </summary>
        public int GetDaysCount()
        {
            // Examples: 2 weeks gives 14 and 1 month gives 30; any hour or minute count gives 0.
            return getMultiplikator(Unit) * Count;
        }

        /// <summary>
        /// Fixed approximations: a year is always 365 days and a month 30, whatever the calendar.
        /// </summary>
        private static int getMultiplikator(TimeUnit unit)
        {
            switch (unit)
            {
                case TimeUnit.Year:
                    return 365;
                case TimeUnit.Month:
                    return 30;
                case TimeUnit.Week:
                    return 7;
                case TimeUnit.Day:
                    return 1;
                case TimeUnit.Hour:
                    return 0;
                case TimeUnit.Minute:
                    return 0;
                default:
                    return 0;
            }
        }

        public bool Equals(TimeOptions other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;
            return other.Count == Count && Equals(other.Unit, Unit);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof(TimeOptions)) return false;
            return Equals((TimeOptions)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Wraps on overflow instead of throwing, because the block is unchecked.
                return (Count * 397) ^ Unit.GetHashCode();
            }
        }

        public static bool operator ==(TimeOptions left, TimeOptions right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(TimeOptions left, TimeOptions right)
        {
            return !Equals(left, right);
        }
    }
}
