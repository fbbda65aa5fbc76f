using System.Windows.Forms;

namespace Polenter.DesktopReminder.Design
{
    public class WindowPositionChecker
    {
        public void CorrectFormPositionAndSize( Form form )
        {
        }
    }
}
