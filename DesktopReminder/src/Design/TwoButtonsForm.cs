using System.Windows.Forms;

#pragma warning disable 618

namespace Polenter.DesktopReminder.Design
{
    public partial class TwoButtonsForm : OneButtonForm
    {
        /// <summary>
        /// Base for OK/Cancel dialogs; okButton returns DialogResult.OK, cancelButton
        /// DialogResult.Cancel. The close button of the base form is hidden.
        /// </summary>
        public TwoButtonsForm()
        {
            InitializeComponent();
        }
    }
}
