/*
 * Keeps the tasks of one database file in memory, shows them sorted in a list view, and after each
 * change made here writes them back through storeAndRefresh, which also restarts the file watcher
 * and refills the list. A watcher event reloads the file, and the timer's minute tick runs
 * CheckAlarms, which opens notification forms owned by this window; closing one may schedule a
 * repeat in postponedTasks. The services dictionary hands the time provider, this form, the
 * database browser and the update handler to other parts, and its TaskAsDone event sends tasks
 * finished elsewhere into finishTasks. Settings keep the window bounds and the current file name
 * between runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Polenter.DesktopReminder.Common;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Design;
using Polenter.DesktopReminder.Design.MainForm.Edit;
using Polenter.DesktopReminder.Design.MainForm.MarkAsDoneConfirmation;
using Polenter.DesktopReminder.Design.MainForm.Notifications;
using Polenter.DesktopReminder.Design.Options;
using Polenter.DesktopReminder.Properties;
using Polenter.DesktopReminder.Services;
using Polenter.DesktopReminder.Services.Core;
using Polenter.DesktopReminder.Tools;
using Polenter.ListViewControllers;

namespace Polenter.DesktopReminder
{
    /// <summary>
    /// The main window: the tasks of the current database file, their commands, the tray icon and
    /// the alarms.
    /// </summary>
    public partial class DesktopReminderMainForm : Form
    {
        private readonly ServiceDictionary services = new ServiceDictionary();
        private readonly ITimeProvider timeProvider;
        private readonly ITaskStorage storage = new DiskTaskStorage();
        private readonly StaticListController<Task> listController;
        private readonly TaskStatusEstimator statusEstimator = new TaskStatusEstimator();
        private readonly ITrayController trayController;
        private readonly IDatabaseWatcher databaseWatcher = new DatabaseWatcher();
        private readonly ITimer timer;
        private readonly UpdateHandler updateHandler;
        /// <summary>
        /// Maps a task to the time its notification should show again. It is filled in
        /// notificationForm_FormClosed and handed to each TaskNotificationForm, and in CheckAlarms
        /// an entry takes precedence over the task's regular alarm time.
        /// </summary>
        private readonly Dictionary<Task, DateTime> postponedTasks = new Dictionary<Task, DateTime>();
        /// <summary>
        /// The alarm time last shown for each task, so an alarm time that has passed shows only
        /// once; when the task's start moves, the computed alarm time differs and it can fire
        /// again.
        /// </summary>
        private readonly Dictionary<Task, DateTime> notifiedAlarms = new Dictionary<Task, DateTime>();
        /// <summary>
        /// Replaced as a whole by LoadDatabase, so other code should read it through the Tasks
        /// property rather than keep the old reference.
        /// </summary>
        private TaskCollection tasks = new TaskCollection();
        /// <summary>
        /// Stays null until a load succeeds.
        /// </summary>
        private string databaseFilename;

        public DesktopReminderMainForm() : this(new SystemTimeProvider())
        {
        }

        /// <summary>
        /// Lets a time provider be injected; the public constructor passes the system clock.
        /// InitializeComponent must run first because the list and tray controllers wrap the
        /// designer's taskListView and notifyIcon.
        /// </summary>
        internal DesktopReminderMainForm(ITimeProvider timeProvider)
        {
            InitializeComponent();
            this.timeProvider = timeProvider;
            services.AddService(timeProvider);
            services.AddService(this);
            services.AddService(new DatabaseBrowser());
            // Tasks marked done from outside this form, such as from a notification, arrive here
            // and go through finishTasks.
            services.TaskAsDone += services_TaskAsDone;

            listController = new StaticListController<Task>(taskListView);
            listController.CreatingListViewItem += listController_CreatingListViewItem;
            listController.DoubleClick += editMenuItem_Click;
            trayController = new TrayController(new TrayControllerOptions { NotifyIcon = notifyIcon, MainForm = this });
            databaseWatcher.DatabaseChanged += databaseWatcher_DatabaseChanged;
            timer = new SystemTimer(timeProvider);
            timer.NewMinuteHasCome += timer_NewMinuteHasCome;
            timer.NewDayHasCome += timer_NewDayHasCome;
            updateHandler = new UpdateHandler(this);
            updateHandler.IsUpdatingChanged += updateHandler_IsUpdatingChanged;
            services.AddService(updateHandler);

            // The saved position and size are applied first and then passed to
            // WindowPositionChecker, which may adjust them.
            Location = Settings.Default.MainFormLocation;
            Size = Settings.Default.MainFormSize;
            new WindowPositionChecker().CorrectFormPositionAndSize(this);
            if (Settings.Default.IsMainFormMaximized)
                WindowState = FormWindowState.Maximized;

            // With no saved name, the default is a file named Tasks with the browser's default
            // extension in a DesktopReminder folder under the user's application data folder.
            var filename = Settings.Default.CurrentDatabaseFilename;
            if (string.IsNullOrEmpty(filename))
                filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DesktopReminder", "Tasks." + DatabaseBrowser.DefaultExtension);
            LoadDatabase(filename);
        }

        internal ServiceDictionary Services
        {
            get { return services; }
        }

        internal IList<Task> Tasks
        {
            get { return tasks; }
        }

        internal StaticListController<Task> ListController
        {
            get { return listController; }
        }

        internal string DatabaseFilename
        {
            get { return databaseFilename; }
        }

        #region database

        /// <summary>
        /// Loads the tasks of the file and makes it the current one. A file that cannot be read
        /// leaves the tasks and the current file as they were.
        /// </summary>
        internal bool LoadDatabase(string filename)
        {
            try
            {
                // If loading throws, the lines after it never run, so the current file, the
                // watcher and the list stay on the previous file.
                tasks = storage.LoadTasks(filename);
                databaseFilename = filename;
                databaseWatcher.Start(filename);
                refreshList();
                return true;
            }
            catch (Exception ex)
            {
                new ErrorBroadcast(Resources.ErrorDuringReadingOfDatabaseFile, Text, ex).Show();
                return false;
            }
            finally
            {
                // Writes back whichever file is current after the attempt, whether it succeeded or
                // not.
                Settings.Default.CurrentDatabaseFilename = databaseFilename;
                Settings.Default.Save();
            }
        }

        private bool storeTasks(string filename)
        {
            try
            {
                storage.StoreTasks(tasks, filename);
                return true;
            }
            catch (Exception ex)
            {
                new ErrorBroadcast(Resources.ErrorDuringWritingTheDatabaseFile, Text, ex).Show();
                return false;
            }
        }

        private void storeAndRefresh()
        {
            // The list is refreshed even when writing fails, so it still shows the tasks held in
            // memory.
            if (storeTasks(databaseFilename))
                databaseWatcher.Start();
            refreshList();
        }

        private void databaseWatcher_DatabaseChanged(object sender, EventArgs e)
        {
            // Reloading builds a new task collection; postponedTasks and notifiedAlarms keep their
            // keys, and whether they match the new tasks depends on Task's equality.
            LoadDatabase(databaseFilename);
        }

        private void openMenuItem_Click(object sender, EventArgs e)
        {
            var filename = services.GetService<DatabaseBrowser>().Open(databaseFilename);
            if (filename != null)
                LoadDatabase(filename);
        }

        private void saveAsMenuItem_Click(object sender, EventArgs e)
        {
            var filename = services.GetService<DatabaseBrowser>().Save(databaseFilename);
            // storeTasks runs only when a name was chosen, and the current file switches only
            // after that write succeeded.
            if (filename == null || storeTasks(filename) == false)
                return;
            databaseFilename = filename;
            databaseWatcher.Start(filename);
            Settings.Default.CurrentDatabaseFilename = filename;
            Settings.Default.Save();
        }

        #endregion

        #region list

        private void refreshList()
        {
            // Tasks on the same start date order by time of day, and a task without a time counts
            // as 00:00, so on one date it comes before a task at 09:30.
            var sorted = tasks.OrderBy(t => t.StartDate)
                .ThenBy(t => t.IsDayTimeDefined ? t.DayTimeOptions.Time : TimeSpan.Zero).ToList();
            listController.Fill(sorted);
        }

        private void listController_CreatingListViewItem(object sender, ListItemWrapperEventArgs<Task> e)
        {
            var task = e.Data;
            // The four values follow the designer's column order: text, date, repeat, status. A
            // time of 7 h 5 min is written as "07:05" after the date.
            var date = task.StartDate.ToBasicDateString();
            if (task.IsDayTimeDefined)
                date += " " + task.DayTimeOptions.Time.ToString(@"hh\:mm");
            var repeat = LanguageProvider.GetRepeatName(task);
            // The status is computed against the current time when the list is filled, so it is
            // only as fresh as the last refresh; timer_NewDayHasCome refreshes once a day.
            var status = statusEstimator.EstimateStatus(task, timeProvider.GetCurrentTime());
            e.Item = new ListViewItem(new[] { task.Text, date, repeat, status.ToString() });
            e.Item.Tag = task;
        }

        private void timer_NewDayHasCome(object sender, EventArgs e)
        {
            refreshList();
        }

        #endregion

        #region tasks

        private void newMenuItem_Click(object sender, EventArgs e)
        {
            // A new task starts today. The editor's Task is what gets added, which need not be the
            // same object as the one passed in.
            var task = new Task { StartDate = timeProvider.GetToday() };
            using (var editor = new TaskEditForm(task, Resources.NewTaskCaption))
            {
                if (editor.ShowDialog(this) != DialogResult.OK)
                    return;
                tasks.Add(editor.Task);
            }
            storeAndRefresh();
        }

        private void editMenuItem_Click(object sender, EventArgs e)
        {
            var task = listController.GetSelectedItem();
            if (task != null)
                EditTask(task);
        }

        /// <summary>
        /// Opens the task editor on the task; OK replaces the task with the edited one.
        /// </summary>
        public void EditTask(Task task)
        {
            using (var editor = new TaskEditForm(task, Resources.EditTaskCaption))
            {
                // EditTask is also reached through AppHelpers, so the task may not be in the list;
                // then index is -1 and the edit is discarded.
                var index = tasks.IndexOf(task);
                if (editor.ShowDialog(this) != DialogResult.OK || index < 0)
                    return;
                tasks[index] = editor.Task;
            }
            storeAndRefresh();
        }

        private void deleteMenuItem_Click(object sender, EventArgs e)
        {
            var selected = listController.GetSelectedItems();
            if (selected.Count == 0)
                return;
            if (MessageBox.Show(this, Resources.AreYouSureToRemoveSelectedTasks, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (var task in selected)
                tasks.Remove(task);
            storeAndRefresh();
        }

        private void markAsDoneMenuItem_Click(object sender, EventArgs e)
        {
            var selected = listController.GetSelectedItems();
            // The confirmation is asked for only when something is selected, because the || stops
            // at the first true test.
            if (selected.Count == 0 || new MarkAsDoneConfirmator().IsConfirmationGranted() == false)
                return;
            foreach (var task in selected)
                task.SetTaskAsDone(timeProvider);
            finishTasks(selected);
        }

        private void services_TaskAsDone(TaskEventArgs e)
        {
            finishTasks(new[] { e.Task });
        }

        /// <summary>
        /// Removes the done tasks that do not repeat; the repeated ones have moved to their next
        /// start already.
        /// </summary>
        private void finishTasks(IEnumerable<Task> doneTasks)
        {
            foreach (var task in doneTasks)
            {
                // Dropping any postponed entry keeps an earlier postponement from showing a
                // finished task again.
                postponedTasks.Remove(task);
                if (task.IsTaskRepeated == false)
                    tasks.Remove(task);
            }
            storeAndRefresh();
        }

        #endregion

        #region alarms

        private void timer_NewMinuteHasCome(object sender, EventArgs e)
        {
            CheckAlarms();
        }

        private static DateTime getAlarmTime(Task task)
        {
            // Example: start date 5 May, time 14:00 and a pre-trigger of 15 minutes give 13:45 on
            // 5 May. Only the date part of StartDate is used, and callers must ensure the task has
            // a time and an alarm.
            return task.StartDate.Date + task.DayTimeOptions.Time - task.DayTimeOptions.Alarm.AlarmPreTrigger.ToTimeSpan();
        }

        /// <summary>
        /// Shows a notification for each task whose alarm time or postponed time has come.
        /// </summary>
        internal void CheckAlarms()
        {
            var now = timeProvider.GetCurrentTime();
            // Enumerates a copy, so changes to tasks during the loop cannot break the enumeration.
            foreach (var task in tasks.ToList())
            {
                if (task.IsDayTimeDefined == false || task.DayTimeOptions.Alarm == null)
                    continue;
                // A task whose notification is still open is skipped, matched with Equals.
                if (OwnedForms.OfType<TaskNotificationForm>().Any(f => f.Task.Equals(task)))
                    continue;
                DateTime postponedTime;
                var alarmTime = getAlarmTime(task);
                // A postponed entry replaces the regular check: before its time the task is
                // skipped, afterwards the entry is removed and the notification shows.
                if (postponedTasks.TryGetValue(task, out postponedTime))
                {
                    if (postponedTime > now)
                        continue;
                    postponedTasks.Remove(task);
                }
                else
                {
                    DateTime notifiedTime;
                    // Example: alarm at 13:45. At 13:44 it is skipped, at 13:45 it shows and 13:45
                    // is recorded, and at 13:46 the recorded time matches, so it is skipped. Once
                    // the start moves to the next day the alarm time no longer matches, and it
                    // fires again when that time comes.
                    if (alarmTime > now || (notifiedAlarms.TryGetValue(task, out notifiedTime) && notifiedTime == alarmTime))
                        continue;
                }
                // Recorded for postponed showings too, so notificationForm_FormClosed can compare
                // it with the current alarm time.
                notifiedAlarms[task] = alarmTime;
                var form = new TaskNotificationForm(task, postponedTasks, services);
                form.FormClosed += notificationForm_FormClosed;
                form.Show(this);
            }
        }

        /// <summary>
        /// A repeating alarm of a task that is not done comes back after its interval.
        /// </summary>
        private void notificationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            var form = (TaskNotificationForm)sender;
            var task = form.Task;
            var alarm = task.DayTimeOptions.Alarm;
            // Repeats only when the task is still listed, no postponement is set yet, the alarm
            // repeats with a positive interval, and the alarm time has not moved since it was
            // shown; a repeated task marked done has a new alarm time and gets no repeat. Example:
            // closed at 13:50 with a 5-minute interval, it shows again at 13:55.
            if (tasks.Contains(task) && postponedTasks.ContainsKey(task) == false && alarm.Repeating
                && alarm.RepeatingInterval > TimeSpan.Zero && notifiedAlarms[task] == getAlarmTime(task))
            {
                postponedTasks[task] = timeProvider.GetCurrentTime() + alarm.RepeatingInterval;
            }
            storeAndRefresh();
        }

        #endregion

        #region options and updates

        private void optionsMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new OptionsForm(services))
            {
                // The options form may change the database name in settings; a name that differs
                // from the current one is loaded.
                if (form.ShowDialog(this) == DialogResult.OK && Settings.Default.CurrentDatabaseFilename != databaseFilename)
                    LoadDatabase(Settings.Default.CurrentDatabaseFilename);
            }
        }

        private void updateMenuItem_Click(object sender, EventArgs e)
        {
            updateHandler.CheckForUpdateVerbosely();
            // Also kept in step by updateHandler_IsUpdatingChanged while an update runs.
            updateMenuItem.Enabled = !updateHandler.IsUpdating;
        }

        private void updateHandler_IsUpdatingChanged(object sender, EventArgs e)
        {
            updateMenuItem.Enabled = !updateHandler.IsUpdating;
        }

        private void DesktopReminderMainForm_Load(object sender, EventArgs e)
        {
            // Alarm checks and daily refreshes begin only once the timer is enabled here, and
            // FormClosing disables it.
            timer.Enabled = true;
            if (Settings.Default.CheckForUpdates)
                updateHandler.CheckForUpdateDelayed(Settings.Default.AutoUpdateDelay);
        }

        #endregion

        #region window and tray

        private void DesktopReminderMainForm_Shown(object sender, EventArgs e)
        {
            // A window that is already minimized when first shown goes straight to the tray if
            // that setting is on.
            DesktopReminderMainForm_Resize(sender, e);
        }

        private void DesktopReminderMainForm_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized && Settings.Default.MinimizeToTray)
                trayController.MinimizeToTray();
        }

        /// <summary>
        /// The tray controller receives this form in its options; these three methods are the
        /// window-side steps of hiding, showing and closing.
        /// </summary>
        public void MinimizeToTray()
        {
            Hide();
        }

        public void ShowFromTray()
        {
            Show();
            if (WindowState == FormWindowState.Minimized)
                WindowState = Settings.Default.IsMainFormMaximized ? FormWindowState.Maximized : FormWindowState.Normal;
            Activate();
        }

        public void Exit()
        {
            Close();
        }

        private void showTrayMenuItem_Click(object sender, EventArgs e)
        {
            trayController.Show();
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            // The menu's Exit and the tray menu's Exit both end up here through the designer's
            // wiring.
            trayController.Exit();
        }

        private void DesktopReminderMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer.Enabled = false;
            databaseWatcher.Stop();
            // RestoreBounds is used when the window is maximized or minimized, so the normal-size
            // bounds are saved.
            var bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            Settings.Default.MainFormLocation = bounds.Location;
            Settings.Default.MainFormSize = bounds.Size;
            // A minimized window keeps the maximized flag saved earlier.
            if (WindowState != FormWindowState.Minimized)
                Settings.Default.IsMainFormMaximized = WindowState == FormWindowState.Maximized;
            Settings.Default.Save();
            // Hides the tray icon as the window closes.
            notifyIcon.Visible = false;
        }

        #endregion
    }
}
