/*
 * Contract for loading a task collection from a named file and storing tasks to one.
 */
using System.Collections.Generic;
using Polenter.DesktopReminder.Data;

namespace Polenter.DesktopReminder.Services
{
    public interface ITaskStorage
    {
        TaskCollection LoadTasks(string filename);
        void StoreTasks(IEnumerable<Task> tasks, string filename);
    }
}
