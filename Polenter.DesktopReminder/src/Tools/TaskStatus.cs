namespace Polenter.DesktopReminder.Tools
{
  /// <summary>
  /// Describes the current status of task
  /// </summary>
  public enum TaskStatus
  {
    /// <summary>
    /// Ordered from the furthest start to a start already past.
    /// </summary>
    NotUrgent ,
    Urgent, 
    IsToday, 
    AlreadyWas
  }
}
