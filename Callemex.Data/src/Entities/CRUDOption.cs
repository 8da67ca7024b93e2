/*
 * Lists save actions for an entity; the last two members alias Update and CreateOrUpdate and
 * compare equal to them.
 */
namespace Callemex.Entities
{
    public enum CRUDOption
    {
        Create,
        Update,
        CreateOrUpdate,
        Delete,
        None,

        /// <summary>
        /// Saved in bulk.
        /// </summary>
        Bulk,
        UpdateWithoutChecks = Update,
        UpdateAndMarkAsChanged = CreateOrUpdate
    }
}
