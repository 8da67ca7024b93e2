namespace Callemex.Data.Objects
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// The collection behind a navigation property of a self-tracking entity. Clearing removes the
    /// items one by one, so the owner's fix-up code sees every removed item.
    /// </summary>
    public class TrackableCollection<T> : ObservableCollection<T>
    {
        protected override void ClearItems()
        {
            new List<T>(this).ForEach(t => Remove(t));
        }
    }
}
