using System;
using System.Windows.Forms;

namespace Polenter.DesktopReminder.Design
{
    /// <summary>
    /// A group of controls that writes its values to the model through its UpdatingModel handler.
    /// </summary>
    public class UpdateableGroupBox : GroupBox, IUIUpdateable
    {
        public event EventHandler UpdatingModel;

        public void UpdateModelFromUI()
        {
            EventHandler handler = UpdatingModel;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
