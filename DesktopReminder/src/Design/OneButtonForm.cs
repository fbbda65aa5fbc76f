/*
 * Base form with one closeButton, which is the accept button and returns OK.
 */
using System.Windows.Forms;

#pragma warning disable 618

namespace Polenter.DesktopReminder.Design
{
    public partial class OneButtonForm : Form
    {
        public OneButtonForm()
        {
            InitializeComponent();
        }
    }
}
