/*
 * An observable collection that can add many items while raising a single change notification.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace ALVITIA.Atlas.XStreamConnect.Common.Utils
{
    public class ObservableCollectionEx<T> :
        ObservableCollection<T>
    {
        public ObservableCollectionEx()
            : base()
        { }

        public void AddRange(IEnumerable<T> list)
        {
            if (list == null)
            {
                // A null list adds nothing and raises no event.
                return;
            }

            foreach (T a in list)
            {
                // Items bypasses the per-item notices; the Reset below tells views to reload the
                // whole list.
                Items.Add(a);
            }

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
