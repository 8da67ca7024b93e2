/*
 * Associates a raster log name id with a raster log section id under its own id.
 */
using Callemex.Data.Objects;
using Callemex.Entities;

namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class RasterLogTrack
    {
        public int Id { get; set; }
        public int RasterLogNameId { get; set; }
        public int RasterLogSectionId { get; set; }
    }
}
