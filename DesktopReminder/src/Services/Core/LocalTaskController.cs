using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Polenter.DesktopReminder.Data;

namespace Polenter.DesktopReminder.Services.Core
{
	public class LocalTaskController : ITaskController
	{
		readonly LocalTaskControllerOptions _options;

		private TaskCollection _Tasks;

		/// <summary>
		/// For reverting filename. Saved during loading if succeeded
		/// </summary>
		private string _lastFilename1;
		private string _lastFilename2;

		#region constructors
		public LocalTaskController(LocalTaskControllerOptions options)
		{
			_options = options;

			_options.TimeProvider.TimeChanged +=
				TimeProvider_TimeChanged;

			// Reload new tasks when the db file is updated by another PC in NETWORK
			_options.DatabaseWatcher.Changed += DatabaseWatcher_Changed;

			_options.Storage.LastErorrOccured +=
					new EventHandler(OnStorageLastErrorOccured);
		}

		/// <summary>
		/// Each tick: rebuild the view, notify due tasks, copy their Warned flag back into Tasks,
		/// then set the next timer timeout.
		/// </summary>
		void TimeProvider_TimeChanged(object sender, EventArgs e)
		{
			RefreshTaskList();
			if (Tasks == null) return;

			DateTime now = _options.TimeProvider.DateTime;
			IList<Task> currentTasks =
				Tasks.Values
				.Where(task => ShouldBeNotified(task)).ToList();

			if (currentTasks.Count > 0)
			{
				_options.Notifier.Notify(ref currentTasks, now);
				// Must make Tasks up-to-date, otherwise Tasks will be created again
				foreach (Task task in currentTasks)
				{
					// Notify gets the list by ref and may replace it, so Warned is copied onto the
					// instance stored in Tasks.
					Task internalTask = Tasks[task];
					internalTask.Warned = task.Warned;
				}
				RefreshTaskList();
			}

			// It already contains *Updated* tasks
			TimeSpan nextTimeout = TimeoutCalculator.GetNotifyTimeout(_options.ListController.Source,
				now);
			// Uses the view source as rebuilt by the second refresh.
			_options.Timer.TimeOut = nextTimeout;
		}
		#endregion constructors

		/// <summary>
		/// A task that already has warned OR is done is NOT notified
		/// </summary>
		private bool ShouldBeNotified(Task task)
		{
			// A task dated exactly now is already due.
			return (!task.Done
				&& !task.Warned
				&& task.Date <= _options.TimeProvider.DateTime);
		}

		void DatabaseWatcher_Changed(object sender, EventArgs e)
		{
			// may be time-consuming operation. Be aware.
			LoadTasks(_options.Storage.StorageFileName);
		}

		private void OnStorageLastErrorOccured(object sender, EventArgs e)
		{
			string reason = null;
			// _lastFilename1 stays null until a LoadTasks call has returned, because a throwing
			// load skips the rotation.
			if (_lastFilename1 == null)
			{
				reason = Properties.Resources.MessageBoxDatabaseNotSelectedReason_NoFileSelected;

				// do not store the indeterminate filename
				_lastFilename1 = null;
				_lastFilename2 = null;
			}
			else
			{
				reason = String.Format(
					  Properties.Resources.MessageBoxDatabaseNotSelectedReason_CouldNotOpen,
					  _lastFilename1);

				// Recovery option
				_options.Storage.StorageFileName = _lastFilename2;
				_options.Storage.StorageFileName = _lastFilename1;
			}

			MessageBox.Show(reason);
		}

		#region filter
		public string Filter
		{
			get
			{
				return _options.ListController.Filter;
			}
			set
			{
				if (_options.ListController.Filter != value)
				{
					_options.ListController.Filter = value;
				}
			}
		}
		#endregion filter

		#region view

		public void AddTask(Task task)
		{
			Tasks.Add(task);
			RefreshTaskList();
		}

		public void RemoveTask(Task task)
		{
			// Removes from both the collection and the view, with no full refresh.
			Tasks.Remove(task);
			_options.ListController.Remove(task);
		}

		public void UpdateTask(Task task)
		{
			// Do NOT use _options.ListController.Update(task); because Done column may be checked/unchecked
			// StaticListController is not able to catch it
			if (ShowInViewPredicate(task))
			{
				_options.ListController.Update(task);
			}
			else
			{
				// Do not show in the view
				_options.ListController.Remove(task);
			}
		}

		#endregion view

		#region storage

		public void LoadTasks(string filename)
		{
			_options.Storage.StorageFileName = filename;
			IList<Task> tasks = _options.Storage.LoadTasks();

			// Saved for reverting
			_lastFilename2 = _lastFilename1;
			_lastFilename1 = filename;

			SortAndShowInView(tasks);
			// Must refresh tasks. Because some of them may been marked done, repeated and time passed
			RefreshTaskList();
		}

		public void StoreTasks()
		{
			_options.Storage.StoreTasks(Tasks);
		}

		public void StoreTasks(string filename)
		{
			_options.Storage.StorageFileName = filename;
			StoreTasks();
		}

		#endregion storage

		public void RefreshTaskList()
		{
			// Tasks is null until the first load, so refreshing before then does nothing.
			if (Tasks == null) return;

			// This replaces _Tasks with a new collection, so collections obtained from Tasks
			// before this call no longer reflect later changes.
			SortAndShowInView(Tasks.Values.ToList());

			// Uses non-refreshed Tasks. Employ internal repeat-mechanism
			RepeatStrategyContext context = new RepeatStrategyContext(_options.TimeProvider.DateTime, Tasks,
				_options.ListController.Source);
			foreach (Task task in context.GetUpdatedTasks())
			{
				UpdateTask(task);
			}
		}

		/// <summary>
		/// Orders by date only. List.Sort is not stable, so tasks with equal dates may come out in
		/// any order.
		/// </summary>
		private static int CompareDates(Task t1, Task t2)
		{
			if (t1.Date < t2.Date) return -1;
			if (t1.Date > t2.Date) return 1;

			return 0;
		}

		public void MarkTasksAsDone(IEnumerable<Task> tasks)
		{
			// Need to set done for all (even if the one is already in list)
			// because the underlying storage needs to save the changes
			foreach (Task task in tasks)
			{
				if (!task.Done)
				{
					task.Done = true;
				}
			}

			// Must refresh tasks. Because there can be repeated tasks (must appear after being done)
			RefreshTaskList();
		}

		public TaskCollection Tasks
		{
			get { return _Tasks; }
		}

		/// <summary>
		/// Rebuilds the view from scratch with only visible tasks, ascending by date.
		/// </summary>
		private void SortAndShowInView(IList<Task> tasks)
		{
			// Return new list - immutable - sorted and filtered
			_Tasks = new TaskCollection(tasks);

			List<Task> inViewTasks = new List<Task>(_Tasks.Values.Where(ShowInViewPredicate));
			inViewTasks.Sort(CompareDates);

			// Inform the view
			_options.ListController.Source.Clear();
			_options.ListController.Source.AddRange(inViewTasks);
		}

		/// <summary>
		/// A task is presented in the view if:
		/// - it is NOT done and SHOULD be executed
		/// - it is done and it is in the Log tab
		/// </summary>
		private bool ShowInViewPredicate(Task task)
		{
			DateTime now = _options.TimeProvider.DateTime;
			// Undone tasks dated in the future stay hidden; done tasks appear only when the filter
			// selects the Log tab.
			bool notDonePredicate = (!task.Done && task.Date <= now);
			bool doneAndInLogPredicate = TaskFilter.IsLogTabChoosen(Filter) && task.Done;

			return
				notDonePredicate ||
				doneAndInLogPredicate;
		}
	}
}
