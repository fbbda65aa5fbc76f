using System;

namespace Polenter.DesktopReminder.Data
{
    /// <summary>
    /// Both the backing field of Time and _alarm are serialized, so renaming the field changes the
    /// stored form.
    /// </summary>
    [Serializable]
    public class DayTimeOptions
    {
        private AlarmOptions _alarm;

        /// <summary>
        ///   Gets or sets the time.
        /// </summary>
        /// <value>The time.</value>
        public TimeSpan Time { get; set; }

        /// <summary>
        ///   Gets or sets the alarm.
        /// </summary>
        /// <value>The alarm.</value>
        public AlarmOptions Alarm
        {
            get { return _alarm; }
            set { _alarm = value; }
        }

        /// <summary>
        ///   Equalses the specified other.
        /// </summary>
        /// <param name = "other">The other.</param>
        public bool Equals(DayTimeOptions other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;
            // The static object.Equals treats two null alarms as equal and calls the alarm's own
            // Equals otherwise.
            if (Equals(other._alarm, _alarm))
            {
                return other.Time.Equals(Time);
            }
            return false;
        }

        /// <summary>
        ///   Equalses the specified object.
        /// </summary>
        /// <param name = "obj">The object.</param>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so a subclass instance never equals a plain
            // DayTimeOptions, which keeps equality symmetric.
            if (obj.GetType() != typeof(DayTimeOptions)) return false;
            return Equals((DayTimeOptions)obj);
        }

        /// <summary>
        ///   Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        ///   A hash code for the current <see cref = "T:System.Object"></see>.
        /// </returns>
        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, with a null alarm hashing as 0. Both properties
            // are settable, so changing one while the object is a hash key loses it.
            return ((_alarm != null ? _alarm.GetHashCode() : 0) * 397) ^ Time.GetHashCode();
        }

        /// <summary>
        ///   Implements the operator ==.
        /// </summary>
        /// <param name = "left">The left.</param>
        /// <param name = "right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(DayTimeOptions left, DayTimeOptions right)
        {
            // This resolves to object.Equals, which handles nulls and then calls the virtual
            // Equals. Two nulls are equal.
            return Equals(left, right);
        }

        /// <summary>
        ///   Implements the operator !=.
        /// </summary>
        /// <param name = "left">The left.</param>
        /// <param name = "right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(DayTimeOptions left, DayTimeOptions right)
        {
            return !Equals(left, right);
        }
    }
}
