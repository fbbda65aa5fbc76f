using System;
using System.Diagnostics;
using System.IO;

namespace Polenter.DesktopReminder.Tools
{
    public class ShellTools
    {
        /// <summary>
        ///   Shows the file in explorer.
        /// </summary>
        /// <param name = "filename">The filename.</param>
        public static void ShowFileInExplorer(string filename)
        {
            if (string.IsNullOrEmpty(filename) || File.Exists(filename) == false)
            {
                return;
            }
            Process.Start("explorer", string.Format("/n, /select, \"{0}\"", filename))?.Dispose();
        }

        /// <summary>
        ///   Closes the process.
        /// </summary>
        /// <param name = "processName">Name of the process.</param>
        public static void CloseProcess(string processName)
        {
            var processes = Process.GetProcesses();
            foreach (var process in processes)
            {
                if (process.ProcessName.StartsWith(processName))
                {
                    process.CloseMainWindow();
                }
            }
        }
    }
}
