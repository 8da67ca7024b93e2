namespace Callemex.Data.Objects
{
    /// <summary>
    /// Starts and stops the change tracking of self-tracking entities and sets their state.
    /// </summary>
    public static class ObjectWithChangeTrackerExtensions
    {
        public static void StartTracking(this IObjectWithChangeTracker trackingItem)
        {
            trackingItem.ChangeTracker.ChangeTrackingEnabled = true;
        }

        public static void StopTracking(this IObjectWithChangeTracker trackingItem)
        {
            trackingItem.ChangeTracker.ChangeTrackingEnabled = false;
        }

        public static T MarkAsModified<T>(this T trackingItem) where T : IObjectWithChangeTracker
        {
            trackingItem.ChangeTracker.State = ObjectState.Modified;
            return trackingItem;
        }

        /// <summary>
        /// Marks the entity Unchanged without forgetting its recorded values.
        /// </summary>
        public static T MarkAsUnchanged<T>(this T trackingItem) where T : IObjectWithChangeTracker
        {
            trackingItem.ChangeTracker.State = ObjectState.Unchanged;
            return trackingItem;
        }

        public static void AcceptChanges(this IObjectWithChangeTracker trackingItem)
        {
            trackingItem.ChangeTracker.AcceptChanges();
        }
    }
}
