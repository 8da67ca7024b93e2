/*
 * Describes a well's summary in three layers. The subset holds number, name, comment, depth range,
 * units and security. The full interface adds dates, identifiers, positions in several coordinate
 * systems and the well path, and a further interface adds a UTM zone.
 */
using System.Collections.Generic;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Database
{
    public interface IWellSummaryInformation : IWellSummaryInformationSubSet
    {
        /// <summary>
        /// Both dates are doubles, not DateTime values.
        /// </summary>
        double DateCreated { get; }
        double DateUpdated { get; }
        bool TODWell { get; }
        string API { get; }
        string UWI { get; }
        string PosX { get; }
        string PosY { get; }
        string CoordinateReferenceSystem { get; }
        int WellPathFormat { get; }
        IEnumerable<IWellPath> WellPath { get; }
        string Latitude { get; }
        string Longitude { get; }
        string GeographicCoordinateReferenceSystem { get; }
        string GridX { get; }
        string GridY { get; }
        string GridCoordinateReferenceSystem { get; }
        string XYUnit { get; }
        /// <summary>
        /// OriginalX and OriginalY are nullable, so a well may lack them.
        /// </summary>
        double? OriginalX { get; }
        double? OriginalY { get; }
    }

    public interface IWellSummaryInformationWithUTMZone : IWellSummaryInformation
    {
        string UTMZone { get; }
    }

    public interface IWellSummaryInformationSubSet
    {
        int WellNumber { get; }
        string Name { get; }
        string Comment { get; }
        double TopDepth { get; }
        double BottomDepth { get; }
        string Units { get; }
        IWellSecurity Security { get; }
    }
}
