/*
 * Represents one SEG-Y file of a data type and reads its text, binary and trace headers and its
 * samples on demand, caching the template, binary header, trace offsets and statistics in fields.
 * All reads go through Read, which uses the stream held open by NotToScanHeaders when there is one
 * and otherwise opens the file for each call. The TraceOffsets scan is the hub: trace counts,
 * start z values and every header and trace read depend on it, and ToScanHeaders drops it and
 * closes the held stream when the path or template changes. Setters mark the object modified.
 * FixupChildren restores paths from file ids through the survey's file manager, and
 * SetIdForAllAddedObjects asks that manager for ids of paths that have none.
 */
namespace Callemex.Segy
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;
    using Callemex.Applications.SegyDirect.SDK.Template;
    using Callemex.Segy.Geometry;
    using Callemex.Segy.SegyGatherFiles;
    using Callemex.Segy.SegyNavigationFiles;
    using Callemex.Segy.Template;

    /// <summary>
    /// A SEG-Y file of a data type, and its reader. The file is read through its template: the
    /// one at TemplateFilePath, or else a template guessed from the file (byte order, text
    /// encoding, and the shot point and XY fields through the field rules). Traces are numbered
    /// from 1. Where the traces start is worked out once by scanning the trace headers; ToScanHeaders
    /// asks for a new scan at the next read, NotToScanHeaders keeps the scan and the file open
    /// for a run of reads.
    /// </summary>
    public class SegyFile : ISegyFile
    {
        private string _name = string.Empty;
        private string _segyFilePath = string.Empty;
        private string _navigationFilePath = string.Empty;
        private string _templateFilePath = string.Empty;
        private string _crs = string.Empty;
        private string _navigationLineName = string.Empty;
        private float _datum;
        private float _datumVelocity;
        private DistanceUnit _datumUnit;
        private bool _isValidated;
        private bool _isUsingLatLong;
        private bool _useNavigationFile;
        private NavigationFileParsingInformation _navigationFileParsingInformation;
        private GatherIndexFile _gatherIndexFile;
        private SegyTemplate _segyTemplate;
        private BinaryHeader _binaryHeader;
        /// <summary>
        /// File position of each trace header, indexed by trace number minus 1; null means the scan
        /// has not run or was dropped.
        /// </summary>
        private List<long> _traceOffsets;
        /// <summary>
        /// Sample count per trace, parallel to _traceOffsets and filled by the same scan.
        /// </summary>
        private List<int> _traceSampleCounts;
        /// <summary>
        /// Largest start z seen by the scan, read through MaxStartZ only after TraceOffsets has
        /// run.
        /// </summary>
        private float _maxStartZ;
        /// <summary>
        /// Held open between NotToScanHeaders and ToScanHeaders; while it is null, each Read opens
        /// and closes the file.
        /// </summary>
        private FileStream _stream;
        /// <summary>
        /// Filled together with _rms by ScanSamples; _rms has meaning only once this is set.
        /// </summary>
        private TraceStatistics _traceStatistics;
        private float _rms;

        /// <summary>
        /// XmlSerializer, which the Xml attributes here serve, needs a public parameterless
        /// constructor; the fields keep their empty defaults.
        /// </summary>
        public SegyFile()
        {
        }

        /// <summary>
        /// The name is the file name without its extension: for a path ending in line7.sgy it
        /// becomes line7. Parent is still null, so only the validity check in Name's setter can
        /// throw here.
        /// </summary>
        public SegyFile(string segyFilePath)
        {
            SegyFilePath = segyFilePath;
            Name = Path.GetFileNameWithoutExtension(segyFilePath);
        }

        #region stored properties

        public string Name
        {
            get { return _name; }
            set
            {
                // Assigning the current name returns before both checks, so an unchanged name
                // never throws and never marks the object modified.
                if (_name == value)
                {
                    return;
                }

                if (!SegyValidator.IsSegyObjectNameValid(value))
                {
                    throw new ArgumentException(Properties.Resources.FileNameIsInvalid);
                }

                // Names are compared case-sensitively with ==, so Line and line count as different
                // siblings.
                if (Parent != null && Parent.Children.Any(f => f.Name == value))
                {
                    throw new ArgumentException(Properties.Resources.FileNameIsDuplicate);
                }

                _name = value;
                IsModified = true;
            }
        }

        /// <summary>
        /// The path of the SEG-Y file. A new path drops its file id and what was read.
        /// </summary>
        [XmlIgnore]
        public string SegyFilePath
        {
            get { return _segyFilePath; }
            set
            {
                // Any new path resets the id to 0, so SetIdForAllAddedObjects asks for a fresh
                // one. It also drops the trace scan, the held stream, the binary header and the
                // statistics, which were all read from the old file.
                if (value != _segyFilePath)
                {
                    _segyFilePath = value;
                    SegyFilePathId = 0;
                    ToScanHeaders();
                    _binaryHeader = null;
                    _traceStatistics = null;
                    IsModified = true;
                }
            }
        }

        /// <summary>
        /// 0 means no id yet; SetIdForAllAddedObjects fills ids of 0 or less.
        /// </summary>
        public int SegyFilePathId { get; set; }

        [XmlIgnore]
        public string NavigationFilePath
        {
            get { return _navigationFilePath; }
            set
            {
                // The id is reset to 0 for the same reason as with SegyFilePath.
                if (value != _navigationFilePath)
                {
                    _navigationFilePath = value;
                    NavigationFileNameId = 0;
                    IsModified = true;
                }
            }
        }

        public int NavigationFileNameId { get; set; }

        public string TemplateFilePath
        {
            get { return _templateFilePath; }
            set
            {
                // Dropping the cached template makes the next SegyTemplate read load from the new
                // path, or guess again.
                if (value != _templateFilePath)
                {
                    _templateFilePath = value;
                    _segyTemplate = null;
                    IsModified = true;
                }
            }
        }

        public string CRS
        {
            get { return _crs; }
            // Set marks the object modified only when object.Equals finds the value changed.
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

        public bool IsValidated
        {
            get { return _isValidated; }
            set { Set(ref _isValidated, value); }
        }

        public bool IsUsingLatLong
        {
            get { return _isUsingLatLong; }
            set { Set(ref _isUsingLatLong, value); }
        }

        public bool UseNavigationFile
        {
            get { return _useNavigationFile; }
            set { Set(ref _useNavigationFile, value); }
        }

        public NavigationFileParsingInformation NavigationFileParsingInformation
        {
            get { return _navigationFileParsingInformation; }
            set { Set(ref _navigationFileParsingInformation, value); }
        }

        public string NavigationLineName
        {
            get { return _navigationLineName; }
            set { Set(ref _navigationLineName, value); }
        }

        [XmlIgnore]
        public GatherIndexFile GatherIndexFile
        {
            get { return _gatherIndexFile; }
            set { Set(ref _gatherIndexFile, value); }
        }

        [XmlIgnore]
        public bool IsModified { get; internal set; }

        [XmlIgnore]
        public bool IsBranchModified
        {
            // A file's branch state is its own flag.
            get { return IsModified; }
        }

        [XmlIgnore]
        internal SegyDataType Parent { get; set; }

        #endregion

        #region read properties

        /// <summary>
        /// The template the file is read with; set, read from TemplateFilePath, or guessed.
        /// </summary>
        [XmlIgnore]
        public SegyTemplate SegyTemplate
        {
            get
            {
                if (_segyTemplate == null)
                {
                    // A path that is blank or missing on disk falls back to guessing from the file
                    // bytes instead of failing.
                    if (!string.IsNullOrWhiteSpace(TemplateFilePath) && File.Exists(TemplateFilePath))
                    {
                        _segyTemplate = SegyTemplate.Read(TemplateFilePath);
                        _segyTemplate.SetBigEndian(_segyTemplate.IsBigEndian);
                    }
                    else
                    {
                        // GuessTemplate stores its result in _segyTemplate while it runs, because
                        // reading trace headers already needs SegyTemplate.
                        _segyTemplate = GuessTemplate();
                    }
                }

                return _segyTemplate;
            }

            set
            {
                // A new template changes how the headers decode, so the binary header and the
                // offset scan are dropped; the statistics are kept.
                _segyTemplate = value;
                _binaryHeader = null;
                ToScanHeaders();
                IsModified = true;
            }
        }

        [XmlIgnore]
        public BinaryHeader BinaryHeader
        {
            get
            {
                // Reads BinaryHeaderSize bytes right after the text header and decodes them with
                // the template's binary layout; the result is cached until the path or template
                // changes.
                return _binaryHeader ?? (_binaryHeader = new BinaryHeader(
                    Read(SegyFileAccessor.TextHeaderSize, SegyFileAccessor.BinaryHeaderSize),
                    SegyTemplate.BinaryHeaderTemplate));
            }
        }

        [XmlIgnore]
        public SegyDataFormat DataFormat
        {
            // The code is cast directly, so a code the enum lacks yields an unnamed SegyDataFormat
            // value rather than an error.
            get { return (SegyDataFormat)BinaryHeader.SampleFormatCode; }
        }

        [XmlIgnore]
        public bool IsFixedLength
        {
            // Only a field value of exactly 1 counts as fixed length.
            get { return BinaryHeader.FixedLengthTrace == 1; }
        }

        [XmlIgnore]
        public string TextHeader
        {
            // Not cached: each call reads the text header from the file and decodes it again.
            get { return Decode(Read(0, SegyFileAccessor.TextHeaderSize)); }
        }

        [XmlIgnore]
        public Collection<string> ExtendedTextHeaders
        {
            get
            {
                // The count is read in the template's byte order.
                var count = SegyFileAccessor.GetNumberOfExtendedTextHeaders(SegyFilePath, SegyTemplate.IsBigEndian);
                var headers = new Collection<string>();
                for (var i = 0; i < count; i++)
                {
                    // Extended headers sit directly before the first trace. For a count of 2,
                    // header 0 starts two text-header sizes before FirstTracePosition and header 1
                    // starts one size before it. The long cast keeps the product out of int
                    // overflow.
                    headers.Add(Decode(Read(FirstTracePosition - ((count - i) * (long)SegyFileAccessor.TextHeaderSize), SegyFileAccessor.TextHeaderSize)));
                }

                return headers;
            }
        }

        [XmlIgnore]
        public int TraceCount
        {
            // The first use triggers the header scan.
            get { return TraceOffsets.Count; }
        }

        [XmlIgnore]
        public int MaxSampleCount
        {
            // Reading TraceOffsets first makes sure the same scan has filled _traceSampleCounts.
            // With no traces it returns 0, so Max is never called on an empty list.
            get { return TraceOffsets.Count == 0 ? 0 : _traceSampleCounts.Max(); }
        }

        [XmlIgnore]
        public TraceHeader FirstTraceHeader
        {
            get { return TraceCount == 0 ? null : ReadTraceHeader(1); }
        }

        [XmlIgnore]
        public Collection<TraceHeader> TraceHeaders
        {
            // Reads every header in the file into memory, with one Read per trace.
            get { return new Collection<TraceHeader>(GetRangeOfTraceHeaders(1, TraceCount).ToList()); }
        }

        /// <summary>
        /// The interval between samples in milliseconds (the binary header holds microseconds).
        /// </summary>
        [XmlIgnore]
        public float ZInterval
        {
            // For 2000 microseconds this gives 2 ms; a zero field gives 0.
            get { return BinaryHeader.SampleInterval / 1000f; }
        }

        /// <summary>
        /// The z of the first sample of the first trace: its start time, plus the additional
        /// start time in microseconds where the template says so.
        /// </summary>
        [XmlIgnore]
        public float StartZ
        {
            // With no traces it returns 0 without reading a header.
            get { return TraceCount == 0 ? 0 : GetStartZ(ReadTraceHeader(1)); }
        }

        [XmlIgnore]
        public float MaxStartZ
        {
            get
            {
                var offsets = TraceOffsets;
                // Reading TraceOffsets into a local forces the scan, so _maxStartZ is current.
                // Without traces, 0 is returned in place of the scan's float.MinValue start.
                return offsets.Count == 0 ? 0 : _maxStartZ;
            }
        }

        [XmlIgnore]
        public TraceStatistics TraceStatistics
        {
            get
            {
                // This and RMS run the one scan that fills both caches, so reading either fills
                // the other.
                if (_traceStatistics == null)
                {
                    ScanSamples();
                }

                return _traceStatistics;
            }
        }

        [XmlIgnore]
        public float RMS
        {
            get
            {
                if (_traceStatistics == null)
                {
                    ScanSamples();
                }

                return _rms;
            }
        }

        #endregion

        #region traces and headers

        public ICollection<SegyTrace> GetTraces()
        {
            return GetTraces(1, TraceCount);
        }

        public ICollection<SegyTrace> GetTraces(int count)
        {
            // count is how many traces to pick across the whole file, spread by the decimation
            // helper.
            return GetTraces(1, TraceCount, count);
        }

        public ICollection<SegyTrace> GetTraces(int startTrace, int endTrace)
        {
            CheckRange(startTrace, endTrace);
            // An endTrace past the last trace is clipped: asking for 1 to 500 on a 300-trace file
            // reads 300 traces.
            return Enumerable.Range(startTrace, Math.Min(endTrace, TraceCount) - startTrace + 1).Select(ReadTrace).ToList();
        }

        public ICollection<SegyTrace> GetTraces(int startTrace, int endTrace, int count)
        {
            CheckRange(startTrace, endTrace);
            return SegyFileAccessor.GetDecimatedTraceNumbers(startTrace, Math.Min(endTrace, TraceCount), count).Select(ReadTrace).ToList();
        }

        /// <summary>
        /// The traces of the inline whose first trace is traceOffset: the traces that follow it
        /// with the same inline number.
        /// </summary>
        public ICollection<SegyTrace> GetInlineTraces(int traceOffset)
        {
            return Enumerable.Range(traceOffset, GetInlineTraceCount(traceOffset)).Select(ReadTrace).ToList();
        }

        public int GetInlineTraceCount(int traceOffset)
        {
            CheckRange(traceOffset, traceOffset);
            // Inline values are compared as doubles with ==, so the run ends at the first header
            // whose inline differs at all.
            var inline = (double)ReadTraceHeader(traceOffset)[HeaderFieldName.Inline];
            var trace = traceOffset;
            // Each step reads one more header, so a long inline costs one file read per trace.
            while (trace < TraceCount && (double)ReadTraceHeader(trace + 1)[HeaderFieldName.Inline] == inline)
            {
                trace++;
            }

            // Starting at trace 5 with traces 5 to 9 sharing an inline, trace stops at 9 and the
            // count is 5. A lone trace gives 1.
            return trace - traceOffset + 1;
        }

        public ICollection<TraceHeader> GetDecimatedTraceHeaders(int count)
        {
            return GetDecimatedTraceHeaders(1, TraceCount, count);
        }

        public ICollection<TraceHeader> GetDecimatedTraceHeaders(int startTrace, int endTrace, int count)
        {
            CheckRange(startTrace, endTrace);
            return SegyFileAccessor.GetDecimatedTraceNumbers(startTrace, Math.Min(endTrace, TraceCount), count).Select(ReadTraceHeader).ToList();
        }

        /// <summary>
        /// The headers of the traces from startTrace to endTrace; a range past the last trace
        /// stops at it.
        /// </summary>
        public ICollection<TraceHeader> GetRangeOfTraceHeaders(int startTrace, int endTrace)
        {
            CheckRange(startTrace, endTrace);
            var last = Math.Min(endTrace, TraceCount);
            // A startTrace past the file makes last smaller than startTrace, and an empty list is
            // returned instead of calling Enumerable.Range with a negative count.
            return last < startTrace
                       ? new List<TraceHeader>()
                       : Enumerable.Range(startTrace, last - startTrace + 1).Select(ReadTraceHeader).ToList();
        }

        /// <summary>
        /// The inlines of a 3D file, each with the headers of its first and last trace.
        /// </summary>
        public ICollection<Inline> GetQuick3DTraceHeaders()
        {
            var inlines = new List<Inline>();
            var trace = 1;
            // GetInlineTraceCount returns at least 1, so each pass advances past a whole inline
            // and visits every trace once.
            while (trace <= TraceCount)
            {
                var count = GetInlineTraceCount(trace);
                var first = ReadTraceHeader(trace);
                // The double inline value is truncated toward zero.
                var inline = new Inline { Number = (int)(double)first[HeaderFieldName.Inline] };
                inline.TraceHeaders.Add(first);
                inline.TraceHeaders.Add(ReadTraceHeader(trace + count - 1));
                inlines.Add(inline);
                trace += count;
            }

            return inlines;
        }

        /// <summary>
        /// The traces at the given trace numbers, each shifted down by the samples between
        /// startZ and the file's start, so that traces of files with other starts line up.
        /// </summary>
        internal IEnumerable<SegyTrace> GetTraces(Collection<int> traceIndexes, float startZ)
        {
            // The iterator is lazy: StartZ, ZInterval and every trace are read only while the
            // caller enumerates. With StartZ 100 ms, startZ 96 ms and ZInterval 2 ms, shift is 2
            // and two zero samples are put in front. A file starting at or before startZ gets a
            // shift of 0 or less and is returned as read. A zero interval skips the division.
            var shift = ZInterval > 0 ? (int)Math.Round((StartZ - startZ) / ZInterval) : 0;
            foreach (var traceNumber in traceIndexes)
            {
                var trace = ReadTrace(traceNumber);
                if (shift <= 0)
                {
                    yield return trace;
                    continue;
                }

                // The new array starts as zeros, which fill the first shift positions; the header
                // and trace index are kept.
                var samples = new float[trace.GetSamples().Length + shift];
                Array.Copy(trace.GetSamples(), 0, samples, shift, trace.GetSamples().Length);
                yield return new SegyTrace(trace.TraceHeader, samples, trace.TraceIndex);
            }
        }

        /// <summary>
        /// Asks for a new scan of the trace headers at the next read and closes the file.
        /// </summary>
        internal void ToScanHeaders()
        {
            // The next TraceOffsets access rescans; disposing the held stream leaves the file
            // closed.
            _traceOffsets = null;
            if (_stream != null)
            {
                _stream.Dispose();
                _stream = null;
            }
        }

        /// <summary>
        /// Scans the trace headers now and keeps the scan and the file open until ToScanHeaders.
        /// </summary>
        internal void NotToScanHeaders()
        {
            var offsets = TraceOffsets;
            // The scan uses its own short-lived stream first. The long-lived stream is opened only
            // when none is held, so calling twice does not open a second one.
            if (_stream == null && offsets != null)
            {
                _stream = File.OpenRead(SegyFilePath);
            }
        }

        #endregion

        #region project

        internal void SetIdForAllAddedObjects()
        {
            // Requires Parent and its Survey2D to be set; a null Parent throws
            // NullReferenceException here.
            var fileManager = Parent.Survey2D.FileManager;
            // Only a path without an id yet is registered, so repeated calls do not ask again.
            if (SegyFilePathId <= 0 && !string.IsNullOrEmpty(SegyFilePath))
            {
                SegyFilePathId = fileManager.GetFileId(SegyFilePath, FolderDataType.SegyFile, FileDataType.SegyFile);
            }

            if (NavigationFileNameId <= 0 && !string.IsNullOrWhiteSpace(NavigationFilePath))
            {
                // The navigation file is registered under the SEG-Y folder type but with its own
                // file data type.
                NavigationFileNameId = fileManager.GetFileId(NavigationFilePath, FolderDataType.SegyFile, FileDataType.SegyNavigation);
            }
        }

        /// <summary>
        /// The file is stored with its data type; saving only clears the modified flag.
        /// </summary>
        internal void InternalSave()
        {
            IsModified = false;
        }

        /// <summary>
        /// After loading: takes the SEG-Y and navigation paths from their file ids.
        /// </summary>
        internal void FixupChildren()
        {
            // Returns quietly when the file is not attached to a survey that has a file manager.
            var fileManager = Parent?.Survey2D?.FileManager;
            if (fileManager == null)
            {
                return;
            }

            if (SegyFilePathId > 0)
            {
                // Writes the backing fields, not the setters, so the ids survive and nothing is
                // dropped or marked modified.
                _segyFilePath = fileManager.GetFilePath(SegyFilePathId);
            }

            if (NavigationFileNameId > 0)
            {
                _navigationFilePath = fileManager.GetFilePath(NavigationFileNameId);
            }

            // A load always ends unmodified.
            IsModified = false;
        }

        #endregion

        #region private

        private long FirstTracePosition
        {
            get
            {
                // The text header, the binary header, then one text-header size per extended
                // header; the long cast guards the product against int overflow. Each call reads
                // the extended header count from the file again.
                return SegyFileAccessor.TextHeaderSize + SegyFileAccessor.BinaryHeaderSize
                       + ((long)SegyFileAccessor.TextHeaderSize * SegyFileAccessor.GetNumberOfExtendedTextHeaders(SegyFilePath, SegyTemplate.IsBigEndian));
            }
        }

        /// <summary>
        /// Where each trace starts, from a scan of the trace headers: a trace holds the samples
        /// its header counts, or the binary header's count where its own is 0 or the file has
        /// fixed length traces.
        /// </summary>
        private List<long> TraceOffsets
        {
            get
            {
                if (_traceOffsets != null)
                {
                    return _traceOffsets;
                }

                var offsets = new List<long>();
                var counts = new List<int>();
                var maxStartZ = float.MinValue;
                // Opens its own stream rather than going through Read, so the scan works whether
                // or not a stream is held.
                using (var stream = File.OpenRead(SegyFilePath))
                {
                    var position = FirstTracePosition;
                    // Stops when a full trace header no longer fits, so trailing bytes shorter
                    // than a header are ignored.
                    while (position + SegyFileAccessor.TraceHeaderSize <= stream.Length)
                    {
                        var header = new TraceHeader(SegyFileAccessor.ReadBytes(stream, position, SegyFileAccessor.TraceHeaderSize), SegyTemplate);
                        var count = (int)(double)header.TraceSampleCount;
                        // A variable-length file whose header says 0 samples uses the binary
                        // header's samples per trace. In a fixed-length file the header's own
                        // count is always ignored.
                        if (IsFixedLength || count <= 0)
                        {
                            count = BinaryHeader.SamplesPerTrace;
                        }

                        offsets.Add(position);
                        counts.Add(count);
                        maxStartZ = Math.Max(maxStartZ, GetStartZ(header));
                        // The step comes from GetTraceSize for the format code and this trace's
                        // count, so a wrong count shifts every later offset.
                        position += SegyFileAccessor.GetTraceSize(BinaryHeader.SampleFormatCode, count);
                    }
                }

                // The caches are assigned only after the loop, so an exception during the scan
                // leaves _traceOffsets as it was.
                _traceSampleCounts = counts;
                _maxStartZ = maxStartZ;
                return _traceOffsets = offsets;
            }
        }

        private float GetStartZ(TraceHeader header)
        {
            var startZ = (double)header[HeaderFieldName.StartZ];
            if (SegyTemplate.IsAdditionalStartTimeMicroseconds)
            {
                // The additional start time is in microseconds and is added as milliseconds: 500
                // adds 0.5.
                startZ += header[HeaderFieldName.AdditionalStartZ] / 1000.0;
            }

            // A NaN start becomes 0.
            return double.IsNaN(startZ) ? 0 : (float)startZ;
        }

        private void CheckRange(int startTrace, int endTrace)
        {
            // Checks only the lower bound and the order; an end past TraceCount is allowed, and
            // callers clip it.
            if (startTrace < 1 || endTrace < startTrace)
            {
                throw new ArgumentOutOfRangeException(nameof(startTrace));
            }
        }

        private TraceHeader ReadTraceHeader(int traceNumber)
        {
            // Trace numbers start at 1; a number outside the scan throws from the list indexer.
            return new TraceHeader(Read(TraceOffsets[traceNumber - 1], SegyFileAccessor.TraceHeaderSize), SegyTemplate);
        }

        private SegyTrace ReadTrace(int traceNumber)
        {
            // Reading TraceOffsets first makes sure _traceOffsets and _traceSampleCounts are
            // filled before the direct field reads below.
            var count = TraceOffsets.Count;
            if (traceNumber < 1 || traceNumber > count)
            {
                throw new ArgumentOutOfRangeException(nameof(traceNumber));
            }

            var sampleCount = _traceSampleCounts[traceNumber - 1];
            // Reads the header and the samples in one call, then splits them: the first
            // TraceHeaderSize bytes form the header and the rest the sample data.
            var bytes = Read(_traceOffsets[traceNumber - 1], SegyFileAccessor.GetTraceSize(BinaryHeader.SampleFormatCode, sampleCount));
            var header = new byte[SegyFileAccessor.TraceHeaderSize];
            Array.Copy(bytes, header, header.Length);
            var data = new byte[bytes.Length - header.Length];
            Array.Copy(bytes, header.Length, data, 0, data.Length);
            var samples = SegyFileAccessor.ReadSamples(data, sampleCount, BinaryHeader.SampleFormatCode, SegyTemplate.IsBigEndian);
            // The index passed on starts at 0, one less than the trace number.
            return new SegyTrace(new TraceHeader(header, SegyTemplate), samples, traceNumber - 1);
        }

        private byte[] Read(long position, int count)
        {
            // A held stream spares opening the file for every header in a run of reads.
            if (_stream != null)
            {
                return SegyFileAccessor.ReadBytes(_stream, position, count);
            }

            using (var stream = File.OpenRead(SegyFilePath))
            {
                return SegyFileAccessor.ReadBytes(stream, position, count);
            }
        }

        private string Decode(byte[] bytes)
        {
            // IsAscii chooses ASCII; otherwise the text is decoded with code page 37.
            return (SegyTemplate.IsAscii ? Encoding.ASCII : Encoding.GetEncoding(37)).GetString(bytes);
        }

        /// <summary>
        /// Reads every sample once for the statistics and the RMS.
        /// </summary>
        private void ScanSamples()
        {
            var statistics = new TraceStatistics();
            var sumOfSquares = 0.0;
            for (var trace = 1; trace <= TraceCount; trace++)
            {
                var samples = ReadTrace(trace).GetSamples();
                statistics.UpdateStatistics(samples);
                // Only samples passing IsValid add to the sum: valid samples 3 and 4 add 25, and
                // with a statistics count of 2 the RMS is sqrt(12.5), about 3.54.
                sumOfSquares += samples.Where(s => ((double)s).IsValid()).Sum(s => (double)s * s);
            }

            // With no counted samples the RMS is 0 rather than a division by zero.
            _rms = statistics.Count == 0 ? 0 : (float)Math.Sqrt(sumOfSquares / statistics.Count);
            _traceStatistics = statistics;
        }

        /// <summary>
        /// A template for a file that has none: the Rev1 layout in the byte order whose sample
        /// format code is valid, ASCII when the text header reads as ASCII, and the shot point and
        /// XY fields that the field rules find in the first trace headers.
        /// </summary>
        private SegyTemplate GuessTemplate()
        {
            var template = SegyTemplate.CreatDefaultTemplate();
            var start = ReadFromFile(0, SegyFileAccessor.TextHeaderSize + SegyFileAccessor.BinaryHeaderSize);
            // Reads the sample format code as a big-endian 2-byte integer. A value from 1 to 16 is
            // taken to mean the file is big-endian; anything else means little-endian.
            var formatBigEndian = SegyFileAccessor.ReadValue(start, SegyFileAccessor.TextHeaderSize + Rev1BinaryHeaderFieldPostion.SampleFormatCode, SegyDataFormat.Integer2Byte, true);
            template.IsBigEndian = formatBigEndian >= 1 && formatBigEndian <= 16;
            // ASCII when more than 80 percent of the text header bytes fall in 0x20 to 0x7E; the
            // threshold uses integer division.
            template.IsAscii = start.Take(SegyFileAccessor.TextHeaderSize).Count(b => b >= 0x20 && b < 0x7f) > SegyFileAccessor.TextHeaderSize * 8 / 10;

            // Stored before any trace header is read, because the offset scan and ReadTraceHeader
            // go through SegyTemplate; without it the getter would call GuessTemplate again.
            _segyTemplate = template;
            // Reads up to AnalyzeHeaderCount headers; a file without traces yields an empty list
            // and keeps the default fields.
            var headers = GetRangeOfTraceHeaders(1, FieldRule.AnalyzeHeaderCount).ToList();
            if (headers.Count > 0)
            {
                var shotpoint = new ShotpointFieldRule(template.IsBigEndian).GetBest(headers);
                var x = new XYFieldRule(template.IsBigEndian).GetBest(headers);
                // Y is placed directly after the chosen X field, with X's width, format, byte
                // order and scalar.
                var y = new CompoundField(HeaderFieldName.YLocation, x.ByteLocation + x.Width, x.DataFormat, x.IsBigEndian, x.Scalar);
                template.AddNewFieldsAndRename(new List<CompoundField> { shotpoint, x, y });
            }

            // The scan above ran before the new fields were added, so it is dropped and redone
            // with the final template at the next read.
            ToScanHeaders();
            return template;
        }

        private byte[] ReadFromFile(long position, int count)
        {
            using (var stream = File.OpenRead(SegyFilePath))
            {
                return SegyFileAccessor.ReadBytes(stream, position, count);
            }
        }

        private void Set<T>(ref T field, T value)
        {
            // object.Equals treats two nulls as equal and does not throw on null, so setting an
            // already null field does not mark the object modified.
            if (!Equals(field, value))
            {
                field = value;
                IsModified = true;
            }
        }

        #endregion
    }
}
