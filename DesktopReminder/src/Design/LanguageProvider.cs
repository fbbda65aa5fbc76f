using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Properties;

namespace Polenter.DesktopReminder.Design
{
    /// <summary>
    /// Builds texts of the program from its resources.
    /// </summary>
    public static class LanguageProvider
    {
        /// <summary>
        /// The format of a notification's time label; {0} is the task's time of day.
        /// </summary>
        public static string Get(Task task)
        {
            return GetRepeatName(task) + " " + Resources.At + " {0:hh\\:mm}";
        }

        /// <summary>
        /// The interval of a repeated task, "Once" for a task that does not repeat.
        /// </summary>
        public static string GetRepeatName(Task task)
        {
            return task.IsTaskRepeated ? GetIntervalName(task.RepeatOptions.Interval) : Resources.Once;
        }

        public static string GetIntervalName(RepeatInterval interval)
        {
            switch (interval)
            {
                case RepeatInterval.Daily:
                    return Resources.Daily;
                case RepeatInterval.Weekly:
                    return Resources.Weekly;
                case RepeatInterval.Monthly:
                    return Resources.Monthly;
                default:
                    return Resources.Yearly;
            }
        }
    }
}
