/*
 * Holds the summary of one well: its header, depths, dates, security, position and well path.
 * Properties have private setters, so only the constructors fill them. Three constructors fill
 * different subsets. The first takes the position as nullable doubles with an XY unit. The second
 * takes the position as strings and nulls the numeric coordinates. The third sets only the number,
 * name, comment, depths, units and security. The protected empty constructor and the virtual
 * members let a subclass supply some values through overrides instead.
 */
using FENVITEC.IP.API;
using System.Collections.Generic;

namespace FENVITEC.IP.Database
{
    public class WellSummaryInformation : IWellSummaryInformationWithUTMZone
    {
        /// <summary>
        /// Only WellNumber, Name, Comment, Units, API, UWI, UTMZone, WellPathFormat and WellPath
        /// are virtual. Every other property returns what a constructor stored.
        /// </summary>
        public virtual int WellNumber { get; private set; }
        public virtual string Name { get; private set; }
        public virtual string Comment { get; private set; }
        public double TopDepth { get; private set; }
        public double BottomDepth { get; private set; }
        public virtual string Units { get; private set; }
        public double DateCreated { get; private set; }
        public double DateUpdated { get; private set; }
        public bool TODWell { get; private set; }
        public virtual string API { get; private set; }
        public virtual string UWI { get; private set; }
        public IWellSecurity Security { get; private set; }
        public virtual string UTMZone { get; private set; }
        public string CoordinateReferenceSystem { get; private set; }
        /// <summary>
        /// Only the second constructor sets PosX and PosY; the other two leave them null.
        /// </summary>
        public string PosX { get; private set; }
        public string PosY { get; private set; }
        /// <summary>
        /// XYUnit is the caller's value after the first constructor, empty after the second, and
        /// null after the third.
        /// </summary>
        public string XYUnit { get; private set; }
        /// <summary>
        /// Only the first constructor can make OriginalX and OriginalY non-null.
        /// </summary>
        public double? OriginalX { get; private set; }
        public double? OriginalY { get; private set; }
        public string Latitude { get; private set; }
        public string Longitude { get; private set; }
        public string GridX { get; private set; }
        public string GridY { get; private set; }
        public string GeographicCoordinateReferenceSystem { get; private set; }
        public string GridCoordinateReferenceSystem { get; private set; }
        public virtual int WellPathFormat { get; private set; }
        public virtual IEnumerable<IWellPath> WellPath { get; private set; }

        /// <summary>
        /// Every property starts at its default here (zero, false or null), so a subclass must
        /// override what it needs.
        /// </summary>
        protected WellSummaryInformation() { }

        /// <summary>
        /// Stores each argument unchanged, with no validation. The parameter order differs from the
        /// property order; for example, geoCrs comes before gridX and gridY, while gridCrs comes
        /// last.
        /// </summary>
        public WellSummaryInformation(int wellNumber, string name, string comment, string api, string uwi, double topDepth,
            double botDepth, string units, double dateCreated, double dateUpdated, IWellSecurity security, bool todWell, string utmzone, string oldCrs,
            double? posx, double? posy, string xyunit, int wellPathFormat, IEnumerable<IWellPath> wellpath, string lat, string lon, string geoCrs, string gridX, string gridY, string gridCrs)
        {
            this.WellNumber = wellNumber;
            this.Name = name;
            this.Comment = comment;
            this.API = api;
            this.UWI = uwi;
            this.TopDepth = topDepth;
            this.BottomDepth = botDepth;
            this.Units = units;
            this.DateCreated = dateCreated;
            this.DateUpdated = dateUpdated;
            this.Security = security;
            this.TODWell = todWell;
            this.UTMZone = utmzone;
            // oldCrs goes to CoordinateReferenceSystem, which is separate from the geographic and
            // grid reference system strings set below.
            this.CoordinateReferenceSystem = oldCrs;
            // With this overload the numeric position goes to OriginalX and OriginalY, and PosX
            // and PosY stay null.
            this.OriginalX = posx;
            this.OriginalY = posy;
            this.XYUnit = xyunit;
            this.WellPathFormat = wellPathFormat;
            this.WellPath = wellpath;
            this.Latitude = lat;
            this.Longitude = lon;
            this.GridX = gridX;
            this.GridY = gridY;
            this.GeographicCoordinateReferenceSystem = geoCrs;
            this.GridCoordinateReferenceSystem = gridCrs;
        }

        /// <summary>
        /// This overload has 24 parameters against the first one's 25, because it has no xyunit and
        /// posx and posy are strings. The argument count alone therefore picks between the two,
        /// even when posx is passed as null.
        /// </summary>
        public WellSummaryInformation(int wellNumber, string name, string comment, string api, string uwi, double topDepth,
            double botDepth, string units, double dateCreated, double dateUpdated, IWellSecurity security, bool todWell, string utmzone, string oldCrs,
            string posx, string posy, int wellPathFormat, IEnumerable<IWellPath> wellpath, string lat, string lon, string geoCrs, string gridX, string gridY, string gridCrs)
        {
            this.WellNumber = wellNumber;
            this.Name = name;
            this.Comment = comment;
            this.API = api;
            this.UWI = uwi;
            this.TopDepth = topDepth;
            this.BottomDepth = botDepth;
            this.Units = units;
            this.DateCreated = dateCreated;
            this.DateUpdated = dateUpdated;
            this.Security = security;
            this.TODWell = todWell;
            this.UTMZone = utmzone;
            this.CoordinateReferenceSystem = oldCrs;
            this.PosX = posx;
            // OriginalX and OriginalY are always null after this overload, whatever the position
            // strings hold.
            this.OriginalX = null;
            this.PosY = posy;
            this.OriginalY = null;
            // XYUnit becomes an empty string here, not null, unlike after the third constructor.
            this.XYUnit = string.Empty;
            this.WellPathFormat = wellPathFormat;
            this.WellPath = wellpath;
            this.Latitude = lat;
            this.Longitude = lon;
            this.GeographicCoordinateReferenceSystem = geoCrs;
            this.GridX = gridX;
            this.GridY = gridY;
            this.GridCoordinateReferenceSystem = gridCrs;
        }

        /// <summary>
        /// API, UWI, the dates, TODWell, every coordinate and CRS string, WellPathFormat and
        /// WellPath keep their defaults. For example, DateCreated reads 0, TODWell is false and
        /// WellPath is null.
        /// </summary>
        public WellSummaryInformation(int wellNumber, string name, string comment, double topDepth, double botDepth, string units,
            IWellSecurity security)
        {
            this.WellNumber = wellNumber;
            this.Name = name;
            this.Comment = comment;
            this.TopDepth = topDepth;
            this.BottomDepth = botDepth;
            this.Units = units;
            this.Security = security;
        }
    }
}
