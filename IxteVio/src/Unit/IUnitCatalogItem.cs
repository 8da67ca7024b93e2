namespace IxteVio.Unit
{
    /// <summary>
    /// Interface that an object is required to implement in order for it to be associated with an <see cref="IUnitCatalog">unit catalog</see>.
    /// </summary>
    public interface IUnitCatalogItem
    {
        /// <summary>
        /// The <see cref="IUnitCatalog">unit catalog</see> to which the instance implementing this interface has been associated.
        /// </summary>
        IUnitCatalog Catalog
        {
            // The catalog this item belongs to.
            get;
        }
    }
}
