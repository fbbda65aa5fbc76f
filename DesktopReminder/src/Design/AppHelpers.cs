using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Services;

namespace Polenter.DesktopReminder.Design
{
    public static class AppHelpers
    {
        /// <summary>
        /// Opens the task editor of the main window on the task.
        /// </summary>
        public static void ShowTaskDetails(Task task, ServiceDictionary services)
        {
            services.GetService<DesktopReminderMainForm>().EditTask(task);
        }
    }
}
