using System;
using Polenter.DesktopReminder.Data;

namespace Polenter.DesktopReminder.Tools
{
  /// <summary>
  /// Calculates <see cref="TaskStatus"/> based on <see cref="Task.RemindOffset"/>
  ///   and <see cref="Task.StartDate"/> of a given Task.
  /// </summary>
  public class TaskStatusEstimator
  {
    /// <summary>
    /// Calculates the <see cref="TaskStatus"/> of a given task
    /// </summary>
    /// <param name="task">Task</param>
    /// <param name="now">Time to calculate the <see cref="TaskStatus"/></param>
    public TaskStatus EstimateStatus(Data.Task task, DateTime now)
    {
      var howManyDaysIsToTaskStart = DateTimeTools.EstimateDayCount(now, task.StartDate);
      var howManyDaysEarlierShouldBeReminded = task.RemindOffset.GetDaysCount();
      return EstimateStatus(howManyDaysIsToTaskStart, howManyDaysEarlierShouldBeReminded);
    }

    /// <summary>
    /// Calculates the <see cref="TaskStatus"/>
    /// </summary>
    /// <param name="howManyDaysIsToTaskStart">Amount of days to the task start</param>
    /// <param name="howManyDaysEarlierShouldBeReminded">How many days earlier should youve been reminded? 
    /// if for example task lasts for 5,6,7 (3 days) and you want to be reminded 7 days earlier this value should be 9</param>
    public TaskStatus EstimateStatus(int howManyDaysIsToTaskStart, int howManyDaysEarlierShouldBeReminded)
    {
      // Checked first, so a task beyond the reminder window is never urgent; equal counts already
      // fall through to Urgent.
      if(howManyDaysIsToTaskStart > howManyDaysEarlierShouldBeReminded)
      {
        return TaskStatus.NotUrgent;
      }

      // Example: reminder offset 9, start in 4 days gives Urgent; start in 12 days gives
      // NotUrgent.
      if(howManyDaysIsToTaskStart > 0)
      {
        return TaskStatus.Urgent;
      }

      // Zero days means the task starts on the day of "now"; any negative count means the start is
      // past.
      if (howManyDaysIsToTaskStart == 0)
      {
        return TaskStatus.IsToday;
      }

      return TaskStatus.AlreadyWas;
    }
  }
}
