using System;
using System.Windows.Forms;

namespace Polenter.DesktopReminder.Services.Core
{
    /// <summary>
    /// Represents a timer using the System.Windows.Forms.Timer.
    /// </summary>
    public class SystemTimer : ITimer
    {
        private readonly ITimeProvider timeProvider;
        private readonly Timer timer;
        private int lastSecond;
        private int lastMinute;

        /// <summary>
        /// Occurs when a second have been passed.
        /// </summary>
        public event EventHandler NewSecondHasCome
        {
            add
            {
                // Subscriptions are serialized on the instance so concurrent add and remove calls
                // do not lose handlers.
                lock (this)
                {
                    newSecondHasCome += value;
                }
            }
            remove
            {
                lock (this)
                {
                    newSecondHasCome -= value;
                }
            }
        }

        private EventHandler newSecondHasCome;

        /// <summary>
        /// Occurs when a minute have been passed.
        /// </summary>
        public event EventHandler NewMinuteHasCome
        {
            add
            {
                lock (this)
                {
                    newMinuteHasCome += value;
                }
            }
            remove
            {
                lock (this)
                {
                    newMinuteHasCome -= value;
                }
            }
        }

        private EventHandler newMinuteHasCome;

        /// <summary>
        /// Occurs when a day have been passed.
        /// </summary>
        public event EventHandler NewDayHasCome
        {
            add
            {
                lock (this)
                {
                    newDayHasCome += value;
                }
            }
            remove
            {
                lock (this)
                {
                    newDayHasCome -= value;
                }
            }
        }

        private EventHandler newDayHasCome;

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="timeProvider">Provides the current time.</param>
        public SystemTimer(ITimeProvider timeProvider)
        {
            this.timeProvider = timeProvider;
            // Polls four times a second so a change of second is seen within about 250 ms; the
            // Forms timer raises Tick on the UI thread.
            timer = new Timer {Interval = 250};
            // Starting from the current second and minute means nothing fires on the first tick
            // until Enabled is set, which then backs these up by one.
            lastSecond = timeProvider.GetCurrentTime().Second;
            lastMinute = timeProvider.GetCurrentTime().Minute;
            timer.Tick += TimerOnTick;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the timer is currently running.
        /// </summary>
        public bool Enabled
        {
            get { return timer.Enabled; }
            set
            {
                timer.Enabled = value;
                // Normalize timings
                // Sets the lastSecond to the second BEFORE the current one
                // This leads to load default days immediately and not after starting the timer
                lastSecond = (timeProvider.GetCurrentTime().Second - 1 + 60) % 60;
                // Same thing for minutes
                lastMinute = (timeProvider.GetCurrentTime().Minute - 1 + 60) % 60;
            }
        }

        /// <summary>
        /// The handler is copied to a local first so an unsubscribe between the null check and the
        /// call cannot cause a null call.
        /// </summary>
        private void OnNewSecondHasCome(EventArgs e)
        {
            EventHandler handler = newSecondHasCome;
            if (handler != null) handler(this, e);
        }

        private void OnNewMinuteHasCome(EventArgs e)
        {
            EventHandler handler = newMinuteHasCome;
            if (handler != null) handler(this, e);
        }

        private void OnNewDayHasCome(EventArgs e)
        {
            EventHandler handler = newDayHasCome;
            if (handler != null) handler(this, e);
        }

        private void TimerOnTick(object sender, EventArgs eventArgs)
        {
            DateTime now = timeProvider.GetCurrentTime();
            bool secondChanged = false;
            if (now.Second != lastSecond)
            {
                lastSecond = now.Second;
                secondChanged = true;
                OnNewSecondHasCome(EventArgs.Empty);
            }
            // Compared separately from the second check, so a minute change is still reported even
            // if a tick missed the exact second boundary.
            if (now.Minute != lastMinute)
            {
                lastMinute = now.Minute;
                OnNewMinuteHasCome(EventArgs.Empty);
            }
            // Fires once per day, on the tick where the clock has just reached 00:00:00;
            // secondChanged keeps later ticks within that same second from firing it again.
            if (secondChanged && (now.Hour == 0) && (lastMinute == 0) && (lastSecond == 0))
            {
                OnNewDayHasCome(EventArgs.Empty);
            }
        }
    }
}
