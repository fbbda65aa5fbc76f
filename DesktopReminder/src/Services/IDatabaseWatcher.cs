using System;

namespace Polenter.DesktopReminder.Services
{
    /// <summary>
    /// Watches the database file for writes of other programs.
    /// </summary>
    public interface IDatabaseWatcher
    {
        void Start(string databaseFile);
        void Start();
        void Stop();
        bool IsStarted { get; }
        string DatabaseFile { get; }
        event EventHandler DatabaseChanged;
    }
}
