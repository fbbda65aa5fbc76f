/*
 * Tests the task model without any form. DiskTaskStorage writes tasks of every kind to a file in
 * its own temporary folder and reads them back, returns no tasks for a missing file and refuses a
 * serialized object of a foreign type. SetTaskAsDone, with a TestTimeProvider as the clock, moves
 * a repeated task to its next start. A BindingList reports a change made to a task's Text, and
 * TaskStatusEstimator grades a task by its start and remind offset. Dispose deletes the folder.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Services.Core;
using Polenter.DesktopReminder.Tools;
using Xunit;
using TaskStatus = Polenter.DesktopReminder.Tools.TaskStatus;

namespace DesktopReminder.Tests
{
    public class ModelTests : IDisposable
    {
        /// <summary>
        /// Each test gets a fresh folder name. The folder is not created here: the round-trip test
        /// relies on StoreTasks writing into it, and the missing-file test creates it itself.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "tasks.rem");
        private readonly DiskTaskStorage storage = new DiskTaskStorage();

        [Fact]
        public void TasksOfEachKindAreStoredAndLoadedBack()
        {
            var once = new Task { Text = "once", StartDate = new DateTime(2026, 12, 20) };
            var alarm = new Task { Text = "alarm", StartDate = new DateTime(2026, 12, 21), IsDayTimeDefined = true, LeftClickBehavior = TaskLeftClickBehavior.SetTaskAsDone };
            alarm.DayTimeOptions.Time = new TimeSpan(9, 30, 0);
            alarm.DayTimeOptions.Alarm = new AlarmOptions { AlarmPreTrigger = new TimeOptions(15, TimeUnit.Minute), Repeating = true, RepeatingInterval = TimeSpan.FromMinutes(10) };
            var weekly = new Task { Text = "weekly", StartDate = new DateTime(2026, 12, 14), IsTaskRepeated = true, RemindOffset = new TimeOptions(2, TimeUnit.Week) };
            weekly.RepeatOptions = new RepeatOptions { Interval = RepeatInterval.Weekly, DayCount = 2, DayOfWeek = DaysOfWeek.Monday | DaysOfWeek.Friday, Mode = RepeatMode.Relative };

            storage.StoreTasks(new[] { once, alarm, weekly }, file);
            var loaded = storage.LoadTasks(file);

            Assert.Equal(new[] { "once", "alarm", "weekly" }, loaded.Select(t => t.Text));
            // The Id survives the round trip, so a loaded task is still the same task.
            Assert.Equal(once.Id, loaded[0].Id);
            Assert.False(loaded[0].IsTaskRepeated);
            // A task stored without an alarm loads back with a null Alarm.
            Assert.Null(loaded[0].DayTimeOptions.Alarm);
            Assert.Equal(new TimeSpan(9, 30, 0), loaded[1].DayTimeOptions.Time);
            Assert.Equal(new TimeOptions(15, TimeUnit.Minute), loaded[1].DayTimeOptions.Alarm.AlarmPreTrigger);
            Assert.True(loaded[1].DayTimeOptions.Alarm.Repeating);
            Assert.Equal(TimeSpan.FromMinutes(10), loaded[1].DayTimeOptions.Alarm.RepeatingInterval);
            Assert.Equal(TaskLeftClickBehavior.SetTaskAsDone, loaded[1].LeftClickBehavior);
            Assert.Equal(weekly.RepeatOptions, loaded[2].RepeatOptions);
            Assert.Equal(new TimeOptions(2, TimeUnit.Week), loaded[2].RemindOffset);
        }

        [Fact]
        public void AMissingFileHasNoTasksAndAFileOfAForeignTypeIsRefused()
        {
            // A file that does not exist yields an empty list rather than an exception.
            Assert.Empty(storage.LoadTasks(file));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var stream = File.Create(file))
                new BinaryFormatter().Serialize(stream, new System.Collections.ArrayList { "not a task" });
            Assert.Throws<SerializationException>(() => storage.LoadTasks(file));
        }

        /// <summary>
        /// Each row gives the start, interval, count, mode, days, the moment of marking done and
        /// the expected next start, with a 9:00 day time. A daily task marked at 8:00 lands on the
        /// same day, and at 10:00 on the next day. Every second day counting from the 11th lands on
        /// the 15th. Monday, Wednesday and Friday marked at 10:00 on Monday the 14th land on the
        /// 16th. A monthly start on the 31st lands on the last day of a shorter month. A relative
        /// monthly start on the second Monday lands on the next month's second Monday.
        /// </summary>
        [Theory]
        [InlineData("2026-12-10", RepeatInterval.Daily, 1, RepeatMode.Absolute, (DaysOfWeek)0, "2026-12-14 08:00", "2026-12-14")]
        [InlineData("2026-12-10", RepeatInterval.Daily, 1, RepeatMode.Absolute, (DaysOfWeek)0, "2026-12-14 10:00", "2026-12-15")]
        [InlineData("2026-12-11", RepeatInterval.Daily, 2, RepeatMode.Absolute, (DaysOfWeek)0, "2026-12-14 08:00", "2026-12-15")]
        [InlineData("2026-12-14", RepeatInterval.Weekly, 1, RepeatMode.Absolute, DaysOfWeek.Monday | DaysOfWeek.Wednesday | DaysOfWeek.Friday, "2026-12-14 10:00", "2026-12-16")]
        [InlineData("2026-12-18", RepeatInterval.Weekly, 2, RepeatMode.Absolute, DaysOfWeek.Monday | DaysOfWeek.Wednesday | DaysOfWeek.Friday, "2026-12-18 10:00", "2026-12-28")]
        [InlineData("2026-11-20", RepeatInterval.Weekly, 2, RepeatMode.Absolute, DaysOfWeek.Monday | DaysOfWeek.Wednesday | DaysOfWeek.Friday, "2026-12-14 10:00", "2026-12-16")]
        [InlineData("2027-01-31", RepeatInterval.Monthly, 1, RepeatMode.Absolute, (DaysOfWeek)0, "2027-01-31 10:00", "2027-02-28")]
        [InlineData("2026-08-31", RepeatInterval.Monthly, 1, RepeatMode.Absolute, (DaysOfWeek)0, "2026-12-14 10:00", "2026-12-31")]
        [InlineData("2026-12-14", RepeatInterval.Monthly, 1, RepeatMode.Relative, (DaysOfWeek)0, "2026-12-14 10:00", "2027-01-11")]
        [InlineData("2026-12-14", RepeatInterval.Yearly, 1, RepeatMode.Relative, (DaysOfWeek)0, "2026-12-14 10:00", "2027-12-13")]
        public void ARepeatedTaskDoneMovesToItsNextStart(string start, RepeatInterval interval, int count, RepeatMode mode, DaysOfWeek days, string now, string expected)
        {
            var task = new Task { StartDate = DateTime.Parse(start), IsTaskRepeated = true, IsDayTimeDefined = true };
            task.DayTimeOptions.Time = new TimeSpan(9, 0, 0);
            task.RepeatOptions = new RepeatOptions { Interval = interval, DayCount = count, Mode = mode, DayOfWeek = days };

            // The moment of marking done is passed in, so the next start is counted from it rather
            // than from the real time.
            task.SetTaskAsDone(new TestTimeProvider { Now = DateTime.Parse(now) });

            Assert.Equal(DateTime.Parse(expected), task.StartDate);
        }

        [Fact]
        public void ATaskThatDoesNotRepeatKeepsItsStartWhenDone()
        {
            var task = new Task { StartDate = new DateTime(2026, 12, 1) };
            // A task that does not repeat keeps its start date when marked done.
            task.SetTaskAsDone(new TestTimeProvider());
            Assert.Equal(new DateTime(2026, 12, 1), task.StartDate);
        }

        [Fact]
        public void AListOfTasksThatAViewBindsToReportsAChangeMadeInCode()
        {
            var task = new Task { Text = "old" };
            // BindingList reports an ItemChanged change only for items that raise PropertyChanged,
            // so this shows that Task raises it for Text.
            var tasks = new BindingList<Task> { task };
            ListChangedEventArgs change = null;
            tasks.ListChanged += (s, e) => change = e;
            task.Text = "new";
            Assert.Equal(ListChangedType.ItemChanged, change.ListChangedType);
            Assert.Equal("Text", change.PropertyDescriptor.Name);
        }

        [Theory]
        [InlineData("2026-12-20", TaskStatus.NotUrgent)]
        [InlineData("2026-12-16", TaskStatus.Urgent)]
        [InlineData("2026-12-14", TaskStatus.IsToday)]
        [InlineData("2026-12-10", TaskStatus.AlreadyWas)]
        public void TheStatusFollowsTheStartAndTheRemindOffset(string start, TaskStatus expected)
        {
            // With a three-day remind offset and the time 10:00 on the 14th, a start on the 20th
            // is NotUrgent, the 16th is Urgent, the 14th is IsToday and the 10th is AlreadyWas.
            var task = new Task { StartDate = DateTime.Parse(start), RemindOffset = new TimeOptions(3, TimeUnit.Day) };
            Assert.Equal(expected, new TaskStatusEstimator().EstimateStatus(task, new DateTime(2026, 12, 14, 10, 0, 0)));
        }

        /// <summary>
        /// xUnit calls Dispose after each test. The recursive delete removes the test's folder only
        /// if something created it.
        /// </summary>
        public void Dispose()
        {
            if (Directory.Exists(Path.GetDirectoryName(file)))
                Directory.Delete(Path.GetDirectoryName(file), true);
        }
    }
}
