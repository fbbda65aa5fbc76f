/*
 * Constructing an instance copies the user's update preference into the update library's static
 * UpdateAction setting.
 */
using Polenter.AutoUpdateLibrary;
using Polenter.DesktopReminder.Utilities;

namespace Polenter.DesktopReminder.Design.Options
{
    public class UpdateManager
    {
        public UpdateManager()
        {
            // Install maps to Update and Download maps to CopyToLocation; any other value leaves
            // the library's setting unchanged.
            switch (AppSettings.UpdateAction)
            {
                case UpdateActions.Install:
                    AutoUpdateLib.UpdateAction = UpdateActionEnum.Update;
                    break;
                case UpdateActions.Download:
                    AutoUpdateLib.UpdateAction = UpdateActionEnum.CopyToLocation;
                    break;
            }
        }
    }
}
