using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;

namespace Polenter.AutoUpdate
{
    /// <summary>
    /// Reads the update description, compares its version with the running program's and, when the
    /// user agrees, downloads the installer and starts it.
    /// </summary>
    public class UpdateManager
    {
        private readonly bool _exitApplication;
        private readonly UpdateSettings _settings;
        private readonly IUserInterface _userInterface;
        private readonly object _sync = new object();

        /// <param name="appDirectory">The program's folder; the installer is downloaded to the temporary folder</param>
        public UpdateManager(string appDirectory, bool exitApplication, UpdateSettings settings, IUserInterface userInterface)
        {
            _exitApplication = exitApplication;
            _settings = settings;
            _userInterface = userInterface;
        }

        /// <summary>
        /// Occurs in the background thread when a check has ended
        /// </summary>
        public event EventHandler UpdateCheckingCompleted;

        public UpdateState State { get; private set; }

        /// <summary>
        /// The description read by the last check, null before it
        /// </summary>
        public UpdateInfo UpdateInfo { get; private set; }

        /// <summary>
        /// Reports to the user only when a newer version exists
        /// </summary>
        public void CheckForUpdateNoUI()
        {
            startChecking(false);
        }

        /// <summary>
        /// Reports a newer version, no update and errors
        /// </summary>
        public void CheckForUpdateGUI()
        {
            startChecking(true);
        }

        private void startChecking(bool verbose)
        {
            lock (_sync)
            {
                if (State != UpdateState.WaitingForAskUser) return;
                State = UpdateState.Checking;
            }
            var thread = new Thread(() => check(verbose));
            thread.IsBackground = true;
            thread.Start();
        }

        private void check(bool verbose)
        {
            bool reportErrors = verbose;
            try
            {
                byte[] data;
                using (var client = new WebClient())
                {
                    data = client.DownloadData(_settings.UpdateLocation);
                }
                UpdateInfo = new UpdateInfoFactory().CreateInfo(data);
                if (UpdateInfo != null && new Version(UpdateInfo.Version) > getCurrentVersion())
                {
                    if (_userInterface.AskForUpdate(UpdateInfo))
                    {
                        reportErrors = true;
                        install(UpdateInfo);
                    }
                }
                else if (verbose)
                {
                    _userInterface.ShowNoUpdate();
                }
            }
            catch (Exception ex)
            {
                if (reportErrors) _userInterface.ShowError(ex);
            }
            finally
            {
                State = UpdateState.WaitingForAskUser;
                var handler = UpdateCheckingCompleted;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        private static Version getCurrentVersion()
        {
            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return assembly.GetName().Version;
        }

        private void install(UpdateInfo info)
        {
            var address = new Uri(new Uri(_settings.UpdateLocation), info.DownloadUrl);
            var filename = Path.Combine(Path.GetTempPath(), info.Filename);
            using (var client = new WebClient())
            {
                client.DownloadFile(address, filename);
            }
            if (ProcesStarter.TryStartProcess(filename, info.Arguments, false) == null)
            {
                throw new InvalidOperationException("The installer could not be started: " + filename);
            }
            if (_exitApplication) Environment.Exit(0);
        }
    }
}
