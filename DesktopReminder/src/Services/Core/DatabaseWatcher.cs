/*
 * Polls a database file's last write time once a second on a Windows Forms timer and raises
 * DatabaseChanged when it differs from the stored time. Start stores the current write time as the
 * baseline, so only later writes count. Stop halts polling. A missing file reads as
 * DateTime.MinValue and is ignored.
 */
using System;
using System.Windows.Forms;

namespace Polenter.DesktopReminder.Services.Core
{
    public class DatabaseWatcher : IDatabaseWatcher
    {
        private string databaseFile;
        private readonly Timer timer;
        private DateTime lastFileWriteTime;
        private EventHandler databaseChanged;

        public DatabaseWatcher()
        {
            timer = new Timer {Interval = 1000};
            timer.Tick += TimerTick;
            lastFileWriteTime = DateTime.MinValue;
        }

        private void TimerTick(object sender, EventArgs e)
        {
            DateTime lastRead = GetDatabaseLastWriteTime(databaseFile);
            // If the file was missing at Start, the baseline stays MinValue, and no change is
            // reported until Start runs again.
            if ((lastFileWriteTime != DateTime.MinValue) && (lastRead != DateTime.MinValue) && (lastFileWriteTime != lastRead))
            {
                // The new time becomes the baseline, so one write raises the event only once.
                lastFileWriteTime = lastRead;
                OnDatabaseChanged(EventArgs.Empty);
            }
        }

        public void Start(string databaseFile)
        {
            this.databaseFile = databaseFile;
            Start();
        }

        private static DateTime GetDatabaseLastWriteTime(string databaseFile)
        {
            return System.IO.File.Exists(databaseFile) ? new System.IO.FileInfo(databaseFile).LastWriteTime : DateTime.MinValue;
        }

        public void Start()
        {
            IsStarted = true;
            timer.Start();
            // Intialize the last known file write time
            lastFileWriteTime = GetDatabaseLastWriteTime(databaseFile);
        }

        public void Stop()
        {
            IsStarted = false;
            timer.Stop();
        }

        public bool IsStarted { get; private set; }

        public string DatabaseFile
        {
            get { return databaseFile; }
        }

        public event EventHandler DatabaseChanged
        {
            add
            {
                lock (this)
                {
                    databaseChanged += value;
                }
            }
            remove
            {
                lock (this)
                {
                    databaseChanged -= value;
                }
            }
        }

        private void OnDatabaseChanged(EventArgs e)
        {
            // The delegate is copied first so that a handler removed on another thread cannot make
            // it null between the check and the call.
            EventHandler handler = databaseChanged;
            if (handler != null) handler(this, e);
        }
    }
}
