/*
 * Represents one SEG Y data type inside a version. It holds a list of SegyFile children,
 * descriptive and datum metadata, and a lazily loaded master index that maps an integer master
 * index to a file name, file id and zero-based trace index. Each metadata setter that changes a
 * value raises IsModified, and IsModified also reports true while the geometry index is dirty.
 * Saving starts at InternalSave: it gets a file id from the survey file manager if needed, writes
 * the master index as XML to DataTypeGeometryPath, saves each child and then clears the flags.
 * GetTraces turns master indexes into per-file batches of one-based trace numbers and asks each
 * child file for its traces, with header scanning suspended meanwhile.
 */
#define CODE_ANALYSIS

using Callemex.IO;

namespace Callemex.Segy
{
    using System;
    using System.Linq;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Globalization;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;

    using Callemex.ComponentModel;
    using Callemex.Units;
    using Callemex.Units.Converters;
    using Callemex.Collections;
    using Callemex.Logging;
    using Callemex.Logging.Model;
    using Callemex.Segy.Geometry;

    /// <summary>
    /// A SEG Y Data Type
    /// </summary>
    public class SegyDataType : PropertyChangedBase, ISegyObject<SegyFile>, ISegyDataType
    {
        /// <summary>
        /// DefaultFileName puts this base name in the parent version's geometry folder and swaps in
        /// the extension below, giving a path such as folder/DataTypeGeometry.dtgml.
        /// </summary>
        internal const string BaseGeometryFileName = "DataTypeGeometry";
        internal const string GeometryFileExtension = ".dtgml";
        /// <summary>
        /// Created on first read of Children, so callers of that property never get null.
        /// </summary>
        private ObservableCollection<SegyFile> _children;
        private string _name = string.Empty;
        private string _company = string.Empty;
        private string _datasource = string.Empty;
        private string _program = string.Empty;
        /// <summary>
        /// Stays Guid.Empty until a revision is set.
        /// </summary>
        private Guid _revision = Guid.Empty;
        private string _description = string.Empty;
        private string _shortDescription = string.Empty;
        private string _attachedby = string.Empty;
        /// <summary>
        /// Only this object's own flag; the IsModified getter also ORs in IsDataTypeGeometryDirty.
        /// </summary>
        private bool _isModified = false;
        private SegyVersion _parent;
        /// <summary>
        /// Null means the index is not loaded; the property getter loads it on demand and Unload
        /// sets it back to null so the next access reloads it.
        /// </summary>
        private SerializableDictionary<int, SegyFileNameTraceIndex> _masterIndex2SegyFileNameTraceIndex;

        /// <summary>
        /// Both dates start as default(DateTime), the minimum DateTime value, until set.
        /// </summary>
        private DateTime _date = new DateTime();
        private DateTime _attacheddate = new DateTime();
        private ZDomainType _domain;
        private SeismicStage _stage;
        private VerticalUnit _verticalunit;

        private bool _useNavigationFile;
        private TraceStatistics _traceStatistics;
        private bool _isValidated;
        private float _datum;
        private float _datumvelocity;
        private DistanceUnit _datumunit;
        /// <summary>
        /// Zero or less means no file id has been assigned yet; InternalSave and
        /// SetIdForAllAddedObjects assign one.
        /// </summary>
        private int _id;

        /// <summary>
        /// Initializes a new instance of the SegyDataType class
        /// </summary>
        public SegyDataType()
        {
            // Setting false walks Children, which creates the empty child list here, and clears
            // the own flag; IsDataTypeGeometryDirty is already false by default.
            this.IsModified = false;
        }

        #region public properties
        /// <summary>
        /// Gets or sets the DataType's name.
        /// </summary>
        /// <remarks>
        /// This value cannot be null or empty, and cannot be a duplicate within the same <see cref="SegyVersion"/>.
        /// </remarks>
        public string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                // The early return on an unchanged name also skips the checks below, so re-setting
                // the current name never throws.
                if (this.Name == value)
                {
                    return;
                }

                if (!SegyValidator.IsSegyObjectNameValid(value))
                {
                    throw new ArgumentException(Properties.Resources.DataTypeNameIsInvalid);
                }

                // Because an equal current name has already returned, any sibling with this name
                // is a different data type. The match uses ordinal, case-sensitive string
                // equality, so names differing only in case are allowed.
                if (this.Parent.IsNotNull() && this.Parent.Children.Any(n => n.Name == value))
                {
                    throw new ArgumentException(Properties.Resources.DataTypeNameIsDuplicate);
                }

                // The modified flag is raised only after both checks pass, so a rejected name
                // leaves the object unchanged.
                this.IsModified = true;
                this._name = value;
                this.NotifyOfPropertyChange(() => this.Name);
            }
        }

        /// <summary>
        /// Gets the Files for the DataType
        /// </summary>
        public ObservableCollection<SegyFile> Children
        {
            get
            {
                // Lazy creation means reading Children, even just to count or loop, allocates the
                // list once.
                if (this._children.IsNull())
                {
                    this._children = new ObservableCollection<SegyFile>();
                }

                return this._children;
            }
        }

        [XmlIgnore]
        public ReadOnlyCollection<ISegyFile> Files
        {
            get
            {
                // Builds a fresh read-only snapshot on every call, casting each SegyFile to
                // ISegyFile; files added or removed afterwards are not reflected in a snapshot
                // already returned.
                return new ReadOnlyCollection<ISegyFile>(new List<ISegyFile>(this.Children.Select(c => (ISegyFile)c)));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this resource has been modified.
        /// </summary>
        [XmlIgnore]
        public bool IsModified
        {
            get
            {
                // True when either the own flag or the geometry-dirty flag is set, so replacing
                // the master index makes the data type count as modified without touching
                // _isModified.
                return this._isModified || this.IsDataTypeGeometryDirty;
            }

            internal set
            {
                // Clearing cascades to every child file, while setting true leaves children alone.
                // Clearing does not reset IsDataTypeGeometryDirty, so the getter can still return
                // true afterwards.
                if (!value)
                {
                    foreach (var child in this.Children)
                    {
                        child.IsModified = false;
                    }
                }

                this._isModified = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this object or any of its children have been modified.
        /// </summary>
        [XmlIgnore]
        public bool IsBranchModified
        {
            get
            {
                // Checks this object first, then each child's own branch flag, and stops at the
                // first true.
                if (this.IsModified)
                {
                    return true;
                }

                foreach (SegyFile file in this.Children)
                {
                    if (file.IsBranchModified)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Gets or sets the Parent object.
        /// </summary>
        [XmlIgnore]
        internal SegyVersion Parent
        {
            get
            {
                return this._parent;
            }

            set
            {
                // When the parent changes, both the old and the new version are marked modified,
                // so detaching and attaching are each recorded on the affected version.
                if (value != this._parent)
                {
                    if (this._parent != null)
                    {
                        this._parent.IsModified = true;
                    }

                    // if this object is deleted from tree, then parent will be null
                    this._parent = value;
                    if (this._parent != null)
                    {
                        this._parent.IsModified = true;
                    }
                }
            }
        }

        [XmlIgnore]
        public bool IsDataTypeGeometryDirty { get; set; }

        /// <summary>
        /// Gets the path of the data type geometry file.
        /// </summary>
        [XmlElement(ElementName = "DataTypeGeometryPath")]
        public string DataTypeGeometryPath
        {
            get
            {
                // A path exists only once an id is assigned and a survey is reachable through
                // Parent; otherwise the empty string makes LoadGeometry's File.Exists test fail
                // and an empty index is used.
                if (this.Id > 0 && this.Survey2D != null)
                {
                    return this.Survey2D.FileManager.GetFilePath(this.Id);
                }

                return String.Empty;
            }
        }

        /// <summary>
        /// Gets the master index to SegyFilePath and trace index (0 based).
        /// </summary>
        /// <remarks>
        /// SEG Y file common name + zero based trace index
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [XmlIgnore]
        public SerializableDictionary<int, SegyFileNameTraceIndex> MasterIndex2SegyFileNameTraceIndex
        {
            get
            {
                // LoadGeometry fills the field either from the geometry file or with a new empty
                // dictionary.
                if (this._masterIndex2SegyFileNameTraceIndex.IsNull())
                {
                    this.LoadGeometry();
                }

                return this._masterIndex2SegyFileNameTraceIndex;
            }

            set
            {
                // A null assignment is ignored and the current index is kept; any other value
                // marks the geometry dirty so the next save writes it.
                if (value == null)
                {
                    return;
                }

                this._masterIndex2SegyFileNameTraceIndex = value;
                this.IsDataTypeGeometryDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the name of the company that created this SEG Y dataType.
        /// </summary>
        public string Company
        {
            get
            {
                return this._company;
            }

            set
            {
                // An unchanged value neither raises a notification nor touches IsModified; the
                // other metadata setters below follow the same pattern.
                if (value != this._company)
                {
                    this.IsModified = true;
                    this._company = value;
                    this.NotifyOfPropertyChange(() => this.Company);
                }
            }
        }

        public DateTime ProcessedDate
        {
            get
            {
                return this._date;
            }

            set
            {
                if (value != this._date)
                {
                    this.IsModified = true;
                    this._date = value;
                    this.NotifyOfPropertyChange(() => this.ProcessedDate);
                }
            }
        }

        /// <summary>
        /// Gets or sets the DataSource from where this SEG Y dataType originated.
        /// </summary>
        /// <remarks>
        /// Ascii info.
        /// </remarks>
        public string DataSource
        {
            get
            {
                return this._datasource;
            }

            set
            {
                if (value != this._datasource)
                {
                    this.IsModified = true;
                    this._datasource = value;
                    this.NotifyOfPropertyChange(() => this.DataSource);
                }
            }
        }

        /// <summary>
        /// Gets or sets the Program used to create this SEG Y dataType.
        /// </summary>
        /// <remarks>
        /// Ascii info.
        /// </remarks>
        public string Program
        {
            get
            {
                return this._program;
            }

            set
            {
                if (value != this._program)
                {
                    this.IsModified = true;
                    this._program = value;
                    this.NotifyOfPropertyChange(() => this.Program);
                }
            }
        }

        /// <summary>
        /// Gets or sets the Guid associated with this SEG Y dataType.
        /// </summary>
        /// <remarks>
        /// 16 bytes Guid value.
        /// </remarks>
        public Guid Revision
        {
            get
            {
                return this._revision;
            }

            set
            {
                if (value != this._revision)
                {
                    this.IsModified = true;
                    this._revision = value;
                    this.NotifyOfPropertyChange(() => this.Revision);
                }
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <remarks>
        /// Ascii info.
        /// </remarks>
        public string Description
        {
            get
            {
                return this._description;
            }

            set
            {
                if (value != this._description)
                {
                    this.IsModified = true;
                    this._description = value;
                    this.NotifyOfPropertyChange(() => this.Description);
                }
            }
        }

        /// <summary>
        /// Gets or sets the short description.
        /// </summary>
        /// <remarks>
        /// Ascii info.
        /// </remarks>
        public string ShortDescription
        {
            get
            {
                return this._shortDescription;
            }

            set
            {
                if (value != this._shortDescription)
                {
                    this.IsModified = true;
                    this._shortDescription = value;
                    this.NotifyOfPropertyChange(() => this.ShortDescription);
                }
            }
        }

        [XmlIgnore]
        public DateTime AttachedDate
        {
            get
            {
                return this._attacheddate;
            }

            set
            {
                if (value != this._attacheddate)
                {
                    this.IsModified = true;
                    this._attacheddate = value;
                    this.NotifyOfPropertyChange(() => this.AttachedDate);
                }
            }
        }

        [XmlIgnore]
        public string AttachedBy
        {
            get
            {
                return this._attachedby;
            }

            set
            {
                if (value != this._attachedby)
                {
                    this.IsModified = true;
                    this._attachedby = value;
                    this.NotifyOfPropertyChange(() => this.AttachedBy);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether this data is in Time or Depth mode.
        /// </summary>
        /// <remarks>
        /// Defaults to Time
        /// </remarks>
        public ZDomainType Domain
        {
            get
            {
                return this._domain;
            }

            set
            {
                if (value != this._domain)
                {
                    this.IsModified = true;
                    this._domain = value;
                    this.NotifyOfPropertyChange(() => this.Domain);
                }
            }
        }

        /// <summary>
        /// Gets or sets the stage of processing.
        /// </summary>
        /// <remarks>
        /// Defaults to NotSpecified.
        /// </remarks>
        public SeismicStage Stage
        {
            get
            {
                return this._stage;
            }

            set
            {
                if (value != this._stage)
                {
                    this.IsModified = true;
                    this._stage = value;
                    this.NotifyOfPropertyChange(() => this.Stage);
                }
            }
        }

        public VerticalUnit VerticalUnit
        {
            get
            {
                return this._verticalunit;
            }

            set
            {
                if (value != this._verticalunit)
                {
                    this.IsModified = true;
                    this._verticalunit = value;
                    this.NotifyOfPropertyChange(() => this.VerticalUnit);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether to use navigation file for two dimensional seismic data.
        /// </summary>
        public bool UseNavigationFile
        {
            get
            {
                return this._useNavigationFile;
            }

            set
            {
                // Marks the object modified but, unlike most setters here, raises no
                // property-change notification.
                if (value != this._useNavigationFile)
                {
                    this.IsModified = true;
                    this._useNavigationFile = value;
                }
            }
        }

        [XmlIgnore]
        public TraceStatistics TraceStatistics
        {
            get
            {
                // Recomputed on every read: the cached instance is created or reset with
                // Initialize, then each child's statistics are folded in. The same instance is
                // returned each time, so a reference held by a caller changes whenever the getter
                // runs again.
                if (this._traceStatistics.IsNull())
                {
                    this._traceStatistics = new TraceStatistics();
                }
                else
                {
                    this._traceStatistics.Initialize();
                }

                foreach (SegyFile file in this.Children)
                {
                    this._traceStatistics.UpdateStatistics(file.TraceStatistics);
                }

                return this._traceStatistics;
            }
        }

        /// <summary>
        /// Gets the number of samples in longest trace.
        /// </summary>
        [XmlIgnore]
        public int MaxSamplesPerTrace
        {
            get
            {
                // if datum is considered then calculate according to each file start z
                int maxSampleCount = 0;
                int sampleCount = 0;
                // The common start is computed once, rather than once per file inside the loop.
                float startZ = StartZ;
                foreach (var segyFile in this.Files)
                {
                    // Each file's count is extended by the samples between the common start and
                    // its own start. For example, MaxSampleCount 1000, a start difference of 4 and
                    // SampleInterval 2000 give 4 / 2000 * 1000 = 2, so the count is 1002.
                    // Math.Ceiling rounds a partial sample up.
                    sampleCount = segyFile.MaxSampleCount + (int)Math.Ceiling((segyFile.StartZ - startZ) / segyFile.BinaryHeader.SampleInterval * 1000);
                    if (sampleCount > maxSampleCount)
                    {
                        maxSampleCount = sampleCount;
                    }
                }

                // With no files the loop never runs and zero is returned.
                return maxSampleCount;
            }
        }

        /// <summary>
        /// The z of first trace of first sample in time/depth.
        /// Considering the datum.
        /// </summary>
        public float StartZ
        {
            get
            {
                // With no files this stays at float.MaxValue, which is what the getter then
                // returns.
                var startZ = float.MaxValue;
                foreach (var segyFile in this.Files)
                {
                    if (segyFile.StartZ < startZ)
                    {
                        startZ = segyFile.StartZ;
                    }
                }

                return startZ;
            }
        }

        public bool IsValidated
        {
            get
            {
                return this._isValidated;
            }

            set
            {
                // Marks the object modified without a property-change notification.
                if (value != this._isValidated)
                {
                    this.IsModified = true;

                    this._isValidated = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the datum.
        /// </summary>
        public float Datum
        {
            get
            {
                return this._datum;
            }

            set
            {
                if (value != this._datum)
                {
                    this.IsModified = true;
                    this._datum = value;
                    this.NotifyOfPropertyChange(() => this.Datum);
                }
            }
        }

        public float DatumVelocity
        {
            get
            {
                return this._datumvelocity;
            }

            set
            {
                if (value != this._datumvelocity)
                {
                    this.IsModified = true;
                    this._datumvelocity = value;
                    this.NotifyOfPropertyChange(() => this.DatumVelocity);
                }
            }
        }
        
        public DistanceUnit DatumUnit
        {
            get
            {
                return this._datumunit;
            }

            set
            {
                // NotSpecified is rejected before the equality test, so it throws even if the
                // field already holds that value.
                if (value == DistanceUnit.NotSpecified)
                {
                    throw new ArgumentException(Callemex.Properties.Resources.DatumUnitNotSpecified);
                }

                if (value != this._datumunit)
                {
                    this.IsModified = true;
                    this._datumunit = value;
                    this.NotifyOfPropertyChange(() => this.DatumUnit);
                }
            }
        }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        public int Id
        {
            get
            {
                return this._id;
            }

            set
            {
                // Changing the id marks the object modified but raises no notification; it also
                // changes DataTypeGeometryPath.
                if (this._id != value)
                {
                    this._id = value;
                    this.IsModified = true;
                }
            }
        }
        
        internal string DefaultFileName
        {
            get
            {
                // Dereferences Parent without a null check, so this needs an attached version; the
                // file name is the constant base name with the geometry extension.
                return Path.ChangeExtension(
                    Path.Combine(Path.GetDirectoryName(this.Parent.VersionGeometryPath), BaseGeometryFileName),
                    GeometryFileExtension);
            }
        }

        #endregion

        #region calculated extrinsics

        /// <summary>
        /// Gets the minimum trace amplitude in the DataType
        /// </summary>
        [XmlIgnore]
        public double MinTraceSampleValue
        {
            // Each of these four properties reads TraceStatistics, which recomputes over all
            // children on every access.
            get { return this.TraceStatistics.MinValue; }
        }

        /// <summary>
        /// Gets the maxinum trace amplitude in the DataType
        /// </summary>
        [XmlIgnore]
        public double MaxTraceSampleValue
        {
            get { return this.TraceStatistics.MaxValue; }
        }

        /// <summary>
        /// Gets the mean trace amplitude in the DataType
        /// </summary>
        [XmlIgnore]
        public double MeanTraceSampleValue
        {
            get { return this.TraceStatistics.MeanAbsoluteValue; }
        }

        /// <summary>
        /// Gets the trace count in the DataType
        /// </summary>
        [XmlIgnore]
        public long CountTraceSampleValue
        {
            get { return this.TraceStatistics.Count; }
        }

        internal SegySurvey2D Survey2D
        {
            get
            {
                // Null when the data type is detached, which makes DataTypeGeometryPath empty and
                // the save methods fail.
                if (!Parent.IsNull())
                {
                    return Parent.Survey2D;
                }

                return null;
            }
        }

        #endregion

        #region private methods

        private void SaveChildren()
        {
            // Delegates to each child's InternalSave in list order.
            foreach (SegyFile file in this.Children)
            {
                file.InternalSave();
            }
        }

        private void SaveGeometry()
        {
            // Writes only when dirty. Before writing, each entry's FileId is refreshed from its
            // FileName through the survey file manager, so the stored index refers to files by id.
            if (this.IsDataTypeGeometryDirty)
            {
                foreach (var pair in this.MasterIndex2SegyFileNameTraceIndex)
                {
                    // Requires Survey2D to be reachable; the file manager looks up the id
                    // registered for that SEG Y file path.
                    int fileId = this.Survey2D.FileManager.GetFileId(pair.Value.FileName, FolderDataType.SegyFile, FileDataType.SegyFile);
                    pair.Value.FileId = fileId;
                }

                Xml.Serialization.ObjectSerialization.Write(this.DataTypeGeometryPath, this.MasterIndex2SegyFileNameTraceIndex);
            }

            // The flag is cleared even when nothing was written.
            this.IsDataTypeGeometryDirty = false;
        }
        
        private void LoadChildren()
        {
            foreach (SegyFile file in this.Children)
            {
                // Re-attaches each child to this data type before letting it fix up its own
                // children.
                file.Parent = this;
                file.FixupChildren();
            }
        }

        private void LoadGeometry()
        {
            // Reads the file only when the index is not yet loaded and the geometry file exists on
            // disk.
            if (this._masterIndex2SegyFileNameTraceIndex == null && File.Exists(this.DataTypeGeometryPath))
            {
                this._masterIndex2SegyFileNameTraceIndex = Xml.Serialization.ObjectSerialization.Read<SerializableDictionary<int, SegyFileNameTraceIndex>>(this.DataTypeGeometryPath);
                // Rebuilds each FileName from the stored FileId, since the saved index refers to
                // files by id.
                foreach (var pair in this.MasterIndex2SegyFileNameTraceIndex)
                {
                    // A child whose SegyFilePathId matches supplies its own path; otherwise the
                    // path is looked up in the survey file manager by id.
                    var file = this.Children.FirstOrDefault(f => f.SegyFilePathId == pair.Value.FileId);

                    pair.Value.FileName = file == null
                               ? this.Survey2D.FileManager.GetFilePath(pair.Value.FileId)
                               : file.SegyFilePath;
                }
            }
            else
            {
                // A missing geometry file yields an empty index, so GetTraces then returns null
                // and HasTrace returns false.
                this._masterIndex2SegyFileNameTraceIndex = new SerializableDictionary<int, SegyFileNameTraceIndex>();
            }
        }

        #endregion

        #region internal methods

        internal void InternalSave()
        {
            // Both checks run before any id is created or file written, so a detached data type
            // fails without side effects.
            if (this.Survey2D == null)
            {
                throw new InvalidOperationException(Properties.Resources.SurveyIsNull);
            }

            if (this.Survey2D.Project == null)
            {
                throw new InvalidOperationException(Properties.Resources.ProjectIsNull);
            }

            // create id and file if not exists already
            if (this.Id <= 0)
            {
                // The id must exist before SaveGeometry, because DataTypeGeometryPath is empty
                // while Id is zero or less and the geometry would have nowhere to go.
                this.Id = this.Survey2D.FileManager.GetFileId(this.DefaultFileName, FolderDataType.SegyLine, FileDataType.SegyDataTypeGeometry, true);
            }
            
            // Geometry is written before the children are saved, and the flags are cleared last.
            this.SaveGeometry();
            this.SaveChildren();
            // Clearing the flag also clears the modified flag of every child file.
            this.IsModified = false;
        }

        internal double CalculateDatumShift(double projectSeismicDatum, DistanceUnit datumUnit)
        {
            // The datum shift is computed in time for Time data and in distance for Depth data.
            if (this.Domain == ZDomainType.Time)
            {
                return this.CalculateDatumShiftForTime(projectSeismicDatum, datumUnit);
            }

            if (this.Domain == ZDomainType.Depth)
            {
                return this.CalculateDatumShiftForDepth(projectSeismicDatum, datumUnit);
            }

            // Any other domain value, such as an unset one, throws.
            throw new ArgumentException(Callemex.Properties.Resources.DomainNotSpecified);
        }

        internal double CalculateDatumShiftForTime(double projectSeismicDatum, DistanceUnit projectDatumUnit)
        {
            // if datum velocity is zero, there is no shift
            if (Math.Abs(this.DatumVelocity) < 0.000001f)
            {
                return 0;
            }

            // convert ProjectSeismicDatum and DataType's datum into same system first. 
            if (this.DatumUnit == DistanceUnit.Meters && projectDatumUnit == DistanceUnit.Feet)
            {
                // Both datum and velocity are converted to feet, the project unit. Example: Datum
                // 100 m and project datum 300 ft give 328.08 - 300 = 28.08 ft; velocity 2000
                // converts to 6561.7, so the shift is 2 * 28.08 / 6561.7, about 0.00856. The
                // factor 2 doubles the one-way time.
                return 2 * (LengthConverter.ToFeet(this.Datum) - projectSeismicDatum) / LengthConverter.ToFeet(this.DatumVelocity);
            }

            if (this.DatumUnit == DistanceUnit.Feet && projectDatumUnit == DistanceUnit.Meters)
            {
                return 2 * (LengthConverter.ToMeters(this.Datum) - projectSeismicDatum) / LengthConverter.ToMeters(this.DatumVelocity);
            }
            
            // Used when both units match or either is some other unit; values are used as stored.
            // Example: Datum 50, project datum 10, velocity 2000 give 2 * 40 / 2000 = 0.04.
            return 2 * (this.Datum - projectSeismicDatum) / this.DatumVelocity;
        }

        internal double CalculateDatumShiftForDepth(double projectSeismicDatum, DistanceUnit projectDatumUnit)
        {
            if (this.DatumUnit == DistanceUnit.Meters && projectDatumUnit == DistanceUnit.Feet)
            {
                // Returns the datum difference in the project's unit; a positive result means this
                // data type's datum lies above the project datum numerically.
                return LengthConverter.ToFeet(this.Datum) - projectSeismicDatum;
            }

            if (this.DatumUnit == DistanceUnit.Feet && projectDatumUnit == DistanceUnit.Meters)
            {
                return LengthConverter.ToMeters(this.Datum) - projectSeismicDatum;
            }
            
            // Example with matching units: Datum 120 and project datum 100 give a shift of 20. The
            // feet-to-meters branch turns Datum 100 ft with project datum 10 m into 30.48 - 10 =
            // 20.48.
            return this.Datum - projectSeismicDatum;
        }

        internal void FixupChildren()
        {
            // Relinks the children first and then clears the flags, so modifications raised during
            // relinking do not remain.
            this.LoadChildren();
            this.IsModified = false;
        }

        internal void UpdateFilePathFileIdForMasterIndex2SegyFileNameTraceIndex(int oldFileId, string newFilePath)
        {
            Utility.CheckFileExistence(newFilePath);

            // Every entry that still refers to the old file id gets the new path. FileId itself is
            // left as is; SaveGeometry derives the ids from these names again on the next write.
            foreach (var traceIndex in from a in this.MasterIndex2SegyFileNameTraceIndex
                                       where a.Value.FileId == oldFileId
                                       select a.Value)
            {
                traceIndex.FileName = newFilePath;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Add a SEG Y file that already exists.
        /// </summary>
        /// <param name="segyFile">
        /// Existing segy file.
        /// </param>
        public void Add(ISegyFile segyFile)
        {
            // A null argument or an ISegyFile that is not a SegyFile gives null here and the call
            // does nothing.
            var file = segyFile as SegyFile;

            if (file.IsNotNull())
            {
                // file is already in this DataType's file list
                if (this.Children.Contains(file))
                {
                    // Re-adding a file already in this list is a no-op and raises no name errors.
                    return;
                }
                
                if (!SegyValidator.IsSegyObjectNameValid(file.Name))
                {
                    throw new ArgumentException(Properties.Resources.FileNameIsInvalid);
                }

                // Names must be unique among this data type's files, compared with case-sensitive
                // equality.
                if (this.Children.Any(n => n.Name == file.Name))
                {
                    throw new ArgumentException(Properties.Resources.FileNameIsDuplicate);
                }

                // A file owned by another data type is taken out of that owner's list before it is
                // attached here.
                if (file.Parent.IsNotNull() && file.Parent != this)
                {
                    file.Parent.Children.Remove(file);
                }

                // The parent link is set before the file joins the list, and the data type is then
                // marked modified.
                file.Parent = this;
                this.Children.Add(file);
                this.IsModified = true;
            }
        }

        public ISegyFile GetFile(string name)
        {
            // First throws InvalidOperationException when no child has this name; the name match
            // is case-sensitive.
            return this.Children.Where(c => c.Name == name).First();
        }

        /// <summary>
        /// Remove the specified child file.
        /// </summary>
        /// <param name="segyFile">
        /// the file being removed.
        /// </param>
        public void Remove(ISegyFile segyFile)
        {
            // Null, an ISegyFile that is not a SegyFile, and a file not in this list are all
            // ignored.
            if (segyFile == null)
            {
                return;
            }

            var childFile = segyFile as SegyFile;
            // Matches by reference, so a different file object with the same name is not removed.
            if (childFile != null && this.Children.Any(c => c == childFile))
            {
                childFile.Parent = null;
                this.Children.Remove(childFile);
                this.IsModified = true;
            }
        }

        /// <summary>
        /// Remove this file
        /// </summary>
        /// <remarks>
        /// Also removes itself from the Parent
        /// </remarks>
        public void Remove()
        {
            // this needs to happen before anything else occurs or the ref to SurveyFileManager will die
            this.RemoveGeometryFile();
            
            // The version's list drops this object first; the Parent setter then marks that
            // version modified.
            if (this.Parent != null)
            {
                this.Parent.Children.Remove(this);
            }

            // Detaching makes Survey2D and DataTypeGeometryPath return null and empty from here
            // on.
            this.Parent = null;
        }

        internal void RemoveGeometryFile()
        {
            // Deletes only when a survey is reachable, the path is not blank and the file exists
            // on disk; otherwise nothing happens.
            if (this.Survey2D != null && !string.IsNullOrWhiteSpace(this.DataTypeGeometryPath) && File.Exists(this.DataTypeGeometryPath))
            {
                this.Survey2D.FileManager.DeleteFile(this.DataTypeGeometryPath);
                // Marking the geometry dirty makes IsModified true, so a later save writes the
                // index again.
                this.IsDataTypeGeometryDirty = true;
            }
        }
        #endregion

        #region data access methods

        #region new access methods
        /// <summary>
        /// Gets all traces of this 2d line.
        /// </summary>
        /// <returns>
        /// The traces in master index order.
        /// SegyDateType can have multiple SegyFiles.
        /// Each SegyFile can have multiple traces.
        /// </returns>
        public IEnumerable<SegyTrace> GetTraces()
        {
            // Requests every key in the index's enumeration order; an empty index makes the
            // overload return null.
            return this.GetTraces(this.MasterIndex2SegyFileNameTraceIndex.Keys);
        }

        /// <summary>
        /// Gets the traces of this 2d line for the given master indexes.
        /// </summary>
        /// <param name="masterIndexes">
        /// Master indexes of traces to return.
        /// </param>
        /// <returns>
        /// The traces in the order of the master indexes, with null for an unknown index;
        /// null if no master indexes are given.
        /// </returns>
        public IEnumerable<SegyTrace> GetTraces(ICollection<int> masterIndexes)
        {
            // A null or empty collection returns null rather than an empty sequence.
            if (masterIndexes == null || !masterIndexes.Any())
            {
                return null;
            }

            // Consecutive master indexes in the same file are batched and read in one call; a
            // batch is flushed when the file changes or an unknown index appears. Example: 1 and 2
            // in file A at traces 0 and 1, 3 in file B at trace 5, 9 unknown gives batch A {1,2}
            // flushed at 3, batch B {6} flushed at 9, then null: A0, A1, B5, null.
            SegyFileNameTraceIndex previousFileNameTraceIndex = null;
            var validTraceIndexes = new Collection<int>();
            var result = new Collection<SegyTrace>();

            // Header scanning is suspended while the traces are read.
            this.NotToScanHeaders();
            // An index counts as known only when the key exists and its value is not null.
            foreach (int masterIndex in masterIndexes)
            {
                if (this.MasterIndex2SegyFileNameTraceIndex.ContainsKey(masterIndex) && this.MasterIndex2SegyFileNameTraceIndex[masterIndex] != null)
                {
                    var fileNameTraceIndex = this.MasterIndex2SegyFileNameTraceIndex[masterIndex];

                    // we always initialize this holder with first file
                    if (previousFileNameTraceIndex == null || validTraceIndexes.Count == 0)
                    {
                        previousFileNameTraceIndex = fileNameTraceIndex;
                    }

                    // The first entry of a new batch always matches itself here, so its trace
                    // number is added once.
                    if (previousFileNameTraceIndex.FileId == fileNameTraceIndex.FileId)
                    {
                        // all valid traces should be secondarySortedIndex+1
                        validTraceIndexes.Add(fileNameTraceIndex.TraceIndex + 1);
                    }

                    // we are still not sure validTraceIndexes belong to previous file
                    // it will be figured out when validTraceIndexes is added to result.
                    if (previousFileNameTraceIndex.FileId != fileNameTraceIndex.FileId)
                    {
                        // The batch collected so far belongs to the previous file and is read
                        // before the batch restarts.
                        result.AddRange(this.GetTracesInFile(validTraceIndexes, previousFileNameTraceIndex.FileId));
                        
                        // The entry that caused the switch starts the new batch with its own
                        // one-based trace number.
                        previousFileNameTraceIndex = fileNameTraceIndex;
                        validTraceIndexes.Clear();
                        validTraceIndexes.Add(fileNameTraceIndex.TraceIndex + 1);
                    }
                }
                else
                {
                    // return all traces so far collected
                    if (validTraceIndexes.Count > 0 && previousFileNameTraceIndex != null)
                    {
                        result.AddRange(this.GetTracesInFile(validTraceIndexes, previousFileNameTraceIndex.FileId));

                        previousFileNameTraceIndex = null;
                        validTraceIndexes.Clear();
                    }

                    // The null placeholder keeps the output aligned position by position with the
                    // requested master indexes.
                    result.Add(null);
                }
            }

            // last remaining validTraceIndexes
            if (validTraceIndexes.Count > 0 && previousFileNameTraceIndex != null)
            {
                // Flushes the batch still open when the input runs out.
                result.AddRange(this.GetTracesInFile(validTraceIndexes, previousFileNameTraceIndex.FileId));
                validTraceIndexes.Clear();
            }

            // Header scanning is turned back on for every child only after all batches are read.
            this.ToScanHeaders();
            return result;
        }

        private void ToScanHeaders()
        {
            // These two helpers switch header scanning on or off for every child file.
            foreach (var segyFile in this.Children)
            {
                segyFile.ToScanHeaders();
            }
        }

        private void NotToScanHeaders()
        {
            foreach (var segyFile in this.Children)
            {
                segyFile.NotToScanHeaders();
            }
        }

        private IEnumerable<SegyTrace> GetTracesInFile(Collection<int> traceIndexes, int fileId)
        {
            // The batch's file is found by its SegyFilePathId among this data type's children.
            var file = this.Children.FirstOrDefault(c => c.SegyFilePathId == fileId);

            if (file == null)
            {
                // Thrown when the index refers to a file id that no child carries, for example
                // after the file was removed from this data type.
                throw new FileNotFoundException();
            }

            // The common StartZ is passed so each file's traces are aligned to the data type's
            // earliest start.
            return file.GetTraces(traceIndexes, this.StartZ);
        }

        public bool HasTrace(int masterIndex)
        {
            // Checks only that the key exists, so an index mapped to a null value still counts
            // here, although GetTraces returns null for it.
            return this.MasterIndex2SegyFileNameTraceIndex.Keys.Contains(masterIndex);
        }
        #endregion

        #endregion

        /// <summary>
        /// Performs a validation check on our invariants.
        /// </summary>
        internal void Validate()
        { 
            // Assert that the sample interval for all segy files are identical.
            if (this.Children.Count > 1)
            {
                // With zero or one file nothing is compared. Otherwise each later file is compared
                // with the first file's interval, and the first mismatch throws.
                var runningSampleInterval = this.Children[0].BinaryHeader.SampleInterval;
                for (var index = 1; index < this.Children.Count; index++)
                {
                    // The message shows both file names with ".sgy" appended and both intervals,
                    // each on its own line.
                    if (runningSampleInterval != this.Children[index].BinaryHeader.SampleInterval)
                    {
                        throw new ArgumentException(String.Format(
                            CultureInfo.CurrentUICulture, 
                            Properties.Resources.SampleIntervalsMustBeIdentical, 
                            Environment.NewLine,
                            this.Children[0].Name + ".sgy",
                            runningSampleInterval,
                            Environment.NewLine,
                            this.Children[index].Name + ".sgy",
                            this.Children[index].BinaryHeader.SampleInterval));
                    }
                }
            }
        }

        internal void SetIdForAllAddedObjects()
        {
            // create id and file if not already exists
            if (this.Id <= 0)
            {
                // Same id step as in InternalSave but without its null checks, so this needs an
                // attached version whose survey is reachable.
                this.Id = this.Survey2D.FileManager.GetFileId(this.DefaultFileName, FolderDataType.SegyLine, FileDataType.SegyDataTypeGeometry, true);
            }

            // Each child then assigns ids for its own added objects.
            foreach (SegyFile child in this.Children)
            {
                child.SetIdForAllAddedObjects();
            }
        }

        /// <summary>
        /// gets the count of segyFiles being inserted into survey but not in database.
        /// </summary>
        /// <returns>
        /// the count of segyFiles being inserted into survey but not in database.
        /// </returns>
        internal int NewSegyFileFileIdCount
        {
            get
            {
                // Counts SEG Y paths and navigation paths that still need an id, so one file
                // lacking both ids adds two. Example: three files, one with no SegyFilePathId and
                // one with no NavigationFileNameId, give 1 + 1 = 2.
                return this.Children.Count(x => x.SegyFilePathId <= 0 && !string.IsNullOrEmpty(x.SegyFilePath)) +
                       this.Children.Count(x => x.NavigationFileNameId <= 0 && !string.IsNullOrWhiteSpace(x.NavigationFilePath));
            }
        }

        internal void Unload()
        {
            // Drops the cached index; the next access to MasterIndex2SegyFileNameTraceIndex
            // reloads it from the geometry file, or starts an empty one if that file does not
            // exist.
            this._masterIndex2SegyFileNameTraceIndex = null;
        }
    }
}
