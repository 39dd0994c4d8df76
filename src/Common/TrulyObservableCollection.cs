/*
 * Extends ObservableCollection so that ItemChanged subscribers hear about both structural changes
 * and property changes of any held item. Insert, replace, remove and clear each attach or detach
 * the item's PropertyChanged handler before calling the base method, which keeps the handler on
 * exactly the items currently held.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Common
{
    /// <summary>
    /// An ObservableCollection that also tells when a property of one of its items changes.
    /// ItemChanged is raised for that and for every change of the collection itself.
    /// </summary>
    public class TrulyObservableCollection<T> : ObservableCollection<T> where T : INotifyPropertyChanged
    {
        public event Action ItemChanged;

        protected override void InsertItem(int index, T item)
        {
            Listen(item);
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            // Detaching from the outgoing item keeps a replaced item from still raising
            // ItemChanged.
            StopListening(this[index]);
            Listen(item);
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            StopListening(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // The base ClearItems does not go through RemoveItem, so handlers must be detached
            // here one by one.
            foreach (T item in this)
                StopListening(item);
            base.ClearItems();
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            // Raised after the base call, so CollectionChanged subscribers run before ItemChanged
            // ones.
            ItemChanged?.Invoke();
        }

        void Listen(T item)
        {
            // Null items are skipped, since they have no event to hook.
            if (item != null)
                item.PropertyChanged += Item_PropertyChanged;
        }

        void StopListening(T item)
        {
            if (item != null)
                item.PropertyChanged -= Item_PropertyChanged;
        }

        void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemChanged?.Invoke();
        }
    }
}
