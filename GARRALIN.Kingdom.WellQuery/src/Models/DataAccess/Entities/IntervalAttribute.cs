/*
 * Interval attribute id, name and type text; the constants hold the type values Numeric, Date and
 * Text for comparison with Type.
 */
namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class IntervalAttribute
    {
        public const string NumericAttributeType = "Numeric";
        public const string DateAttributeType = "Date";
        public const string TextAttributeType = "Text";

        public int Id { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
    }
}
