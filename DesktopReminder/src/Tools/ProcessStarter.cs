/*
 * Starts external programs with no error dialog, either from one command line split into program
 * and arguments or from a separate name and argument string, and disposes each Process object
 * right after starting it.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Polenter.DesktopReminder.Tools
{
    public static class ProcessStarter 
    {
        public static void Start(string command)
        {
            Process process = new Process();
            process.StartInfo.ErrorDialog = false;

            // Only the first space splits: "C:\app.exe -a -b" with an existing C:\app.exe gives
            // FileName "C:\app.exe" and Arguments "-a -b"; if the first token is not an existing
            // file, the whole line becomes FileName.
            string[] pathList = command.Split(new[] { ' ' });
            if (pathList.Length == 1)
            {
                process.StartInfo.FileName = pathList[0];
                process.StartInfo.Arguments = "";
            }
            else if (File.Exists(pathList[0]))
            {
                process.StartInfo.FileName = pathList[0];
                process.StartInfo.Arguments = command.Substring(pathList[0].Length + 1);
            }
            else
            {
                process.StartInfo.FileName = command;
                process.StartInfo.Arguments = "";
            }
            process.Start();
            process.Dispose();
        }

        public static void Start(string filename, string arguments)
        {
            // The name and the arguments are handed on apart, so a name with spaces stays one name.
            Process process = new Process();
            process.StartInfo.ErrorDialog = false;
            process.StartInfo.FileName = filename;
            process.StartInfo.Arguments = arguments ?? "";
            process.Start();
            process.Dispose();
        }
    }
}
