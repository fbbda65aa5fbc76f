/*
 * Serializable root object that DiskTaskStorage writes to and reads from a file. The Tasks getter
 * turns a missing or null list into an empty one.
 */
using System;

namespace Polenter.DesktopReminder.Data
{
    [Serializable]
    public class ReminderFile
    {
        private TaskCollection _tasks;

        /// <summary>
        ///   Gets or sets the tasks.
        /// </summary>
        /// <value>The tasks.</value>
        public TaskCollection Tasks
        {
            get
            {
                if (_tasks == null)
                {
                    _tasks = new TaskCollection();
                }
                return _tasks;
            }
            set { _tasks = value; }
        }
    }
}
