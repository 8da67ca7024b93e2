namespace Callemex.Entities.Files
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Callemex.ComponentModel;
    using Callemex.Properties;

    /// <summary>
    /// Fault Segment containing the id of the segment, the type and the list of vertices
    /// </summary>
    public class NewFaultSegment : Callemex.ComponentModel.PropertyChangedBase
    {
        /// <summary>
        /// Segment Id
        /// </summary>
        private int _segmentId;

        /// <summary>
        /// Containes the FaultSegmentType
        /// </summary>
        private FaultSegmentType _segmentType;

        /// <summary>
        /// Contains the ZDomainType
        /// </summary>
        private ZDomainType _segmentZType;

        /// <summary>
        /// Contains the depthType
        /// </summary>
        private DepthType _depthType;

        /// <summary>
        /// Data for vertices
        /// </summary>
        private Collection<FaultVertex> _vertices;

        /// <summary>
        /// Contains the ID of the associated fault line.
        /// </summary>
        private int _asscFaultId;

        /// <summary>
        /// Initializes a new instance of the NewFaultSegment class.
        /// </summary>
        internal NewFaultSegment()
        {
            // Defaults are Id -1, SeismicLine type, Depth domain and associated fault id -999;
            // vertices stay null until first read or added.
            this.Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the NewFaultSegment class.
        /// </summary>
        /// <param name="id">The segment id</param>
        /// <param name="segmentType">FaultSegmentType data type</param>
        /// <param name="zType">ZDomainType data type</param>
        /// <param name="vertices">FaultSegment data type</param>
        internal NewFaultSegment(int id, FaultSegmentType segmentType, ZDomainType zType, Collection<FaultVertex> vertices)
        {
            // Properties are assigned through their setters, so each assignment raises a
            // property-change notification.
            this.Id = id;
            this.SegmentType = segmentType;
            this.ZType = zType;
            // -999 marks a segment with no associated fault line; the overload taking an
            // associated id overwrites it afterwards.
            this.AsscFaultId = -999;
            // The vertices are copied into a new collection, so later changes to the caller's
            // collection do not reach this segment.
            this._vertices = new Collection<FaultVertex>(vertices);
        }

        /// <summary>
        /// Initializes a new instance of the NewFaultSegment class.
        /// </summary>
        /// <param name="id">The segment id</param>
        /// <param name="segmentType">FaultSegmentType data type</param>
        /// <param name="zType">ZDomainType data type</param>
        /// <param name="vertices">FaultSegment data type</param>
        /// <param name="asscFaultId">Associated Fault ID</param>
        internal NewFaultSegment(int id, FaultSegmentType segmentType, ZDomainType zType, Collection<FaultVertex> vertices, int asscFaultId)
            : this(id, segmentType, zType, vertices)
        {
            // Runs after the chained constructor has set -999, so the given id replaces that
            // default.
            this.AsscFaultId = asscFaultId;
        }

        /// <summary>
        /// Initializes a new instance of the NewFaultSegment class.
        /// </summary>
        /// <param name="segmentType">FaultSegmentType data type</param>
        /// <param name="zType">ZDomainType data type</param>
        /// <param name="depthType">DepthType data type</param>
        /// <param name="vertices">FaultSegment data type</param>
        public NewFaultSegment(FaultSegmentType segmentType, ZDomainType zType, DepthType depthType, IEnumerable<FaultVertex> vertices)
        {
            // In the time domain only KB and Subsea depth references are kept; any other value
            // falls back to KB.
            if (zType == ZDomainType.Time && depthType != DepthType.KB && depthType != DepthType.Subsea)
            {
                depthType = DepthType.KB;
            }

            this.SegmentType = segmentType;
            this.ZType = zType;
            this.DepthType = depthType;
            this.AsscFaultId = -999;

            // A null vertex sequence leaves the field null; the Vertices getter and
            // AddPointsToSegment create the collection lazily.
            if (vertices != null)
            {
                // ToList materializes the sequence once, so a lazy enumerable is not evaluated
                // again later.
                this._vertices = new Collection<FaultVertex>(vertices.ToList());
            }
        }

        /// <summary>
        /// Initializes a new instance of the NewFaultSegment class.
        /// </summary>
        /// <param name="segmentType">FaultSegmentType data type</param>
        /// <param name="zType">ZDomainType data type</param>
        /// <param name="depthType">DepthType data type</param>
        /// <param name="vertices">FaultSegment data type</param>
        /// <param name="associatedFaultId">Fault line ID</param>
        public NewFaultSegment(FaultSegmentType segmentType, ZDomainType zType, DepthType depthType, IEnumerable<FaultVertex> vertices, int associatedFaultId)
            : this(segmentType, zType, depthType, vertices)
        {
            // Runs after the chained constructor, replacing the -999 default with the given fault
            // line id.
            this.AsscFaultId = associatedFaultId;
        }

        /// <summary>
        /// Gets or sets the Depth converter to be used if we need to switch from subsea to KB when ZType is set to TIME
        /// </summary>
        internal IDepthConverter DepthConverter { get; set; }

        #region Public Properties

        /// <summary>
        /// Gets or sets the id of the segment
        /// </summary>
        public int Id
        {
            get
            {
                return this._segmentId;
            }

            set
            {
                this._segmentId = value;
                this.NotifyOfPropertyChange(() => this.Id);
            }
        }

        /// <summary>
        /// Gets or sets the type of the segment
        /// </summary>
        public FaultSegmentType SegmentType
        {
            get
            {
                return this._segmentType;
            }

            internal set
            {
                this._segmentType = value;
                this.NotifyOfPropertyChange(() => this.SegmentType);
            }
        }

        /// <summary>
        /// Gets or sets the ZDoaminType of the segment
        /// </summary>
        public ZDomainType ZType
        {
            get
            {
                return this._segmentZType;
            }

            internal set
            {
                this._segmentZType = value;
                this.NotifyOfPropertyChange(() => this.ZType);
            }
        }

        /// <summary>
        /// Gets or sets the DepthType of the segment
        /// </summary>
        public DepthType DepthType
        {
            get
            {
                return this._depthType;
            }

            internal set
            {
                this._depthType = value;
                this.NotifyOfPropertyChange(() => this.DepthType);
            }
        }

        /// <summary>
        /// Gets the collection of vertices
        /// </summary>
        public ReadOnlyCollection<FaultVertex> Vertices
        {
            get
            {
                // Created lazily so callers never receive null, even when the segment was built
                // from a null vertex sequence.
                if (this._vertices == null)
                {
                    this._vertices = new Collection<FaultVertex>();
                }

                // Each call wraps the live list in a new read-only view; the vertex objects
                // themselves can still be modified through it.
                return new ReadOnlyCollection<FaultVertex>(this._vertices);
            }
        }

        /// <summary>
        /// Gets a value whether we need depth conversion
        /// </summary>
        private bool NeedDepthConversion
        {
            // Conversion applies only to time-domain segments whose depth reference is Subsea; KB
            // values are stored unchanged.
            get { return this.ZType == ZDomainType.Time && this.DepthType == DepthType.Subsea; }
        }

        #endregion

        /// <summary>
        /// Gets or sets the ID of the associated fault line.
        /// </summary>
        internal int AsscFaultId
        {
            get
            {
                return this._asscFaultId;
            }

            set
            {
                this._asscFaultId = value;
            }
        }

        /// <summary>
        /// This method reads fault segment data
        /// </summary>
        /// <param name="reader">BinaryReader to access file location</param>
        /// <param name="subsegmentCount">Number of fault subsegments</param>
        /// <returns>Collection of fault segments.</returns>
        public static Collection<NewFaultSegment> ReadSegmentData(BinaryReader reader, int subsegmentCount)
        {
            // All subsegments are read before any joining, because a link may point to a
            // subsegment that appears later in the stream.
            Collection<FaultSubSegment> subsegments = new Collection<FaultSubSegment>();
            for (int i = 0; i < subsegmentCount; i++)
            {
                FaultSubSegment subsegment = new FaultSubSegment();
                subsegment.ReadSegmentData(reader);
                subsegments.Add(subsegment);
            }

            return CombineFaultSubsegments(subsegments);
        }

        /// <summary>
        /// Adding vertices after segment was created
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        public void AddPointsToSegment(IEnumerable<FaultVertex> vertices)
        {
            if (vertices == null)
            {
                return;
            }

            foreach (var faultVertex in vertices)
            {
                FaultVertex point = faultVertex;

                // Without a converter, subsea values are stored as given and not converted.
                if (this.ZType == ZDomainType.Time && this.DepthType == DepthType.Subsea && this.DepthConverter != null)
                {
                    // The vertex is changed in place and the same object is added, so the caller's
                    // vertex changes too.
                    point.ZValue = this.DepthConverter.ToSeismic(faultVertex.ZValue);
                }

                if (this._vertices == null)
                {
                    this._vertices = new Collection<FaultVertex>();
                }

                this._vertices.Add(point);
            }
        }

        /// <summary>
        /// Convert from Seismic to Subsea if needed
        /// </summary>
        /// <param name="depthConverter">Converter from seismic to subsea</param>
        internal void ConvertPointsInSegment(IDepthConverter depthConverter)
        {
            this.DepthConverter = depthConverter;

            // Fails before any vertex is touched, so a missing converter leaves the segment
            // unchanged.
            if (this.NeedDepthConversion && this.DepthConverter == null)
            {
                throw new InvalidOperationException(Resources.SaveFaultBeforeSavingSubseaDepth);
            }

            if (this._vertices == null)
            {
                return;
            }

            foreach (FaultVertex point in this.Vertices)
            {
                if (this.NeedDepthConversion)
                {
                    // Points are converted in place through the read-only view; calling this twice
                    // converts them twice.
                    point.ZValue = this.DepthConverter.ToSeismic(point.ZValue);
                }
            }
        }

        /// <summary>
        /// combines all the segments
        /// </summary>
        /// <param name="faultSubSegments">FaultSubSegment read from file</param>
        /// <returns>Collection of fault segments.</returns>
        internal static Collection<NewFaultSegment> CombineFaultSubsegments(Collection<FaultSubSegment> faultSubSegments)
        {
            var combinedSegments = new Collection<NewFaultSegment>();

            // all fault SubSegments have been attached to each other and removed
            while (faultSubSegments.Count > 0)
            {
                var segmentInfo = CombineSubsegments(faultSubSegments);
                // The combined subsegment's Consistency value becomes the new segment's associated
                // fault id.
                combinedSegments.Add(new NewFaultSegment(segmentInfo.Id, segmentInfo.SegmentType, segmentInfo.ZType, segmentInfo.Vertices, segmentInfo.Consistency));
            }

            return combinedSegments;
        }

        /// <summary>
        /// This method reads fault segment data
        /// </summary>
        /// <param name="vertices">List of existing vertices</param>
        /// <param name="depthType">DepthType of the points to be converted</param> 
        /// <returns>Collection of segment vertices.</returns>
        internal IEnumerable<FaultVertex> ReadPointsFromSegment(IEnumerable<FaultVertex> vertices, DepthType depthType)
        {
            foreach (FaultVertex point in vertices)
            {
                FaultVertex modifiedPoint = point;

                // Only time-domain segments are converted to subsea; others are yielded as stored.
                if (depthType == DepthType.Subsea && this.ZType == ZDomainType.Time)
                {
                    // The yielded vertex is the same object as the input, so the stored vertex is
                    // overwritten with the subsea value.
                    modifiedPoint.ZValue = this.DepthConverter.ToSubsea(point.ZValue);
                }

                yield return modifiedPoint;
            }
        }

        /// <summary>
        /// Split the segment in more segments
        /// </summary>
        /// <param name="faultSegments">List of fault segments to be split</param>
        /// <param name="segmentCount">Number of segments</param>
        /// <param name="lastSegmentId">Last used segment ID; on return is updated with last used segment ID</param>
        /// <returns>Collection of subsegments to be saved.</returns>
        internal static Collection<FaultSubSegment> SplitFaultSegments(IEnumerable<NewFaultSegment> faultSegments, out long segmentCount, ref int lastSegmentId)
        {
            var segmentCollection = new Collection<FaultSubSegment>();

            foreach (NewFaultSegment segment in faultSegments)
            {
                // lastSegmentId is shared across all segments, so subsegment ids stay unique
                // within a single save.
                segmentCollection.AddRange(SplitFaultSegment(segment, ref lastSegmentId));
            }

            segmentCount = segmentCollection.Count;
            return segmentCollection;
        }

        /// <summary>
        /// Gets the segment type
        /// </summary>
        /// <param name="surveyId">Survey id</param>
        /// <param name="segmentType">Fault segment type</param>
        /// <returns>The modified segment type</returns>
        internal static FaultSegmentType GetSegmentType(long surveyId, FaultSegmentType segmentType)
        {
            // Survey id -1 combined with Fault type is reported as FaultSubSea; every other
            // combination is returned unchanged.
            if (surveyId == -1L && segmentType == FaultSegmentType.Fault)
            {
                return FaultSegmentType.FaultSubSea;
            }

            return segmentType;
        }

        /// <summary>
        /// Initialize data members with default values
        /// </summary>
        private void Initialize()
        {
            this.Id = -1;
            this.SegmentType = FaultSegmentType.SeismicLine;
            this.ZType = ZDomainType.Depth;
            this.AsscFaultId = -999;
        }

        /// <summary>
        /// Creates a full segment from subsegments
        /// </summary>
        /// <param name="faultSubSegments">Collection of split segments</param>
        /// <returns>Full segment</returns>
        private static FaultSubSegment CombineSubsegments(Collection<FaultSubSegment> faultSubSegments)
        {
            // The chain starts at the subsegment whose Uplink is -1 and follows Downlink until it
            // reaches -1.
            FaultSubSegment firstSegment = GetFirstSegment(faultSubSegments);

            FaultSubSegment nextSegment;
            // The loop advances through each next link while merging everything into firstSegment.
            for (FaultSubSegment faultSegment = firstSegment; faultSegment.Downlink != -1; faultSegment = nextSegment)
            {
                nextSegment = GetNextSegment(faultSubSegments, faultSegment);
                firstSegment = CombineTwoSegments(firstSegment, nextSegment);
                // Each merged subsegment is removed so it cannot be picked up again as part of
                // another chain.
                faultSubSegments.Remove(nextSegment);
            }

            // The head is removed last, after the whole chain has been merged into it.
            faultSubSegments.Remove(firstSegment);
            return firstSegment;
        }

        /// <summary>
        /// Gets the first segment
        /// </summary>
        /// <param name="faultSubSegments">Subsegments</param>
        /// <returns>The first subsegment</returns>
        private static FaultSubSegment GetFirstSegment(Collection<FaultSubSegment> faultSubSegments)
        {
            // When several chain heads exist, the first one in list order is chosen.
            FaultSubSegment firstSegment = faultSubSegments.Where(a => a.Uplink == -1).FirstOrDefault();

            if (firstSegment == null)
            {
                throw new ArgumentException(Callemex.Entities.Files.Properties.Resources.NoStartingSubsegment);
            }

            return firstSegment;
        }

        /// <summary>
        /// Gets the subsegment pointed by the next one
        /// </summary>
        /// <param name="faultSubSegments">List of segments</param>
        /// <param name="previousSegment">Previous segment</param>
        /// <returns>The subsegment pointed to by previous</returns>
        private static FaultSubSegment GetNextSegment(Collection<FaultSubSegment> faultSubSegments, FaultSubSegment previousSegment)
        {
            // When subsegment ids repeat, the first match in list order is used.
            FaultSubSegment nextSegment = faultSubSegments.Where(a => a.Id == previousSegment.Downlink).FirstOrDefault();
            VerifySegmentJoin(previousSegment, nextSegment);

            return nextSegment;
        }

        /// <summary>
        /// Verifies if two consecutive segments have been correctly joined
        /// </summary>
        /// <param name="firstSegment">First segment containing pointer to second one</param>
        /// <param name="secondSegment">Second segment containing pointer to first one</param>
        private static void VerifySegmentJoin(FaultSubSegment firstSegment, FaultSubSegment secondSegment)
        {
            if (secondSegment == null)
            {
                throw new ArgumentException(string.Format(
                    CultureInfo.InvariantCulture,
                    Callemex.Entities.Files.Properties.Resources.SegmentDoesNotPointToAnotherSegment,
                    firstSegment.Id,
                    firstSegment.Downlink));
            }

            // Subsegments in different Z domains cannot be merged into one segment.
            if (firstSegment.ZType != secondSegment.ZType)
            {
                throw new ArgumentException(Callemex.Entities.Files.Properties.Resources.OnlySegmentsSameDomainCanBeCombined);
            }

            // The link must hold in both directions; a mismatched back-pointer is rejected.
            if (secondSegment.Uplink != firstSegment.Id)
            {
                throw new ArgumentException(string.Format(
                    CultureInfo.InvariantCulture,
                    Callemex.Entities.Files.Properties.Resources.SegmentDoesNotPointToAnotherSegment,
                    secondSegment.Id,
                    secondSegment.Uplink));
            }
        }

        /// <summary>
        /// Joins two segments
        /// </summary>
        /// <param name="firstSegment">First segment</param>
        /// <param name="secondSegment">Second segment</param>
        /// <returns>A subsegment combining two</returns>
        private static FaultSubSegment CombineTwoSegments(FaultSubSegment firstSegment, FaultSubSegment secondSegment)
        {
            // When the joined pieces differ in type or in survey, the merged segment's type falls
            // back to Fault.
            if (firstSegment.SegmentType != secondSegment.SegmentType || firstSegment.SurveyId != secondSegment.SurveyId)
            {
                firstSegment.SegmentType = FaultSegmentType.Fault;
            }

            // The downstream vertices are appended after the upstream ones, which keeps the point
            // order along the chain.
            firstSegment.AddPointsToSegment(secondSegment.Vertices);

            // The merged segment takes over the downstream link so the chain walk can continue
            // from it.
            firstSegment.Downlink = secondSegment.Downlink;
            return firstSegment;
        }

        /// <summary>
        /// Split a fault segment in subsegments by survey and link them together
        /// </summary>
        /// <param name="inputSegment">Segment to be splitted</param>
        /// <param name="lastSegmentId">last used segment id</param>
        /// <returns>A list of split segments</returns>
        private static IEnumerable<FaultSubSegment> SplitFaultSegment(NewFaultSegment inputSegment, ref int lastSegmentId)
        {
            var vertexList = new Collection<FaultVertex>(inputSegment.Vertices);
            // An empty segment is still saved as a single unlinked subsegment, so its id is
            // allocated and kept.
            if (vertexList.Count == 0)
            {
                var segmentList = new Collection<FaultSubSegment>();
                segmentList.Add(new FaultSubSegment(lastSegmentId++, -1, -1, inputSegment.SegmentType, inputSegment.ZType, vertexList));
                // The segment's Id changes to the id of its first subsegment, which is its chain
                // head in the file.
                inputSegment.Id = segmentList.First().Id;

                return segmentList;
            }

            return SplitFaultSegmentIntoSubSegments(inputSegment, ref lastSegmentId);
        }

        /// <summary>
        /// Split a single fault segment, non-empty, in possibly several subsegments its points spanning various survey
        /// </summary>
        /// <param name="inputSegment">The segment to be splitted</param>
        /// <param name="lastSegmentId">the id of the last segment</param>
        /// <returns>A list of subsegments resulting from the split</returns>
        private static IEnumerable<FaultSubSegment> SplitFaultSegmentIntoSubSegments(NewFaultSegment inputSegment, ref int lastSegmentId)
        {
            Collection<FaultVertex> vertexList = new Collection<FaultVertex>();
            vertexList.AddRange(inputSegment.Vertices);

            var subSegmentList = new Collection<FaultSubSegment>();
            int uplink = -1;

            // Requires at least one vertex; SplitFaultSegment sends empty segments down a separate
            // path.
            FaultVertex currentPoint = vertexList.First();
            var pointsOnCurrentSegment = new Collection<FaultVertex>() { currentPoint };
            vertexList.Remove(currentPoint);

            var faultSegment = new FaultSubSegment()
            {
                Id = lastSegmentId++,
                SegmentType = inputSegment.SegmentType,
                ZType = inputSegment.ZType,
                Consistency = inputSegment.AsscFaultId
            };

            // Continue to try splitting as long as we have more points
            while (vertexList.Count > 0)
            {
                var point = vertexList.First();

                // A new subsegment starts whenever consecutive points belong to different surveys.
                // For example, surveys A A B A give three subsegments.
                if (currentPoint.SurveyPoint.SurveyId != point.SurveyPoint.SurveyId)
                {
                    faultSegment.Uplink = uplink;
                    // lastSegmentId has already been advanced, so it equals the id the next
                    // subsegment is about to take.
                    faultSegment.Downlink = lastSegmentId;
                    faultSegment.AddPointsToSegment(pointsOnCurrentSegment);

                    subSegmentList.Add(faultSegment);
                    uplink = faultSegment.Id;

                    // The subsegment keeps the point objects, not the list, so clearing and
                    // refilling the list is fine.
                    pointsOnCurrentSegment.Clear();

                    faultSegment = new FaultSubSegment()
                    {
                        Id = lastSegmentId++,
                        SegmentType = inputSegment.SegmentType,
                        ZType = inputSegment.ZType,
                        Consistency = inputSegment.AsscFaultId
                    };
                }

                // The point that triggered the split becomes the first point of the new
                // subsegment.
                pointsOnCurrentSegment.Add(point);
                vertexList.Remove(point);
                currentPoint = point;
            }

            faultSegment.Uplink = uplink;
            // The last subsegment closes the chain, which is the end marker CombineSubsegments
            // looks for.
            faultSegment.Downlink = -1;
            faultSegment.AddPointsToSegment(pointsOnCurrentSegment);

            subSegmentList.Add(faultSegment);
            // The segment's Id becomes the id of its chain head, which is what CombineSubsegments
            // later reads back as the segment id.
            inputSegment.Id = subSegmentList.First().Id;

            return subSegmentList;
        }
    }
}
