/*
 * Shows a due task's notification, lets the user choose what clicking it should do and how often
 * its alarm repeats, and writes those choices back into the task. Load fills the controls from the
 * task and starts a one-second timer that refreshes the message label. The accept handler saves
 * and then acts on the chosen behavior. Any other close only saves, and it may postpone the task.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Services;
using Polenter.DesktopReminder.Services.Core;

namespace Polenter.DesktopReminder.Design.MainForm.Notifications
{
	public partial class TaskNotificationForm : OneButtonForm
	{
		private readonly Task fTask;
		/// <summary>
		/// Shared with the caller; maps a task to a postponement time, set here to current time
		/// plus two minutes, and a write replaces any entry already held for that task.
		/// </summary>
		private readonly IDictionary<Task, DateTime> fPostponedTasks;
		private readonly ServiceDictionary fServices;
		private readonly ITimeProvider fTimeProvider;
		/// <summary>
		/// Set by the accept handler just before Close, so OnFormClosing neither saves nor
		/// postpones a second time.
		/// </summary>
		private bool FormIsClosing;
		private readonly string MessageFormat;

		public TaskNotificationForm(Task task, IDictionary<Task, DateTime> postponedTasks, ServiceDictionary services)
		{
			if (task == null)
				throw new ArgumentNullException("task");
			fTask = task;

            fPostponedTasks = postponedTasks;
            fServices = services;
            fTimeProvider = services.GetService<ITimeProvider>();
            InitializeComponent();
			timeSpanControl.Maximum = new TimeSpan(24, 59, 59);
			MessageFormat=LanguageProvider.Get(fTask);
		}

		
		private void OnTimerTick(object sender, EventArgs e)
		{
			label.Text = GetTimeMessage();
		}

		private string GetTimeMessage()
		{
			return string.Format(MessageFormat, fTask.DayTimeOptions.Time);
		}

		public Task Task
		{
			get { return fTask; }
		}

		
		private void OnLoad(object sender, EventArgs e)
		{
			SetValues();
			timer.Enabled = true;
			// Calls the tick handler directly so the label shows the message at once instead of
			// after the first 1000 ms interval.
			OnTimerTick(timer, null);
		}

		private void SetValues()
		{
			// A behavior matching none of the cases leaves the radio buttons as the designer set
			// them, with Show checked.
			switch (fTask.LeftClickBehavior)
			{
				case TaskLeftClickBehavior.ShowDetails:
					ButtonShow.Checked = true;
					break;
				case TaskLeftClickBehavior.PostponeLikeIgnore:
					ButtonIgnore.Checked = true;
					break;
				case TaskLeftClickBehavior.SetTaskAsDone:
					ButtonDone.Checked = true;
					break;
			}
			timeSpanControl.TimeSpan = fTask.DayTimeOptions.Alarm.RepeatingInterval;
			labelComments.Text = fTask.Text;
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (FormIsClosing)
				return;
			SaveTaskSettings();
			if (e.CloseReason == CloseReason.UserClosing)
			{
				// Only for a user close: with an interval under one second, e.g. 00:00:00 giving
				// TotalSeconds 0, the task is postponed to current time plus two minutes.
				if (fTask.DayTimeOptions.Alarm.RepeatingInterval.TotalSeconds < 1)
				{
					fPostponedTasks[fTask]=fTimeProvider.GetCurrentTime().Add(TimeSpan.FromMinutes(2));
				}
			}
		}

		private void SaveTaskSettings()
		{
			// If no radio button is checked, the task keeps its earlier behavior.
			if(ButtonShow.Checked)
				fTask.LeftClickBehavior=TaskLeftClickBehavior.ShowDetails;
			else if(ButtonIgnore.Checked)
                fTask.LeftClickBehavior=TaskLeftClickBehavior.PostponeLikeIgnore;
			else if (ButtonDone.Checked)
                fTask.LeftClickBehavior=TaskLeftClickBehavior.SetTaskAsDone;
			fTask.DayTimeOptions.Alarm.RepeatingInterval=timeSpanControl.TimeSpan;
			fTask.Text=labelComments.Text;
		}

		private void OnAcceptButtonClicked(object sender, EventArgs e)
		{
			HandleTaskLeftClickBehavior();
			FormIsClosing=true;
			Close();
		}

		private void HandleTaskLeftClickBehavior()
		{
			// Saves first so the switch acts on the radio button the user left checked, not on the
			// task's earlier behavior.
			SaveTaskSettings();
			switch (fTask.LeftClickBehavior)
			{
				case TaskLeftClickBehavior.ShowDetails:
					AppHelpers.ShowTaskDetails(fTask, fServices);
					break;
				case TaskLeftClickBehavior.PostponeLikeIgnore:
					fPostponedTasks[fTask]=fTimeProvider.GetCurrentTime().Add(TimeSpan.FromMinutes(2));
					break;
				case TaskLeftClickBehavior.SetTaskAsDone:
					fTask.SetTaskAsDone(fTimeProvider);
                    // After the task is marked done using the time provider, the change is
                    // announced through the service dictionary.
                    fServices.TriggerTaskAsDone(this, fTask);
					break;
			}
		}
	}
}
