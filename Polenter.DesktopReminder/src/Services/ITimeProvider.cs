using System;

namespace Polenter.DesktopReminder.Services
{
  /// <summary>
  /// Abstraction for providing current time. Intended to be used for testing purposes with DateTime.
  /// </summary>
  public interface ITimeProvider
  {
    /// <summary>
    /// Returns the current date and time.
    /// </summary>
    DateTime GetCurrentTime();

    /// <summary>
    /// Returns current date time with normalized time (00:00:00). This means days, months and years are that of today but hours, minutes and seconds have the value 0
    /// </summary>
    DateTime GetToday();
  }
}
