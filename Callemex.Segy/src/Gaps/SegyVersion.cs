namespace Callemex.Segy
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using Callemex.ComponentModel;
    using Callemex.Geometry;
    using Callemex.Segy.Geometry;
    using Callemex.Xml.Serialization;

    /// <summary>
    /// A version of a 2D line: its data types and its geometry, the annotations (shot point,
    /// trace, CDP and map location) of each master index. The annotations are kept in the
    /// version's geometry file, whose id is the version's id.
    /// </summary>
    public class SegyVersion : PropertyChangedBase, ISegyObject<SegyDataType>, ISegyVersion
    {
        internal const string BaseGeometryFileName = "VersionGeometry";
        internal const string GeometryFileExtension = ".vgml";
        private ObservableCollection<SegyDataType> _children;
        private List<VersionAnnotation> _masterIndex2VersionAnnotation;
        private string _name = string.Empty;
        private string _crs = string.Empty;
        private string _labelName = string.Empty;
        private float _datum;
        private float _datumVelocity;
        private DistanceUnit _datumUnit;
        private DistanceUnit _distanceUnit = DistanceUnit.Meters;
        private float _lineLength;
        private float _thinningAlgorithmTolerance = 2;
        private Guid _revision;
        private bool _isValidated;
        private bool _hasBeenAttached;
        private bool _isModified;
        private int _id;

        public string Name
        {
            get { return _name; }
            set
            {
                if (_name == value)
                {
                    return;
                }

                if (!SegyValidator.IsSegyObjectNameValid(value))
                {
                    throw new ArgumentException(Properties.Resources.VersionNameIsInvalid);
                }

                if (Parent != null && Parent.Children.Any(v => v.Name == value))
                {
                    throw new ArgumentException(Properties.Resources.VersionNameIsDuplicate);
                }

                _name = value;
                IsModified = true;
                NotifyOfPropertyChange(() => Name);
            }
        }

        /// <summary>
        /// The id of the version's geometry file.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { Set(ref _id, value); }
        }

        public string CRS
        {
            get { return _crs; }
            set { Set(ref _crs, value); }
        }

        public float Datum
        {
            get { return _datum; }
            set { Set(ref _datum, value); }
        }

        public DistanceUnit DatumUnit
        {
            get { return _datumUnit; }
            set { Set(ref _datumUnit, value); }
        }

        public float DatumVelocity
        {
            get { return _datumVelocity; }
            set { Set(ref _datumVelocity, value); }
        }

        public DistanceUnit DistanceUnit
        {
            get { return _distanceUnit; }
            set { Set(ref _distanceUnit, value); }
        }

        public string LabelName
        {
            get { return _labelName; }
            set { Set(ref _labelName, value); }
        }

        public float LineLength
        {
            get { return _lineLength; }
            set { Set(ref _lineLength, value); }
        }

        public Guid Revision
        {
            get { return _revision; }
            set { Set(ref _revision, value); }
        }

        /// <summary>
        /// How far, in the distance unit, a shot point may lie off the straight line between its
        /// kept neighbours and still be thinned out of the line geometry.
        /// </summary>
        public float ThinningAlgorithmTolerance
        {
            get { return _thinningAlgorithmTolerance; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentException(Properties.Resources.ThinningToleranceIsNegative);
                }

                Set(ref _thinningAlgorithmTolerance, value);
            }
        }

        public bool IsValidated
        {
            get { return _isValidated; }
            set { Set(ref _isValidated, value); }
        }

        public bool HasBeenAttached
        {
            get { return _hasBeenAttached; }
            set { Set(ref _hasBeenAttached, value); }
        }

        public ObservableCollection<SegyDataType> Children
        {
            get { return _children ?? (_children = new ObservableCollection<SegyDataType>()); }
        }

        [XmlIgnore]
        public ReadOnlyCollection<ISegyDataType> DataTypes
        {
            get { return new ReadOnlyCollection<ISegyDataType>(Children.Cast<ISegyDataType>().ToList()); }
        }

        /// <summary>
        /// The annotations of the master indexes, read from the geometry file when first asked for.
        /// </summary>
        [XmlIgnore]
        public ReadOnlyCollection<VersionAnnotation> MasterIndex2VersionAnnotation
        {
            get { return new ReadOnlyCollection<VersionAnnotation>(Annotations); }
            set
            {
                _masterIndex2VersionAnnotation = value == null ? new List<VersionAnnotation>() : value.ToList();
                IsVersionGeometryDirty = true;
            }
        }

        [XmlIgnore]
        public bool IsVersionGeometryDirty { get; set; }

        [XmlIgnore]
        public bool IsModified
        {
            get { return _isModified || IsVersionGeometryDirty; }
            internal set
            {
                if (!value)
                {
                    foreach (var child in Children)
                    {
                        child.IsModified = false;
                    }
                }

                _isModified = value;
            }
        }

        [XmlIgnore]
        public bool IsBranchModified
        {
            get { return IsModified || Children.Any(c => c.IsBranchModified); }
        }

        [XmlIgnore]
        internal SegyLine Parent { get; set; }

        internal SegySurvey2D Survey2D
        {
            get { return Parent?.Parent; }
        }

        internal string VersionGeometryPath
        {
            get { return Id > 0 && Survey2D != null ? Survey2D.FileManager.GetFilePath(Id) : string.Empty; }
        }

        /// <summary>
        /// The survey, line and version names, as "survey/line/version".
        /// </summary>
        internal string SurveyLineVersionName
        {
            get { return string.Join("/", Survey2D?.Name, Parent?.Name, Name); }
        }

        /// <summary>
        /// The survey, line and version of the SEG-Y project that this version is, by their ids,
        /// as "survey/line/version"; the path locator of a 2D survey names it so.
        /// </summary>
        public string SurveyLineVersionId
        {
            get { return string.Join("/", Survey2D?.SurveyFileNameId, Parent?.LineFileNameId, Id); }
        }

        internal int NewDataTypeFileIdCount
        {
            get { return Children.Count(d => d.Id <= 0); }
        }

        private List<VersionAnnotation> Annotations
        {
            get
            {
                if (_masterIndex2VersionAnnotation == null)
                {
                    _masterIndex2VersionAnnotation = File.Exists(VersionGeometryPath)
                                                         ? VersionGeometryPath.Read<List<VersionAnnotation>>()
                                                         : new List<VersionAnnotation>();
                }

                return _masterIndex2VersionAnnotation;
            }
        }

        public void Add(ISegyDataType segyDataType)
        {
            var dataType = segyDataType as SegyDataType;
            if (dataType == null)
            {
                throw new ArgumentNullException(nameof(segyDataType));
            }

            if (Children.Contains(dataType))
            {
                return;
            }

            if (!SegyValidator.IsSegyObjectNameValid(dataType.Name))
            {
                throw new ArgumentException(Properties.Resources.DataTypeNameIsInvalid);
            }

            if (Children.Any(d => d.Name == dataType.Name))
            {
                throw new ArgumentException(Properties.Resources.DataTypeNameIsDuplicate);
            }

            dataType.Parent?.Children.Remove(dataType);
            dataType.Parent = this;
            Children.Add(dataType);
            IsModified = true;
        }

        public void Add(VersionAnnotation geometryPoint)
        {
            Annotations.Add(geometryPoint);
            IsVersionGeometryDirty = true;
        }

        /// <summary>
        /// The data type with this id (the id of its geometry file); throws when there is none.
        /// </summary>
        public ISegyDataType GetDataType(int dataTypeId)
        {
            return Children.First(d => d.Id == dataTypeId);
        }

        public void Remove(ISegyDataType segyDataType)
        {
            if (segyDataType == null)
            {
                throw new ArgumentNullException(nameof(segyDataType));
            }

            var dataType = segyDataType as SegyDataType;
            if (dataType != null && Children.Contains(dataType))
            {
                dataType.Remove();
            }
        }

        /// <summary>
        /// Checks the annotations (sequential master indexes, shot points that start and end the
        /// line and keep one direction) and the data types.
        /// </summary>
        public void Validate()
        {
            VersionAnnotation.ValidateMasterIndexAndShotpointXY(MasterIndex2VersionAnnotation);
            foreach (var dataType in Children)
            {
                dataType.Validate();
            }

            IsValidated = true;
        }

        /// <summary>
        /// The located shot points of the version, thinned: a shot point that lies within the
        /// thinning tolerance of the straight line between its kept neighbours is left out
        /// (Douglas-Peucker); the first and last are always kept.
        /// </summary>
        public IList<SeismicLine2DGeometry> GetSeismicLine2DGeometries()
        {
            var points = Annotations.Where(a => a.IsValidShotpoint()).ToList();
            var keep = new bool[points.Count];
            if (points.Count > 0)
            {
                keep[0] = keep[points.Count - 1] = true;
                Thin(points, 0, points.Count - 1, keep);
            }

            return points.Where((p, i) => keep[i])
                         .Select(p => new SeismicLine2DGeometry(p.XY, p.GetShotpointNumber(), p.TraceLabel))
                         .ToList();
        }

        /// <summary>
        /// The runs of the line over which shot points advance by a fixed number of traces, from
        /// the shot points and traces of the annotations.
        /// </summary>
        public IList<ShotTraceSegment> GetShotTraceSegments()
        {
            var shotTraces = Annotations.Where(a => !string.IsNullOrWhiteSpace(a.ShotpointLabel))
                                        .Select(a => new ShotTrace { Trace = a.TraceLabel, CDP = a.CDPLabel, SP = a.GetShotpointNumber(), Source = ShotTraceSource.User })
                                        .ToList();
            return ShotTraceRelationship.GetThinnedShotTraceRelations(shotTraces)
                                        .Select(s => new ShotTraceSegment { Trace = s.Trace, StartShotpoint = s.SP, TracesPerShotpoint = s.TracesPerShotpoint })
                                        .ToList();
        }

        /// <summary>
        /// The annotations of the version split by the SEG-Y file of a data type that their
        /// master index reads from: one collection a file, in the order of the files.
        /// </summary>
        public Collection<VersionAnnotation>[] GetGeometryArray(ISegyDataType segyDataType)
        {
            var files = segyDataType.Files.Cast<SegyFile>().ToList();
            var result = files.Select(f => new Collection<VersionAnnotation>()).ToArray();
            foreach (var annotation in Annotations)
            {
                SegyFileNameTraceIndex traceIndex;
                if (segyDataType.MasterIndex2SegyFileNameTraceIndex.TryGetValue(annotation.MasterIndex, out traceIndex) && traceIndex != null)
                {
                    var fileIndex = files.FindIndex(f => f.SegyFilePathId == traceIndex.FileId);
                    if (fileIndex >= 0)
                    {
                        result[fileIndex].Add(annotation);
                    }
                }
            }

            return result;
        }

        internal void SetIdForAllAddedObjects()
        {
            if (Id <= 0)
            {
                Id = Survey2D.FileManager.GetFileId(
                    Path.ChangeExtension(Path.Combine(Parent.GeometryFolder, BaseGeometryFileName), GeometryFileExtension),
                    FolderDataType.SegyLine,
                    FileDataType.SegyVersionGeometry,
                    true);
            }

            foreach (var dataType in Children)
            {
                dataType.SetIdForAllAddedObjects();
            }
        }

        internal void InternalSave()
        {
            if (IsVersionGeometryDirty)
            {
                ObjectSerialization.Write(VersionGeometryPath, Annotations);
                IsVersionGeometryDirty = false;
            }

            foreach (var dataType in Children)
            {
                dataType.InternalSave();
            }

            IsModified = false;
        }

        internal void FixupChildren()
        {
            foreach (var dataType in Children)
            {
                dataType.Parent = this;
                dataType.FixupChildren();
            }

            IsModified = false;
        }

        /// <summary>
        /// Drops the annotations and the trace maps read so far; they are read again when next
        /// asked for.
        /// </summary>
        internal void Unload()
        {
            _masterIndex2VersionAnnotation = null;
            IsVersionGeometryDirty = false;
            foreach (var dataType in Children)
            {
                dataType.Unload();
            }
        }

        /// <summary>
        /// Deletes the geometry files of the version and of its data types.
        /// </summary>
        internal void Delete()
        {
            foreach (var dataType in Children)
            {
                dataType.RemoveGeometryFile();
            }

            if (!string.IsNullOrEmpty(VersionGeometryPath))
            {
                Survey2D.FileManager.DeleteFile(VersionGeometryPath);
            }
        }

        private void Thin(List<VersionAnnotation> points, int first, int last, bool[] keep)
        {
            var farthest = -1;
            var farthestDistance = 0.0;
            for (var i = first + 1; i < last; i++)
            {
                var distance = DistanceToLine(points[i].XY, points[first].XY, points[last].XY);
                if (distance > farthestDistance)
                {
                    farthest = i;
                    farthestDistance = distance;
                }
            }

            if (farthest >= 0 && farthestDistance > ThinningAlgorithmTolerance)
            {
                keep[farthest] = true;
                Thin(points, first, farthest, keep);
                Thin(points, farthest, last, keep);
            }
        }

        private static double DistanceToLine(Point2D point, Point2D start, Point2D end)
        {
            var dx = end.X - start.X;
            var dy = end.Y - start.Y;
            var length = Math.Sqrt((dx * dx) + (dy * dy));
            if (length == 0)
            {
                return Math.Sqrt(Math.Pow(point.X - start.X, 2) + Math.Pow(point.Y - start.Y, 2));
            }

            return Math.Abs((dy * point.X) - (dx * point.Y) + (end.X * start.Y) - (end.Y * start.X)) / length;
        }

        private void Set<T>(ref T field, T value)
        {
            if (!Equals(field, value))
            {
                field = value;
                IsModified = true;
            }
        }
    }

    /// <summary>
    /// A run of a 2D line over which the shot point advances by a fixed number of traces: its
    /// first trace, its first shot point and the traces per shot point.
    /// </summary>
    public class ShotTraceSegment
    {
        public int Trace { get; set; }

        public double StartShotpoint { get; set; }

        public double TracesPerShotpoint { get; set; }
    }
}
