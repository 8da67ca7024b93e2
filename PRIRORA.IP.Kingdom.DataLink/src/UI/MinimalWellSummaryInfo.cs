using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
    /// <summary>
    /// Packages a subset of an IWell object as an IWellSummaryInformationSubSet object.
    /// </summary>
    class MinimalWellSummaryInfo : IWellSummaryInformation, IWellSummaryInformationSubSet
    {
        #region Public Constructor

        /// <summary>
        /// Only the well number, name and UWI are copied; every other property keeps its default
        /// value (null, zero or false), so consumers must not read depths, positions, dates or
        /// security from this object. Because these are private setters set nowhere else, the
        /// defaults never change after construction. The well and its Identity must both be
        /// non-null or this constructor throws.
        /// </summary>
        public MinimalWellSummaryInfo(IWell well)
        {
            // The display number is used as the well number.
            WellNumber = well.DisplayWellNumber;
            Name = well.Identity.WellName;
            UWI = well.UWI;
        }

        #endregion

        #region Public Properties
        #region IWellSummaryInformation
        /// <summary>
        /// Gets the Well Number
        /// </summary>
        public int WellNumber { get; private set; }

        /// <summary>
        /// Gets the Well Name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the Well Comment
        /// </summary>
        public string Comment { get; private set; }

        /// <summary>
        /// Gets the Top Depth of the Well
        /// </summary>
        public double TopDepth { get; private set; }

        /// <summary>
        /// Gets the Bottom Depth of the Well
        /// </summary>
        public double BottomDepth { get; private set; }

        /// <summary>
        /// Gets the Well Units
        /// </summary>
        public string Units { get; private set; }

        /// <summary>
        /// Gets the Well Security
        /// </summary>
        public IWellSecurity Security { get; private set; }

        /// <summary>
        /// Gets the Date Created
        /// </summary>
        public double DateCreated { get; private set; }

        /// <summary>
        /// Gets the Date Updated
        /// </summary>
        public double DateUpdated { get; private set; }

        /// <summary>
        /// Gets if the Well is a ToD
        /// </summary>
        public bool TODWell { get; private set; }

        /// <summary>
        /// Gets the API number for the Well
        /// </summary>
        public string API { get; private set; }

        /// <summary>
        /// Gets the UWI number for the Well
        /// </summary>
        public string UWI { get; private set; }

        /// <summary>
        /// Gets the PosX
        /// </summary>
        public string PosX { get; private set; }

        /// <summary>
        /// Gets the PosY
        /// </summary>
        public string PosY { get; private set; }

        /// <summary>
        /// Gets the Well Path Format
        /// </summary>
        public int WellPathFormat { get; private set; }

        /// <summary>
        /// Gets the Well Path
        /// </summary>
        public IEnumerable<IWellPath> WellPath { get; private set; }

        /// <summary>
        /// Gets the CRS
        /// </summary>
        public string CoordinateReferenceSystem { get; private set; }

        ///<summary>
        /// Gets the XY Unit
        /// </summary>
        public string XYUnit { get; private set; }

        /// <summary>
        /// Gets the OriginalX
        /// </summary>
        public double? OriginalX { get; private set; }

        /// <summary>
        /// Gets the Original Y
        /// </summary>
        public double? OriginalY { get; private set; }

        /// <summary>
        /// Gets the Latitude
        /// </summary>
        public string Latitude { get; private set; }

        /// <summary>
        /// Gets the Longitude
        /// </summary>
        public string Longitude { get; private set; }

        /// <summary>
        /// Gets the Geographic CRS
        /// </summary>
        public string GeographicCoordinateReferenceSystem { get; private set; }

        /// <summary>
        /// Gets the Grid X
        /// </summary>
        public string GridX { get; private set; }

        /// <summary>
        /// Gets the Grid Y
        /// </summary>
        public string GridY { get; private set; }

        /// <summary>
        /// Gets the Grid CRS
        /// </summary>
        public string GridCoordinateReferenceSystem { get; private set; }
        #endregion 
        #endregion
    }
}
