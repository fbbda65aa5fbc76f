/*
 * Exercises StaticListController and VirtualListController on a real ListView in a shown form,
 * without the main form. The static test builds every row through a CreatingListViewItem handler,
 * then checks selection, focus, updating, removal and the top row, including when the view is
 * scrolled sideways. The virtual test fills a thousand items and checks that rows are built only
 * when asked for, that selection works by index, and that refilling clears the selection.
 */
using System.Linq;
using System.Windows.Forms;
using Polenter.ListViewControllers;
using Xunit;

namespace DesktopReminder.Tests
{
    public class ListControllerTests
    {
        /// <summary>
        /// The virtual test expects a row text equal to ToString, because its handler only counts
        /// and builds no item.
        /// </summary>
        private class Item
        {
            public string Name;
            public override string ToString() { return Name; }
        }

        /// <summary>
        /// Both controllers get a details view with one column and multi-select, so two rows can be
        /// selected, and the form is shown before use.
        /// </summary>
        private static ListView ShownListView(Form form)
        {
            var listView = new ListView { Dock = DockStyle.Fill, View = View.Details, MultiSelect = true };
            listView.Columns.Add("Name", 100);
            form.Controls.Add(listView);
            form.Show();
            return listView;
        }

        [Fact]
        public void AStaticListIsFilledSelectedUpdatedAndRemovedFrom()
        {
            var items = Enumerable.Range(0, 30).Select(i => new Item { Name = "item " + i }).ToList();
            using (var form = new Form())
            {
                var listView = ShownListView(form);
                var controller = new StaticListController<Item>(listView);
                // The handler upper-cases the name and tags the row with its data, so the row text
                // shows that this handler built the row.
                controller.CreatingListViewItem += (s, e) => e.Item = new ListViewItem(e.Data.Name.ToUpper()) { Tag = e.Data };

                controller.Fill(items);
                Assert.Equal(items, controller.GetItems());
                Assert.Equal("ITEM 3", listView.Items[3].Text);

                // After selecting two items, the first one is both the selected item and the
                // focused item.
                controller.SelectItems(new[] { items[5], items[7] });
                Assert.Equal(new[] { items[5], items[7] }, controller.GetSelectedItems());
                Assert.Same(items[5], controller.GetSelectedItem());
                Assert.Same(items[5], controller.GetFocusedItem());

                // UpdateItem rebuilds the row from the changed data, so "changed" shows as
                // "CHANGED".
                items[3].Name = "changed";
                controller.UpdateItem(items[3]);
                Assert.Equal("CHANGED", listView.Items[3].Text);

                // Removing an item that is not in the list is ignored. Thirty items less one
                // leaves 29, and the removed item's index becomes -1.
                controller.RemoveItem(items[4]);
                controller.RemoveItem(new Item());
                Assert.Equal(29, controller.GetItemsCount());
                Assert.Equal(-1, controller.GetIndexOfItem(items[4]));

                Assert.Same(items[0], controller.TopItem);
                // Setting TopItem to an item that is not in the list leaves the top row unchanged.
                controller.TopItem = new Item();
                Assert.Same(items[0], controller.TopItem);

                // Scrolled sideways, no row starts in view and the list has no top row.
                listView.Columns[0].Width = 1000;
                UI.Get<ScrollBar>(listView, "h_scroll").Value = 100;
                Assert.Null(controller.TopItem);
            }
        }

        [Fact]
        public void AVirtualListBuildsItsRowsOnDemand()
        {
            var items = Enumerable.Range(0, 1000).Select(i => new Item { Name = "item " + i }).ToList();
            using (var form = new Form())
            {
                var listView = ShownListView(form);
                // VirtualMode is turned on before the controller is built over the list.
                listView.VirtualMode = true;
                var controller = new VirtualListController<Item>(listView);
                var created = 0;
                // The handler only counts calls, so a count above zero after row 500 is read shows
                // that rows are requested on demand.
                controller.CreatingListViewItem += (s, e) => created++;

                controller.Fill(items);
                Assert.Equal(1000, controller.GetItemsCount());
                Assert.Same(items[999], controller.GetItem(999));
                // Index 1000 is one past the last item and yields null rather than an exception.
                Assert.Null(controller.GetItem(1000));
                Assert.Equal("item 500", listView.Items[500].Text);
                Assert.True(created > 0);

                // The virtual controller selects by index, not by item.
                controller.SelectItems(new[] { 2, 4 });
                Assert.Equal(new[] { items[2], items[4] }, controller.GetSelectedItems());

                // Refilling with three items drops the earlier selection of rows 2 and 4.
                controller.Fill(items.Take(3).ToList());
                Assert.Equal(3, controller.GetItemsCount());
                Assert.Empty(controller.GetSelectedItems());
            }
        }
    }
}
