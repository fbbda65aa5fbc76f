/*
 * Event data that carries one task to task event handlers.
 */
using System;

namespace Polenter.DesktopReminder.Data
{
    public class TaskEventArgs: EventArgs
    {
        public TaskEventArgs(Task task)
        {
            Task = task;
        }

        public Task Task { get; set; }
    }
}
