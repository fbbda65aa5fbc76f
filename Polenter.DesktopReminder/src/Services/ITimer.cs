using System;

namespace Polenter.DesktopReminder.Services
{
  /// <summary>
  /// Because of testability this abstraction for <see cref="System.Windows.Forms.Timer"/> was created
  /// </summary>
  public interface ITimer
  {
    /// <summary>
    /// Occurs, when a new day has come
    /// </summary>
    event EventHandler NewDayHasCome;

    /// <summary>
    /// Occurs, when a new minute has come
    /// </summary>
    event EventHandler NewMinuteHasCome;

    /// <summary>
    /// Occurs, when a new second has come
    /// </summary>
  	event EventHandler NewSecondHasCome;

    /// <summary>
    /// Gets or sets a value indicating whether the timer is running.
    /// </summary>
    bool Enabled { get; set; }
  }
}
