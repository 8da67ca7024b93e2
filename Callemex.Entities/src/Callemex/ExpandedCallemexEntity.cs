namespace Callemex.Entities
{
    /// <summary>
    /// A Kingdom entity read together with related entities or named navigation properties, so that a
    /// query's projection brings them in with it (Entity.Well, Entity.LogCurveName, ...).
    /// </summary>
    public class ExpandedCallemexEntity<T>
    {
        public T Entity { get; set; }

        /// <summary>The navigation paths read with Entity; a query's selection names them as related entities or as names.</summary>
        public object[] Expanded { get; set; }
    }
}
