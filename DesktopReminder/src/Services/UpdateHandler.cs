using System;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Polenter.AutoUpdate;
using Polenter.DesktopReminder.Design.Updates;


namespace Polenter.DesktopReminder.Services
{
	public class UpdateHandler
	{
		#region private

		private const string UPDATE_SERVER_URL = "http://updates.example/update.";

		private readonly Form _ownerForm;
		private readonly UpdateManager _manager;

		private EventHandler _EventIsUpdatingChanged;

		private Timer _timerCheckForSilentUpdate;
		/// <summary>
		/// Event synchronized with program's main thread.
		/// </summary>
		public event EventHandler IsUpdatingChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _EventIsUpdatingChanged += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _EventIsUpdatingChanged -= value; }
		}

		/// <summary>
		/// Wrapper in Form.Invoke method.
		/// </summary>
		private void OnIsUpdatingChanged(EventArgs e)
		{
			if (_EventIsUpdatingChanged != null)
				_ownerForm.Invoke(_EventIsUpdatingChanged,
				  // Invoke other components in the main thread.
				  new object[] { this, e });
		}
		#endregion private

		#region constructors

		public UpdateHandler(Form ownerForm)
		{
			_ownerForm = ownerForm;
			_manager = CreateUpdateManager();

			_manager.UpdateCheckingCompleted += manager_UpdateCheckingCompleted;
		}

		void manager_UpdateCheckingCompleted(object sender, EventArgs e)
		{
			OnIsUpdatingChanged(EventArgs.Empty);
		}

		private UpdateManager CreateUpdateManager()
		{
			UpdateSettings settings = new UpdateSettings();

			settings.AllowedUpdatePosition = UpdatePositions.Stable;
			settings.ReportingUpdatePosition = UpdatePositions.Unstable;
			settings.UpdateLocation = GetUpdateLocation();

			return new UpdateManager(
			  Environment.CurrentDirectory,
				// Do not exit the application
			  false,
			  settings,
				// event sink for UI:
			  new InvokeWindowsFormsUserInterface(_ownerForm));
		}

		private string GetUpdateLocation()
		{
			// The program's configuration file may point to another update server
			string location = ConfigurationManager.AppSettings["UpdateLocation"];
			if (!string.IsNullOrEmpty(location))
				return location;
#if DEBUG
			return UPDATE_SERVER_URL + "xml";
#elif PUBLIC_BETA
			return UPDATE_SERVER_URL + "pub.beta";
#else
			return UPDATE_SERVER_URL + "stable";
#endif
		}
		#endregion constructors

		#region public members

		/// <summary>
		/// Checks for the update silently, i.e. Does not show user's dialogs in GUI
		/// </summary>
		public void CheckForUpdateSilently()
		{
			_manager.CheckForUpdateNoUI();
		}

		public void CheckForUpdateVerbosely()
		{
			_manager.CheckForUpdateGUI();
		}

		#region CheckForUpdateDelayed

		public void CheckForUpdateDelayed(int delaySeconds)
		{
			InitializeTimer(delaySeconds);
		}

			void InitializeTimer(int delaySeconds)
			{
				_timerCheckForSilentUpdate = new Timer();
				_timerCheckForSilentUpdate.Interval = delaySeconds * 1000;
				_timerCheckForSilentUpdate.Tick += TimerCheckForUpdate_Tick;
				_timerCheckForSilentUpdate.Enabled = true;
			}

			void TimerCheckForUpdate_Tick(object sender, EventArgs e)
			{
				// Run in the background thread
				_manager.CheckForUpdateNoUI();
				DestroyTimer();
			}

			void DestroyTimer()
			{
				if (_timerCheckForSilentUpdate != null)
				{
					_timerCheckForSilentUpdate.Tick -= TimerCheckForUpdate_Tick;
					_timerCheckForSilentUpdate.Enabled = false;
					_timerCheckForSilentUpdate.Dispose();
					_timerCheckForSilentUpdate = null;
				}
			}


		#endregion

		#endregion public members


		#region public properties

		public bool IsUpdating
		{
			get
			{
				return _manager.State != UpdateState.WaitingForAskUser;
			}
		}

		public UpdateInfo UpdateInfo
		{
			get { return _manager.UpdateInfo; }
		}

		#endregion public properties
	}
}
