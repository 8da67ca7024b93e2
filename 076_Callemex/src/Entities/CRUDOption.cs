namespace Callemex.Entities
{
    /// <summary>
    /// Requested persistence action for an entity; CreateOrUpdate covers both cases.
    /// </summary>
    public enum CRUDOption
    {
        Create,
        Update,
        CreateOrUpdate,
        Delete,
        None,

        /// <summary>
        /// The same actions under the names other parts of the SDK use; an entity read from the
        /// database asks for none (Public).
        /// </summary>
        Insert = Create,
        Modify = Update,
        Public = None,

        /// <summary>
        /// Saved in bulk.
        /// </summary>
        Bulk
    }
}
