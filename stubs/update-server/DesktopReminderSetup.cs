// Stand-in for the program's installer: it installs nothing. It records that it was started, with
// its arguments, in DesktopReminderSetup.log in the temporary folder, and says so in a window.
using System;
using System.IO;
using System.Windows.Forms;

internal static class DesktopReminderSetup
{
    private static void Main(string[] args)
    {
        var line = DateTime.Now + " started with: " + string.Join(" ", args) + Environment.NewLine;
        File.AppendAllText(Path.Combine(Path.GetTempPath(), "DesktopReminderSetup.log"), line);
        MessageBox.Show("Stand-in installer: nothing is installed." + Environment.NewLine + line, "DesktopReminder Setup");
    }
}
