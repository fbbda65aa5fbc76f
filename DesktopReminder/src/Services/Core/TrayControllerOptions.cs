/*
 * Carries the notify icon and main form that TrayController wires together.
 */
using System.Windows.Forms;

namespace Polenter.DesktopReminder.Services.Core
{
    public class TrayControllerOptions
    {
        public NotifyIcon NotifyIcon { get; set; }
        public DesktopReminderMainForm MainForm { get; set; }
    }
}
