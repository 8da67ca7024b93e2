/*
 * Raster log file id linked to a borehole, with a source id that may be null.
 */
namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class RasterLogFile
    {
        public int Id { get; set; }
        public int? SourceId { get; set; }
        public int BoreholeId { get; set; }
    }
}
