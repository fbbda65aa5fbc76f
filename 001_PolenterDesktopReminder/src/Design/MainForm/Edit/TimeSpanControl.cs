using System.ComponentModel;
using System.Windows.Forms;
using Polenter.DesktopReminder.Data;

namespace Polenter.DesktopReminder.Design.MainForm.Edit
{
    public partial class TimeSpanControl : UserControl
    {
        /// <summary>
        /// Hidden from the property grid because the value is read from and written to the child
        /// controls, not kept in a field.
        /// </summary>
        [Browsable(false)]
        public TimeOptions TimeOptions
        {
            get { return GetTimeOptions(); }
            set { SetTimeOptions(value); }
        }
    }
}
