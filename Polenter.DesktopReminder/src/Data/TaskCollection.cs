/*
 * Serializable list of tasks. AddRange appends each task of a sequence in order and is used when
 * building a file to store.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Polenter.DesktopReminder.Tools;

namespace Polenter.DesktopReminder.Data
{
    [Serializable]
    public class TaskCollection : Collection<Task>
    {
	    public void AddRange(IEnumerable<Task> tasks)
        {
            foreach (var task in tasks)
            {
                Add(task);
            }
        }
    }
}
