namespace Polenter.ListViewControllers
{
    /// <summary>
    /// Represents a wrapper for ListView items
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ListItemWrapper<T>
    {
        /// <summary>
        /// Set by the controller before CreatingListViewItem is raised.
        /// </summary>
        public T Data { get; set; }
        /// <summary>
        /// Null until OnCreatingListViewItem fills it in.
        /// </summary>
        public System.Windows.Forms.ListViewItem Item { get; set; }
    }
}
