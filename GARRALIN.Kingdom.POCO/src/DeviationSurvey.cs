/*
 * Describes one deviation survey of a borehole: load and reference settings, a packed byte array
 * of survey data, and summary statistics with a storage format and a count for each stored
 * channel. None of these values are computed here; the class stores what a loader supplies. The
 * summary fields can therefore disagree with PackedData if only one of them is updated. The
 * constructor creates an empty ActiveDeviations set and then runs Initialize, so a new survey
 * starts with one non-null default besides that set.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    public class DeviationSurvey : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public DeviationSurvey()
        {
            // An empty set lets callers add active deviations to a new survey without a null
            // check.
            this.ActiveDeviations = new HashSet<ActiveDeviation>();
            this.Initialize();
        }
    
        /// <summary>
        /// Only the constructor calls this, so it sets defaults for new objects only. Any value
        /// assigned later through the setters replaces them.
        /// </summary>
        private void Initialize()
        {
            // A new survey therefore has ROCCalculationType equal to -1, not null. A HasValue test
            // returns true and callers read -1 until something assigns another value, including
            // null.
            this.ROCCalculationType = -1;
        }
    
        public string Name { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> MagneticNorthDeclination { get; set; }
        /// <summary>
        /// HasInsertedKickoffPoint and HasROCData are strings rather than bools, so readers must
        /// compare the stored text instead of a true or false value.
        /// </summary>
        public string HasInsertedKickoffPoint { get; set; }
        /// <summary>
        /// KickoffMD and KickoffAzimuth keep their values whatever HasInsertedKickoffPoint holds;
        /// nothing here clears them when that value changes.
        /// </summary>
        public Nullable<double> KickoffMD { get; set; }
        public Nullable<double> KickoffAzimuth { get; set; }
        public string NorthReferenceFormat { get; set; }
        public string AzimuthUnits { get; set; }
        public Nullable<int> DepthPriority { get; set; }
        public Nullable<int> ReservedInt { get; set; }
        public Nullable<double> ReservedFloat { get; set; }
        public string HasROCData { get; set; }
        public Nullable<int> ROCCalculationType { get; set; }
        public Nullable<int> LastModifiedAuthorId { get; set; }
        public string LastModifiedLoginName { get; set; }
        public Nullable<System.DateTime> DateLastModified { get; set; }
        public string ImportCoordinateSystem { get; set; }
        /// <summary>
        /// Each group from here on repeats one pattern for a channel: minimum, maximum, mean and
        /// standard deviation as nullable doubles, then an integer storage format and an integer
        /// count. All of them are independent settable values, with no check that, for example, a
        /// Min is not above its Max.
        /// </summary>
        public Nullable<double> OffsetLocationsMinX { get; set; }
        public Nullable<double> OffsetLocationsMinY { get; set; }
        public Nullable<double> OffsetLocationsMaxX { get; set; }
        public Nullable<double> OffsetLocationsMaxY { get; set; }
        public Nullable<double> OffsetLocationsMeanX { get; set; }
        public Nullable<double> OffsetLocationsMeanY { get; set; }
        public Nullable<double> OffsetLocationsStdDevX { get; set; }
        public Nullable<double> OffsetLocationsStdDevY { get; set; }
        public Nullable<int> OffsetLocationsStorageFormat { get; set; }
        /// <summary>
        /// RowCount is stored apart from PackedData; nothing here derives it from that array or
        /// checks it against the array.
        /// </summary>
        public Nullable<int> RowCount { get; set; }
        public Nullable<double> DXMin { get; set; }
        public Nullable<double> DXMax { get; set; }
        public Nullable<double> DXMean { get; set; }
        public Nullable<double> DXStdDev { get; set; }
        public Nullable<int> DXStorageFormat { get; set; }
        public Nullable<int> DXCount { get; set; }
        public Nullable<double> DYMin { get; set; }
        public Nullable<double> DYMax { get; set; }
        public Nullable<double> DYMean { get; set; }
        public Nullable<double> DYStdDev { get; set; }
        public Nullable<int> DYStorageFormat { get; set; }
        public Nullable<int> DYCount { get; set; }
        public Nullable<double> MDMin { get; set; }
        public Nullable<double> MDMax { get; set; }
        public Nullable<double> MDMean { get; set; }
        public Nullable<double> MDStdDev { get; set; }
        public Nullable<int> MDStorageFormat { get; set; }
        public Nullable<int> MDCount { get; set; }
        public Nullable<double> TVDMin { get; set; }
        public Nullable<double> TVDMax { get; set; }
        public Nullable<double> TVDMean { get; set; }
        public Nullable<double> TVDStdDev { get; set; }
        public Nullable<int> TVDStorageFormat { get; set; }
        public Nullable<int> TVDCount { get; set; }
        public Nullable<double> TVDSeismicMin { get; set; }
        public Nullable<double> TVDSeismicMax { get; set; }
        public Nullable<double> TVDSeismicMean { get; set; }
        public Nullable<double> TVDSeismicStdDev { get; set; }
        public Nullable<int> TVDSeismicStorageFormat { get; set; }
        public Nullable<int> TVDSeismicCount { get; set; }
        public Nullable<double> SubseaMin { get; set; }
        public Nullable<double> SubseaMax { get; set; }
        public Nullable<double> SubseaMean { get; set; }
        public Nullable<double> SubseaStdDev { get; set; }
        public Nullable<int> SubseaStorageFormat { get; set; }
        public Nullable<int> SubseaCount { get; set; }
        public Nullable<double> InclinationMin { get; set; }
        public Nullable<double> InclinationMax { get; set; }
        public Nullable<double> InclinationMean { get; set; }
        public Nullable<double> InclinationStdDev { get; set; }
        public Nullable<int> InclinationStorageFormat { get; set; }
        public Nullable<int> InclinationCount { get; set; }
        public Nullable<double> AzimuthMin { get; set; }
        public Nullable<double> AzimuthMax { get; set; }
        public Nullable<double> AzimuthMean { get; set; }
        public Nullable<double> AzimuthStdDev { get; set; }
        public Nullable<int> AzimuthStorageFormat { get; set; }
        public Nullable<int> AzimuthCount { get; set; }
        public Nullable<double> OrigDXMin { get; set; }
        public Nullable<double> OrigDXMax { get; set; }
        public Nullable<double> OrigDXMean { get; set; }
        public Nullable<double> OrigDXStdDev { get; set; }
        public Nullable<int> OrigDXStorageFormat { get; set; }
        public Nullable<int> OrigCount { get; set; }
        public Nullable<double> OrigDYMin { get; set; }
        public Nullable<double> OrigDYMax { get; set; }
        public Nullable<double> OrigDYMean { get; set; }
        public Nullable<double> OrigDYStdDev { get; set; }
        public Nullable<int> OrigDYStorageFormat { get; set; }
        public Nullable<int> OrigDYCount { get; set; }
        public Nullable<double> OrigAzimuthMin { get; set; }
        public Nullable<double> OrigAzimuthMax { get; set; }
        public Nullable<double> OrigAzimuthMean { get; set; }
        public Nullable<double> OrigAzimuthStdDev { get; set; }
        public Nullable<int> OrigAzimuthStorageFormat { get; set; }
        public Nullable<int> OrigAzimuthCount { get; set; }
        /// <summary>
        /// The byte array is held as given, and a null array is allowed. This class neither packs
        /// nor unpacks it.
        /// </summary>
        public byte[] PackedData { get; set; }
        /// <summary>
        /// Each channel has its own tag count, stored independently of the statistics above and of
        /// PackedData.
        /// </summary>
        public Nullable<int> XTagsCount { get; set; }
        public Nullable<int> YTagsCount { get; set; }
        public Nullable<int> DXTagsCount { get; set; }
        public Nullable<int> DYTagsCount { get; set; }
        public Nullable<int> MDTagsCount { get; set; }
        public Nullable<int> TVDTagsCount { get; set; }
        public Nullable<int> TVDSeismicTagsCount { get; set; }
        public Nullable<int> SubseaTagsCount { get; set; }
        public Nullable<int> InclinationTagsCount { get; set; }
        public Nullable<int> AzimuthTagsCount { get; set; }
        /// <summary>
        /// BoreholeId is non-nullable, so a new survey reports 0 until it is assigned. It and the
        /// Borehole reference below are separate properties that this class does not keep in step.
        /// </summary>
        public int BoreholeId { get; set; }
        public string DeviationSurveyType { get; set; }
        public Nullable<int> DeviationSurveyPrimaryType { get; set; }
        /// <summary>
        /// Creation and modification are each recorded twice, as a name string and as an integer
        /// id. LastModifiedAuthorId, LastModifiedLoginName and DateLastModified above form a third
        /// set, and nothing here keeps any of them consistent.
        /// </summary>
        public Nullable<System.DateTime> CreateDate { get; set; }
        public string CreateBy { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public virtual ICollection<ActiveDeviation> ActiveDeviations { get; set; }
        public virtual Borehole Borehole { get; set; }
    }
}
