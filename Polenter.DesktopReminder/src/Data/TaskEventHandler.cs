/*
 * Delegate for callbacks that receive a task through TaskEventArgs.
 */
namespace Polenter.DesktopReminder.Data
{
    public delegate void TaskEventHandler(TaskEventArgs e);
}
