/*
 * Drives the main window's Options dialog, the autostart registry value, process launching and the
 * update menu through the shared test base. Each test checks what a change leaves behind:
 * settings, the registry, the loaded database or a reported message. Options opens the dialog
 * through a menu click and hands it to a handler that sets controls and presses a button, so each
 * test drives the UI and then reads the persisted result. The update test answers message boxes
 * through CheckForUpdates, which also waits for the menu item to come back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Polenter.DesktopReminder.Design.Options;
using Polenter.DesktopReminder.Properties;
using Polenter.DesktopReminder.Services;
using Polenter.DesktopReminder.Tools;
using Xunit;

namespace DesktopReminder.Tests
{
    public class OptionsAndUpdateTests : MainFormTestBase
    {
        /// <summary>
        /// Opens the current user's Run key, creating it if it is absent, and returns this
        /// program's value there, or null once that value has been removed.
        /// </summary>
        private static string AutostartEntry()
        {
            using (var key = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run"))
                return (string)key.GetValue("DesktopReminderByPolenter");
        }

        /// <summary>
        /// The handler receives the modal Options dialog; UI.Answer fails the test if no dialog
        /// opens to use the handler.
        /// </summary>
        private void Options(Action<Form> handler)
        {
            UI.Answer(() => UI.Click(Form, "optionsMenuItem"), handler);
        }

        [Fact]
        public void OptionsShowTheSettingsAndOkWritesThemButCancelDoesNot()
        {
            // The base constructor turns update checks off, so the test starts from true to show
            // that Cancel keeps the stored value.
            Settings.Default.CheckForUpdates = true;
            Options(f =>
            {
                Assert.True(UI.Get<CheckBox>(f, "checkForUpdatesCheckBox").Checked);
                Assert.False(UI.Get<CheckBox>(f, "minimizeToTrayCheckBox").Checked);
                Assert.Equal(DatabaseFile, UI.Get<TextBox>(f, "databaseTextBox").Text);
                UI.Get<CheckBox>(f, "checkForUpdatesCheckBox").Checked = false;
                UI.Get<Button>(f, "cancelButton").PerformClick();
            });
            Assert.True(Settings.Default.CheckForUpdates);

            Options(f =>
            {
                UI.Get<CheckBox>(f, "checkForUpdatesCheckBox").Checked = false;
                UI.Get<CheckBox>(f, "minimizeToTrayCheckBox").Checked = true;
                UI.Get<Button>(f, "okButton").PerformClick();
            });
            Assert.False(Settings.Default.CheckForUpdates);
            Assert.True(Settings.Default.MinimizeToTray);
        }

        [Fact]
        public void AutostartIsWrittenWithSilentAndRemoved()
        {
            // Clears any entry left from an earlier run, so the first check starts with no value
            // in the Run key.
            new AutoStartRegistryManager().Autostart = false;
            Options(f =>
            {
                UI.Get<CheckBox>(f, "startupCheckBox").Checked = true;
                UI.Get<Button>(f, "okButton").PerformClick();
            });
            // The stored command is the quoted executable path followed by the silent switch.
            Assert.EndsWith("DesktopReminder.exe\" /silent", AutostartEntry());

            Options(f =>
            {
                UI.Get<CheckBox>(f, "startupCheckBox").Checked = false;
                UI.Get<Button>(f, "okButton").PerformClick();
            });
            Assert.Null(AutostartEntry());
            Assert.False(new AutoStartRegistryManager().Autostart);
        }

        [Fact]
        public void AProgramWhoseNameHasSpacesStartsWithItsArguments()
        {
            var program = Path.Combine(Folder, "a program");
            // The script writes its arguments to a .part file and then renames it, so the .txt
            // file appears only once complete and WaitFor never reads a half-written file; with
            // "one two" the file holds those two words.
            File.WriteAllText(program, "#!/bin/sh\necho \"$@\" > \"$0.part\"; mv \"$0.part\" \"$0.txt\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + program + "\"").WaitForExit();
            ProcessStarter.Start(program, "one two");
            UI.WaitFor(() => File.Exists(program + ".txt"));
            Assert.Equal("one two", File.ReadAllText(program + ".txt").Trim());
        }

        [Fact]
        public void ADatabaseFileChosenInTheOptionsIsLoadedOnOk()
        {
            var other = Path.Combine(Folder, "other.rem");
            Storage.StoreTasks(new[] { NewTask("other file", Clock.Now) }, other);
            // Replacing the browser service makes the Browse button return the other file without
            // showing a file dialog.
            Form.Services[typeof(DatabaseBrowser)] = new TestDatabaseBrowser { Answer = other };

            Options(f =>
            {
                UI.Get<Button>(f, "browseButton").PerformClick();
                Assert.Equal(other, UI.Get<TextBox>(f, "databaseTextBox").Text);
                UI.Get<Button>(f, "okButton").PerformClick();
            });

            Assert.Equal(other, Form.DatabaseFilename);
            Assert.Equal(new[] { "other file" }, Form.ListController.GetItems().Select(t => t.Text));
        }

        /// <summary>
        /// Clicks the update menu item, answers the single message box the check shows with the
        /// given result and returns that box's text. The item is disabled at once, and the wait
        /// lasts until the handler has finished and the item is enabled again.
        /// </summary>
        private string CheckForUpdates(DialogResult answer)
        {
            var handler = Form.Services.GetService<UpdateHandler>();
            var menuItem = UI.Get<ToolStripMenuItem>(Form, "updateMenuItem");
            string message = null;
            UI.Answer(() =>
            {
                menuItem.PerformClick();
                Assert.False(menuItem.Enabled);
                UI.WaitFor(() => !handler.IsUpdating && menuItem.Enabled);
            }, UI.Reply(answer, t => message = t));
            return message;
        }

        [Fact]
        public void CheckForUpdatesReportsANewerVersionOrAnError()
        {
            Form.Show();
            // While the server offers a version one major number higher, the question is declined
            // with No; after the server is disposed nothing listens, so the check reports a
            // failure, which is answered with OK.
            using (new UpdateServer(UpdateServer.NewerVersion))
            {
                Assert.Contains("Install version " + UpdateServer.NewerVersion + " now?", CheckForUpdates(DialogResult.No));
            }
            Assert.StartsWith("The update failed.", CheckForUpdates(DialogResult.OK));
        }
    }
}
