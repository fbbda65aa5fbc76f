/*
 * Lists the periods by which a repeated task moves forward.
 */
namespace Polenter.DesktopReminder.Data
{
    public enum RepeatInterval
    {
        Yearly,
        Monthly,
        Weekly,
        Daily
    }
}
