using System.Collections.Generic;
using System.Windows.Forms;
namespace Polenter.ListViewControllers
{
    public class VirtualListController<T> : ListControllerBase<T> where T : class
    {


        /// <summary>
        /// Holds a reference to the caller's list, not a copy; rows are built on demand from this
        /// list.
        /// </summary>
        private IList<T> _items;
        /// <summary>
        /// Initilizes a new instance
        /// </summary>
        /// <param name="listView"></param>
        public VirtualListController(ListView listView) : base(listView)
        {
            // In virtual mode the control asks for each row as it needs it; without this handler
            // nothing can be shown.
            ListView.RetrieveVirtualItem += ListViewRetrieveVirtualItem;
        }

        /// <summary>
        /// Clears the list and fills it with new items
        /// </summary>
        /// <param name="items"></param>
        public void Fill(IList<T> items)
        {
            // The list is cleared first so no row from the previous list is requested while sizes
            // differ.
            ClearList();
            _items = items;
            // Throws if items is null. If the caller later changes the list's length,
            // VirtualListSize must be set again to match.
            ListView.VirtualListSize = _items.Count;
        }

        private void ListViewRetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // Each row is built fresh, so CreatingListViewItem fires every time the control
            // requests a row.
            var data = _items[e.ItemIndex];
            var item = new ListItemWrapper<T>() { Data = data };
            OnCreatingListViewItem(item);
            e.Item = item.Item;
        }

        /// <summary>
        /// Returns all items that are in the list
        /// </summary>
        /// <returns></returns>
        protected override IList<T> GetItemsCore()
        {
            // Lazily creates an empty list so callers never get null before the first Fill.
            if (_items == null) _items = new List<T>();
            return _items;
        }

        /// <summary>
        /// Returns an item at index or null when item does not exist
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override T GetItemCore(int index)
        {
            if (_items == null) return null;
            if (index >= _items.Count) return null;
            return _items[index];
        }

        protected override IList<T> GetSelectedItemsCore()
        {
            var selectedItems = new List<T>();
            foreach (var i in ListView.SelectedIndices)
            {
                // Assumes the selected indexes are still valid in _items, which holds while
                // VirtualListSize equals its count.
                selectedItems.Add(_items[(int)i]);
            }
            return selectedItems;
        }
    }








}
