using System.Collections.Generic;
using System.Windows.Forms;
namespace Polenter.ListViewControllers
{
    public class StaticListController<T> : ListControllerBase<T> where T : class
    {

        /// <summary>
        /// Forces non-virtual mode, because rows here live in ListView.Items.
        /// </summary>
        public StaticListController(ListView listView) : base(listView)
        {
            //Virtual mode ofcourse IS NOT supported. We are expecting a non-Virtual listview control
            base.ListView.VirtualMode = false;
        }

        protected override IList<T> GetItemsCore()
        {
            var items = new List<T>();
            foreach (ListViewItem i in ListView.Items)
            {
                var item = (T)i.Tag;
                items.Add(item);
            }
            return items;
        }

        protected override T GetItemCore(int index)
        {
            // The base class already rejects negative indexes, so only the upper bound is checked.
            if (index >= ListView.Items.Count) return null;
            return (T)(ListView.Items[index].Tag);
        }


        /// <summary>
        /// Adds an item to the list. 
        /// Native method.
        /// </summary>
        /// <param name="item"></param>
        public void AddItem(T item)
        {
            // The wrapper returns either the handler's item or a default item whose Tag holds the
            // data.
            var itemWrapper = new ListItemWrapper<T>();
            itemWrapper.Data = item;
            //initializes Item property with new ListViewItem instance
            OnCreatingListViewItem(itemWrapper);
            //Item property should never be null
            ListView.Items.Add(itemWrapper.Item);
        }
        /// <summary>
        /// Adds mutiple items to the list. 
        /// Native method.
        /// </summary>
        /// <param name="items"></param>
        public void AddItems(IEnumerable<T> items)
        {
            //Note: in this version only simple implementation
            foreach (var item in items)
            {
                AddItem(item);
            }
        }

        /// <summary>
        /// Updates an item in the list. 
        /// </summary>
        /// <param name="item"></param>
        public void UpdateItem(T item)
        {
            // Replaces only the first row whose data equals item; if none matches, nothing
            // happens.
            var index = GetIndexOfItem(item);
            if (index > -1) UpdateItemAt(index, item);
        }

        /// <summary>
        /// Updates an item at specified position. 
        /// </summary>
        /// <param name="item"></param>
        public void UpdateItemAt(int index, T item)
        {
            //initializes Item property with new ListViewItem instance
            var itemWrapper = new ListItemWrapper<T>();
            itemWrapper.Data = item;
            OnCreatingListViewItem(itemWrapper);

            //replace item at index
            //Item property should never be null
            ListView.Items[index] = itemWrapper.Item;
        }

        /// <summary>
        /// Removes an item from the list. 
        /// </summary>
        /// <param name="item"></param>
        public void RemoveItem(T item)
        {
            // Only the first match by Equals is removed.
            int index = GetIndexOfItem(item);
            if (index > -1) RemoveItemAt(index);
        }

        /// <summary>
        /// Removes an item from the list. 
        /// </summary>
        /// <param name="index"></param>
        public void RemoveItemAt(int index)
        {
            // GetItem returns null for an out-of-range index, which makes this a no-op rather than
            // an exception.
            var item = GetItem(index);
            if (item != null)
            {
                //FocusedItem object was removed, so it won't even exist in the list '
                if (FocusedItem == item) FocusedItem = null;

                //well it can be wrong because the same item can be somewhere else. No exception.
                ListView.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Clears the list and fills it with new items
        /// </summary>
        /// <param name="items"></param>
        public void Fill(IList<T> items)
        {
            // BeginUpdate wraps the loop so the control repaints once for all the added rows.
            ClearList();
            ListView.BeginUpdate();
            try
            {
                foreach (T item in items)
                {
                    AddItem(item);
                }
            }
            finally
            {
                ListView.EndUpdate();
            }
        }

        /// <summary>
        /// Changes selected items to non-selected.
        /// Non-selected items become selected.
        /// </summary>
        public void InvertSelection()
        {
            ListView.BeginUpdate();
            try
            {
                // SelectedIndices collection cannot be used
                // we need to iterate through the all items and invert the selection

                foreach (ListViewItem item in ListView.Items)
                {
                    // Toggling each row raises selection change events; the cache is marked stale
                    // each time.
                    item.Selected = !item.Selected;
                }
            }
            finally
            {
                ListView.EndUpdate();
            }
        }


        /// <summary>
        /// Gets or sets the item of the ListView that is displayed at the top (Native method)
        /// </summary>
        public T TopItem
        {
            get => getTopItem();
            set => SetTopItem(value);
        }

        /// <summary>
        /// Sets top item
        /// </summary>
        /// <param name="value"></param>
        public void SetTopItem(T value)
        {
            // With an empty list there is no row to show at the top, so nothing changes.
            if (ListView.Items.Count == 0) return;

            var index = GetIndexOfItem(value);
            SetTopItem(index);
        }

        /// <summary>
        /// Sets top item
        /// </summary>
        /// <param name="index"></param>
        public void SetTopItem(int index)
        {
            // An unknown item yields -1 from the lookup and is ignored here.
            if (index < 0 || index > ListView.Items.Count - 1) return;
            ListView.TopItem = ListView.Items[index];
        }

        private T getTopItem()
        {
            if (ListView.Items.Count == 0) return null;
            var item = ListView.TopItem;
            // TopItem can be null in some views even when the list has items.
            return item == null ? null : (T)item.Tag;
        }

        protected override IList<T> GetSelectedItemsCore()
        {
            var selectedItems = new List<T>();
            foreach (ListViewItem i in ListView.SelectedItems)
            {
                var item = (T)i.Tag;
                selectedItems.Add(item);
            }
            return selectedItems;
        }
    }
}
