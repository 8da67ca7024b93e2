namespace GARRALIN.Kingdom.WellQuery.Models
{
    /// <summary>
    /// Builds categories from the string values in CategoryIdentifiers.
    /// </summary>
    public interface ICategoryFactory
    {
        /// <summary>
        /// Creates a Category according to the categoryName parameter. Accepted values are expressed in the CategoryIdentifiers file.
        /// </summary>
        /// <param name="categoryName"></param>
        /// <returns></returns>
        Category.Category Create(string categoryName);
    }
}
