/*
 * Forwards tray actions to the main form held in the options: double-clicking the notify icon or
 * calling Show restores it, and MinimizeToTray and Exit call the matching form methods.
 */
using System;
using System.Windows.Forms;

namespace Polenter.DesktopReminder.Services.Core
{
    public class TrayController : ITrayController
    {
        private readonly TrayControllerOptions _options;

        public TrayController(TrayControllerOptions options)
        {
            _options = options;

            // No handler is attached without options or an icon; the other methods still read
            // MainForm.
            if (_options != null && _options.NotifyIcon != null)
                _options.NotifyIcon.DoubleClick += NotifyIcon_DoubleClick;
        }

        private void NotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            _options.MainForm.ShowFromTray();
        }

        public void MinimizeToTray()
        {
            _options.MainForm.MinimizeToTray();
        }

        public void Show()
        {
            _options.MainForm.ShowFromTray();
        }

        public void Exit()
        {
            _options.MainForm.Exit();
        }
    }
}
