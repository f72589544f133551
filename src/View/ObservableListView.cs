/*
 * A ListView whose Items field is replaced by a collection that raises ItemAdded, ItemRemoved or
 * ItemCleared after each change. The field hides the base Items with new, so only code that sees
 * the control as ObservableListView gets these events; code that holds a plain ListView reference
 * uses the base collection and raises nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace uPodcast.View
{
    public class ObservableListView : ListView
    {
        public new ListViewItemCollectionNewEvent Items;

        public event ListViewItemDelegate ItemAdded;
        public delegate void ListViewItemDelegate(ListViewItem item);
        public event ListViewRemoveDelegate ItemRemoved;
        public delegate void ListViewRemoveDelegate(ListViewItem item);
        public event ListViewClearedDelegate ItemCleared;
        public delegate void ListViewClearedDelegate();

        public ObservableListView()
        {
            DoubleBuffered = true;
            Items = new ListViewItemCollectionNewEvent(this);
            // Empty handlers keep the events from ever being null, so the raise methods call them
            // without a check.
            ItemAdded += delegate { };
            ItemRemoved += delegate { };
            ItemCleared += delegate { };
        }

        private void AddedItem(ListViewItem lvi)
        {
            ItemAdded(lvi);
        }

        private void RemovedItem(ListViewItem lvi)
        {
            ItemRemoved(lvi);
        }

        private void ItemClear()
        {
            ItemCleared();
        }

        public class ListViewItemCollectionNewEvent : ListViewItemCollection
        {
            ListView parent;
            /// <summary>
            /// parent is typed as ListView, so parent.Items resolves to the control's built-in
            /// collection rather than the new Items field, which keeps these methods from calling
            /// themselves.
            /// </summary>
            public ListViewItemCollectionNewEvent(ListView owner) : base(owner)
            {
                parent = owner;
            }

            public new void Add(ListViewItem Lvi)
            {
                base.Add(Lvi);
                // Under Mono this collection keeps a list of its own beside the one the ListView
                // draws; on .NET both are the same list and the item is already there.
                if (!parent.Items.Contains(Lvi))
                {
                    parent.Items.Add(Lvi);
                }
                ((ObservableListView)parent).AddedItem(Lvi);
            }

            public new void Remove(ListViewItem Lvi)
            {
                base.Remove(Lvi);
                // The item is removed from both the built-in list and this collection, so the two
                // stay in step, as Add does.
                parent.Items.Remove(Lvi);
                ((ObservableListView)parent).RemovedItem(Lvi);
            }

            public new void Clear()
            {
                base.Clear();
                parent.Items.Clear();
                ((ObservableListView)parent).ItemClear();
            }
        }

    }
}
