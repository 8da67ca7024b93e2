// Members of the entities that the Kingdom facade (part 082) and the bulk save (part 075) use.
// Values kept in the project database are read from and written to the entity's stored object;
// values that the stored objects of this suite do not hold (log alias displays, raster log
// tracks, the stations of a deviation survey, projected time-depth arrays) refuse the work with
// NotSupportedException instead of giving an answer.
namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Callemex.Data.Objects;
    using Callemex.Geometry;

    public partial class Well
    {
        /// <summary>
        /// Bits 2 and 3 of LoadFormat: the active elevation reference.
        /// </summary>
        public const int ElevationReferenceMask = 0x000C;

        public double? KBElevation
        {
            get { return GetPropertyValue("KBElevation", PocoInstance.KBElevation); }
            set { ValidateNullableDoubleProperty(true, "KBElevation", KBElevation, value, PocoInstance.KBElevation, p => PocoInstance.KBElevation = p); }
        }

        /// <summary>
        /// The borehole that stands for the well; the bulk save points a well without one at its
        /// first new borehole.
        /// </summary>
        public int ActiveBoreholeId
        {
            get { return GetPropertyValue("ActiveBoreholeId", PocoInstance.ActiveBoreholeId).GetValueOrDefault(); }
            set { ValidateIntNonReferenceIdProperty("ActiveBoreholeId", PocoInstance.ActiveBoreholeId, value, PocoInstance.ActiveBoreholeId, p => PocoInstance.ActiveBoreholeId = p); }
        }
    }

    public partial class Borehole
    {
        private bool _hasCurrentOperatorLockChanged;

        /// <summary>
        /// While set, the borehole's current operator may not be changed; kept in the Flags bit
        /// CurrentOperatorLockBitMask like the well symbol lock.
        /// </summary>
        public bool CurrentOperatorLock
        {
            get { return _hasCurrentOperatorLockChanged ? _currentOperatorLock : ((Flags ?? 0) & CurrentOperatorLockBitMask) != 0; }
            set
            {
                if (CurrentOperatorLock != value)
                {
                    _currentOperatorLock = value;
                    _hasCurrentOperatorLockChanged = true;
                }
            }
        }

        internal bool HasCurrentOperatorLockChanged
        {
            get { return _hasCurrentOperatorLockChanged; }
        }

        /// <summary>
        /// The name a borehole is listed under: the well name and number, else the borehole name,
        /// the UWI, the lease and the operator, the first that is given.
        /// </summary>
        public static string GetDisplayName(string wellName, string wellNumber, string uwi, string leaseName, string operatorName,
            string boreholeName, string leaseAbbreviation, string operatorAbbreviation)
        {
            return GetDisplayName(wellName, wellNumber, uwi, leaseName, operatorName, boreholeName, leaseAbbreviation, operatorAbbreviation, null, false);
        }

        /// <summary>
        /// As above; with useAlternateUwi the alternate UWI, when given, stands in for the UWI.
        /// </summary>
        public static string GetDisplayName(string wellName, string wellNumber, string uwi, string leaseName, string operatorName,
            string boreholeName, string leaseAbbreviation, string operatorAbbreviation, string alternateUwi, bool useAlternateUwi)
        {
            if (useAlternateUwi && !string.IsNullOrWhiteSpace(alternateUwi))
            {
                uwi = alternateUwi;
            }

            string name = string.Join(" ", new[] { wellName, wellNumber }.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));
            return new[] { name, boreholeName, uwi, leaseName ?? leaseAbbreviation, operatorName ?? operatorAbbreviation }
                .FirstOrDefault(p => !string.IsNullOrWhiteSpace(p)) ?? string.Empty;
        }
    }

    public partial class WellVis
    {
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p); }
        }

        /// <summary>
        /// The id, declared on this class too: under Mono the object context of the well
        /// visibility cannot set a mapped property whose setter is declared on a base class.
        /// </summary>
        public new int Id
        {
            get { return base.Id; }
            internal set { base.Id = value; }
        }

        public byte[] PackedData
        {
            get { return GetPropertyValue("PackedData", PocoInstance.PackedData); }
            set { ValidateBinaryProperty("PackedData", PackedData, value, PocoInstance.PackedData, p => PocoInstance.PackedData = p); }
        }

        /// <summary>
        /// The (well id, visibility mask) pairs kept in the packed data, as 32-bit integers.
        /// </summary>
        internal ArrayWellVisData Values
        {
            get
            {
                var data = new ArrayWellVisData();
                var bytes = PocoInstance.PackedData ?? new byte[0];
                var values = new int[bytes.Length / 4];
                Buffer.BlockCopy(bytes, 0, values, 0, values.Length * 4);
                data.Base = values;
                return data;
            }
        }
    }

    public partial class SeismicSurvey3D
    {
        private TrackableCollection<SeismicData3D> _seismicData3D;

        /// <summary>
        /// The seismic data loaded with the survey.
        /// </summary>
        public TrackableCollection<SeismicData3D> SeismicData3D
        {
            get { return _seismicData3D ?? (_seismicData3D = new TrackableCollection<SeismicData3D>()); }
        }
    }

    public partial class SeismicLine2D
    {
        private TrackableCollection<SeismicData2D> _seismicData2Ds;

        /// <summary>
        /// The seismic data loaded with the line.
        /// </summary>
        public TrackableCollection<SeismicData2D> SeismicData2Ds
        {
            get { return _seismicData2Ds ?? (_seismicData2Ds = new TrackableCollection<SeismicData2D>()); }
        }
    }

    public partial class SeismicData2D
    {
        /// <summary>
        /// The project folder, under which the seismic files lie; set when the data is read or
        /// saved through a Kingdom.
        /// </summary>
        public string ProjectDirectory { get; set; }
    }

    public partial class SeismicData3D
    {
        /// <summary>
        /// The project folder, under which the seismic files lie; set when the data is read or
        /// saved through a Kingdom.
        /// </summary>
        public string ProjectDirectory { get; set; }
    }

    public partial class LogData
    {
        /// <summary>
        /// The name of the log type of real-time logs.
        /// </summary>
        public const string RealTimeLogTypeName = "Real Time";

        public int? AliasId
        {
            get { return GetPropertyValue("AliasId", PocoInstance.AliasId); }
            set { ValidateIntNonReferenceIdProperty("AliasId", AliasId, value, PocoInstance.AliasId, p => PocoInstance.AliasId = p); }
        }

        public int? LogTypeId
        {
            get { return GetPropertyValue("LogTypeId", PocoInstance.LogTypeId); }
            set { ValidateIntNonReferenceIdProperty("LogTypeId", LogTypeId, value, PocoInstance.LogTypeId, p => PocoInstance.LogTypeId = p); }
        }
    }

    public partial class LogAlias
    {
        /// <summary>
        /// The log displays that show the alias; not held by this suite's project database.
        /// </summary>
        public ICollection<LogChildDisplay> ChildDisplays
        {
            get { throw new NotSupportedException(Properties.Resources.LogAliasDisplaysNotAvailable); }
        }
    }

    public partial class LogNameAlias
    {
        /// <summary>
        /// A log name alias is authored by the author who owns it.
        /// </summary>
        public int AuthorId
        {
            get { return OwningAuthorId; }
        }

        /// <summary>
        /// A log name alias stands for the log alias it belongs to.
        /// </summary>
        public static implicit operator LogAlias(LogNameAlias nameAlias)
        {
            return nameAlias == null ? null : nameAlias.LogAlias;
        }
    }

    public partial class RasterLogAlias
    {
        public string LogAliasName
        {
            get { return RasterLogAliasName; }
            set { RasterLogAliasName = value; }
        }

        /// <summary>
        /// The log displays that show the alias; not held by this suite's project database.
        /// </summary>
        public ICollection<LogChildDisplay> ChildDisplays
        {
            get { throw new NotSupportedException(Properties.Resources.LogAliasDisplaysNotAvailable); }
        }

        /// <summary>
        /// The raster tracks that show the alias; not held by this suite's project database.
        /// </summary>
        public IList<RasterLogChildTrack> ChildTracks
        {
            get { throw new NotSupportedException(Properties.Resources.LogAliasDisplaysNotAvailable); }
            set { throw new NotSupportedException(Properties.Resources.LogAliasDisplaysNotAvailable); }
        }
    }

    public partial class RasterLogNameAlias
    {
        public int LogAliasId
        {
            get { return RasterLogAliasId; }
            set { RasterLogAliasId = value; }
        }

        /// <summary>
        /// A raster log name alias stands for the raster log alias it belongs to.
        /// </summary>
        public static implicit operator RasterLogAlias(RasterLogNameAlias nameAlias)
        {
            return nameAlias == null ? null : nameAlias.RasterLogAlias;
        }
    }

    /// <summary>
    /// A log display that shows a log alias.
    /// </summary>
    public class LogChildDisplay
    {
    }

    /// <summary>
    /// A raster log track that shows a raster log alias.
    /// </summary>
    public class RasterLogChildTrack : LogChildDisplay
    {
        public RasterLogChildTrack(RasterLogChildTrack track)
        {
        }
    }

    /// <summary>
    /// A raster log of a borehole, under its log alias and log type.
    /// </summary>
    public class RasterLog : RasterLogFile
    {
        public int? AliasId
        {
            get { throw new NotSupportedException(Properties.Resources.LogAliasDisplaysNotAvailable); }
        }

        public int? LogTypeId
        {
            get { throw new NotSupportedException(Properties.Resources.LogAliasDisplaysNotAvailable); }
        }
    }

    /// <summary>
    /// The curves of well logs.
    /// </summary>
    public static class WellLog
    {
        /// <summary>
        /// The ids of the deleted curves that a log display shows.
        /// </summary>
        public static IEnumerable<int> GetDeletedCurveIds(LogChildDisplay display)
        {
            throw new NotSupportedException(Properties.Resources.LogAliasDisplaysNotAvailable);
        }
    }

    /// <summary>
    /// An entity whose depths refer to the project's seismic datum; new ones get the project's.
    /// </summary>
    public interface ISeismicDatumEntity
    {
        double SeismicDatum { get; set; }
    }

    /// <summary>
    /// How the footage of a well or borehole location is given (FootageType).
    /// </summary>
    public enum FootageTypes
    {
        Line = 0,
        Corner = 1,
        Call = 2
    }

    public partial class ProductionVolumeHistory
    {
        /// <summary>
        /// The activity type of production records.
        /// </summary>
        public const string ActivityTypeProduction = "Production";
    }

    public partial class ProductionCumulativeTotal
    {
        /// <summary>
        /// A new total to be saved with the given operation.
        /// </summary>
        public ProductionCumulativeTotal(CRUDOption option)
            : this()
        {
            EntityCRUDOption = option;
        }

        public DateTime? StartDate
        {
            get { return GetPropertyValue("StartDate", PocoInstance.StartDate); }
            set { ValidateDateTimeProperty("StartDate", StartDate, value, PocoInstance.StartDate, p => PocoInstance.StartDate = p); }
        }

        public DateTime? EndDate
        {
            get { return GetPropertyValue("EndDate", PocoInstance.EndDate); }
            set { ValidateDateTimeProperty("EndDate", EndDate, value, PocoInstance.EndDate, p => PocoInstance.EndDate = p); }
        }

        public double? StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
            set { ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, p => PocoInstance.StartDepth = p); }
        }

        public double? EndDepth
        {
            get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth); }
            set { ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, p => PocoInstance.EndDepth = p); }
        }
    }

    public partial class ZoneAttributeDefinition : IZoneIntervalOrDefinition
    {
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p); }
        }

        void IZoneIntervalOrDefinition.AddEntityError(string propertyName, Exception exception)
        {
            AddEntityError(propertyName, exception);
        }
    }

    public partial class WellPlan
    {
        /// <summary>
        /// The points are not in the order of their stored point numbers, so the save numbers
        /// them again.
        /// </summary>
        internal bool IsWellPlanPointsOrderHasChanged
        {
            get
            {
                var points = InternalWellPlanPoints.ToList();
                return !points.Select(p => p.PointOrder).SequenceEqual(points.Select(p => p.PointOrder).OrderBy(o => o))
                    || points.Any(p => p.ChangeTracker.State != ObjectState.Unchanged);
            }
        }
    }

    public partial class Fault
    {
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, false, 0, false, p => PocoInstance.Name = p); }
        }
    }

    public partial class TimeDepthData
    {
        /// <summary>
        /// The time-depth pairs with the depths along the borehole's survey; the arrays are packed
        /// in the stored object, which this suite does not unpack.
        /// </summary>
        internal TimeDepthPair[] GetProjectedTimeDepthArray(double? kbElevation, DeviationSurvey survey)
        {
            throw new NotSupportedException(Properties.Resources.DeviationSurveyStationsNotAvailable);
        }
    }

    public partial class DeviationSurvey
    {
        /// <summary>
        /// The stations of the survey; see DeviationSurvey.Relocation.cs.
        /// </summary>
        public ReadOnlyCollection<DeviationSurveyPoint> SurveyPoints
        {
            get { throw new NotSupportedException(Properties.Resources.DeviationSurveyStationsNotAvailable); }
        }

        public ReadOnlyCollection<Point2D> Location
        {
            get { throw new NotSupportedException(Properties.Resources.DeviationSurveyStationsNotAvailable); }
        }

        public ReadOnlyCollection<float> TVD
        {
            get { throw new NotSupportedException(Properties.Resources.DeviationSurveyStationsNotAvailable); }
        }

        /// <summary>
        /// The true vertical depths of measured depths along the survey.
        /// </summary>
        public IEnumerable<float> ToTvds(IEnumerable<float> measuredDepths)
        {
            throw new NotSupportedException(Properties.Resources.DeviationSurveyStationsNotAvailable);
        }
    }

    public partial class Culture
    {
        /// <summary>
        /// The folder of the project's files (that of its .tks file); set when the culture is read.
        /// </summary>
        public string ProjectPath { get; set; }
    }

    public partial class Grid
    {
        /// <summary>
        /// Whether the grid's values are times or depths, from its seismic type; set when the grid
        /// is read.
        /// </summary>
        public ZDomainType ZDomainType { get; set; }
    }

    public partial class Fault
    {
        private readonly List<CallemexEntity> _seismicSurveys = new List<CallemexEntity>();

        /// <summary>
        /// The 2D lines and 3D surveys that the fault's segments are picked on.
        /// </summary>
        internal IList<int> SurveyIds
        {
            get { return Surface.FaultSegments.SelectMany(s => s.Vertices).Select(v => v.SurveyPoint.SurveyId).Distinct().ToList(); }
        }

        /// <summary>
        /// Gives the fault a 2D line or 3D survey it is picked on.
        /// </summary>
        internal void AddSeismicSurvey(CallemexEntity survey)
        {
            if (!_seismicSurveys.Contains(survey))
            {
                _seismicSurveys.Add(survey);
            }
        }

        /// <summary>
        /// Moves the segments picked on the fault's surveys to the surveys' trace numbering; the
        /// survey geometry that this needs is not read by this suite (see SeismicLine2D).
        /// </summary>
        internal void AdjustOffset()
        {
            if (_seismicSurveys.Count > 0)
            {
                throw new NotSupportedException(Properties.Resources.SurveyGeometryNotAvailable);
            }
        }
    }

    public partial class Horizon
    {
        private readonly Dictionary<int, int> _offsetToOriginalTraceIndex = new Dictionary<int, int>();

        /// <summary>
        /// The seismic types (the z types) that the horizon holds picks of.
        /// </summary>
        internal List<int> SeismicTypeIdList
        {
            get { return Surface.TypeEntryList.Select(t => t.SeismicTypeId).Distinct().ToList(); }
        }

        /// <summary>
        /// The 2D lines and 3D surveys that the horizon holds picks on.
        /// </summary>
        internal List<int> DistinctFullSurveyIdList
        {
            get { return Surface.TypeEntryList.SelectMany(t => t.TileHeaderManagerList).Select(m => m.SurveyHeader.SurveyId).Distinct().ToList(); }
        }

        /// <summary>
        /// For each 2D survey, the offset of its first trace in the original line.
        /// </summary>
        internal Dictionary<int, int> OffsetToOriginalTraceIndex
        {
            get { return _offsetToOriginalTraceIndex; }
        }

        /// <summary>
        /// The seismic types of the horizon's attributes.
        /// </summary>
        internal Collection<SeismicType> AttributeSeismicTypes { get; private set; }

        internal void ProcessHorizonAttributesInfo(Collection<SeismicType> seismicTypes)
        {
            AttributeSeismicTypes = seismicTypes;
        }
    }

    public partial class LogType
    {
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
        }
    }

    public partial class FormationTopPick
    {
        /// <summary>
        /// A new pick to be saved with the given operation; with Delete and an id set it removes
        /// the stored pick.
        /// </summary>
        public FormationTopPick(CRUDOption option)
            : this()
        {
            EntityCRUDOption = option;
        }
    }

    public partial class Author
    {
        /// <summary>
        /// The id of CallemexEntity, declared again here: the Entity Framework of .NET 4 binds the
        /// setter of a mapped property through the entity's own type, which Mono does not accept
        /// for a setter declared on a base class.
        /// </summary>
        public new int Id
        {
            get { return base.Id; }
            internal set { base.Id = value; }
        }

        /// <summary>
        /// The company author of this author; none in a project without company authors.
        /// </summary>
        public int CompanyId
        {
            get { return 0; }
        }

        /// <summary>
        /// An author sees its own entities and the public ones (author ids 0 and -1) and those of
        /// its company.
        /// </summary>
        public bool CanSeeEntityId(int authorId)
        {
            return authorId == Id || authorId <= 0 || authorId == CompanyId;
        }
    }

    public partial class WellFootage
    {
        public DateTime? CreateDate { get { return PocoInstance.CreateDate; } }

        public string CreateBy { get { return PocoInstance.CreateBy; } }

        public DateTime? LastModifyDate { get { return PocoInstance.LastModifyDate; } }

        public string LastModifyBy { get { return PocoInstance.LastModifyBy; } }

        /// <summary>The footage when it is given from section lines.</summary>
        public WellSectionLineFootage LineFootage { get; set; }

        /// <summary>The footage when it is given from a section corner.</summary>
        public WellSectionCornerFootage CornerFootage { get; set; }

        /// <summary>The footage when it is given as a quarter call.</summary>
        public WellCallFootage CallFootage { get; set; }
    }

    public partial class BoreholeFootage
    {
        public DateTime? CreateDate { get { return PocoInstance.CreateDate; } }

        public string CreateBy { get { return PocoInstance.CreateBy; } }

        public DateTime? LastModifyDate { get { return PocoInstance.LastModifyDate; } }

        public string LastModifyBy { get { return PocoInstance.LastModifyBy; } }

        /// <summary>The footage when it is given from section lines.</summary>
        public BoreholeSectionLineFootage LineFootage { get; set; }

        /// <summary>The footage when it is given from a section corner.</summary>
        public BoreholeSectionCornerFootage CornerFootage { get; set; }

        /// <summary>The footage when it is given as a quarter call.</summary>
        public BoreholeCallFootage CallFootage { get; set; }
    }

    public class WellSectionCornerFootage : FootageBase
    {
        public WellSectionCornerFootage()
        {
            FootageType = (int)FootageTypes.Corner;
        }

        public string SectionCornerReference { get; set; }

        public double? NorthSouthFootage { get; set; }

        public double? EastWestFootage { get; set; }

        public string LineDirection { get; set; }
    }

    public class BoreholeSectionCornerFootage : FootageBase
    {
        public BoreholeSectionCornerFootage()
        {
            FootageType = (int)FootageTypes.Corner;
        }

        public string SectionCornerReference { get; set; }

        public double? NorthSouthFootage { get; set; }

        public double? EastWestFootage { get; set; }

        public string LineDirection { get; set; }
    }

    public class BoreholeCallFootage : FootageBase
    {
        public BoreholeCallFootage()
        {
            FootageType = (int)FootageTypes.Call;
        }

        public string QuarterCallReference { get; set; }
    }

    internal partial class PointSetHeader
    {
        private TrackableCollection<PointSetSubset> _pointSetSubsets;
        private TrackableCollection<PointSetNameHistory> _pointSetNameHistories;

        /// <summary>
        /// Whether the header holds the events or the pressure curve of its point set (PointSetType).
        /// </summary>
        public int TypeInt { get; set; }

        public TrackableCollection<PointSetSubset> PointSetSubsets
        {
            get { return _pointSetSubsets ?? (_pointSetSubsets = new TrackableCollection<PointSetSubset>()); }
        }

        public TrackableCollection<PointSetNameHistory> PointSetNameHistories
        {
            get { return _pointSetNameHistories ?? (_pointSetNameHistories = new TrackableCollection<PointSetNameHistory>()); }
        }

        /// <summary>
        /// The date and stage number of each event, in event order.
        /// </summary>
        internal void SetEventPointDateAndStageNumber(DateTime[] dates, int[] stages)
        {
            EventPointDate.Clear();
            StageSequenceNumber.Clear();
            foreach (var date in dates)
            {
                EventPointDate.Add(date);
            }

            foreach (var stage in stages)
            {
                StageSequenceNumber.Add(stage);
            }
        }
    }

    internal partial class PointSetSubset
    {
        /// <summary>
        /// The indices of the subset's events among the header's events.
        /// </summary>
        public Collection<int> Indices { get; set; }
    }

    internal partial class PointSetNameHistory
    {
        private PointSetHeader _pointSetHeader;

        /// <summary>
        /// The header whose attribute names the record keeps; setting it adds the record to the
        /// header's histories.
        /// </summary>
        public PointSetHeader PointSetHeader
        {
            get { return _pointSetHeader; }
            set
            {
                if (_pointSetHeader != null)
                {
                    _pointSetHeader.PointSetNameHistories.Remove(this);
                }

                _pointSetHeader = value;
                if (value != null && !value.PointSetNameHistories.Contains(this))
                {
                    value.PointSetNameHistories.Add(this);
                }
            }
        }
    }
}
