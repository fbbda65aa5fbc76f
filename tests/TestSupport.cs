/*
 * Support for the UI tests: a settable clock, a database browser that returns a preset answer,
 * reflection helpers that reach private controls, a driver that answers modal dialogs from a
 * timer, and a base class that gives each test its own folder, database file and reset settings.
 * Tests run one at a time because Settings.Default and the open forms are shared across the whole
 * process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Polenter.DesktopReminder;
using Polenter.DesktopReminder.Properties;
using Polenter.DesktopReminder.Services;
using Polenter.DesktopReminder.Services.Core;
using Xunit;
using Task = Polenter.DesktopReminder.Data.Task;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DesktopReminder.Tests
{
    /// <summary>
    /// A clock the test sets.
    /// </summary>
    public class TestTimeProvider : ITimeProvider
    {
        /// <summary>
        /// A public field, so a test moves time by assigning to it; GetToday keeps only the date
        /// part.
        /// </summary>
        public DateTime Now = new DateTime(2026, 12, 14, 10, 0, 0);
        public DateTime GetCurrentTime() { return Now; }
        public DateTime GetToday() { return Now.Date; }
    }

    /// <summary>
    /// Gives the file dialogs' answers of the test.
    /// </summary>
    public class TestDatabaseBrowser : DatabaseBrowser
    {
        public string Answer;
        protected override string Open(string filter, string title, string filename, string extension) { return Answer; }
        protected override string Save(string filter, string title, string filename, string extension) { return Answer; }
    }

    public static class UI
    {
        /// <summary>
        /// GetField does not return private fields declared on base classes, so the loop walks up
        /// the type chain until it finds one; an unknown name leaves info null and GetValue then
        /// throws.
        /// </summary>
        public static T Get<T>(object owner, string field)
        {
            var type = owner.GetType();
            FieldInfo info = null;
            for (; info == null && type != null; type = type.BaseType)
                info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)info.GetValue(owner);
        }

        public static void Click(object owner, string menuItem)
        {
            Get<ToolStripMenuItem>(owner, menuItem).PerformClick();
        }

        /// <summary>
        /// The message of a message box (Mono's message box form keeps it in a field), else the caption.
        /// </summary>
        public static string TextOf(Form form)
        {
            var field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field != null ? (string)field.GetValue(form) : form.Text;
        }

        /// <summary>
        /// Runs the action; each modal dialog it opens is handed, in turn, to the next handler.
        /// </summary>
        public static void Answer(Action action, params Action<Form>[] handlers)
        {
            // Handlers are used in the order given; a dialog that arrives after the queue is empty
            // is cancelled.
            var queue = new Queue<Action<Form>>(handlers);
            var seen = new HashSet<Form>();
            // A Windows Forms timer ticks only while messages are pumped, which happens inside a
            // dialog's modal loop or in WaitFor.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // seen.Add returns true only the first time, so each dialog gets exactly one
                // handler even though it stays open across several ticks.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToList())
                {
                    var handler = queue.Count > 0 ? queue.Dequeue() : (f => f.DialogResult = DialogResult.Cancel);
                    // BeginInvoke runs the handler later on the dialog's own message loop, after
                    // the tick has returned.
                    form.BeginInvoke(new Action(() => handler(form)));
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            // Every handler must have found a dialog; a leftover handler means an expected dialog
            // never opened.
            Assert.Empty(queue);
        }

        public static Action<Form> Reply(DialogResult result, Action<string> text = null)
        {
            // The text is read before DialogResult is set, because setting it on a modal form
            // closes that form.
            return f => { if (text != null) text(TextOf(f)); f.DialogResult = result; };
        }

        public static void WaitFor(Func<bool> condition)
        {
            // Pumps messages for up to 20 seconds so timers and posted calls keep running, then
            // asserts the condition once more so that a timeout fails the test.
            var end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(condition());
        }
    }

    /// <summary>
    /// A main window on a database file of its own, with settings that keep dialogs and updates away.
    /// </summary>
    public abstract class MainFormTestBase : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps the tests' folders apart; Dispose deletes the folder
        /// recursively.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "DesktopReminderTests", Guid.NewGuid().ToString("N"));
        protected readonly TestTimeProvider Clock = new TestTimeProvider();
        protected readonly DiskTaskStorage Storage = new DiskTaskStorage();
        protected string DatabaseFile;
        private DesktopReminderMainForm form;

        protected MainFormTestBase()
        {
            Directory.CreateDirectory(Folder);
            DatabaseFile = Path.Combine(Folder, "tasks.rem");
            // Settings.Default is shared by every test, so each constructor resets the values the
            // main window reads.
            Settings.Default.CurrentDatabaseFilename = DatabaseFile;
            Settings.Default.CheckForUpdates = false;
            Settings.Default.MinimizeToTray = false;
            Settings.Default.AlwaysGrantMarkingAsDone = true;
            Settings.Default.IsMainFormMaximized = false;
        }

        protected DesktopReminderMainForm Form
        {
            // Created on first use, so a test can change the clock or settings beforehand.
            get { return form ?? (form = new DesktopReminderMainForm(Clock)); }
        }

        protected List<Task> StoredTasks()
        {
            return Storage.LoadTasks(DatabaseFile).ToList();
        }

        protected static Task NewTask(string text, DateTime start)
        {
            return new Task { Text = text, StartDate = start };
        }

        public void Dispose()
        {
            if (form != null)
            {
                // Owned windows are closed first, so none stays open after the main window goes.
                foreach (var owned in form.OwnedForms)
                    owned.Close();
                form.Close();
                form.Dispose();
            }
            Directory.Delete(Folder, true);
        }
    }
}
