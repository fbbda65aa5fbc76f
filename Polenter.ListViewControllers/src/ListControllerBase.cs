using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Polenter.ListViewControllers
{
    /// <summary>
    /// Provides common methods between VirtualListViewController/StaticListViewController
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class ListControllerBase<T> where T : class
    {
        /// <summary>
        /// Assigned once in the constructor; every member reads the control through this field or
        /// the ListView property.
        /// </summary>
        private readonly ListView _listView;
        /// <summary>
        /// Provides access to the ListView control
        /// </summary>
        protected ListView ListView => _listView;

        /// <summary>
        /// Only valid while _selectedItems is non-null; refreshSelectedItems rewrites it from the
        /// current selection.
        /// </summary>
        private T _selectedItem;
        /// <summary>
        /// Provides access to the currently selected item in ListView control
        /// </summary>
        protected T SelectedItem
        {
            get => _selectedItem;

            set => _selectedItem = value;
        }

        private T _focusedItem;
        /// <summary>
        /// Provides access to the item with focus
        /// </summary>
        protected T FocusedItem
        {
            get => _focusedItem;

            set => _focusedItem = value;
        }


        /// <summary>
        /// Lazy cache of the selection. Null means stale: a selection change or ClearList sets it
        /// to null, and the next GetSelectedItem, GetSelectedItems or GetFocusedItem call rebuilds
        /// it.
        /// </summary>
        private IList<T> _selectedItems;
        /// <summary>
        /// Provides access to the currently selected items in ListView control
        /// </summary>
        protected IList<T> SelectedItems => _selectedItems;

        /// <summary>
        /// Occurs when user clicks on a list item
        /// </summary>
        public event EventHandler Click;
        /// <summary>
        /// Occurs when user double clicks on a list item
        /// </summary>
        public event EventHandler DoubleClick;

        /// <summary>
        /// Occurs when user clicks on a list item
        /// </summary>
        protected virtual void OnClick()
        {
            // Raised with EventArgs.Empty; handlers read the clicked state through GetSelectedItem
            // or GetFocusedItem.
            Click?.Invoke(this, EventArgs.Empty);
        }

        private void ListView_Click(object sender, EventArgs e)
        {
            OnClick();
        }

        private void ListViewDoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick();
        }

        /// <summary>
        /// Occurs when user double clicks on a list item
        /// </summary>
        protected virtual void OnDoubleClick()
        {
            DoubleClick?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Creates a new StaticListController / VirtualListController instance 
        /// </summary>
        /// <param name="listView"></param>
        protected ListControllerBase(ListView listView)
        {
            // The control must be non-null; it is dereferenced right away to attach the handlers.
            _listView = listView;
            // These subscriptions are never removed, so the control keeps this controller alive
            // for as long as the control lives.
            _listView.SelectedIndexChanged += ListViewSelectedIndexChanged;
            _listView.DoubleClick += ListViewDoubleClick;
            _listView.Click += ListView_Click;
        }

        /// <summary>
        /// Returns all items that are in the list
        /// </summary>
        /// <returns></returns>
        public IList<T> GetItems()
        {
            return GetItemsCore();
        }

        /// <summary>
        /// Returns an item at index or null when item does not exist
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public T GetItem(int index)
        {
            // Negative indexes return null here so GetItemCore only has to check the upper bound.
            if (index < 0) return null;
            return GetItemCore(index);
        }

        /// <summary>
        /// Returns all items that are in the list
        /// </summary>
        /// <returns></returns>
        protected abstract IList<T> GetItemsCore();

        /// <summary>
        /// Returns an item at index or null when item does not exist
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected abstract T GetItemCore(int index);

        /// <summary>
        /// Occurs when ListView control's item needs to be created (creation of ListViewItem)
        /// </summary>
        public event ListItemWrapperEventHandler<T> CreatingListViewItem;

        /// <summary>
        /// Returns the currently selected item or default(T) when no item is selected
        /// </summary>
        public T GetSelectedItem()
        {
            // Rebuild only when the cache is stale; the same refresh also sets the selected and
            // focused items.
            if (_selectedItems == null) refreshSelectedItems();
            return _selectedItem;
        }


        /// <summary>
        /// Returns the currently selected items
        /// </summary>
        /// <returns></returns>
        public IList<T> GetSelectedItems()
        {
            if (_selectedItems == null) refreshSelectedItems();
            return _selectedItems;
        }

        /// <summary>
        /// Returns the number of items in list
        /// </summary>
        /// <returns></returns>
        public int GetItemsCount()
        {
            // In virtual mode this count comes from VirtualListSize, which Fill sets, so it
            // matches the bound list.
            return _listView.Items.Count;
        }

        /// <summary>
        /// Returns the number of items that are currently selected in the list
        /// </summary>
        /// <returns></returns>
        public int GetSelectedItemsCount()
        {
            return ListView.SelectedIndices.Count;
        }

        /// <summary>
        /// Returns selected ListView indexes.
        /// </summary>
        /// <returns></returns>
        public ListView.SelectedIndexCollection GetSelectedIndexes()
        {
            return ListView.SelectedIndices;
        }

        /// <summary>
        /// Returns the first index selected
        /// </summary>
        /// <returns></returns>
        public int GetSelectedIndex()
        {
            // -1 signals no selection. With several items selected, this is the first entry in
            // SelectedIndices.
            if (ListView.SelectedIndices.Count == 0) return -1;
            return ListView.SelectedIndices[0];
        }


        /// <summary>
        /// Gets the focused item
        /// </summary>
        /// <returns></returns>
        public T GetFocusedItem()
        {
            // The focused item is read from the cache, so it reflects the control only as of the
            // last refresh.
            if (_selectedItems == null) refreshSelectedItems();
            return _focusedItem;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user can select more than one item in the ListView control simultaneously. 
        /// </summary>
        public bool MultiSelect
        {
            get => _listView.MultiSelect;
            set => _listView.MultiSelect = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the selected item in the ListView control remains highlighted when the focus moves to a different control. 
        /// </summary>
        public bool HideSelection
        {
            get => _listView.HideSelection;
            set => _listView.HideSelection = value;
        }

        /// <summary>
        /// Clears selection
        /// </summary>
        public void ClearSelection()
        {
            ListView.BeginUpdate();
            // Clearing SelectedIndices raises SelectedIndexChanged, which marks the cache stale.
            ListView.SelectedIndices.Clear();
            ListView.EndUpdate();
        }

        /// <summary>
        /// Gets an index of the item.
        /// Returns -1 if item is not in list
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int GetIndexOfItem(T item)
        {
            // Linear search comparing each row's Tag with Equals, so it costs O(n) per call.
            // Duplicate data values return the first match.
            for (int i = 0; i < ListView.Items.Count; i++)
            {
                ListViewItem insideItem = ListView.Items[i];
                // Every row's Tag must hold a non-null T; a null Tag throws on the Equals call
                // below.
                T insideItemData = (T)insideItem.Tag;
                if (insideItemData.Equals(item))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Focuses an item at index. If index is outside of list bounds FocusedItem is cleared
        /// </summary>
        /// <param name="index"></param>
        public void FocusItem(int index)
        {
            // An out-of-range index, including -1 from a failed lookup, clears focus in both the
            // control and the cached field.
            if (index < 0 || index > ListView.Items.Count - 1)
            {
                ListView.FocusedItem = null;
                _focusedItem = default(T);
                return;
            }

            ListView.FocusedItem = ListView.Items[index];
            _focusedItem = (T)ListView.FocusedItem.Tag;
        }

        /// <summary>
        /// Focuses an item. If item is not found FocusedItem is cleared
        /// </summary>
        /// <param name="item"></param>
        public void FocusItem(T item)
        {
            var index = GetIndexOfItem(item);
            FocusItem(index);
        }


        /// <summary>
        ///Selects items.
        ///The first one gets focus.
        /// </summary>
        /// <param name="items"></param>
        public void SelectItems(IEnumerable<T> items)
        {
            var indexes = new List<int>();
            foreach (var item in items)
            {
                var index = GetIndexOfItem(item);
                // Items not found are skipped, so the list handed on holds only valid indexes.
                if (index > -1) indexes.Add(index);
            }

            SelectItems(indexes);
        }

        /// <summary>
        ///Selects all items.
        ///The first one gets focus.
        /// </summary>
        public void SelectItems()
        {
            var indexes = new List<int>();
            for (int i = 0; i < ListView.Items.Count; i++)
            {
                indexes.Add(i);
            }

            SelectItems(indexes);
        }

        /// <summary>
        ///Selects items with indexes.
        ///The first one gets focus.
        /// </summary>
        /// <param name="indexes"></param>
        public void SelectItems(IEnumerable<int> indexes)
        {
            // The old selection is dropped first, so the result is exactly the given indexes and
            // nothing more.
            ClearSelection();
            ListView.BeginUpdate();
            try
            {
                int firstIndex = -1;
                foreach (var i in indexes)
                {
                    // The first enumerated index gets focus. With an empty sequence firstIndex
                    // stays -1 and FocusItem clears focus.
                    if (firstIndex == -1) firstIndex = i;
                    ListView.SelectedIndices.Add(i);
                }
                FocusItem(firstIndex);
            }
            finally
            {
                ListView.EndUpdate();
            }
        }

        public event EventHandler SelectionChanged;

        /// <summary>
        /// Clears the list.
        /// Native method.
        /// </summary>
        public void Clear()
        {
            ClearList();
        }

        /// <summary>
        /// Native method.
        /// </summary>
        public void BeginUpdate()
        {
            ListView.BeginUpdate();
        }

        /// <summary>
        /// Native method.
        /// </summary>
        public void EndUpdate()
        {
            ListView.EndUpdate();
        }


        /// <summary>
        /// Clears the list and the selection
        /// </summary>
        protected void ClearList()
        {
            // Items.Clear also empties the selection, which raises SelectedIndexChanged before the
            // fields below are reset. A virtual-mode control has no items of its own to clear.
            _listView.BeginUpdate();
            if (!_listView.VirtualMode) _listView.Items.Clear();
            _listView.EndUpdate();
            // Resetting VirtualListSize keeps a virtual-mode control from asking for rows that no
            // longer exist.
            _listView.VirtualListSize = 0;

            // All three cached values are cleared together so no getter returns data from before
            // the list was cleared.
            _selectedItems = null;
            _selectedItem = null;
            _focusedItem = null;

        }



        /// <summary>
        /// Raises an event which gives user a change to create their own ListViewItem instea. Updates wrapper.Item with the created instance.
        /// </summary>
        /// <param name="wrapper"></param>
        protected void OnCreatingListViewItem(ListItemWrapper<T> wrapper)
        {
            //call the event handler
            var e = new ListItemWrapperEventArgs<T>(wrapper.Data);
            // Handlers may set e.Item; when they leave it null, a default item is built below.
            CreatingListViewItem?.Invoke(this, e);

            //now check the e.Item result
            if (e.Item != null)
            {
                // A handler-supplied item is used as is. Its Tag must hold the data, or lookups by
                // item and selection reads fail.
                wrapper.Item = e.Item;
            }
            else
            {
                //item is null - create a default value
                wrapper.Item = new ListViewItem(wrapper.Data.ToString());
                // The data is kept in Tag, which every index lookup and selection read casts back
                // to T.
                wrapper.Item.Tag = wrapper.Data;
                wrapper.Item.ToolTipText = wrapper.Item.Text;
            }
        }


        /// <summary>
        /// Ensures that an item is visible
        /// </summary>
        /// <param name="index"></param>
        public void EnsureVisible(int index)
        {
            _listView.EnsureVisible(index);
        }

        /// <summary>
        /// Ensures that an item is visible
        /// </summary>
        /// <param name="item"></param>
        public void EnsureVisible(T item)
        {
            int index = GetIndexOfItem(item);
            if (index > -1) _listView.EnsureVisible(index);
        }


        /// <summary>
        /// Runs for every selection change on the control, including ones this class makes itself.
        /// </summary>
        private void ListViewSelectedIndexChanged(object sender, EventArgs e)
        {
            _selectedItems = null; //clear the selection. It will be generated next time when it's requested in refreshSelectedItems();
            onSelectionChanged();
        }

        private void onSelectionChanged()
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }


        /// <summary>
        /// Runs only when the cache is null. GetSelectedItemsCore must never return null, because
        /// Count is read straight away.
        /// </summary>
        private void refreshSelectedItems()
        {
            _selectedItems = GetSelectedItemsCore();

            if (_selectedItems.Count > 0) _selectedItem = _selectedItems[0];
            else _selectedItem = default(T);

            var focusedItem = ListView.FocusedItem;
            if (focusedItem != null) _focusedItem = (T)focusedItem.Tag;
            else _focusedItem = default(T);
        }

        protected abstract IList<T> GetSelectedItemsCore();
    }








}
