using System.Windows.Forms;
using Polenter.DesktopReminder.Common;
using Polenter.DesktopReminder.Properties;

namespace Polenter.DesktopReminder.Design.MainForm.MarkAsDoneConfirmation
{
	public class MarkAsDoneConfirmator
	{
		/// <summary>
		/// Shows a dialog if the global setting says to do that.
		/// </summary>
		public bool IsConfirmationGranted()
		{
			if (Settings.Default.AlwaysGrantMarkingAsDone)
				return true;
			using (var form = new MarkAsDoneConfirmationForm())
			{
				return form.ShowDialog() == DialogResult.OK;
			}
		}
	}
}
