/*
 * Bundles the services that LocalTaskController is built from as plain settable properties with no
 * checks. Storage, DatabaseWatcher and TimeProvider must be set before that controller is
 * constructed, because its constructor subscribes to their events at once.
 */
using Polenter.DesktopReminder.Common;
using Polenter.ListViewControllers;

namespace Polenter.DesktopReminder.Services.Core
{
	public class LocalTaskControllerOptions
	{
		private ITaskStorage _Storage;
		private StaticListController<Data.Task> _ListController;
		private ITimer _Timer;
		private INotifier _Notifier;
		private ITimeProvider _TimeProvider;
		private ITimeBroadcast _TimeBroadcast;
		private IDatabaseWatcher _DatabaseWatcher;

		public ITaskStorage Storage
		{
			get { return _Storage; }
			set { _Storage = value; }
		}

		/// <summary>
		/// LocalTaskController reads Filter from this list controller and replaces its Source with
		/// the date-sorted tasks that should be in view.
		/// </summary>
		public StaticListController<Data.Task> ListController
		{
			get { return _ListController; }
			set { _ListController = value; }
		}

		public ITimer Timer
		{
			get { return _Timer; }
			set { _Timer = value; }
		}

		public INotifier Notifier
		{
			get { return _Notifier; }
			set { _Notifier = value; }
		}

		public ITimeProvider TimeProvider
		{
			get { return _TimeProvider; }
			set { _TimeProvider = value; }
		}

		public ITimeBroadcast TimeBroadcast
		{
			get { return _TimeBroadcast; }
			set { _TimeBroadcast = value; }
		}

		public IDatabaseWatcher DatabaseWatcher
		{
			get { return _DatabaseWatcher; }
			set { _DatabaseWatcher = value; }
		}
	}
}
