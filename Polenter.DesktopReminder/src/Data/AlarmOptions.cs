using System;
using System.Runtime.Serialization;

namespace Polenter.DesktopReminder.Data
{
    [Serializable]
    public class AlarmOptions
    {
        private TimeOptions _alarmPreTrigger;

        [OptionalField]
        private bool _repeating;

        [OptionalField]
        private TimeSpan _repeatingInterval;

        /// <summary>
        ///   Gets or sets a value indicating whether the alarm comes back until the task is done.
        /// </summary>
        public bool Repeating
        {
            get { return _repeating; }
            set { _repeating = value; }
        }

        /// <summary>
        ///   Gets or sets the time after which a repeating alarm comes back.
        /// </summary>
        public TimeSpan RepeatingInterval
        {
            get { return _repeatingInterval; }
            set { _repeatingInterval = value; }
        }

        /// <summary>
        ///   Gets or sets the alarm pre trigger.
        /// </summary>
        /// <value>The alarm pre trigger.</value>
        public TimeOptions AlarmPreTrigger
        {
            get
            {
                if (_alarmPreTrigger == null)
                {
                    _alarmPreTrigger = new TimeOptions(0, TimeUnit.Minute);
                }
                return _alarmPreTrigger;
            }
            set { _alarmPreTrigger = value; }
        }
    }
}
