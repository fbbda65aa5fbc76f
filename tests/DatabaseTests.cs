/*
 * Tests the main form's open and save-as commands, reloading after an outside write, and failures
 * while reading or writing. The constructor writes a one-task file and registers a
 * TestDatabaseBrowser in the form's services. Its Answer property decides which path the commands
 * receive. Each failure case checks the shown message, and checks that the list and the current
 * file name, in both the form and the settings, stay unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Polenter.DesktopReminder.Properties;
using Polenter.DesktopReminder.Services;
using Xunit;

namespace DesktopReminder.Tests
{
    public class DatabaseTests : MainFormTestBase
    {
        private readonly TestDatabaseBrowser browser = new TestDatabaseBrowser();

        /// <summary>
        /// Runs before each test. DatabaseFile holds one task named "first file", and browser
        /// replaces the form's DatabaseBrowser service.
        /// </summary>
        public DatabaseTests()
        {
            Storage.StoreTasks(new[] { NewTask("first file", Clock.Now) }, DatabaseFile);
            Form.Services[typeof(DatabaseBrowser)] = browser;
        }

        private string[] ListedTexts()
        {
            return Form.ListController.GetItems().Select(t => t.Text).ToArray();
        }

        [Fact]
        public void OpenAndSaveAsMakeTheChosenFileTheCurrentOne()
        {
            var other = Path.Combine(Folder, "other.rem");
            Storage.StoreTasks(new[] { NewTask("other file", Clock.Now) }, other);

            // Before browser.Answer is set, opening keeps the current file's tasks in the list.
            UI.Click(Form, "openMenuItem");
            Assert.Equal(new[] { "first file" }, ListedTexts());

            browser.Answer = other;
            UI.Click(Form, "openMenuItem");
            Assert.Equal(new[] { "other file" }, ListedTexts());
            Assert.Equal(other, Settings.Default.CurrentDatabaseFilename);

            // The copy goes into a subfolder this test does not create. Save as must write the
            // current tasks there and make the copy the current file in both the settings and the
            // form.
            var copy = Path.Combine(Folder, "copy", "copy.rem");
            browser.Answer = copy;
            UI.Click(Form, "saveAsMenuItem");
            Assert.Equal(new[] { "other file" }, Storage.LoadTasks(copy).Select(t => t.Text));
            Assert.Equal(copy, Settings.Default.CurrentDatabaseFilename);
            Assert.Equal(copy, Form.DatabaseFilename);
        }

        [Fact]
        public void AWriteOfAnotherProgramReloadsTheList()
        {
            Form.Show();
            Storage.StoreTasks(new[] { NewTask("written elsewhere", Clock.Now) }, DatabaseFile);
            // Setting the write time a minute ahead makes the rewritten file look newer. The test
            // then waits until the list shows the task written outside the form.
            File.SetLastWriteTime(DatabaseFile, DateTime.Now.AddMinutes(1));
            UI.WaitFor(() => ListedTexts().SequenceEqual(new[] { "written elsewhere" }));
        }

        [Fact]
        public void AFileThatCannotBeReadOrWrittenLeavesTheTasksAndTheCurrentFile()
        {
            var broken = Path.Combine(Folder, "broken.rem");
            // Plain text is not a database. Opening it must show a message starting with the
            // read-error resource and keep the first file's tasks and name.
            File.WriteAllText(broken, "not a database");
            browser.Answer = broken;
            string message = null;

            UI.Answer(() => UI.Click(Form, "openMenuItem"), UI.Reply(DialogResult.OK, t => message = t));

            Assert.StartsWith(Resources.ErrorDuringReadingOfDatabaseFile, message);
            Assert.Equal(new[] { "first file" }, ListedTexts());
            Assert.Equal(DatabaseFile, Form.DatabaseFilename);
            Assert.Equal(DatabaseFile, Settings.Default.CurrentDatabaseFilename);

            // No file can be created beneath an existing file, so save as fails with the
            // write-error resource and the current file stays as it was.
            browser.Answer = Path.Combine(broken, "beneath a file.rem");
            UI.Answer(() => UI.Click(Form, "saveAsMenuItem"), UI.Reply(DialogResult.OK, t => message = t));
            Assert.StartsWith(Resources.ErrorDuringWritingTheDatabaseFile, message);
            Assert.Equal(DatabaseFile, Form.DatabaseFilename);
        }
    }
}
