/*
 * Chooses whether monthly and yearly repeats keep the day number or the weekday position.
 */
namespace Polenter.DesktopReminder.Data
{
    public enum RepeatMode
    {
        Absolute,
        Relative
    }
}
