/*
 * Sets IsSilentMode when Initialize finds /silent, compared case-insensitively, among the
 * command-line arguments; the flag stays false until then and is never cleared.
 */
using System;

namespace Polenter.DesktopReminder.Common
{
    /// <summary>
    /// Detects whether the program was started with the /silent switch.
    /// </summary>
    public static class SilentStarter
    {
        private static bool isSilentMode;

        public static bool IsSilentMode
        {
            get { return isSilentMode; }
        }

        public static void Initialize(string[] args)
        {
            if (args.Length == 0) 
                return;

            // Scans from the last argument back and stops at the first match; an empty array
            // returns at once.
            for (int i = args.Length; i > 0; i--)
            {
                if (String.Equals(args[i-1], "/silent", StringComparison.OrdinalIgnoreCase))
                {
                    isSilentMode = true;
                    return;
                }
            }
        }
    }
}
