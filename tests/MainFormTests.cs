/*
 * Tests the main window and its dialogs through their controls. Controls are found by name, and
 * dialogs are answered through UI.Answer while they are open. The tests cover the task list and
 * its columns, new, edit and delete with the file contents checked after each command, and a
 * silent start that hides to the tray. They also cover the task editor writing every field group
 * to a copy, the message settings dialog committing only on OK, and TimeSpanControl's choice of
 * unit and its maximum. Reflection resets a private static flag and invokes a private click
 * handler.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Polenter.DesktopReminder.Common;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Design.MainForm.Calendar;
using Polenter.DesktopReminder.Design.MainForm.Edit;
using Polenter.DesktopReminder.Design.MainForm.Edit.Messages;
using Polenter.DesktopReminder.Properties;
using Xunit;

namespace DesktopReminder.Tests
{
    public class MainFormTests : MainFormTestBase
    {
        [Fact]
        public void TheWindowListsTheTasksOfTheFileByStartDateWithTheirStatus()
        {
            var timed = NewTask("today at nine", new DateTime(2026, 12, 14));
            timed.IsDayTimeDefined = true;
            timed.DayTimeOptions.Time = new TimeSpan(9, 0, 0);
            var weekly = NewTask("weekly", new DateTime(2026, 12, 20));
            weekly.IsTaskRepeated = true;
            weekly.RepeatOptions.Interval = RepeatInterval.Weekly;
            // The tasks are stored out of order, and the list must sort them by start date.
            Storage.StoreTasks(new[] { weekly, timed, NewTask("past", new DateTime(2026, 12, 10)) }, DatabaseFile);

            // Each row joins its subitems with "|": text, start date with the time when one is
            // defined, repetition, and status. The expected statuses depend on the base class
            // clock being on the timed task's day.
            var rows = UI.Get<ListView>(Form, "taskListView").Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToList();

            Assert.Equal(new[]
            {
                "past|" + new DateTime(2026, 12, 10).ToShortDateString() + "|Once|AlreadyWas",
                "today at nine|" + new DateTime(2026, 12, 14).ToShortDateString() + " 09:00|Once|IsToday",
                "weekly|" + new DateTime(2026, 12, 20).ToShortDateString() + "|Weekly|NotUrgent",
            }, rows);
            // Loading the file also records it as the current database in the settings.
            Assert.Equal(DatabaseFile, Settings.Default.CurrentDatabaseFilename);
        }

        [Fact]
        public void NewEditAndDeleteAreStoredInTheFile()
        {
            UI.Answer(() => UI.Click(Form, "newMenuItem"), f =>
            {
                UI.Get<TextBox>(f, "textTextBox").Text = "call mum";
                UI.Get<Button>(f, "okButton").PerformClick();
            });
            var created = StoredTasks().Single();
            Form.Show();
            Assert.Equal("call mum", created.Text);
            // A new task starts on the clock's date.
            Assert.Equal(Clock.Now.Date, created.StartDate);

            // Cancel must leave the stored text unchanged. OK stores the new text under the same
            // Id, so editing replaces the task rather than adding one.
            Form.ListController.SelectItems();
            UI.Answer(() => UI.Click(Form, "editMenuItem"), f =>
            {
                UI.Get<TextBox>(f, "textTextBox").Text = "changed, then cancelled";
                UI.Get<Button>(f, "cancelButton").PerformClick();
            });
            UI.Answer(() => UI.Click(Form, "editMenuItem"), f =>
            {
                UI.Get<TextBox>(f, "textTextBox").Text = "call dad";
                UI.Get<Button>(f, "okButton").PerformClick();
            });
            var edited = StoredTasks().Single();
            Assert.Equal("call dad", edited.Text);
            Assert.Equal(created.Id, edited.Id);

            string question = null;
            Form.ListController.SelectItems();
            // Answering No keeps the task. Answering Yes removes it from both the file and the
            // list, and the question asked is the confirmation resource.
            UI.Answer(() => UI.Click(Form, "deleteMenuItem"), UI.Reply(DialogResult.No, t => question = t));
            Assert.Single(StoredTasks());
            UI.Answer(() => UI.Click(Form, "deleteMenuItem"), UI.Reply(DialogResult.Yes));
            Assert.Empty(StoredTasks());
            Assert.Empty(Form.ListController.GetItems());
            Assert.Equal(Resources.AreYouSureToRemoveSelectedTasks, question);
        }

        [Fact]
        public void SilentStartGoesToTheTrayAndTheTrayShowsTheWindowAgain()
        {
            // isSilentMode is static and survives between tests, so it is reset before
            // HandleArguments processes "/silent".
            typeof(SilentStarter).GetField("isSilentMode", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
            typeof(Startup.Launcher).GetMethod("HandleArguments", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { "/silent" } });
            Assert.True(SilentStarter.IsSilentMode);
            Settings.Default.MinimizeToTray = true;

            // With MinimizeToTray on, the minimized form is hidden once pending messages are
            // processed. The tray's show item then makes it visible again in the Normal state.
            Form.WindowState = FormWindowState.Minimized;
            Form.Show();
            Application.DoEvents();
            Assert.False(Form.Visible);

            UI.Click(Form, "showTrayMenuItem");
            Assert.True(Form.Visible);
            Assert.Equal(FormWindowState.Normal, Form.WindowState);
        }

        [Fact]
        public void TheEditorWritesEveryFieldGroupToACopyOnOk()
        {
            var original = NewTask("old", new DateTime(2026, 12, 14));
            // The editor works on a copy. After OK, editor.Task carries every edit, while the
            // original keeps its old text and no repetition.
            using (var editor = new TaskEditForm(original, "caption"))
            {
                editor.Show();
                UI.Get<TextBox>(editor, "textTextBox").Text = "new";
                // The start date link handler is private, so reflection calls it with null sender
                // and args. It opens a calendar dialog whose chosen date becomes the start.
                UI.Answer(() => editor.GetType().GetMethod("startDateLinkLabel_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { null, null }), f =>
                {
                    UI.Get<MonthCalendar>(f, "monthCalendarControl").SetDate(new DateTime(2027, 1, 5));
                    UI.Get<Button>(f, "okButton").PerformClick();
                });
                UI.Get<CheckBox>(editor, "dayTimeCheckBox").Checked = true;
                UI.Get<DayTimeControl>(editor, "dayTimeControl").Time = new TimeSpan(7, 45, 0);
                UI.Get<CheckBox>(editor, "repeatCheckBox").Checked = true;
                // The combo index is cast from the enum value, so this relies on the combo items
                // being in RepeatInterval order.
                UI.Get<ComboBox>(editor, "intervalComboBox").SelectedIndex = (int)RepeatInterval.Weekly;
                UI.Get<NumericUpDown>(editor, "dayCountUpDown").Value = 2;
                // Ticking two day boxes must yield Tuesday | Friday in RepeatOptions.DayOfWeek.
                UI.Get<CheckBox>(editor, "tuesdayCheckBox").Checked = true;
                UI.Get<CheckBox>(editor, "fridayCheckBox").Checked = true;
                UI.Get<RadioButton>(editor, "relativeRadioButton").Checked = true;
                UI.Get<TimeSpanControl>(editor, "remindTimeSpanControl").TimeOptions = new TimeOptions(1, TimeUnit.Week);
                UI.Get<CheckBox>(editor, "alarmCheckBox").Checked = true;
                UI.Get<TimeSpanControl>(editor, "preTriggerTimeSpanControl").TimeOptions = new TimeOptions(10, TimeUnit.Minute);
                // Choosing the repeat option in the message settings dialog must make the alarm
                // repeating.
                UI.Answer(() => UI.Get<Button>(editor, "messageSettingsButton").PerformClick(), f =>
                {
                    UI.Get<RadioButton>(f, "mRepeatRadioButton").Checked = true;
                    UI.Get<Button>(f, "okButton").PerformClick();
                });
                UI.Get<Button>(editor, "okButton").PerformClick();

                var task = editor.Task;
                Assert.Equal("new", task.Text);
                Assert.Equal(new DateTime(2027, 1, 5), task.StartDate);
                Assert.True(task.IsDayTimeDefined);
                Assert.Equal(new TimeSpan(7, 45, 0), task.DayTimeOptions.Time);
                Assert.True(task.IsTaskRepeated);
                // RepeatOptions is compared by value: interval, day count, days and mode.
                Assert.Equal(new RepeatOptions { Interval = RepeatInterval.Weekly, DayCount = 2, DayOfWeek = DaysOfWeek.Tuesday | DaysOfWeek.Friday, Mode = RepeatMode.Relative }, task.RepeatOptions);
                Assert.Equal(new TimeOptions(1, TimeUnit.Week), task.RemindOffset);
                Assert.Equal(new TimeOptions(10, TimeUnit.Minute), task.DayTimeOptions.Alarm.AlarmPreTrigger);
                Assert.True(task.DayTimeOptions.Alarm.Repeating);
                Assert.Equal("old", original.Text);
                Assert.False(original.IsTaskRepeated);
            }
        }

        [Fact]
        public void MessageSettingsWriteRepeatingOnlyOnOk()
        {
            var alarm = new AlarmOptions();
            Action<Form, Button> choose = (f, button) =>
            {
                UI.Get<RadioButton>(f, "mRepeatRadioButton").Checked = true;
                UI.Get<TimeSpanControl>(f, "intervalControl").TimeSpan = TimeSpan.FromMinutes(20);
                button.PerformClick();
            };
            // Cancel must leave the passed AlarmOptions as it was: not repeating, with a zero
            // interval.
            using (var form = new MessageSettingsForm(alarm))
                UI.Answer(() => form.ShowDialog(), f => choose(f, UI.Get<Button>(f, "cancelButton")));
            Assert.False(alarm.Repeating);
            Assert.Equal(TimeSpan.Zero, alarm.RepeatingInterval);
            // OK writes the choices into the same AlarmOptions: repeating, every 20 minutes.
            using (var form = new MessageSettingsForm(alarm))
                UI.Answer(() => form.ShowDialog(), f => choose(f, UI.Get<Button>(f, "okButton")));
            Assert.True(alarm.Repeating);
            Assert.Equal(TimeSpan.FromMinutes(20), alarm.RepeatingInterval);
        }

        [Fact]
        public void TheTimeSpanControlKeepsACountAndAUnitUpToItsMaximum()
        {
            using (var control = new TimeSpanControl())
            {
                var changes = 0;
                control.TimeSpanChanged += (s, e) => changes++;
                // A count and unit set through TimeOptions reads back unchanged.
                control.TimeOptions = new TimeOptions(3, TimeUnit.Month);
                Assert.Equal(new TimeOptions(3, TimeUnit.Month), control.TimeOptions);
                // Ninety minutes is not a whole number of hours, so it stays in minutes. One
                // hundred twenty minutes reads back as 2 hours.
                control.TimeSpan = TimeSpan.FromMinutes(90);
                Assert.Equal(new TimeOptions(90, TimeUnit.Minute), control.TimeOptions);
                control.TimeSpan = TimeSpan.FromHours(2);
                Assert.Equal(new TimeOptions(2, TimeUnit.Hour), control.TimeOptions);
                Assert.True(changes > 0);

                // With a one-hour maximum, a five-hour span reads back as one hour.
                control.Maximum = TimeSpan.FromHours(1);
                control.TimeSpan = TimeSpan.FromHours(5);
                Assert.Equal(TimeSpan.FromHours(1), control.TimeSpan);
            }
        }
    }
}
