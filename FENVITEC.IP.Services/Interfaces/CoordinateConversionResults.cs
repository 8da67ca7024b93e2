namespace FENVITEC.IP.Services.Interfaces.CoordinateConversion
{
    using FENVITEC.IP.API;

    /// <summary>A position converted from one coordinate reference system to another.</summary>
    public class CoordinateConversionResult
    {
        /// <summary>False when the systems allow no conversion; X and Y then keep the source position.</summary>
        public bool Success { get; set; }

        public double X { get; set; }

        public double Y { get; set; }
    }

    /// <summary>The forms in which the Kingdom connector (093) asks the coordinate service.</summary>
    public static class CoordinateConversionResultExtensions
    {
        /// <summary>The undefined system, which wells without a known system are given.</summary>
        public static ICoordinateReferenceSystemDisplayObject ObtainUndefinedGeodatumDisplayObject(this ICoordinateConversionService service)
        {
            return service.ObtainCoordinateReferenceSystemDisplayObject("");
        }

        /// <summary>Converts a position (longitude and latitude as x and y in a geographic system).</summary>
        public static CoordinateConversionResult ConvertValue(this ICoordinateConversionService service, double xCoordinate, double yCoordinate,
            ICoordinateReferenceSystemDisplayObject sourceCoordinateSystem, ICoordinateReferenceSystemDisplayObject destinationCoordinateSystem)
        {
            double x, y;
            bool success = service.ConvertValue(xCoordinate, yCoordinate, sourceCoordinateSystem, destinationCoordinateSystem, out x, out y);
            return new CoordinateConversionResult { Success = success, X = x, Y = y };
        }
    }
}
