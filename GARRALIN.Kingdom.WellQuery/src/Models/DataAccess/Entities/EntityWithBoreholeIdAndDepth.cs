/*
 * Ties an entity id to a borehole, with start and end depths that may each be null.
 */
namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class EntityWithBoreholeIdAndDepth
    {
        public int BoreholeId { get; set; }
        public int Id { get; set; }
        public double? StartDepth { get; set; }
        public double? EndDepth { get; set; }
    }
}
