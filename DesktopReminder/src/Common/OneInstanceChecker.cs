using System.Threading;

namespace Polenter.DesktopReminder.Common
{
    /// <summary>
    /// Holds the lock that keeps a second instance of the program from running.
    /// </summary>
    public static class OneInstanceChecker
    {
        private static Mutex mutex;

        /// <summary>
        /// Frees the single-instance lock if it is held.
        /// </summary>
        public static void Release()
        {
            if (mutex == null)
                return;
            mutex.ReleaseMutex();
            mutex.Close();
            mutex = null;
        }
    }
}
