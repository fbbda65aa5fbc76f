/*
 * Supplies a fixed, in-memory set of three tasks in place of real storage and discards anything
 * handed to it for storing.
 */
using System;
using System.Collections.Generic;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Services;

namespace Polenter.DesktopReminder.Services.Core
{
    public class FakeTaskStorage : ITaskStorage
    {
        /// <summary>
        /// Ignores filename and builds new task objects on each call, so edits to returned tasks
        /// never carry into a later load.
        /// </summary>
        public TaskCollection LoadTasks(string filename)
        {
            TaskCollection result = new TaskCollection();
            Task task = new Task();
            task.Repeat = new Repeating(RepeatInterval.Daily);
            task.SetTimeDateOrTimeSpan(new TimeSpan(9, 30,0));
            task.ShowMessageText = true;
            task.MessageText = "very importantttttttttttttttttttttttttttttttttttttttttttttttttt message";
            task.Comments = "1 task";
            result.Add(task);

            task = new Task();
            task.Repeat = new Repeating(RepeatInterval.Weekly);
            task.SetTimeDateOrTimeSpan(new TimeSpan(10, 0, 0));
            task.ShowMessageText = true;
            task.MessageText = "pretty importantttttttttttttttttttttttttttttttttttttttttttttttttt message";
            task.Comments = "2 task";
            result.Add(task);

            // The third task copies the first one's daily 9:30 setup but enables a date span
            // bounded by the two fixed dates below.
            task = new Task();
            task.Repeat = new Repeating(RepeatInterval.Daily);
            task.SetTimeDateOrTimeSpan(new TimeSpan(9, 30, 0));
            task.ShowMessageText = true;
            task.MessageText = "very importantttttttttttttttttttttttttttttttttttttttttttttttttt message";
            task.Comments = "3 task";
            task.ActivateDateSpan = true;
            task.MinDate = new DateTime(2007, 12, 18, 11, 30, 0);
            task.MaxDate = new DateTime(2007, 12, 20, 0, 0, 0);
            result.Add(task);

            return result;
        }

        /// <summary>
        /// Writes nothing; tasks and filename are ignored, so a later LoadTasks still returns the
        /// same three tasks.
        /// </summary>
        public void StoreTasks(IEnumerable<Task> tasks, string filename)
        {
            return;
        }
    }
}
