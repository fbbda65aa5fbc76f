using System.Windows.Forms;

namespace Polenter.DesktopReminder.Services
{
    public partial class DatabaseBrowser
    {
        /// <summary>
        /// Shows the save dialog; returns the chosen file name or null.
        /// </summary>
        protected virtual string Save(string filter, string title, string filename, string extension)
        {
            using (var dialog = new SaveFileDialog())
            {
                return ShowDialog(dialog, filter, title, filename, extension);
            }
        }

        /// <summary>
        /// Shows the open dialog; returns the chosen file name or null.
        /// </summary>
        protected virtual string Open(string filter, string title, string filename, string extension)
        {
            using (var dialog = new OpenFileDialog())
            {
                return ShowDialog(dialog, filter, title, filename, extension);
            }
        }

        private static string ShowDialog(FileDialog dialog, string filter, string title, string filename, string extension)
        {
            dialog.Filter = filter;
            dialog.Title = title;
            dialog.FileName = filename;
            dialog.DefaultExt = extension;
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
        }
    }
}
