/*
 * Composite log attribute; DisplayName adds the owning author in parentheses, e.g. "GR" and
 * "Admin" give "GR (Admin)".
 */
namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class CompositeLogAttribute
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string OwningAuthorName { get; set; }
        public string DisplayName => Name + " (" + OwningAuthorName + ")";
    }
}
