/*
 * Flags naming weekdays; each day is its own bit, from 2 up to 128, so days combine.
 */
using System;

namespace Polenter.DesktopReminder.Data
{
    [Flags]
    public enum DaysOfWeek
    {
        Sunday = 2,
        Monday = 4,
        Tuesday = 8,
        Wednesday = 16,
        Thursday = 32,
        Friday = 64,
        Saturday = 128
    }
}
