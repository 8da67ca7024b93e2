// Service interfaces that the data loaders (the DLIS reader 028 and its import wizard 029) find in
// the service container.
using System.Collections.Generic;

namespace FENVITEC.IP.Services.Interfaces.CurveTypes
{
    /// <summary>The curve types (GR, RHOB, PHI...) the program knows, for the user to pick from.</summary>
    public interface ICurveTypesService
    {
        /// <summary>Adds the known curve types to curveTypes.</summary>
        void GetCurveTypes(List<string> curveTypes);
    }
}

namespace FENVITEC.IP.Services.Interfaces.CurveDefaults
{
    /// <summary>The program's curve defaults: the curve type and units that a curve of a known name takes.</summary>
    public interface ICurveDefaultsService
    {
        /// <summary>The type and units of the default for that curve name; false when there is none.</summary>
        bool GetCurveDefaultTypeAndUnits(string curveName, bool matchAliases, out string curveType, out string units);

        /// <summary>
        /// Gives the curves curveNumbers[first - 1] to curveNumbers[first + count - 2] of the well
        /// (by its index number) the type and units of their defaults, where they have none.
        /// </summary>
        void ApplyCurveDefaults(int[] curveNumbers, int first, int count, bool overwrite, int curveSetNumber, int wellNumber, bool setType, bool setUnits);
    }
}

namespace FENVITEC.IP.Services.Interfaces.Attributes
{
    using System.Data;

    /// <summary>How the header parameters and channel attributes of loaded files map to well, log and curve attributes.</summary>
    public interface IAttributeConfigurationService
    {
        /// <summary>Rows of Type ("Channel Attribute" or "Axis Attribute"), Property, AxisId and CurveAttribute.</summary>
        DataTable CurveAttributeMappingConfigurationTable { get; }

        /// <summary>The log attribute that a parameter of a loaded file is written to.</summary>
        string GetMappedLogAttribute(string parameterName);

        /// <summary>The well attribute that a parameter of a loaded file is written to; empty when none.</summary>
        string GetMappedWellAttribute(string parameterName);
    }

    /// <summary>One row of the curve attribute mapping: what of a channel (or of its axis) goes into which curve attribute.</summary>
    public class CurveAttributeMapping
    {
        /// <summary>"Channel Attribute" or "Axis Attribute".</summary>
        public string Type { get; set; }

        /// <summary>The channel's or axis's property, such as "Long Name" or "Spacing".</summary>
        public string Property { get; set; }

        /// <summary>The axis (by its AXIS-ID) of an axis attribute.</summary>
        public string AxisId { get; set; }

        /// <summary>The curve attribute written.</summary>
        public string CurveAttribute { get; set; }

        /// <summary>The mapping of a row of CurveAttributeMappingConfigurationTable; a missing or null column reads as empty.</summary>
        public static CurveAttributeMapping FromDataRow(DataRow row)
        {
            return new CurveAttributeMapping
            {
                Type = Column(row, "Type"),
                Property = Column(row, "Property"),
                AxisId = Column(row, "AxisId"),
                CurveAttribute = Column(row, "CurveAttribute")
            };
        }

        private static string Column(DataRow row, string name)
        {
            return row.Table.Columns.Contains(name) && !row.IsNull(name) ? row[name].ToString() : "";
        }
    }
}

namespace FENVITEC.IP.Services.Interfaces.Licenses
{
    /// <summary>The licence for wells indexed by time of day (date-time wells).</summary>
    public interface ITODLicenseValidation
    {
        /// <summary>True when the licence is checked out; showMessage tells the user when it is not.</summary>
        bool CheckoutTODLicense(bool showMessage);
    }
}

namespace FENVITEC.IP.Services.Interfaces.CoordinateConversion
{
    using System;
    using System.Globalization;
    using System.Linq;
    using FENVITEC.IP.API;

    /// <summary>Lookups and formats that the DLIS import (029) asks of the coordinate services.</summary>
    public static class DataLoadingCoordinateExtensions
    {
        /// <summary>
        /// The installed system whose display text or id is name, ignoring case; otherwise the
        /// undefined system when orUndefined, else null.
        /// </summary>
        public static ICoordinateReferenceSystemDisplayObject ObtainCoordinateReferenceSystemDisplayObjectByName(this ICoordinateConversionService service, string name, bool orUndefined)
        {
            string text = (name ?? "").Trim();
            var found = service.GetAllReferenceSystems().FirstOrDefault(s =>
                string.Equals(s.DisplayText, text, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(s.Id.ToString(CultureInfo.InvariantCulture), text, StringComparison.OrdinalIgnoreCase));
            return found ?? (orUndefined ? service.ObtainCoordinateReferenceSystemDisplayObject("") : null);
        }

        /// <summary>
        /// An angle (decimal degrees, or degrees, minutes and seconds) written as
        /// 51°30'15.50" N; empty when the text holds no angle.
        /// </summary>
        public static string FormatCoordinateAsDMS(this ICoordinateHelper helper, string value, bool isLatitude)
        {
            double degrees;
            try
            {
                degrees = helper.GetDDValueFromDMSValue(value);
            }
            catch (FormatException)
            {
                return "";
            }
            string hemisphere = isLatitude ? (degrees < 0 ? "S" : "N") : (degrees < 0 ? "W" : "E");
            double seconds = Math.Round(Math.Abs(degrees) * 3600, 2);
            int whole = (int)(seconds / 3600);
            int minutes = (int)((seconds - whole * 3600) / 60);
            return string.Format(CultureInfo.InvariantCulture, "{0}°{1}'{2:0.00}\" {3}", whole, minutes, seconds - whole * 3600 - minutes * 60, hemisphere);
        }
    }
}
