using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Polenter.DesktopReminder.Services;
using Polenter.DesktopReminder.Tools;

namespace Polenter.DesktopReminder.Data
{
    [Serializable]
    public class Task : INotifyPropertyChanged
    {
        private DayTimeOptions _dayTimeOptions;

        private bool _isDayTimeDefined;

        private bool _isTaskRepeated;

        private TimeOptions _remindOffset;

        private RepeatOptions _repeatOptions;

        private DateTime _startDate;

        private string _text;

        [OptionalField]
        private TaskLeftClickBehavior _leftClickBehavior;


        public Task()
        {
            Id = Guid.NewGuid().ToString();
        }

        /// <summary>
        ///   Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public string Id { get; set; }

        /// <summary>
        ///   Gets or sets the start date.
        /// </summary>
        /// <value>The start date.</value>
        public DateTime StartDate
        {
            get { return _startDate; }
            set { setStartDate(value); }
        }

        /// <summary>
        ///   Gets or sets a value indicating whether this item is repeated.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is repeated; otherwise, <c>false</c>.
        /// </value>
        public bool IsTaskRepeated
        {
            get { return _isTaskRepeated; }
            set { setIsTaskRepeated(value); }
        }

        /// <summary>
        ///   Equalses the specified other.
        /// </summary>
        /// <param name = "other">The other.</param>
        public bool Equals(Task other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;
            return Equals(other.Id, Id);
        }

        /// <summary>
        ///   Equalses the specified object.
        /// </summary>
        /// <param name = "obj">The object.</param>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof(Task)) return false;
            return Equals((Task)obj);
        }

        /// <summary>
        ///   Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        ///   A hash code for the current <see cref = "T:System.Object"></see>.
        /// </returns>
        public override int GetHashCode()
        {
            return Id == null ? 0 : Id.GetHashCode();
        }

        /// <summary>
        ///   Implements the operator ==.
        /// </summary>
        /// <param name = "left">The left.</param>
        /// <param name = "right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(Task left, Task right)
        {
            return Equals(left, right);
        }

        /// <summary>
        ///   Implements the operator !=.
        /// </summary>
        /// <param name = "left">The left.</param>
        /// <param name = "right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(Task left, Task right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        ///   Gets or sets a value indicating whether this <see cref = "Task" /> is day time defined.
        /// </summary>
        /// <value><c>true</c> if day time defined; otherwise, <c>false</c>.</value>
        public bool IsDayTimeDefined
        {
            get { return _isDayTimeDefined; }
            set { setIsDayTimeDefined(value); }
        }

        /// <summary>
        ///   Gets or sets the repeat options.
        /// </summary>
        /// <value>The repeat options.</value>
        public RepeatOptions RepeatOptions
        {
            get
            {
                if (_repeatOptions == null)
                {
                    _repeatOptions = new RepeatOptions();
                }
                return _repeatOptions;
            }
            set { setRepeatOptions(value); }
        }

        /// <summary>
        ///   Gets or sets the day time options.
        /// </summary>
        /// <value>The day time options.</value>
        public DayTimeOptions DayTimeOptions
        {
            get
            {
                if (_dayTimeOptions == null)
                {
                    _dayTimeOptions = new DayTimeOptions();
                }
                return _dayTimeOptions;
            }
            set { setDayTimeOptions(value); }
        }

        /// <summary>
        ///   Gets or sets the remind offset.
        /// </summary>
        /// <value>The remind offset.</value>
        public TimeOptions RemindOffset
        {
            get
            {
                if (_remindOffset == null)
                {
                    _remindOffset = new TimeOptions(0, TimeUnit.Day);
                }
                return _remindOffset;
            }
            set { setRemindOffset(value); }
        }

        /// <summary>
        ///   Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text
        {
            get
            {
                if (_text == null)
                {
                    _text = string.Empty;
                }
                return _text;
            }
            set { setText(value); }
        }

        /// <summary>
        ///   Gets or sets what the OK button of the task's notification does.
        /// </summary>
        public TaskLeftClickBehavior LeftClickBehavior
        {
            get { return _leftClickBehavior; }
            set { _leftClickBehavior = value; }
        }

        /// <summary>
        ///   Moves a repeated task to its next start; a task that does not repeat keeps its start.
        /// </summary>
        public void SetTaskAsDone(ITimeProvider timeProvider)
        {
            if (IsTaskRepeated)
            {
                StartDate = new NextStartDateEstimator(this, timeProvider.GetCurrentTime(), -1).GetNextStartDate();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void setIsDayTimeDefined(bool value)
        {
            if (_isDayTimeDefined != value)
            {
                _isDayTimeDefined = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("IsDayTimeDefined"));
            }
        }

        private void setRepeatOptions(RepeatOptions options)
        {
            if (RepeatOptions.Equals(options) == false)
            {
                _repeatOptions = options;
                InvokePropertyChanged(new PropertyChangedEventArgs("RepeatOptions"));
            }
        }

        private void setDayTimeOptions(DayTimeOptions options)
        {
            if (DayTimeOptions.Equals(options) == false)
            {
                _dayTimeOptions = options;
                InvokePropertyChanged(new PropertyChangedEventArgs("DayTimeOptions"));
            }
        }


        private void setRemindOffset(TimeOptions options)
        {
            if (RemindOffset.Equals(options) == false)
            {
                _remindOffset = options;
                InvokePropertyChanged(new PropertyChangedEventArgs("RemindOffset"));
            }
        }

        private void setText(string value)
        {
            if (_text != value)
            {
                _text = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("Text"));
            }
        }

        private void setStartDate(DateTime value)
        {
            if (_startDate != value)
            {
                _startDate = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("StartDate"));
            }
        }

        private void setIsTaskRepeated(bool value)
        {
            if (_isTaskRepeated != value)
            {
                _isTaskRepeated = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("IsTaskRepeated"));
            }
        }

        private void InvokePropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
