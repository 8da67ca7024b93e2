/*
 * Links a formation name id to a borehole, with a depth that may be absent.
 */
namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class FormationTop
    {
        public int NameId { get; set; }
        public int BoreholeId { get; set; }
        public double? Depth { get; set; }
    }
}
