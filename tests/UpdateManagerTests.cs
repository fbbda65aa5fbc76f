/*
 * Tests the update check against a local HTTP listener that serves a fixed update description,
 * recording which user-interface calls the check makes. Check builds an UpdateManager with a
 * recording interface, starts a check with or without UI, waits for the completion event and
 * returns the reports. The recording tags any report made after the manager has left the Checking
 * state.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Polenter.AutoUpdate;
using Xunit;

namespace DesktopReminder.Tests
{
    /// <summary>
    /// Serves an update description on 127.0.0.1 while the test runs.
    /// </summary>
    public sealed class UpdateServer : IDisposable
    {
        /// <summary>
        /// The port is fixed, so two servers must not run at the same time.
        /// </summary>
        public const string Location = "http://127.0.0.1:18765/update.xml";
        private readonly HttpListener listener = new HttpListener();

        public UpdateServer(Version version)
        {
            var description = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Update><Title>DesktopReminder " + version + "</Title><Version>" + version + "</Version>"
                + "<Description>Better alarms</Description><DownloadUrl>setup.exe</DownloadUrl><Filename>setup.exe</Filename></Update>";
            listener.Prefixes.Add("http://127.0.0.1:18765/");
            listener.Start();
            // A background thread answers every request with the same description. Closing the
            // listener makes GetContext throw, which ends the loop, and because the thread is a
            // background thread it does not hold the process open.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        var data = Encoding.UTF8.GetBytes(description);
                        context.Response.OutputStream.Write(data, 0, data.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public static Version CurrentVersion
        {
            // GetEntryAssembly can return null under a test runner, so the assembly of
            // UpdateManager is used instead.
            get { return (Assembly.GetEntryAssembly() ?? typeof(UpdateManager).Assembly).GetName().Version; }
        }

        public static Version NewerVersion
        {
            // One major version above the current one, with minor 0: for example, 2.3 becomes 3.0.
            get { return new Version(CurrentVersion.Major + 1, 0); }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    public class UpdateManagerTests
    {
        private class RecordingUserInterface : IUserInterface
        {
            public readonly List<string> Reports = new List<string>();
            public UpdateManager Manager;
            /// <summary>
            /// Declines every offered update after recording it.
            /// </summary>
            public bool AskForUpdate(UpdateInfo info) { Record("ask " + info.Version + " " + info.Title); return false; }
            public void ShowNoUpdate() { Record("no update"); }
            public void ShowError(Exception error) { Record("error"); }

            // The check reports from its own thread, while its state must still be Checking.
            private void Record(string report) { Reports.Add(Manager.State == UpdateState.Checking ? report : report + " after the check"); }
        }

        private static List<string> Check(string location, bool verbose)
        {
            var ui = new RecordingUserInterface();
            var manager = new UpdateManager(Environment.CurrentDirectory, false, new UpdateSettings { UpdateLocation = location }, ui);
            // The interface goes into the constructor before the manager exists, so the back
            // reference is set afterwards.
            ui.Manager = manager;
            var completed = new ManualResetEvent(false);
            manager.UpdateCheckingCompleted += (s, e) => completed.Set();
            if (verbose) manager.CheckForUpdateGUI(); else manager.CheckForUpdateNoUI();
            // Waits up to 20 seconds for completion; in every case shown, the manager then rests
            // in WaitingForAskUser.
            Assert.True(completed.WaitOne(20000));
            Assert.Equal(UpdateState.WaitingForAskUser, manager.State);
            return ui.Reports;
        }

        [Fact]
        public void ANewerVersionIsOfferedEvenWithoutUI()
        {
            using (new UpdateServer(UpdateServer.NewerVersion))
            {
                Assert.Equal(new[] { "ask " + UpdateServer.NewerVersion + " DesktopReminder " + UpdateServer.NewerVersion }, Check(UpdateServer.Location, false));
            }
        }

        [Fact]
        public void TheSameVersionIsReportedOnlyWhenAsked()
        {
            using (new UpdateServer(UpdateServer.CurrentVersion))
            {
                Assert.Empty(Check(UpdateServer.Location, false));
                Assert.Equal(new[] { "no update" }, Check(UpdateServer.Location, true));
            }
        }

        [Fact]
        public void AnUnreachableServerIsReportedAsAnError()
        {
            // No server is started, so nothing listens on the port; only the check with UI reports
            // the error.
            Assert.Equal(new[] { "error" }, Check(UpdateServer.Location, true));
            Assert.Empty(Check(UpdateServer.Location, false));
        }
    }
}
