/*
 * Shows the UpdateManager's reports to the user. Its methods are called from a background thread,
 * so each one uses Control.Invoke to run its dialog on the owner form's UI thread. Invoke blocks
 * until the dialog closes, so AskForUpdate can return the Yes/No answer to the checking thread.
 */
using System;
using System.Windows.Forms;
using Polenter.AutoUpdate;
using Polenter.DesktopReminder.Common;

namespace Polenter.DesktopReminder.Design.Updates
{
    /// <summary>
    /// Shows the reports of the update manager on the thread of the owner form.
    /// </summary>
    public class InvokeWindowsFormsUserInterface : IUserInterface
    {
        private const string Caption = "DesktopReminder - Update";
        private readonly Form _ownerForm;

        public InvokeWindowsFormsUserInterface(Form ownerForm)
        {
            _ownerForm = ownerForm;
        }

        public bool AskForUpdate(UpdateInfo info)
        {
            // Builds the title, a blank line, the description, another blank line, and then the
            // install question.
            var text = string.Format("{0}{1}{1}{2}{1}{1}Install version {3} now?", info.Title, Environment.NewLine, info.Description, info.Version);
            // Invoke returns object, so the result is cast back to DialogResult.
            return (DialogResult)_ownerForm.Invoke(new Func<DialogResult>(() =>
                MessageBox.Show(_ownerForm, text, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))) == DialogResult.Yes;
        }

        public void ShowNoUpdate()
        {
            _ownerForm.Invoke(new Action(() =>
                MessageBox.Show(_ownerForm, "There is no newer version.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Information)));
        }

        public void ShowError(Exception error)
        {
            _ownerForm.Invoke(new Action(() => new ErrorBroadcast("The update failed.", Caption, error).Show()));
        }
    }
}
