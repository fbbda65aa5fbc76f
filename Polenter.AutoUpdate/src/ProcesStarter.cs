/*
 * Launches Windows Explorer or other executables without blocking the caller. The Explorer helpers
 * hand the path to a separate thread or the thread pool, start Explorer there and dispose the
 * returned handle at once. TryStartProcess runs on the caller's thread and returns the Process, or
 * null when the file is missing or starting it fails.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Polenter.AutoUpdate
{
    public static class ProcesStarter
    {
        private static Thread _thread;

        public static void SelectInExplorer(string selectedFile)
        {
            // IsBackground false keeps the application alive until Explorer has started.
            // Thread-pool work items below are background threads and may be dropped if the
            // application exits first. Each call overwrites _thread.
            _thread = new Thread(selectInExplorer);
            _thread.IsBackground = false;
            _thread.Start(selectedFile);
        }

        private static void selectInExplorer(object state)
        {
            string selectedFile = (string) state;
            // "/n" asks for a new window and "/select" highlights the file in its folder. The
            // quotes keep a path with spaces as one argument.
            string cmdArgs = string.Format("/n, /select, \"{0}\"", selectedFile);
            // Process.Start can return null when no new process is created, hence the
            // null-conditional Dispose.
            Process.Start("explorer", cmdArgs)?.Dispose();
        }

        public static void OpenDirectoryInExplorer(string directory)
        {
            ThreadPool.QueueUserWorkItem(openDirectoryInExplorer, directory);
        }

        private static void openDirectoryInExplorer(object state)
        {
            string path = (string) state;
            string cmdArgs = string.Format("\"{0}\"", path);
            Process.Start("explorer", cmdArgs)?.Dispose();
        }

        public static void OpenFile(string fileName)
        {
            ThreadPool.QueueUserWorkItem(openFile, fileName);
        }

        private static void openFile(object state)
        {
            string path = (string) state;
            // Handing a file to Explorer opens it with the program associated with its type.
            Process.Start("explorer", string.Format("\"{0}\"", path))?.Dispose();
        }

        public static Process TryStartProcess(string filename, string arguments, bool hide)
        {
            return TryStartProcess(filename, arguments, hide, false);
        }

        public static Process TryStartProcess(string filename, string arguments, bool hide, bool runAsAdmin)
        {
            // A missing path gives a warning and null instead of an exception from Process.Start.
            if (!File.Exists(filename))
            {
                Trace.TraceWarning("File does not exist: " + filename);
                return null;
            }

            ProcessStartInfo startInfo = new ProcessStartInfo(filename, arguments);

            if (hide)
            {
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            }

            if (runAsAdmin)
            {
                Trace.TraceInformation("Running as Admin");
                // "runas" asks the shell to start the program elevated.
                startInfo.Verb = "runas";
            }

            try
            {
                return Process.Start(startInfo);
            }
            catch (System.Exception ex)
            {
                // Any start failure, such as a declined elevation prompt, is logged and turned
                // into null, so callers need only a null check.
                Trace.TraceError("Error during starting process: " + startInfo.FileName + " " + startInfo.Arguments);
                Trace.TraceError(ex.Message);

                return null;
            }
        }
    }
}
