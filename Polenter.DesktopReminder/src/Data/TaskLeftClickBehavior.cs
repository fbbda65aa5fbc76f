/*
 * Lists the three left-click actions that can be stored on each task.
 */
namespace Polenter.DesktopReminder.Data
{
    public enum TaskLeftClickBehavior
    {
        ShowDetails,
        PostponeLikeIgnore,
        SetTaskAsDone
    }
}
