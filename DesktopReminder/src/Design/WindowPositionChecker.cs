using System.Drawing;
using System.Windows.Forms;

namespace Polenter.DesktopReminder.Design
{
    public class WindowPositionChecker
    {
        /// <summary>
        /// Keeps the form on a screen: a form that no screen shows is moved to the primary one,
        /// and a form larger than its screen is made to fit.
        /// </summary>
        public void CorrectFormPositionAndSize( Form form )
        {
            var workingArea = Screen.GetWorkingArea(form.Bounds);
            if (workingArea.IntersectsWith(form.Bounds) == false)
            {
                workingArea = Screen.PrimaryScreen.WorkingArea;
            }
            var size = new Size(System.Math.Min(form.Width, workingArea.Width), System.Math.Min(form.Height, workingArea.Height));
            var left = System.Math.Max(workingArea.Left, System.Math.Min(form.Left, workingArea.Right - size.Width));
            var top = System.Math.Max(workingArea.Top, System.Math.Min(form.Top, workingArea.Bottom - size.Height));
            form.Bounds = new Rectangle(new Point(left, top), size);
        }
    }
}
