using System;
using System.Windows.Forms;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Properties;

namespace Polenter.DesktopReminder.Services
{
    public partial class DatabaseBrowser
    {
        /// <summary>
        /// Given without a leading dot, as the file dialogs expect for a default extension.
        /// </summary>
        public const string DefaultExtension = "rem";

        private static string FileFilter
        {
            get { return Resources.DesktopReminderFiles + "|*." + DefaultExtension; }
        }

        /// <summary>
        /// Opens a dialog to save the database.
        /// </summary>
        public string Save(string filename)
        {
            return Save(FileFilter, Resources.EnterTheFilenameOfTheNewDatabase, filename, DefaultExtension);
        }

        /// <summary>
        /// Opens a dialog to open the database.
        /// </summary>
        public string Open(string filename)
        {
            return Open(FileFilter, Resources.EnterTheFilenameOfDatabaseToLoad, filename, DefaultExtension);
        }
    }
}
