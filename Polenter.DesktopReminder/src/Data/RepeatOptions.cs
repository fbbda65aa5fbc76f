using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Polenter.DesktopReminder.Data
{
    [Serializable]
    public class RepeatOptions : INotifyPropertyChanged
    {
        private RepeatInterval _interval;

        [OptionalField]
        private int _dayCount = 0;

        [OptionalField]
        private DaysOfWeek _dayOfWeek;

        private RepeatMode _mode;

        /// <summary>
        ///   Gets or sets the interval.
        /// </summary>
        /// <value>The interval.</value>
        public RepeatInterval Interval
        {
            get { return _interval; }
            set
            {
                if (_interval == value) return;
                _interval = value;
                invokePropertyChanged(new PropertyChangedEventArgs("Interval"));
            }
        }

        /// <summary>
        ///   Gets or sets the day count.
        /// </summary>
        /// <value>The day count.</value>
        public int DayCount
        {
            get
            {
                if (_dayCount < 1)
                {
                    _dayCount = 1;
                }
                return _dayCount;
            }
            set
            {
                if (_dayCount == value) return;
                _dayCount = value;
                invokePropertyChanged(new PropertyChangedEventArgs("DayCount"));
            }
        }

        /// <summary>
        ///   Gets or sets the day of week.
        /// </summary>
        /// <value>The day of week.</value>
        public DaysOfWeek DayOfWeek
        {
            get { return _dayOfWeek; }
            set
            {
                if (_dayOfWeek == value) return;
                _dayOfWeek = value;
                invokePropertyChanged(new PropertyChangedEventArgs("DayOfWeek"));
            }
        }

        /// <summary>
        ///   Gets or sets the mode.
        /// </summary>
        /// <value>The mode.</value>
        public RepeatMode Mode
        {
            get { return _mode; }
            set
            {
                if (_mode == value) return;
                _mode = value;
                invokePropertyChanged(new PropertyChangedEventArgs("Mode"));
            }
        }

        /// <summary>
        ///   Equalses the specified other.
        /// </summary>
        /// <param name = "other">The other.</param>
        public bool Equals(RepeatOptions other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;
            return Equals(other._interval, _interval) && other._dayCount == _dayCount && Equals(other._mode, _mode)
                && other.DayOfWeek == _dayOfWeek;
        }

        /// <summary>
        ///   Determines whether the specified <see cref = "T:System.Object"></see> is equal to the current <see cref = "T:System.Object"></see>.
        /// </summary>
        /// <returns>
        ///   true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name = "obj">The <see cref = "T:System.Object"></see> to compare with the current <see cref = "T:System.Object"></see>. </param>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof(RepeatOptions)) return false;
            return Equals((RepeatOptions)obj);
        }

        /// <summary>
        ///   Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        ///   A hash code for the current <see cref = "T:System.Object"></see>.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = _interval.GetHashCode();
                result = (result * 397) ^ _dayCount;
                result = (result * 397) ^ _mode.GetHashCode();
                result = (result * 397) ^ _dayOfWeek.GetHashCode();
                return result;
            }
        }

        /// <summary>
        ///   Implements the operator ==.
        /// </summary>
        /// <param name = "left">The left.</param>
        /// <param name = "right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(RepeatOptions left, RepeatOptions right)
        {
            return Equals(left, right);
        }

        /// <summary>
        ///   Implements the operator !=.
        /// </summary>
        /// <param name = "left">The left.</param>
        /// <param name = "right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(RepeatOptions left, RepeatOptions right)
        {
            return !Equals(left, right);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///   Invokes the property changed.
        /// </summary>
        /// <param name = "e">The <see cref = "System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        private void invokePropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

    }
}
