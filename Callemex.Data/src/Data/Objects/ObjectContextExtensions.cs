namespace Callemex.Data.Objects
{
    using System.Data.Objects;

    /// <summary>
    /// The self-tracking work of a context: its entities and their changes are kept by its SDK
    /// context, which the save then reads.
    /// </summary>
    public static class ObjectContextExtensions
    {
        /// <summary>
        /// Hands the entity, and the entities it reaches, to the context's SDK context, which
        /// tracks them for the next save.
        /// </summary>
        public static void ApplyChanges(this IObjectContext context, ICallemexEntity entity)
        {
            context.SdkContext.ApplyChanges(entity);
        }

        /// <summary>
        /// Forgets every entity that the context's SDK context tracks.
        /// </summary>
        public static void ClearContext(this IObjectContext context)
        {
            context.SdkContext.ClearContext();
        }

        /// <summary>
        /// Keeps the keys of the entities that a materialized entity refers to. The entities here
        /// hold each such key as a property of their own (BoreholeId, WellId...), which the
        /// change tracker already records, so there is nothing more to store.
        /// </summary>
        public static void StoreReferenceKeyValues(this ObjectContext context, IObjectWithChangeTracker entity)
        {
        }
    }
}
