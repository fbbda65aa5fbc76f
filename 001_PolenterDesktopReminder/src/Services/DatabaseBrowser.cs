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

        /// <summary>
        /// Opens a dialog to save the database.
        /// </summary>
        public string Save(string filename)
        {
            return Save(Resources.fileFilterDatabase, Resources.titleSaveDatabase, filename, DefaultExtension);
        }

        /// <summary>
        /// Opens a dialog to open the database.
        /// </summary>
        public string Open(string filename)
        {
            return Open(Resources.fileFilterDatabase, Resources.titleLoadDatabase, filename, DefaultExtension);
        }

        /// <summary>
        /// Only acts when the chosen file name ends in upper-case ".JSON"; the comparison is
        /// case-sensitive, so ".json" is left alone.
        /// </summary>
        private void HandleDatabaseUpgrades(FileDialog fileDialog)
        {
            if (fileDialog.FileName.EndsWith(".JSON"))
            {
                // The default extension is set to the old one
                // This will also trigger the renaming of the database files
                ReminderDatabaseFile.Extension = DefaultExtension;
            }
        }
    }
}
