using System;

namespace Polenter.DesktopReminder.Data
{
    [Serializable]
    public class AlarmOptions
    {
        private TimeOptions _alarmPreTrigger;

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
