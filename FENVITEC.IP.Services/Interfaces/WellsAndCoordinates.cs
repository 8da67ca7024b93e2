// Service interfaces about wells' positions, their selection and their identifiers, found in the
// service container by these types.
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;

namespace FENVITEC.IP.Services.Interfaces.CoordinateConversion
{
    /// <summary>
    /// The coordinate reference systems installed for the program, by id, and conversion of
    /// positions between them.
    /// </summary>
    public interface ICoordinateConversionService
    {
        /// <summary>The installed systems, geographic and grid.</summary>
        IEnumerable<ICoordinateReferenceSystemDisplayObject> GetAllReferenceSystems();

        /// <summary>The installed system of that id; the undefined system for an id that names none.</summary>
        ICoordinateReferenceSystemDisplayObject ObtainCoordinateReferenceSystemDisplayObject(string id);

        /// <summary>True for no system, or the undefined one.</summary>
        bool IsDatumUndefined(ICoordinateReferenceSystemDisplayObject coordinateSystem);

        /// <summary>
        /// The installed geographic system (datum) that a system is based on: the system itself when
        /// it is geographic; null when its datum is none of the installed systems.
        /// </summary>
        ICoordinateReferenceSystemDisplayObject GetBaseGeodatum(ICoordinateReferenceSystemDisplayObject coordinateSystem);

        /// <summary>
        /// Converts a position (longitude and latitude as x and y in a geographic system);
        /// false when the systems allow no conversion.
        /// </summary>
        bool ConvertValue(double xCoordinate, double yCoordinate,
                          ICoordinateReferenceSystemDisplayObject sourceCoordinateSystem,
                          ICoordinateReferenceSystemDisplayObject destinationCoordinateSystem,
                          out double convertedXCoordinate, out double convertedYCoordinate);

        /// <summary>Converts each entry from its own system to the destination, filling in its converted values.</summary>
        IEnumerable<ICoordinateConversion> BulkConvert(IEnumerable<ICoordinateConversion> convertList,
                                                       ICoordinateReferenceSystemDisplayObject destinationCoordinateSystem);
    }

    /// <summary>Reads and writes positions as the user types them.</summary>
    public interface ICoordinateHelper
    {
        /// <summary>Decimal degrees of an angle in degrees, minutes and seconds ("51 30 15.5 N") or in decimal degrees.</summary>
        double GetDDValueFromDMSValue(string value);
    }
}

namespace FENVITEC.IP.Services.Interfaces.WellSelection
{
    /// <summary>Lets the user choose wells of the open database.</summary>
    public interface IWellSelectionService
    {
        /// <summary>
        /// Shows the wells with those of the list chosen; when the user accepts, the list holds the
        /// chosen wells, loaded. The callers pass 0 for options.
        /// </summary>
        void SelectWells(List<IWell> wells, int options);
    }
}

namespace FENVITEC.IP.Services.Interfaces.UserWellIdentity
{
    /// <summary>The primary well identifier (what names a well to the user) of the open database.</summary>
    public interface IUserWellIdentityService
    {
        AppConstants.Well.WellIdentifier CurrentDatabasePrimaryWellIdentifier { get; set; }

        /// <summary>False when the open database does not let the user change its identifier.</summary>
        bool SupportsChangingPrimaryWellIdentifier { get; }
    }
}
