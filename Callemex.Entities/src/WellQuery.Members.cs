// Members of the entities that the well query (part 011) reads: columns of the stored objects,
// the collections of items under an entity, the saved well subsets and spatial subsets (which
// the well query also writes), and the geometry of a 3D survey, which, like the other survey
// geometry, the stored objects of this suite do not hold.
namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using Callemex.Data.Objects;

    public partial class CompletionHeader
    {
        /// <summary>
        /// Read-only: there is no setter, so the value can only come from the stored object.
        /// </summary>
        public int? ObservationNumber
        {
            get { return GetPropertyValue("ObservationNumber", PocoInstance.ObservationNumber); }
        }

        /// <summary>
        /// Built once on first read from PocoInstance.CompletionPerfs and returned as is
        /// afterwards, so later changes to the stored list are not seen. No CollectionChanged
        /// handler is attached, so adding to or removing from this list does not reach the stored
        /// object or the items' back links.
        /// </summary>
        private TrackableCollection<CompletionPerf> _wqCompletionPerfs;

        public TrackableCollection<CompletionPerf> CompletionPerfs
        {
            get
            {
                if (_wqCompletionPerfs == null)
                {
                    _wqCompletionPerfs = new TrackableCollection<CompletionPerf>();
                    foreach (var item in PocoInstance.CompletionPerfs)
                    {
                        _wqCompletionPerfs.Add(item.GetOrCreateEntity<CompletionPerf>());
                    }
                }

                return _wqCompletionPerfs;
            }
        }
    }

    public partial class CoreRecoveryOperation
    {

        /// <summary>
        /// Built the same way as CompletionPerfs: a snapshot of PocoInstance.CoreDescriptions on
        /// first read, with no handler, so edits stay in this list.
        /// </summary>
        private TrackableCollection<CoreDescription> _wqCoreDescriptions;

        public TrackableCollection<CoreDescription> CoreDescriptions
        {
            get
            {
                if (_wqCoreDescriptions == null)
                {
                    _wqCoreDescriptions = new TrackableCollection<CoreDescription>();
                    foreach (var item in PocoInstance.CoreDescriptions)
                    {
                        _wqCoreDescriptions.Add(item.GetOrCreateEntity<CoreDescription>());
                    }
                }

                return _wqCoreDescriptions;
            }
        }
    }

    public partial class Country
    {
        /// <summary>
        /// The setter hands the check to ValidateStringProperty with the current value, the stored
        /// value and a lambda that writes PocoInstance.Name. Nothing else in the setter writes the
        /// stored field.
        /// </summary>
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, false, 0, false, p => PocoInstance.Name = p); }
        }
    }

    public partial class FormationTopPick
    {
        /// <summary>
        /// Description and LastModifyDate are both read-only here.
        /// </summary>
        public string Description
        {
            get { return GetPropertyValue("Description", PocoInstance.Description); }
        }

        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
        }
    }

    public partial class IntervalAttribute
    {
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
        }
    }

    public partial class IntervalRecord
    {
        public double StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
        }

        public double EndDepth
        {
            get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth); }
        }
    }

    public partial class LogData
    {
        /// <summary>
        /// The two empty lambdas fill the helper's extra callback parameters with actions that do
        /// nothing. The same pattern recurs on the WellSubset and WellSubsetSpatial setters.
        /// </summary>
        public DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            set { ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, p => PocoInstance.CreateDate = p, p => { }, () => { }); }
        }

        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            set { ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, p => PocoInstance.LastModifyDate = p, p => { }, () => { }); }
        }

        /// <summary>
        /// ValuesCount and ValuesMean are writable, checked through the int and nullable double
        /// helpers.
        /// </summary>
        public int? ValuesCount
        {
            get { return GetPropertyValue("ValuesCount", PocoInstance.ValuesCount); }
            set { ValidateIntNonReferenceIdProperty("ValuesCount", ValuesCount, value, PocoInstance.ValuesCount, p => PocoInstance.ValuesCount = p); }
        }

        public double? ValuesMean
        {
            get { return GetPropertyValue("ValuesMean", PocoInstance.ValuesMean); }
            set { ValidateNullableDoubleProperty(false, "ValuesMean", ValuesMean, value, PocoInstance.ValuesMean, p => PocoInstance.ValuesMean = p); }
        }
    }

    public partial class PickedInterval
    {
        /// <summary>
        /// Read-only here, whereas WellSubset and WellSubsetSpatial expose a writable
        /// OwningAuthorId.
        /// </summary>
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
        }
    }

    public partial class ProducingField
    {
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, false, 0, false, p => PocoInstance.Name = p); }
        }
    }

    public partial class RasterLogFile
    {
        /// <summary>
        /// A snapshot of PocoInstance.RasterLogSections on first read. Like the other lazy lists in
        /// this file it has no change handler, so edits do not reach the stored object.
        /// </summary>
        private TrackableCollection<RasterLogSection> _wqRasterLogSections;

        public TrackableCollection<RasterLogSection> RasterLogSections
        {
            get
            {
                if (_wqRasterLogSections == null)
                {
                    _wqRasterLogSections = new TrackableCollection<RasterLogSection>();
                    foreach (var item in PocoInstance.RasterLogSections)
                    {
                        _wqRasterLogSections.Add(item.GetOrCreateEntity<RasterLogSection>());
                    }
                }

                return _wqRasterLogSections;
            }
        }
    }

    public partial class RasterLogSection
    {
        /// <summary>
        /// The creator, modifier and scale columns of a section are all read-only.
        /// </summary>
        public string CreateBy
        {
            get { return GetPropertyValue("CreateBy", PocoInstance.CreateBy); }
        }

        public int? CreateById
        {
            get { return GetPropertyValue("CreateById", PocoInstance.CreateById); }
        }

        public string LastModifyBy
        {
            get { return GetPropertyValue("LastModifyBy", PocoInstance.LastModifyBy); }
        }

        public int? LastModifyById
        {
            get { return GetPropertyValue("LastModifyById", PocoInstance.LastModifyById); }
        }

        public double? VerticalScale
        {
            get { return GetPropertyValue("VerticalScale", PocoInstance.VerticalScale); }
        }
    }

    public partial class TimeDepthData
    {
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
        }
    }

    public partial class Well
    {
        /// <summary>
        /// Name and WellNumber have setters; Label, ReferenceElevation and LastModifyDate are
        /// read-only.
        /// </summary>
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, false, 0, false, p => PocoInstance.Name = p); }
        }

        public string WellNumber
        {
            get { return GetPropertyValue("WellNumber", PocoInstance.WellNumber); }
            set { ValidateStringProperty("WellNumber", WellNumber, value, PocoInstance.WellNumber, true, 0, false, p => PocoInstance.WellNumber = p); }
        }

        public string Label
        {
            get { return GetPropertyValue("Label", PocoInstance.Label); }
        }

        public double? ReferenceElevation
        {
            get { return GetPropertyValue("ReferenceElevation", PocoInstance.ReferenceElevation); }
        }

        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
        }
    }

    public partial class ZoneAttributeDefinition
    {
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
        }

        /// <summary>
        /// The kind of value the attribute holds, from its variant type.
        /// </summary>
        internal ZoneAttributeType ZoneAttributeType
        {
            // Worked out on every read by GetZoneAttributeTypeFromVariantType; nothing is cached.
            get { return GetZoneAttributeTypeFromVariantType(); }
        }
    }

    public partial class SeismicSurvey3D
    {
        /// <summary>
        /// The line and crossline ranges of the survey, from its packed data.
        /// </summary>
        internal Survey3DGeometry Get3DGeometryFromDatabaseData()
        {
            // Always throws NotSupportedException with the SeismicLineGeometryNotAvailable
            // resource text, so no geometry is ever returned and every caller gets this exception.
            throw new NotSupportedException(Properties.Resources.SeismicLineGeometryNotAvailable);
        }
    }

    public partial class WellSubset
    {
        /// <summary>
        /// A subset to be created, updated or deleted when the kingdom saves it.
        /// </summary>
        public WellSubset(CRUDOption option)
            : this()
        {
            // Runs after the parameterless constructor, so option replaces whatever
            // EntityCRUDOption that constructor set.
            EntityCRUDOption = option;
        }

        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, false, 255, false, p => PocoInstance.Name = p, p => { }, () => { }); }
        }

        /// <summary>
        /// Writable here, unlike PickedInterval.OwningAuthorId. It is checked as a non-reference
        /// id, so no navigation property is reset.
        /// </summary>
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p, p => { }, () => { }); }
        }

        /// <summary>
        /// The stored dynamic flag, "Y" or "N".
        /// </summary>
        internal string IsDynamicInternal
        {
            // Uses the column name "IsDynamic", the same name as the public bool property built on
            // it.
            get { return GetPropertyValue("IsDynamic", PocoInstance.IsDynamicInternal); }
            set { ValidateStringProperty("IsDynamic", IsDynamicInternal, value, PocoInstance.IsDynamicInternal, true, 1, false, p => PocoInstance.IsDynamicInternal = p, p => { }, () => { }); }
        }

        public bool IsDynamic
        {
            // Reads true for "Y" in either case, so "y" counts; null, "N" and any other text read
            // false. Writing always stores "Y" or "N" through IsDynamicInternal, so that
            // property's checks still apply.
            get { return string.Equals(IsDynamicInternal, "Y", StringComparison.OrdinalIgnoreCase); }
            set { IsDynamicInternal = value ? "Y" : "N"; }
        }

        public string Version
        {
            get { return GetPropertyValue("Version", PocoInstance.Version); }
            set { ValidateStringProperty("Version", Version, value, PocoInstance.Version, true, 50, false, p => PocoInstance.Version = p, p => { }, () => { }); }
        }

        public int? VisibilityMask
        {
            get { return GetPropertyValue("VisibilityMask", PocoInstance.VisibilityMask); }
            set { ValidateIntNonReferenceIdProperty("VisibilityMask", VisibilityMask, value, PocoInstance.VisibilityMask, p => PocoInstance.VisibilityMask = p, p => { }, () => { }); }
        }

        /// <summary>
        /// The queries of the subset, as XML.
        /// </summary>
        public string Query
        {
            // Stored as given; nothing here parses or checks the XML.
            get { return GetPropertyValue("Query", PocoInstance.Query); }
            set { ValidateStringProperty("Query", Query, value, PocoInstance.Query, true, int.MaxValue, false, p => PocoInstance.Query = p, p => { }, () => { }); }
        }

        public bool QueryVisibleWellsOnly
        {
            get { return GetPropertyValue("QueryVisibleWellsOnly", PocoInstance.QueryVisibleWellsOnly); }
            set
            {
                // Writes only when the value differs, and straight to PocoInstance rather than
                // through a Validate helper as the other setters do.
                if (QueryVisibleWellsOnly != value)
                {
                    PocoInstance.QueryVisibleWellsOnly = value;
                }
            }
        }

        /// <summary>
        /// The boreholes of a static subset, kept as ids separated by commas.
        /// </summary>
        public IEnumerable<int> BoreholeIds
        {
            // Parses on every read and returns a new list, so adding to the result changes nothing
            // stored; assign the property to save ids. Empty entries are dropped: "3,,5" gives [3,
            // 5], and null or "" gives an empty list. int.Parse accepts surrounding spaces, so "3,
            // 5" also gives [3, 5]. A non-numeric entry throws FormatException, and one beyond the
            // int range throws OverflowException.
            get
            {
                var text = BoreholeIdsInternal;
                return string.IsNullOrEmpty(text)
                           ? new List<int>()
                           : text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(id => int.Parse(id, CultureInfo.InvariantCulture)).ToList();
            }

            set
            {
                // Joins with commas in the invariant culture: [3, 5] stores "3,5". An empty
                // sequence stores "", which reads back as an empty list, and null stores null.
                var text = value == null ? null : string.Join(",", value.Select(id => id.ToString(CultureInfo.InvariantCulture)));
                BoreholeIdsInternal = text;
            }
        }

        /// <summary>
        /// The stored ids of the boreholes, separated by commas.
        /// </summary>
        internal string BoreholeIdsInternal
        {
            // Shares the column name "BoreholeIds" with the public property, which reads and
            // writes through this one.
            get { return GetPropertyValue("BoreholeIds", PocoInstance.BoreholeIdsInternal); }
            set { ValidateStringProperty("BoreholeIds", BoreholeIdsInternal, value, PocoInstance.BoreholeIdsInternal, true, int.MaxValue, false, p => PocoInstance.BoreholeIdsInternal = p, p => { }, () => { }); }
        }

        public DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            set { ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, p => PocoInstance.CreateDate = p, p => { }, () => { }); }
        }

        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            set { ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, p => PocoInstance.LastModifyDate = p, p => { }, () => { }); }
        }
    }

    public partial class WellSubsetSpatial
    {
        /// <summary>
        /// A spatial subset to be created, updated or deleted when the kingdom saves it.
        /// </summary>
        public WellSubsetSpatial(CRUDOption option)
            : this()
        {
            // Like WellSubset(CRUDOption): option overrides what the parameterless constructor
            // set.
            EntityCRUDOption = option;
        }

        public string Name
        {
            // Name and OwningAuthorId are checked with the same arguments as on WellSubset.
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, false, 255, false, p => PocoInstance.Name = p, p => { }, () => { }); }
        }

        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p, p => { }, () => { }); }
        }

        /// <summary>
        /// The spatial query of the subset, as text.
        /// </summary>
        public string Query
        {
            // Kept as plain text; nothing here parses it.
            get { return GetPropertyValue("Query", PocoInstance.Query); }
            set { ValidateStringProperty("Query", Query, value, PocoInstance.Query, true, int.MaxValue, false, p => PocoInstance.Query = p, p => { }, () => { }); }
        }
    }
}
