/*
 * Shows a stored exception to the user as a modal error message box with a single OK button.
 */
using System;
using System.Windows.Forms;


namespace Polenter.DesktopReminder.Common
{
	public class ErrorBroadcast
	{
		private readonly string _messageHeader;
		private readonly string _caption;
		private readonly Exception _error;


		public ErrorBroadcast(string messageHeader, string caption, Exception error)
		{
			_messageHeader = messageHeader;
			_caption = caption;
			_error = error;
		}

		public void Show()
		{
			// The header and the exception's message are joined by two spaces, and the exception's
			// full type name follows on a new line.
			String message = _messageHeader + "  " + _error.Message + "  " +
				System.Environment.NewLine + _error.GetType().FullName;

			MessageBox.Show(message, _caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

	}
}
