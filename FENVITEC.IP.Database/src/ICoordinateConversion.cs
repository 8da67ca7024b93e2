using FENVITEC.IP.API;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Interface to allow supply of both a source and target coordinate system for conversion
    /// </summary>
    public interface ICoordinateConversion
    {
        /// <summary>
        /// The source coordinates are nullable so that an entry without a position can still be
        /// passed in. The converted values are filled in after conversion, both as numbers and as
        /// text.
        /// </summary>
        double? SourceXCoordinate { get; set; }
        double? SourceYCoordinate { get; set; }
        ICoordinateReferenceSystemDisplayObject SourceCoordinateSystem { get; set; }
        string SourceCoordinateUnits { get; set; }
        double ConvertedX { get; set; }
        double ConvertedY { get; set; }
        string ConvertedXStr { get; set; }
        string ConvertedYStr { get; set; }
    }
}
