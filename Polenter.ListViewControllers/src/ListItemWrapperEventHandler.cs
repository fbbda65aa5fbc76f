namespace Polenter.ListViewControllers
{
    /// <summary>
    /// Represents the method that will handle the ListViewItemWrapper.CreatingListViewItem event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <typeparam name="T"></typeparam>
    public delegate void ListItemWrapperEventHandler<T>(object sender, ListItemWrapperEventArgs<T> e);
}
