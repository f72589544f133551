/*
 * Checks that changes made through ObservableListView.Items raise ItemAdded, ItemRemoved and
 * ItemCleared, in order, while the collection still changes as normal.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using uPodcast.View;
using Xunit;

namespace uPodcast.Tests
{
    public class ObservableListViewTests
    {
        [Fact]
        public void ItemsAddRemoveAndClearRaiseTheirEvents()
        {
            var list = new ObservableListView();
            var seen = new List<string>();
            list.ItemAdded += item => seen.Add("added " + item.Text);
            list.ItemRemoved += item => seen.Add("removed " + item.Text);
            list.ItemCleared += () => seen.Add("cleared");
            var first = new ListViewItem("a");

            list.Items.Add(first);
            list.Items.Add(new ListViewItem("b"));
            list.Items.Remove(first);
            // The remove took effect, leaving "b" in the list before Clear.
            Assert.Single(list.Items);
            list.Items.Clear();

            // Clear raises only "cleared", with no removed event for the remaining "b".
            Assert.Equal(new[] { "added a", "added b", "removed a", "cleared" }, seen);
            Assert.Empty(list.Items);
        }
    }
}
