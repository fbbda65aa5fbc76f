namespace Polenter.DesktopReminder.Design
{
    /// <summary>
    /// A part of a form that writes its values to the model.
    /// </summary>
    public interface IUIUpdateable
    {
        void UpdateModelFromUI();
    }
}
