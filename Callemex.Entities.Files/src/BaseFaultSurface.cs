namespace Callemex.Entities.Files
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Geometry;
    using Callemex.IO;

    #endregion

    /// <summary>
    /// Binary-serializable. Header is excluded from serialization and is rebuilt empty by its
    /// getter after deserialization.
    /// </summary>
    [Serializable]
    abstract internal class BaseFaultSurface
    {
        #region Fields

        /// <summary>
        /// This is the file name to use for rev 5.0/3DV or earlier
        /// </summary>
        const string FileExtension = ".FLT";

        /// <summary>
        /// The file extension to use with the backup file used in writing
        /// </summary>
        const string BackupExtension = ".bak";

        /// <summary>
        /// Set by every change to segments or file values. GetBoundingBox recomputes the boxes only
        /// while this is set.
        /// </summary>
        bool _isSegmentDataDirty;

        /// <summary>
        /// Starts at FaultCookie so that a surface never read from disk still passes the cookie
        /// check in the write methods.
        /// </summary>
        long _fileLength = FaultCookie;

        /// <summary>
        /// Built lazily by XYOnly and shared by all instances.
        /// </summary>
        static long[] _xyOnly;

        byte[] _attributes;

        int _lastSegmentId;

        long _segmentCount;

        Collection<NewFaultSegment> _faultSegments;

        IDepthConverter _depthConverter;

        /// <summary>
        /// Bounding box for xyt data
        /// </summary>
        Box _boundingBoxTime;

        /// <summary>
        /// Bounding box for xyz/depth data
        /// </summary>
        Box _boundingBoxDepth;

        /// <summary>
        /// Not serialized. The getter recreates it with empty collections when it is null.
        /// </summary>
        [NonSerialized]
        FaultHeader _header;

        Collection<BaseFaultSegment> _faultSegmentList;

        #endregion

        #region Initialization

        /// <summary>
        /// Empty C-tor for Serialization
        /// </summary>
        protected BaseFaultSurface()
        {
            // A surface built by the serializer has never been saved, so it starts dirty and
            // SaveToDisk will write it.
            IsDataDirty = true;
            _isSegmentDataDirty = true;
        }

        /// <summary>
        /// C-tor
        /// </summary>
        protected BaseFaultSurface(string filePath, IDepthConverter depthConverter)
        {
            FilePath = filePath;
            DepthConverter = depthConverter;
            // A surface that will be read from an existing file starts clean. The segment flag is
            // still set so the bounding boxes are computed on first use.
            IsDataDirty = false;
            _isSegmentDataDirty = true;
        }

        #endregion

        #region Properties

        internal static string VersionStreamName
        {
            get
            {
                return "Version";
            }
        }

        internal static string FaultStreamName
        {
            get
            {
                return "Fault_Data";
            }
        }

        internal static string AuxiliaryStreamName
        {
            get
            {
                return "Auxillary_Parameters";
            }
        }

        internal static string LabelStreamName
        {
            get
            {
                return "Label_Parameters";
            }
        }

        internal static string VerticalStreamName
        {
            get
            {
                // Stream names must match existing files exactly, including spaces and spelling.
                return "Vertical Separations";
            }
        }

        internal static string ExtendedFaultData
        {
            get
            {
                return "Extended Fault Data";
            }
        }

        /// <summary>
        /// Stored in the FileLength slot of the fault stream header. Reads and writes reject any
        /// other value there.
        /// </summary>
        internal static long FaultCookie
        {
            get
            {
                return 0x1A1A0B24;
            }
        }

        // Callemex.Entities.Files.Lookups refer to the points that make up each segment as vertexes but they are 
        // actually points that then define segments.
        internal static long SegmentMaximumPointCount
        {
            get
            {
                // Upper bound used by IsValidSegmentPointCount.
                return 10000;
            }
        }

        internal static int FaultDataCurrentFileVersion
        {
            get
            {
                return 1;
            }
        }

        internal static long[] XYOnly
        {
            get
            {
                // Not locked. Two threads may each build the array, but the contents are
                // identical.
                if (_xyOnly == null)
                {
                    _xyOnly = new[]
                    {
                        0L,
                        0L,
                        0L,
                        1L,
                        0L,
                        0L,
                        1L,
                        1L,
                        1L
                    };
                }

                return _xyOnly;
            }
        }

        #region 3.0_Properties

        /// <summary>
        /// The file path to the fault surface
        /// </summary>
        internal string FilePath { get; set; }

        /// <summary>
        /// The file name of the fault surface
        /// </summary>
        internal string FileName { get; set; }

        /// <summary>
        /// The id number to use for this file
        /// </summary>
        internal long Id { get; set; }

        /// <summary>
        /// Whether or not the current object has unsaved data
        /// </summary>
        internal bool IsDataDirty { get; set; }

        /// <summary>
        /// offset = 0
        /// </summary>
        internal long Version { get; set; }

        /// <summary>
        /// offset = 8
        /// </summary>
        internal long SurfaceLock { get; set; }

        /// <summary>
        /// offset = 12
        /// </summary>
        internal long AttributeLength { get; set; }

        /// <summary>
        /// offset = 16 conf surveyIndexId;  (I don't really know what this legacy project name is, but we now use it as a survey index) Index into list of surveys;
        /// </summary>
        internal long ColorIndex { get; set; }

        /// <summary>
        /// offset = 24 conf surveyId; id used by the survey when originally created in a project
        /// </summary>
        internal long FileLength
        {
            get
            {
                return _fileLength;
            }

            set
            {
                _fileLength = value;
            }
        }

        /// <summary>
        /// offset = 32 last segment Id for fault surface.
        /// </summary>
        internal int LastSegmentId
        {
            get
            {
                return _lastSegmentId;
            }

            set
            {
                _lastSegmentId = value;
            }
        }

        /// <summary>
        /// offset = 36 SEGMENT COUNT for fault surface.
        /// </summary>
        internal long SegmentCount
        {
            get
            {
                return _segmentCount;
            }

            set
            {
                _segmentCount = value;
            }
        }

        /// <summary>
        /// The segments of the fault surface
        /// </summary>
        internal Collection<NewFaultSegment> FaultSegments
        {
            get
            {
                if (_faultSegments == null)
                {
                    _faultSegments = new Collection<NewFaultSegment>();
                }

                return _faultSegments;
            }

            set
            {
                _faultSegments = value;
            }
        }

        /// <summary>
        /// offset = 44
        /// </summary>
        internal IDepthConverter DepthConverter
        {
            get
            {
                return _depthConverter;
            }

            set
            {
                _depthConverter = value;
                // Only segments present at the time of assignment receive the converter. Segments
                // added later get it from AddSegment or through ConvertPointsInSegment.
                foreach (NewFaultSegment s in FaultSegments)
                {
                    s.DepthConverter = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the bounding box time.
        /// </summary>
        /// <value>The bounding box time.</value>
        internal Box BoundingBoxTime
        {
            get
            {
                if (_boundingBoxTime == null)
                {
                    _boundingBoxTime = new Box();
                }

                return _boundingBoxTime;
            }

            set
            {
                _boundingBoxTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the bounding box depth.
        /// </summary>
        /// <value>The bounding box depth.</value>
        internal Box BoundingBoxDepth
        {
            get
            {
                if (_boundingBoxDepth == null)
                {
                    _boundingBoxDepth = new Box();
                }

                return _boundingBoxDepth;
            }

            set
            {
                _boundingBoxDepth = value;
            }
        }

        #endregion
        #region Header

        // the header is not serialized with the surface, all data is stored elsewhere during a save
        // the header can be native faults, native opens and weird faults created by custom encoder
        internal FaultHeader Header
        {
            get
            {
                // The getter never returns null and fills the collections, so writers can iterate
                // them without null checks.
                if (_header == null)
                {
                    _header = new FaultHeader();
                    _header.LabelParametersExtra = new LabelParametersExtra();
                    _header.FaultCutIds = new Collection<int>();
                    _header.ControlPointIds = new Collection<int>();
                }

                return _header;
            }

            set
            {
                _header = value;
            }
        }
        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// This function returns the bounding box for all the segments of the corresponding type.
        /// </summary>
        internal Box GetBoundingBox(ZDomainType type)
        {
            // Boxes are reset and rebuilt from the current segments on refresh.
            if (_isSegmentDataDirty)
            {
                RefreshBoundingBox();
                _isSegmentDataDirty = false;
            }

            return type == ZDomainType.Time ? BoundingBoxTime : BoundingBoxDepth;
        }

        /// <summary>
        /// Set all the private parameters in one go from the result of a file read.
        /// Make this an atomic operation in order to protect against threading issues.
        /// </summary>
        internal void SetFaultParameters(
            long version, 
            long fileLength, 
            long fltId, 
            long color, 
            long surfaceLock, 
            long attributeLength, 
            byte[] attributes)
        {
            // Values coming from a read are treated as unsaved, so the next SaveToDisk writes
            // them.
            IsDataDirty = true;
            _isSegmentDataDirty = true;
            Version = version;
            FileLength = fileLength;
            Id = fltId;
            ColorIndex = color;
            SurfaceLock = surfaceLock;
            AttributeLength = attributeLength;
            // Attributes are copied only for a positive length. The source array must be no longer
            // than AttributeLength or CopyTo throws. Any shorter tail stays zero.
            if (AttributeLength > 0)
            {
                _attributes = new byte[AttributeLength];
                attributes.CopyTo(_attributes, 0);
            }
        }

        /// <summary>
        /// Lazy iterator: the filter runs on enumeration against the live collection, so changes
        /// made before enumeration are seen.
        /// </summary>
        internal IEnumerable<NewFaultSegment> GetSegments(ZDomainType type)
        {
            for (var i = 0; i < FaultSegments.Count; i++)
            {
                if (FaultSegments[i].ZType == type)
                {
                    yield return FaultSegments[i];
                }
            }
        }

        #region Read

        internal void ReadFaultSurface(string filePath)
        {
            // Checked up front so a missing file gives FileNotFoundException rather than a stream
            // error.
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException(Callemex.Properties.Resources.FileNotFoundExceptionMessage);
            }

            // Truncated or malformed data surfaces as an IOException with the corrupt-file
            // message. Other exceptions pass through unchanged.
            try
            {
                ReadFaultFromFile();
            }
            catch (EndOfStreamException)
            {
                throw new IOException(Files.Properties.Resources.FaultFileCorrupt);
            }
            catch (FileFormatException)
            {
                throw new IOException(Files.Properties.Resources.FaultFileCorrupt);
            }
        }

        /// <summary>
        /// No-op in the base. Subclasses define which streams are read and in what order.
        /// </summary>
        internal virtual void ReadFaultFromFile()
        {
        }

        internal void ReadFaultSurfaceDataFromFile()
        {
            using (var cfFile = new CompoundFileAccess())
            {
                try
                {
                    // The header must be read first because SegmentCount, read from it, bounds the
                    // segment read that follows.
                    using (var reader = new BinaryReader(cfFile.GetCompoundFileStream(FilePath, FaultStreamName, true)))
                    {
                        ReadSurfaceData(reader);
                        // The int cast cannot lose data, because SegmentCount was read from a
                        // 4-byte integer.
                        FaultSegments = NewFaultSegment.ReadSegmentData(reader, (int)SegmentCount);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        internal void ReadVertSeparation()
        {
            using (var cfFile = new CompoundFileAccess())
            {
                var stream = cfFile.GetCompoundFileStream(FilePath, VerticalStreamName, true);
                // The stream is optional. When it is absent, vertex separations keep their current
                // values.
                if (stream == null)
                {
                    return;
                }

                using (var br = new BinaryReader(stream))
                {
                    // Skips the 26-byte cookie that WriteVertSeparation writes ahead of the data
                    // type.
                    br.BaseStream.Seek(26, SeekOrigin.Begin);
                    Header.VsFaultDataType = br.ReadInt32();

                    var surfaceCount = br.ReadInt32();
                    for (var i = 0; i < surfaceCount; i++)
                    {
                        var segmentId = br.ReadInt32();
                        var surfaceSize = br.ReadInt32();
                        var segment = FaultSegments.FirstOrDefault(x => x.Id == segmentId);
                        // Rejects unknown segment ids and counts larger than the segment's vertex
                        // list. Vertices beyond surfaceSize keep their prior values.
                        if (segment == null || surfaceSize < 0 || surfaceSize > segment.Vertices.Count)
                        {
                            throw new InvalidDataException();
                        }

                        for (var j = 0; j < surfaceSize; j++)
                        {
                            var vertexValue = br.ReadSingle();
                            segment.Vertices[j].VerticalSeparation = 
                                vertexValue;
                        }
                    }
                }
            }
        }

        internal void ReadSurfaceData(BinaryReader reader)
        {
            // Every header field is a 4-byte integer on disk even though the properties are long.
            // The order must match both fault-data writers.
            Version = reader.ReadInt32();
            FileLength = reader.ReadInt32();

            // old fault, missing cookie or incorrect version
            if (FileLength != FaultCookie)
            {
                throw new InvalidDataException();
            }

            // Order after the cookie: id, colour index, segment count, last segment id, lock,
            // attribute length.
            Id = reader.ReadInt32();
            ColorIndex = reader.ReadInt32();
            _segmentCount = reader.ReadInt32();
            // A negative count is rejected before it is used as a loop bound.
            if (_segmentCount < 0)
            {
                throw new InvalidDataException();
            }

            LastSegmentId = reader.ReadInt32();
            SurfaceLock = reader.ReadInt32();
            AttributeLength = reader.ReadInt32();
            // Bounding the length by the bytes left in the stream keeps a corrupt length from
            // allocating more than the stream holds.
            if (AttributeLength < 0 ||
                AttributeLength > reader.BaseStream.Length - reader.BaseStream.Position)
            {
                throw new InvalidDataException();
            }

            // Attribute bytes follow the header only when the length is nonzero, matching the
            // writers.
            if (AttributeLength != 0)
            {
                _attributes = new byte[AttributeLength];
                _attributes = reader.ReadBytes((int)AttributeLength);
            }
        }
        #region Auxillary

        internal void ReadFaultAuxillaryParameters()
        {
            using (var cfFile = new CompoundFileAccess())
            {
                // Without this stream, Header keeps its defaults.
                var stream = cfFile.GetCompoundFileStream(FilePath, AuxiliaryStreamName, true);
                if (stream == null)
                {
                    return;
                }

                // On a short stream, the fields read so far are kept and the remaining fields stay
                // as they were.
                try
                {
                    using (var reader = new BinaryReader(stream))
                    {
                        Header.Cookie = reader.ReadInt32();
                        Header.Version = reader.ReadInt32();
                        Header.ColorBarDataMin = reader.ReadSingle();
                        Header.ColorBarDataMax = reader.ReadSingle();
                        Header.MapType = reader.ReadInt32();
                        Header.SeismicType = reader.ReadInt32();
                        Header.Flag = reader.ReadInt32();
                        Header.Visible = reader.ReadInt32();
                        // Fixed-width, null-padded field, so trailing nulls and spaces are trimmed
                        // to get the path.
                        Header.ColorBar = reader.ReadChars(FaultHeader.MaxPathSize);
                        Header.ColorBarPath = new string(Header.ColorBar);
                        Header.ColorBarPath = Header.ColorBarPath.Trim('\0').Trim();
                    }
                }
                catch (EndOfStreamException)
                {
                    // don't swallow the rest of the data if something fails
                }
            }
        }
        #endregion

        #region Label

        internal void ReadFaultLabelParameters()
        {
            using (var cfFile = new CompoundFileAccess())
            {
                var stream = cfFile.GetCompoundFileStream(FilePath, LabelStreamName, true);
                if (stream == null)
                {
                    return;
                }

                using (var reader = new BinaryReader(stream))
                {
                    // Replaced before reading, so no values from an earlier read remain.
                    Header.LabelParametersExtra = new LabelParametersExtra();
                    Header.LabelParametersExtra.ReadLabelParameters(reader);
                }
            }
        }
        #endregion
        #region Extended

        internal void ReadExtendedFaultData()
        {
            using (var cfFile = new CompoundFileAccess())
            {
                var stream = cfFile.GetCompoundFileStream(FilePath, ExtendedFaultData, true);
                if (stream == null)
                {
                    return;
                }

                using (var reader = new BinaryReader(stream))
                {
                    // I've seen no really compelling evidence that our magic cookie length is sufficient
                    // it's a likely off byte to what we've always read
                    reader.BaseStream.Seek(19, SeekOrigin.Begin);
                    // Offset 19 equals the length of the cookie written by WriteExtendedFaultData.
                    Header.FaultDataType = reader.ReadInt32();
                    int controlSlowest = reader.ReadInt32();
                    Header.FaultCutIds = new Collection<int>();
                    // Each entry on disk is an id followed by a creator id. The creator id is
                    // dropped here and rewritten from Header.CreatorAuthorId on save.
                    for (var i = 0; i < controlSlowest; i++)
                    {
                        Header.FaultCutIds.Add(reader.ReadInt32());

                        // skip the creator author id
                        reader.ReadInt32();
                    }

                    int controlMesh = reader.ReadInt32();
                    Header.ControlPointIds = new Collection<int>();
                    for (var i = 0; i < controlMesh; i++)
                    {
                        Header.ControlPointIds.Add(reader.ReadInt32());

                        // skip the creator author id
                        reader.ReadInt32();
                    }

                    Header.WellSubsetIdForFaultCut = reader.ReadInt32();
                    int convexHullOptionInt = reader.ReadInt32();
                    // Codes other than 0, 1 and 2 leave ConvexHullOption unchanged.
                    // WriteExtendedFaultData uses the same codes.
                    if (convexHullOptionInt == 0)
                    {
                        Header.ConvexHullOption = ConvexHullOption.ClipToSegments;
                    }
                    else if (convexHullOptionInt == 1)
                    {
                        Header.ConvexHullOption = ConvexHullOption.FullExtent;
                    }
                    else if (convexHullOptionInt == 2)
                    {
                        Header.ConvexHullOption = ConvexHullOption.LimitDistance;
                    }

                    Header.LimitDistance = reader.ReadDouble();
                }
            }
        }
        #endregion
        #endregion

        #region Write

        internal void SaveToDisk(string filePrepend, string authorDirectory, int id)
        {
            // A clean surface is neither rewritten nor given a new path.
            if (IsDataDirty == false)
            {
                return;
            }

            // The path is recomputed on every save. For example, prepend "F" and id 12 give
            // "F12.FLT" inside authorDirectory.
            UpdateFileInformation(filePrepend, authorDirectory, id);

            // An existing file is replaced through a backup file. A new file is written directly.
            if (FilePath != null && File.Exists(FilePath))
            {
                WriteNewFile();
            }
            else
            {
                WriteToFile();
            }
        }

        internal void WriteNewFile()
        {
            // The new content is written under the ".bak" name first, so the old file is deleted
            // only after the write has returned.
            var savedFilePath = FilePath;

            // Write the file. If it succeeds delete the old file, rename backup file to file name and return 
            // otherwise just leave the backup file.
            FilePath = FilePath + BackupExtension;
            WriteToFile();
            // Between Delete and Move, only the backup file exists on disk.
            File.Delete(savedFilePath);
            File.Move(FilePath, savedFilePath);

            // restore the file name
            FilePath = savedFilePath;
        }

        internal virtual void WriteToFile()
        {
        }

        internal void WriteFileVersionInformation()
        {
            using (var cfFile = new CompoundFileAccess())
            {
                // overwrite the file version information only
                using (var writer =
                    new BinaryWriter(cfFile.GetCompoundFileStream(FilePath, VersionStreamName, false)))
                {
                    // Writes the version as a 4-byte integer.
                    writer.Write(FaultDataCurrentFileVersion);
                }
            }
        }

        internal void WriteAuxillaryParameters()
        {
            using (var cfFile = new CompoundFileAccess())
            {
                using (var writer =
                    new BinaryWriter(cfFile.GetCompoundFileStream(FilePath, AuxiliaryStreamName, false)))
                {
                    // A new stream first gets a default contour header and parameters so that the
                    // seek target below exists.
                    if (writer.BaseStream.Length == 0)
                    {
                        var ch = new ContourHeader();
                        var cp = new ContourParameters();
                        ch.WriteContourHeader(writer);
                        cp.WriteContourParameters(writer);
                    }

                    var colorBarIndex = (int)ColorIndex;
                    var faultDataFlags = 0;

                    // The colour index and a zero flags word are placed immediately after those
                    // two blocks, overwriting whatever was there.
                    writer.BaseStream.Seek(ContourHeader.ContourHeaderLength + ContourParameters.ContourParametersLength, SeekOrigin.Begin);
                    writer.Write(colorBarIndex);
                    writer.Write(faultDataFlags);
                }
            }
        }

        internal void WriteVertSeparation()
        {
            byte[] magicCookie = 
            {
                0xFF,
                0xFF,
                0x1,
                0,
                0x14,
                0,
                0x43,
                0x46,
                0x61,
                0x75,
                0x6C,
                0x74,
                0x56,
                0x65,
                0x72,
                0x74,
                0x53,
                0x65,
                0x70,
                0x61,
                0x72,
                0x61,
                0x74,
                0x69,
                0x6F,
                0x6E
            };            

            // This is probably accurate because the original code overwrote the file, but it may be more prudent to just overwrite the appropriate streams
            using (var cfFile = new CompoundFileAccess())
            {
                using (var writer =
                    new BinaryWriter(cfFile.GetCompoundFileStream(FilePath, VerticalStreamName, false)))
                {
                    // This 26-byte prefix is what ReadVertSeparation skips with its seek.
                    writer.Write(magicCookie);          // 26 length magic cookie, copied from our vs files and begins with 0xFFF
                    writer.Write(Header.VsFaultDataType);

                    // we can have segments without valid vertices
                    var validFaultsegments = FaultSegments.Select(x => x).Where(x => x.Vertices.Any(y => y.VerticalSeparation.IsValid())).ToList();

                    writer.Write(validFaultsegments.Count);
                    if (validFaultsegments.Count > 0)
                    {
                        foreach (var fs in validFaultsegments)
                        {
                            // write fault segment number
                            writer.Write(fs.Id);

                            // write length of float array
                            // write float[] array
                            writer.Write(fs.Vertices.Count - 1);
                            for (var i = 0; i < fs.Vertices.Count - 1; i++)
                            {
                                // can't leave these as invalid, so set it as a invalid epsilon value
                                if (!fs.Vertices[i].VerticalSeparation.IsValid())
                                {
                                    // The replacement is applied to the in-memory vertex as well
                                    // as to the file.
                                    fs.Vertices[i].VerticalSeparation = 1e-32f;
                                }

                                writer.Write((float)fs.Vertices[i].VerticalSeparation);
                            }
                        }
                    }
                }
            }
        }

        internal void WriteLabelParameters()
        {
            using (var cfFile = new CompoundFileAccess())
            {
                using (var writer =
                    new BinaryWriter(cfFile.GetCompoundFileStream(FilePath, LabelStreamName, false)))
                {
                    Header.LabelParametersExtra.WriteLabelParametersExtra(writer);
                }
            }
        }

        internal void WriteNewFaultDataToFile()
        {
            // Reset so the split renumbers from zero. The split also sets _segmentCount through
            // out and updates _lastSegmentId through ref, before both are written below.
            _lastSegmentId = 0;
            var splitFaultSegments = NewFaultSegment.SplitFaultSegments(FaultSegments, out _segmentCount, ref _lastSegmentId);

            using (var cfFile = new CompoundFileAccess())
            {
                using (var writer =
                    new BinaryWriter(cfFile.GetCompoundFileStream(FilePath, FaultStreamName, false)))
                {
                    writer.Write((int)Version);

                    // FileLength must still hold the cookie, matching the check in
                    // ReadSurfaceData.
                    if (FileLength != FaultCookie)
                    {
                        throw new InvalidDataException();
                    }

                    writer.Write((int)FileLength);
                    writer.Write((int)Id);
                    writer.Write((int)ColorIndex);
                    writer.Write((int)SegmentCount);
                    writer.Write(LastSegmentId);
                    writer.Write((int)SurfaceLock);
                    writer.Write((int)AttributeLength);
                    // Attribute bytes are written only for a nonzero length, mirroring
                    // ReadSurfaceData.
                    if (AttributeLength != 0)
                    {
                        writer.Write(_attributes);
                    }

                    foreach (var currentSegment in splitFaultSegments)
                    {
                        currentSegment.WriteSegmentData(writer);
                    }
                }
            }
        }

        internal void WriteExtendedFaultData()
        {
            // 0xFF (255)
            // 0xFF (255)
            // 0x03
            // 0x00
            // 0x0D (13)
            // 0x00
            // 0x43 (C)
            // 0x46 (F)
            // 0x61 (a)
            // 0x75 (u)
            // 0x6C (l)
            // 0x74 (t)
            // 0x44 (D)
            // 0x61 (a)
            // 0x74 (t)
            // 0x61 (a)
            // 0x45 (E)
            // 0x78 (x)
            // 0x74 (t)
            byte[] magicCookie = 
            {
                0xFF,
                0xFF,
                0x3,
                0,
                0xD,
                0,
                0x43,
                0x46,
                0x61,
                0x75,
                0x6C,
                0x74,
                0x44,
                0x61,
                0x74,
                0x61,
                0x45,
                0x78,
                0x74
            };

            // This is probably accurate because the original code overwrote the file, but it may be more prudent to just
            // overwrite the appropriate streams
            using (var cfFile = new CompoundFileAccess())
            {
                using (var writer =
                    new BinaryWriter(cfFile.GetCompoundFileStream(FilePath, ExtendedFaultData, false)))
                {
                    // These 19 bytes are the offset that ReadExtendedFaultData seeks past.
                    writer.Write(magicCookie);      // Length 0x13 (19) bytes
                    writer.Write(Header.FaultDataType);
                    // Each id is followed by the creator author id, two 4-byte integers per entry,
                    // matching the reader.
                    int controlSlowestCount = Header.FaultCutIds.Count;
                    writer.Write(controlSlowestCount);
                    if (controlSlowestCount != 0)
                    {
                        for (var i = 0; i < controlSlowestCount; i++)
                        {
                            writer.Write(Header.FaultCutIds[i]);
                            writer.Write(Header.CreatorAuthorId);   // originally file.PrimaryKey;
                        }
                    }

                    int controlMeshCount = Header.ControlPointIds.Count;
                    writer.Write(controlMeshCount);
                    if (controlMeshCount != 0)
                    {
                        for (var i = 0; i < controlMeshCount; i++)
                        {
                            writer.Write(Header.ControlPointIds[i]);
                            writer.Write(Header.CreatorAuthorId);   // originally file.PrimaryKey
                        }
                    }

                    writer.Write(Header.WellSubsetIdForFaultCut);

                    // Codes 0, 1 and 2 match the mapping in ReadExtendedFaultData.
                    if (Header.ConvexHullOption == ConvexHullOption.ClipToSegments)
                    {
                        writer.Write(0);
                    }
                    else if (Header.ConvexHullOption == ConvexHullOption.FullExtent)
                    {
                        writer.Write(1);
                    }
                    else if (Header.ConvexHullOption == ConvexHullOption.LimitDistance)
                    {
                        writer.Write(2);
                    }

                    writer.Write(Header.LimitDistance);
                }
            }
        }
        #endregion

        internal void AddSegments(IEnumerable<NewFaultSegment> segments)
        {
            IsDataDirty = true;
            _isSegmentDataDirty = true;
            foreach (var segment in segments)
            {
                // Ids are taken from LastSegmentId with post-increment. For example, with
                // LastSegmentId 5, two segments get ids 5 and 6 and LastSegmentId becomes 7.
                // SegmentCount is not changed here.
                segment.Id = LastSegmentId++;
                segment.ConvertPointsInSegment(DepthConverter);
                FaultSegments.Add(segment);
            }
        }

        /// <summary>
        /// Methods the removes a segment based on the segment id
        /// </summary>
        /// <param name="segmentId"> long segmentId</param>
        internal void RemoveSegment(long segmentId)
        {
            IsDataDirty = true;
            _isSegmentDataDirty = true;
            // Only the first segment with this id is removed, because of the break below.
            var toRemove = FaultSegments.Where(segment => segment.Id == segmentId).ToList();
            foreach (var segment in toRemove)
            {
                FaultSegments.Remove(segment);
                SegmentCount--;
                break;
            }

            // The id is reclaimed only when it was the most recently issued one. For example, with
            // LastSegmentId 7, removing id 6 sets it to 6.
            if (LastSegmentId - 1 == segmentId)
            {
                LastSegmentId--;
            }
        }

        /// <summary>
        /// Recalculates the bounding box manually for all segments
        /// </summary>
        internal void RefreshBoundingBox()
        {
            BoundingBoxTime = new Box();
            BoundingBoxDepth = new Box();
            foreach (var segment in FaultSegments)
            {
                UpdateBoundingBox(segment);
            }
        }

        /// <summary>
        /// Updates the bounding box for either time or depth respectively
        /// </summary>
        internal void UpdateBoundingBox(NewFaultSegment segment)
        {
            var vertices = segment.Vertices.ToList();
            if (segment.ZType == ZDomainType.Depth)
            {
                BoundingBoxDepth = UpdateBoundingBoxWithVertices(BoundingBoxDepth, vertices);
            }
            else if (segment.ZType == ZDomainType.Time)
            {
                BoundingBoxTime = UpdateBoundingBoxWithVertices(BoundingBoxTime, vertices);
            }
        }

        internal static Box UpdateBoundingBoxWithVertices(Box boundingBox, List<FaultVertex> vertices)
        {
            Box emptyBox = new Box();
            // An empty box is seeded from the vertices rather than expanded, so the origin is not
            // pulled into the extent.
            if (boundingBox.Equals(emptyBox))
            {
                return CreateBoundingBoxWithVertices(vertices);
            }

            return ExpandBoundingBoxWithVertices(boundingBox, vertices);
        }

        #region Save_Methods
        void UpdateFileInformation(string prepend, string authorDirectory, int id)
        {
            // The id is formatted with the invariant culture so the file name does not depend on
            // locale.
            FileName = prepend + id.ToString(CultureInfo.InvariantCulture) + FileExtension;
            FilePath = Path.Combine(authorDirectory, FileName);
        }

        /// <summary>
        /// Creates the bounding box with bounding box time data
        /// </summary>
        static Box CreateBoundingBoxWithVertices(List<FaultVertex> vertices)
        {
            // No vertices gives an empty box, so the next call still seeds rather than expands.
            if (vertices.Count < 1)
            {
                return new Box();
            }

            // Seeded from the first vertex so the box starts at real data instead of at zero.
            var newBox = new Box()
            {
                UseNonzeroMinimumDimensions = true,
                X = vertices[0].WorldCoordinates.X,
                Y = vertices[0].WorldCoordinates.Y,
                Z = vertices[0].ZValue
            };
            return ExpandBoundingBoxWithVertices(newBox, vertices);
        }

        static Box ExpandBoundingBoxWithVertices(Box boundingBox, List<FaultVertex> vertices)
        {
            foreach (var vertex in vertices)
            {
                boundingBox.UpdateBounds(new Point3D(vertex.WorldCoordinates.X,vertex.WorldCoordinates.Y,vertex.ZValue));
            }

            return boundingBox;
        }
        #endregion
        #endregion
        #region Version3Methods
        #region Properties
        /// <summary>
        /// Stores all the FaultSegments for a fault surface in a list
        /// </summary>
        internal Collection<BaseFaultSegment> FaultSegmentList
        {
            get
            {
                if (_faultSegmentList == null)
                {
                    _faultSegmentList = new Collection<BaseFaultSegment>();
                }

                return _faultSegmentList;
            }

            set
            {
                _faultSegmentList = value;
            }
        }
        #endregion
        /// <summary>
        /// Collection which groups the individual vertices of a segment with their vertex segment info
        /// </summary>
        internal List<Vertex> GetVertexCollection(ZDomainType type)
        {
            var returnList = new List<Vertex>();
            foreach (var segment in FaultSegmentList)
            {
                if (segment.ZType == type)
                {
                    returnList.AddRange(segment.Vertices);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Adds a base fault segment to the collection.
        /// </summary>
        internal void AddbaseSegment(
            IEnumerable<Vertex> vertices,
            FaultSegmentType segmentType,
            ZDomainType zDomainType,
            DepthType depthType,
            int surveyId,
            int associatedFaultId)
        {
            // Throws before anything is built, so an unsupported depth type adds nothing.
            VerifyDepthTypeImplemented(zDomainType, depthType);

            BaseFaultSegment segment = new FaultSegment(DepthConverter);
            segment.SegmentType = segmentType;
            segment.ZType = zDomainType;
            segment.AddPointsToSegment(vertices, depthType);
            segment.SurveyId = surveyId;
            // The associated fault id is stored in Consistency.
            segment.Consistency = associatedFaultId;
            AddSegment(segment);
        }

        /// <summary>
        /// Adds a base segment to the fault surface
        /// </summary>
        internal void AddSegment(BaseFaultSegment segment)
        {
            IsDataDirty = true;
            _isSegmentDataDirty = true;
            segment.DepthConverter = DepthConverter;
            // The segment takes the current LastSegmentId, then the counter advances, so ids stay
            // unique within this surface.
            segment.Id = LastSegmentId;
            LastSegmentId++;
            FaultSegmentList.Add(segment);
            SegmentCount++;
        }

        /// <summary>
        /// Time segments accept any depth type. Other domains accept only MTS or MTW.
        /// </summary>
        internal static void VerifyDepthTypeImplemented(ZDomainType zDomainType, DepthType depthType)
        {
            if (zDomainType != ZDomainType.Time &&
                depthType != DepthType.MTS &&
                depthType != DepthType.MTW)
            {
                throw new NotImplementedException();
            }
        }

        internal void WriteFaultDataToFile()
        {
            // Splitting first makes SegmentCount match the number of segments written below.
            SplitFaultSegments();
            using (var cfFile = new CompoundFileAccess())
            {
                using (var writer =
                    new BinaryWriter(cfFile.GetCompoundFileStream(FilePath, FaultStreamName, false)))
                {
                    // static properties
                    writer.Write((int)Version);
                    if (FileLength != FaultCookie)
                    {
                        throw new InvalidDataException();
                    }

                    writer.Write((int)FileLength);            // Not used in 3.0, in v2.0 padded out with 0 if faults.Length < 68
                    writer.Write((int)Id);
                    writer.Write((int)ColorIndex);
                    writer.Write((int)SegmentCount);
                    writer.Write(LastSegmentId);
                    writer.Write((int)SurfaceLock);
                    writer.Write((int)AttributeLength);
                    if (AttributeLength != 0)
                    {
                        writer.Write(_attributes);
                    }

                    // segments
                    for (var i = 0; i < SegmentCount; i++)
                    {
                        FaultSegmentList[i].WriteSegmentData(writer);
                    }
                }
            }
        }

        /// <summary>
        /// If a surface has segments on individual zIds, the segment needs to be split up
        /// for old writing purposes, otherwise we get data intersections between surveys in
        /// fault archives.
        /// </summary>
        internal void SplitFaultSegments()
        {
            // The list is replaced wholesale. New pieces take ids from LastSegmentId.
            var newFaultSegmentList = new Collection<BaseFaultSegment>();

            foreach (var inputSegment in FaultSegmentList)
            {
                foreach (var faultSegment in SplitFaultSegment(inputSegment))
                {
                    newFaultSegmentList.Add(faultSegment);
                }
            }

            FaultSegmentList = newFaultSegmentList;
            SegmentCount = FaultSegmentList.Count;
        }

        internal Collection<BaseFaultSegment> SplitFaultSegment(BaseFaultSegment inputSegment)
        {
            var inputPoints = inputSegment.Vertices;

            // create a collection for our split segments that will be used to replace the list segment being split.
            var returnSegment = new Collection<BaseFaultSegment>();
            var newSegmentPoints = new Collection<Vertex>();

            // make it really easy if there's no work to do
            if (inputPoints.Count == 0)
            {
                // A segment with no points is returned unchanged.
                returnSegment.Add(inputSegment);
                return returnSegment;
            }

            // get the first point and create our first segment
            var currentPoint = inputPoints.First();

            // The first piece keeps the input segment's id. Only later pieces get new ids.
            var currentSegment = CopySegmentWithoutPoints(inputSegment);
            currentSegment.SurveyId = currentPoint.SurveyId;
            currentSegment.SegmentType = GetSegmentType(currentSegment.SurveyId, inputSegment.SegmentType);
            newSegmentPoints.Add(currentPoint);
            // Points are removed from the input segment's own vertex collection, so the input is
            // left empty.
            inputPoints.Remove(currentPoint);
            var newSegmentUplink = inputSegment.Uplink;
            while (inputPoints.Count > 0)
            {
                var nextPoint = inputPoints.First();
                if (currentPoint.SurveyId != nextPoint.SurveyId)
                {
                    // add our current set of points to our new fault segment
                    currentSegment.AddPointsToSegment(newSegmentPoints, DepthType.MTW);

                    // clear these points out so that we can add more points and reuse this Collection.
                    newSegmentPoints.Clear();

                    // update our new uplink and downlink parameters on our new split segment.
                    currentSegment.Uplink = newSegmentUplink;
                    // Downlink is the id the next piece is about to receive from LastSegmentId++
                    // below. For example, input id 3 spanning three surveys with LastSegmentId 10
                    // gives pieces 3, 10 and 11, linked -1→3→10→11→-1.
                    currentSegment.Downlink = LastSegmentId;
                    newSegmentUplink = currentSegment.Id;

                    // add our segment to our new segment collection and create a new segment.
                    returnSegment.Add(currentSegment);
                    currentSegment = CopySegmentWithoutPoints(inputSegment);
                    currentSegment.Id = LastSegmentId++;
                    currentSegment.SurveyId = nextPoint.SurveyId;
                    currentSegment.SegmentType = GetSegmentType(currentSegment.SurveyId, inputSegment.SegmentType);
                }

                // add our next point to the segment points...last points will be added when the loop ends
                newSegmentPoints.Add(nextPoint);
                inputPoints.Remove(nextPoint);
                currentPoint = nextPoint;
            }

            // add the last points we found to the last segment we were building
            currentSegment.AddPointsToSegment(newSegmentPoints, DepthType.MTW);
            currentSegment.Uplink = newSegmentUplink;
            // The last piece keeps the input segment's downlink.
            currentSegment.Downlink = inputSegment.Downlink;
            returnSegment.Add(currentSegment);

            // return our collection containing the split segments to be used in place of our input segment.
            return returnSegment;
        }

        internal static BaseFaultSegment CopySegmentWithoutPoints(BaseFaultSegment segment)
        {
            // Copies everything except points, including Id and the links, which the caller then
            // overrides as needed.
            return new FaultSegment(segment.DepthConverter)
            {
                Consistency = segment.Consistency,
                Uplink = segment.Uplink,
                Downlink = segment.Downlink,
                HasXY = segment.HasXY,
                SegmentType = segment.SegmentType,
                SurveyId = segment.SurveyId,
                ZType = segment.ZType,
                Id = segment.Id,
                PointCount = 0
            };
        }

        internal static FaultSegmentType GetSegmentType(long surveyId, FaultSegmentType segmentType)
        {
            // With no survey (-1), a KnownInterpretation segment becomes Normal. All other
            // combinations keep their type.
            if (surveyId == -1 && segmentType == FaultSegmentType.KnownInterpretation)
            {
                return FaultSegmentType.Normal;
            }

            return segmentType;
        }

        #endregion

        internal static bool IsValidSegmentPointCount(long pointCount)
        {
            // Valid range is 1 through SegmentMaximumPointCount, inclusive.
            return (pointCount > 0 && pointCount <= SegmentMaximumPointCount);
        }

        internal bool IsValidSegmentId(long segmentId)
        {
            // The range includes _lastSegmentId itself.
            return (segmentId >= 0 && segmentId <= _lastSegmentId);
        }
    }
}
