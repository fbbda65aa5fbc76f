using System;

namespace Polenter.DesktopReminder.Services.Core
{
  /// <summary>
  /// Provides time from <see cref="DateTime.Now" />
  /// </summary>
  public class SystemTimeProvider : ITimeProvider
  {
    /// <summary>
    /// Returns the time as read from <see cref="DateTime.Now"/> 
    /// </summary>
    public DateTime GetCurrentTime()
    {
      return DateTime.Now;
    }

    /// <summary>
    /// Returns the date only with time set to 0:00:00
    /// </summary>
    public DateTime GetToday()
    {
      // DateTime.Now is read once so year, month and day come from one instant and cannot straddle
      // midnight.
      var now = DateTime.Now;
      // The result keeps Unspecified kind, not Local.
      return new DateTime(now.Year, now.Month,now.Day);
    }
  }
}
