namespace Callemex.Entities.Files
{
    /// <summary>
    /// A class that represtents a spatial subset query
    /// </summary>
    public class SubsetQuery
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the subset query
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the id of the subset query
        /// </summary>
        public int Id { get; internal set; }

        /// <summary>
        /// Gets the query type for this subset
        /// </summary>
        public SubsetQueryType QueryType { get; internal set; }

        /// <summary>
        /// Gets or sets the visibility mask. The visibility mask is used to select a specific set of objects
        /// within a subset. Depending on the requester, different objects should be retrieved and be processed accordingly.
        /// Setting the visibility mask can be used to toggle the inclusion of specific object types
        /// </summary>
        public int VisibilityMask { get; set; }
        #endregion

        /// <summary>
        /// Initializes a new instance of the SubsetQuery class.
        /// </summary>
        public SubsetQuery()
        {
            // The default mask has a fixed set of bits turned on; callers clear or set bits to
            // include or leave out object types.
            this.VisibilityMask = 0x6B;
        }
    }
}
