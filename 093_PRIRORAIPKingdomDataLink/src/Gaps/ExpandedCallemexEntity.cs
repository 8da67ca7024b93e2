namespace Callemex.Entities
{
    /// <summary>
    /// A Kingdom entity read together with related entities or named navigation properties, so that a
    /// query's projection brings them in with it (Entity.Well, Entity.LogCurveName, ...).
    /// </summary>
    public class ExpandedCallemexEntity<T>
    {
        public T Entity { get; set; }

        /// <summary>The related entities, or the names of the navigation properties, read with Entity.</summary>
        public object[] Expanded { get; set; }
    }
}
