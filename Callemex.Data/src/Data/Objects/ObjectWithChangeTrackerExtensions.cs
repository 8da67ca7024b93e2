namespace Callemex.Data.Objects
{
    /// <summary>
    /// Starts and stops the change tracking of self-tracking entities and sets their state.
    /// </summary>
    public static class ObjectWithChangeTrackerExtensions
    {
        public static T StartTracking<T>(this T trackingItem) where T : IObjectWithChangeTracker
        {
            trackingItem.ChangeTracker.ChangeTrackingEnabled = true;
            return trackingItem;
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

        /// <summary>
        /// Marks the item deleted in its change tracker, with tracking on so that the delete is
        /// recorded; unlike CallemexEntity.MarkAsDeleted it changes the tracked state, not the
        /// requested CRUD option.
        /// </summary>
        internal static T InternalMarkAsDeleted<T>(this T trackingItem) where T : IObjectWithChangeTracker
        {
            trackingItem.ChangeTracker.ChangeTrackingEnabled = true;
            trackingItem.ChangeTracker.State = ObjectState.Deleted;
            return trackingItem;
        }

        public static void AcceptChanges(this IObjectWithChangeTracker trackingItem)
        {
            trackingItem.ChangeTracker.AcceptChanges();
        }
    }
}
