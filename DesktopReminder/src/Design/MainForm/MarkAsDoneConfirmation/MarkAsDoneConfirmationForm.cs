/*
 * A confirmation dialog built on TwoButtonsForm: pressing closeButton closes it, and on closing a
 * ticked check box turns on AlwaysGrantMarkingAsDone.
 */
using System;
using System.Windows.Forms;
using Polenter.DesktopReminder.Properties;

#pragma warning disable 618

namespace Polenter.DesktopReminder.Design.MainForm.MarkAsDoneConfirmation
{
    public partial class MarkAsDoneConfirmationForm : TwoButtonsForm
    {
        public MarkAsDoneConfirmationForm()
        {
            InitializeComponent();

            closeButton.MouseDown += closeButton_MouseDown;
        }

        private void closeButton_MouseDown(object sender, EventArgs e)
        {
            Close();
        }

        private void MarkAsDoneConfirmationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // An unticked box leaves the setting unchanged; it is never set back to false here.
            if (doNotShowMessageCheckBox.Checked)
                Settings.Default.AlwaysGrantMarkingAsDone = true;
        }
    }
}
