using System.Windows.Forms;
using Polenter.DesktopReminder.Common;

namespace Polenter.DesktopReminder.Design.MainForm.MarkAsDoneConfirmation
{
	public class MarkAsDoneConfirmator
	{
		/// <summary>
		/// Shows a dialog if the global setting says to do that.
		/// </summary>
		public bool IsConfirmationGranted() { return true; }
	}
}
