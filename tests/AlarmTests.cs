/*
 * Drives the main form's alarm check by setting Clock.Now to chosen minutes of the current day and
 * calling CheckAlarms, then inspects the TaskNotificationForm windows the form owns. AlarmTask
 * writes a single task due at 10:05 and shows the form. AlarmAt moves the clock and returns the
 * one open notification, or null. Choose picks an action on a notification and closes it. A test
 * that calls AlarmTask a second time rewrites the database file, so it reloads it with
 * LoadDatabase before checking alarms again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Design.MainForm.Notifications;
using Polenter.DesktopReminder.Properties;
using Xunit;

namespace DesktopReminder.Tests
{
    public class AlarmTests : MainFormTestBase
    {
        /// <summary>
        /// Builds a task dated today with a day time of 10:05 and an alarm, then writes it as the
        /// only task in the database file, overwriting any earlier content. repeated turns on daily
        /// repetition. repeating gives the alarm a ten-minute repeat interval; without it the
        /// interval is zero.
        /// </summary>
        private Task AlarmTask(bool repeated = false, bool repeating = false)
        {
            var task = NewTask("meeting", Clock.Now.Date);
            task.IsDayTimeDefined = true;
            task.DayTimeOptions.Time = new TimeSpan(10, 5, 0);
            task.DayTimeOptions.Alarm = new AlarmOptions { Repeating = repeating, RepeatingInterval = repeating ? TimeSpan.FromMinutes(10) : TimeSpan.Zero };
            task.IsTaskRepeated = repeated;
            task.RepeatOptions.Interval = RepeatInterval.Daily;
            Storage.StoreTasks(new[] { task }, DatabaseFile);
            Form.Show();
            return task;
        }

        /// <summary>
        /// Only windows owned by the main form count, and other owned forms are filtered out by
        /// type.
        /// </summary>
        private TaskNotificationForm[] Notifications()
        {
            return Form.OwnedForms.OfType<TaskNotificationForm>().ToArray();
        }

        /// <summary>
        /// Keeps today's date and replaces only the time of day, so successive calls move forward
        /// within one day. SingleOrDefault throws if two notifications are open, so every call also
        /// checks that no duplicate was opened.
        /// </summary>
        private TaskNotificationForm AlarmAt(int hour, int minute)
        {
            Clock.Now = Clock.Now.Date + new TimeSpan(hour, minute, 0);
            Form.CheckAlarms();
            return Notifications().SingleOrDefault();
        }

        /// <summary>
        /// choice is the name of a radio button on the notification; the closeButton click applies
        /// whichever action is checked.
        /// </summary>
        private static void Choose(TaskNotificationForm notification, string choice)
        {
            UI.Get<RadioButton>(notification, choice).Checked = true;
            UI.Get<Button>(notification, "closeButton").PerformClick();
        }

        [Fact]
        public void MarkAsDoneMovesARepeatedTaskAndRemovesTheOthers()
        {
            var repeated = NewTask("daily", new DateTime(2026, 12, 14));
            repeated.IsTaskRepeated = true;
            repeated.RepeatOptions.Interval = RepeatInterval.Daily;
            Storage.StoreTasks(new[] { repeated, NewTask("once", new DateTime(2026, 12, 14)) }, DatabaseFile);
            Form.Show();

            // With the grant setting off, the menu command asks first. Cancelling that dialog must
            // keep both tasks and leave the setting off.
            Settings.Default.AlwaysGrantMarkingAsDone = false;
            // Called without arguments, it leaves both tasks selected, which is why one task later
            // moves and the other is removed.
            Form.ListController.SelectItems();
            UI.Answer(() => UI.Click(Form, "markAsDoneMenuItem"), UI.Reply(DialogResult.Cancel));
            Assert.Equal(2, StoredTasks().Count);
            Assert.False(Settings.Default.AlwaysGrantMarkingAsDone);

            // Ticking the checkbox before OK stores AlwaysGrantMarkingAsDone as true. The daily
            // task moves one day ahead and the one-off task disappears from both the file and the
            // list.
            UI.Answer(() => UI.Click(Form, "markAsDoneMenuItem"), f =>
            {
                UI.Get<CheckBox>(f, "doNotShowMessageCheckBox").Checked = true;
                UI.Get<Button>(f, "okButton").PerformClick();
            });
            var stored = StoredTasks().Single();
            Assert.Equal("daily", stored.Text);
            Assert.Equal(new DateTime(2026, 12, 15), stored.StartDate);
            Assert.True(Settings.Default.AlwaysGrantMarkingAsDone);
            Assert.Single(Form.ListController.GetItems());
        }

        [Fact]
        public void AnAlarmThatHasComeOpensOneNotification()
        {
            AlarmTask();
            // At 10:04 the 10:05 alarm has not yet come.
            Assert.Null(AlarmAt(10, 4));
            var notification = AlarmAt(10, 5);
            Assert.NotNull(notification);
            Assert.Same(Form, notification.Owner);
            // A second check in the same minute must not open a second window for the same alarm.
            Form.CheckAlarms();
            Assert.Single(Notifications());
            // The label is built from the repetition resource, the At resource and the time,
            // joined by spaces.
            Assert.Equal(Resources.Once + " " + Resources.At + " 10:05", UI.Get<Label>(notification, "label").Text);
            notification.Close();

            // Rewrites the file with a daily task and reloads it. At 10:07 the alarm that came due
            // at 10:05 still shows, now labelled with the daily resource.
            AlarmTask(repeated: true);
            Form.LoadDatabase(DatabaseFile);
            Assert.Equal(Resources.Daily + " " + Resources.At + " 10:05", UI.Get<Label>(AlarmAt(10, 7), "label").Text);
        }

        [Fact]
        public void PostponeBringsTheAlarmBackTwoMinutesLater()
        {
            AlarmTask();
            var notification = AlarmAt(10, 5);
            // Ignore closes the notification and stores PostponeLikeIgnore on the task. The alarm
            // then stays away at 10:06 and returns at 10:07, two minutes after it first fired.
            Choose(notification, "ButtonIgnore");
            Assert.Empty(Notifications());
            Assert.Equal(TaskLeftClickBehavior.PostponeLikeIgnore, StoredTasks().Single().LeftClickBehavior);
            Assert.Null(AlarmAt(10, 6));
            Assert.NotNull(AlarmAt(10, 7));
        }

        [Fact]
        public void ClosingByHandPostponesAndARepeatingAlarmComesBackAfterItsInterval()
        {
            AlarmTask();
            // Closing the window directly acts like a postpone: nothing shows at 10:06 and the
            // alarm is back at 10:07.
            AlarmAt(10, 5).Close();
            Assert.Null(AlarmAt(10, 6));
            AlarmAt(10, 7).Close();

            // A repeating alarm lets its interval be changed on the notification before closing.
            // The new 15 minutes is written to the file, and the next alarm comes at 11:15, not at
            // 11:14.
            AlarmTask(repeating: true);
            Form.LoadDatabase(DatabaseFile);
            var notification = AlarmAt(11, 0);
            UI.Get<Polenter.DesktopReminder.Design.MainForm.Edit.TimeSpanControl>(notification, "timeSpanControl").TimeSpan = TimeSpan.FromMinutes(15);
            notification.Close();
            Assert.Equal(TimeSpan.FromMinutes(15), StoredTasks().Single().DayTimeOptions.Alarm.RepeatingInterval);
            Assert.Null(AlarmAt(11, 14));
            Assert.NotNull(AlarmAt(11, 15));
        }

        [Fact]
        public void DoneMovesARepeatedTaskAndRemovesATaskThatDoesNotRepeat()
        {
            // Done on a daily task moves its start to tomorrow, so no alarm fires again later
            // today at 10:30.
            AlarmTask(repeated: true);
            Choose(AlarmAt(10, 5), "ButtonDone");
            Assert.Equal(Clock.Now.Date.AddDays(1), StoredTasks().Single().StartDate);
            Assert.Null(AlarmAt(10, 30));

            // Done on a task that does not repeat deletes it from both the file and the list.
            AlarmTask();
            Form.LoadDatabase(DatabaseFile);
            Choose(AlarmAt(10, 31), "ButtonDone");
            Assert.Empty(StoredTasks());
            Assert.Empty(Form.ListController.GetItems());
        }

        [Fact]
        public void ShowDetailsOpensTheEditorOnTheTask()
        {
            AlarmTask();
            var notification = AlarmAt(10, 5);
            // Show opens the task editor as a dialog. Text confirmed there with OK is stored, and
            // the notification is closed.
            UI.Answer(() => Choose(notification, "ButtonShow"), f =>
            {
                UI.Get<TextBox>(f, "textTextBox").Text = "meeting moved";
                UI.Get<Button>(f, "okButton").PerformClick();
            });
            Assert.Equal("meeting moved", StoredTasks().Single().Text);
            Assert.Empty(Notifications());
        }
    }
}
