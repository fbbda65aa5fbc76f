/*
 * Supplies the AM and PM designators used for time display, chosen by the user's TimeFormat
 * setting.
 */
using Polenter.DesktopReminder.Utilities;
using System.Globalization;

namespace Polenter.DesktopReminder.Design.Options
{
    public static class TimeFormatManager
    {
        /// <summary>
        /// Read from AppSettings on every access and never cached, so a changed setting applies to
        /// the next designator request.
        /// </summary>
        public static TimeFormat TimeFormat => AppSettings.TimeFormat;
        public static string GetAMDesignator()
        {
            // Windows and any unlisted value use the current culture's designator, Format12 uses
            // the invariant culture's, and Format24 returns an empty string so no suffix appears.
            switch (TimeFormat)
            {
                case TimeFormat.Windows:
                    return DateTimeFormatInfo.CurrentInfo.AMDesignator;
                case TimeFormat.Format12:
                    return DateTimeFormatInfo.InvariantInfo.AMDesignator; // The same as in en-US, WPF DateTimePicker resources
                case TimeFormat.Format24:
                    return ""; // Blank as in de-DE
                default:
                    return DateTimeFormatInfo.CurrentInfo.AMDesignator;
            }
        }

        public static string GetPMDesignator()
        {
            switch (TimeFormat)
            {
                case TimeFormat.Windows:
                    return DateTimeFormatInfo.CurrentInfo.PMDesignator;
                case TimeFormat.Format12:
                    return DateTimeFormatInfo.InvariantInfo.PMDesignator; // The same as in en-US, WPF DateTimePicker resources
                case TimeFormat.Format24:
                    return ""; // Blank as in de-DE
                default:
                    return DateTimeFormatInfo.CurrentInfo.PMDesignator;
            }
        }
    }
}
