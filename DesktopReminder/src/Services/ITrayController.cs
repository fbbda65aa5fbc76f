/*
 * Hides the main window to the tray, shows it again, or exits.
 */
namespace Polenter.DesktopReminder.Services
{
    public interface ITrayController
    {
        void MinimizeToTray();
        void Show();
        void Exit();
    }
}
