/*
 * Raster log section belonging to a file by id, with an optional vertical scale and depth
 * calibrations; the constructor starts the calibration collection empty, not null.
 */
using Callemex.Data.Objects;
using Callemex.Entities;

namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class RasterLogSection
    {
        public RasterLogSection()
        {
            DepthCalibrations = new TrackableCollection<RasterLogDepthCalibration>();
        }

        public int Id { get; set; }
        public double? VerticalScale { get; set; }
        public int RasterLogFileId { get; set; }
        public TrackableCollection<RasterLogDepthCalibration> DepthCalibrations { get; set; }
    }
}
