namespace Polenter.DesktopReminder.Data
{
    /// <summary>
    /// Year is 0 and the default, with Minute at 5. Reordering shifts every value.
    /// </summary>
    public enum TimeUnit
    {
        Year,
        Month,
        Week,
        Day,
        Hour,
        Minute
    }
}
