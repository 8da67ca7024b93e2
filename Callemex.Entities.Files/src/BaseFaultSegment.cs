/*
 * Holds one fault segment as a header of integer fields plus a list of vertices, and reads and
 * writes it in a binary layout. ReadSegmentData reads the header, checks the type and point count,
 * then calls ReadCurrentSegmentXYZPoints, which reads whole columns of PointCount doubles through
 * ReadPointSet and joins them into vertices by index. WriteSegmentData writes the same header and
 * calls the column writers, each of which emits one double per vertex. The entry of
 * BaseFaultSurface.XYOnly for the segment type, together with HasXY, decides which columns exist,
 * and DepthConverter is used only to turn Z values into subsea values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Callemex.Geometry;

namespace Callemex.Entities.Files
{
    [Serializable]
    public abstract class BaseFaultSegment
    {
        #region members

        private IDepthConverter _depthConverter;
        private Int32 _segmentID;
        private FaultSegmentType _segmentType;
        private ZDomainType _segmentZType;
        /// <summary>
        /// Kept as Int64 but read and written as a 32-bit int; nonzero means world X and Y columns
        /// are present for segment types that are not XY-only.
        /// </summary>
        private Int64 _hasXY;
        /// <summary>
        /// Number of values in each stored column. AddPointsToSegment and RemoveAllPoints set it to
        /// match Vertices, but direct assignment does not.
        /// </summary>
        private Int32 _pointCount;
        private Int32 _uplink;
        private Int32 _Downlink;
        private Int32 _surveyID;
        private Int32 _consistency;
        private Collection<Vertex> _vertices;

        #endregion members

        #region constructors
        internal BaseFaultSegment(IDepthConverter depthConverter)
        {
            DepthConverter = depthConverter;
        }

        /// <summary>
        /// Copies the header fields one by one but takes the source's vertex collection itself, so
        /// both segments share one list and adding or clearing through either one changes the
        /// other.
        /// </summary>
        internal BaseFaultSegment(BaseFaultSegment baseFaultSegment)
        {
            DepthConverter = baseFaultSegment.DepthConverter;
            Id = baseFaultSegment.Id;
            SegmentType = baseFaultSegment.SegmentType;
            ZType = baseFaultSegment.ZType;
            Uplink = baseFaultSegment.Uplink;
            Downlink = baseFaultSegment.Downlink;
            SurveyId = baseFaultSegment.SurveyId;
            Consistency = baseFaultSegment.Consistency;
            HasXY = baseFaultSegment.HasXY;
            PointCount = baseFaultSegment.PointCount;
            _vertices = baseFaultSegment.Vertices;
        }
        #endregion constructors

        #region Properties
        internal IDepthConverter DepthConverter
        {
            get { return _depthConverter; }
            set { _depthConverter = value; }
        }

        public Int32 Id
        {
            get { return _segmentID; }
            set { _segmentID = value; }
        }
        public FaultSegmentType SegmentType
        {
            get { return _segmentType; }
            set { _segmentType = value; }
        }
        public ZDomainType ZType
        {
            get { return _segmentZType; }
            set { _segmentZType = value; }
        }

        public Int64 HasXY
        {
            get { return _hasXY; }
            set { _hasXY = value; }
        }

        public Int32 PointCount
        {
            get { return _pointCount; }
            set { _pointCount = value; }
        }

        internal Int32 Uplink
        {
            get { return _uplink; }
            set { _uplink = value; }
        }

        internal Int32 Downlink
        {
            get { return _Downlink; }
            set { _Downlink = value; }
        }

        public Int32 SurveyId
        {
            get { return _surveyID; }
            set { _surveyID = value; }
        }

        public ReadOnlyCollection<Int32> SurveyIds
        {
            get
            {
                // Builds a new list on each call from the distinct SurveyId values of the
                // vertices; with no vertices the result is empty.
                return new ReadOnlyCollection<int>(Vertices.Select(x => x.SurveyId).Distinct().ToList());
            }
        }

        internal Int32 Consistency
        {
            get { return _consistency; }
            set { _consistency = value; }
        }

        internal Collection<Vertex> Vertices
        {
            get
            {
                // Created on first access, so callers never get null and the reader can add
                // vertices without setup.
                if (_vertices == null)
                {
                    _vertices = new Collection<Vertex>();
                }
                return _vertices;
            }
        }

        #endregion Properties

        #region methods

        /// <summary>
        /// Expects, in order: id, type, Z flag, uplink, downlink, survey id, consistency, has-XY
        /// and point count, then the point columns; WriteSegmentData writes the header in the same
        /// order.
        /// </summary>
        internal void ReadSegmentData(BinaryReader reader)
        {
            Id = reader.ReadInt32();
            var type = reader.ReadInt32();
            // The type is later used as an index into BaseFaultSurface.XYOnly, so a value outside
            // that array's range is rejected here instead of failing later with an index error.
            if (type < 0 || type >= BaseFaultSurface.XYOnly.Count())
            {
                throw new InvalidDataException("Unknown fault segment type.");
            }
            SegmentType = (FaultSegmentType)type;
            // Only 0 maps to Time; any other value maps to Depth.
            if (reader.ReadInt32() == 0)
            {
                ZType = ZDomainType.Time;
            }
            else
            {
                ZType = ZDomainType.Depth;
            }
            Uplink = reader.ReadInt32();
            Downlink = reader.ReadInt32();
            SurveyId = reader.ReadInt32();
            Consistency = reader.ReadInt32();
            HasXY = reader.ReadInt32();
            PointCount = reader.ReadInt32();
            // Each point needs at least one 8-byte double, so on a seekable stream a count above
            // remaining bytes / 8 cannot be met; for example, 80 bytes left allows at most 10.
            // Negative counts are always rejected, but a stream that cannot seek skips the upper
            // bound.
            if (PointCount < 0 ||
                (reader.BaseStream.CanSeek &&
                 PointCount > (reader.BaseStream.Length - reader.BaseStream.Position) / sizeof(Double)))
            {
                throw new InvalidDataException("Invalid fault segment point count.");
            }
            ReadCurrentSegmentXYZPoints(reader);
        }

        internal void WriteSegmentData(BinaryWriter writer)
        {
            writer.Write(Id);
            var type = (int)SegmentType;
            writer.Write(type);
            writer.Write((int)ZType);
            writer.Write(Uplink);
            writer.Write(Downlink);
            writer.Write(SurveyId);
            writer.Write(Consistency);
            // Narrowed to int so it matches the 32-bit field that ReadSegmentData reads back.
            writer.Write((int)HasXY);
            writer.Write(PointCount);
            WriteCurrentSegmentXYZPoints(writer);
        }

        /// <summary>
        /// Appends to Vertices and leaves existing vertices in place. Each column holds all values
        /// of one coordinate before the next column starts.
        /// </summary>
        internal void ReadCurrentSegmentXYZPoints(BinaryReader reader)
        {

            // For XY-only types the world X and Y become the vertex position directly.
            if (BaseFaultSurface.XYOnly[(int)SegmentType] != 0)
            {
                var xValues = ReadPointSet(reader);
                var yValues = ReadPointSet(reader);
                var zValues = ReadPointSet(reader);
                for (var i = 0; i < PointCount; i++)
                {
                    Vertices.Add(new Vertex(new Point2D(xValues[i], yValues[i]), zValues[i]));
                }
            }
            else
            {
                // Otherwise the position holds the two index values, and world X and Y, when
                // present, go into a SurveyPoint narrowed to Single and tagged with the segment's
                // SurveyId.
                if (HasXY != 0)
                {
                    var xValues = ReadPointSet(reader);
                    var yValues = ReadPointSet(reader);
                    var i1Values = ReadPointSet(reader);
                    var i2Values = ReadPointSet(reader);
                    var zValues = ReadPointSet(reader);
                    for (var i = 0; i < PointCount; i++)
                    {
                        Vertices.Add(new Vertex(new Point2D(i1Values[i], i2Values[i]), zValues[i], new SurveyPoint((Single)xValues[i], (Single)yValues[i], SurveyId)));
                    }
                }
                else
                {
                    // Without world coordinates, the index pair alone goes into the SurveyPoint.
                    var i1Values = ReadPointSet(reader);
                    var i2Values = ReadPointSet(reader);
                    var zValues = ReadPointSet(reader);
                    for (var i = 0; i < PointCount; i++)
                    {
                        Vertices.Add(new Vertex(zValues[i], new SurveyPoint((Single)i1Values[i], (Single)i2Values[i], SurveyId)));
                    }
                }
            }
        }

        /// <summary>
        /// Each writer emits exactly Vertices.Count doubles, so PointCount must equal
        /// Vertices.Count for the columns to read back at the right length.
        /// </summary>
        internal void WriteCurrentSegmentXYZPoints(BinaryWriter writer)
        {
            if (BaseFaultSurface.XYOnly[(int)SegmentType] != 0)
            {
                WriteWorldCoordinateX(writer);
                WriteWorldCoordinateY(writer);
            }
            else
            {
                WriteLineValue(writer);
                WriteTraceValue(writer);
                if (HasXY != 0)
                {
                    WriteWorldCoordinateX(writer);
                    WriteWorldCoordinateY(writer);
                }
            }
            WriteZValue(writer);
        }

        /// <summary>
        /// Reads exactly PointCount doubles; if the stream ends early, BinaryReader throws
        /// EndOfStreamException.
        /// </summary>
        internal List<Double> ReadPointSet(BinaryReader reader)
        {
            var theValue = new List<Double>();
            for (var iCount = 0; iCount < PointCount; iCount++)
            {
                theValue.Add(reader.ReadDouble());
            }
            return theValue;
        }

        /// <summary>
        /// Writes -1.0 for vertices without world coordinates, so every vertex still takes one slot
        /// and the column stays PointCount long.
        /// </summary>
        internal void WriteWorldCoordinateX(BinaryWriter writer)
        {
            foreach (var vertex in Vertices)
            {
                if (vertex.WorldCoordinates != null)
                {
                    writer.Write(vertex.WorldCoordinates.Value.X);
                }
                else
                {
                    // Vertices without world coordinates still take one slot, so the column stays
                    // one value per vertex.
                    writer.Write(-1.0);
                }
            }
        }

        internal void WriteWorldCoordinateY(BinaryWriter writer)
        {
            foreach (var vertex in Vertices)
            {
                if (vertex.WorldCoordinates != null)
                {
                    writer.Write(vertex.WorldCoordinates.Value.Y);
                }
                else
                {
                    writer.Write(-1.0);
                }
            }
        }

        internal void WriteZValue(BinaryWriter writer)
        {
            foreach (var vertex in Vertices)
            {
                writer.Write(vertex.ZValue);
            }
        }

        internal void WriteLineValue(BinaryWriter writer)
        {
            foreach (var vertex in Vertices)
            {
                // Only these three flags mean the line index is known; any other flag writes -1.0
                // so the column keeps one slot per vertex.
                if (vertex.UpdateFlag == Vertex.NeedUpdateFlag.AllAvailable ||
                    vertex.UpdateFlag == Vertex.NeedUpdateFlag.LineTraceIndexSurveyIdAvailable ||
                    vertex.UpdateFlag == Vertex.NeedUpdateFlag.XYLineTraceIndexSurveyIdAvailable)
                {
                    writer.Write((Double)vertex.SurveyLTIndexPoint.LineIndex);
                }
                else
                {
                    writer.Write(-1.0);
                }
            }
        }

        internal void WriteTraceValue(BinaryWriter writer)
        {
            foreach (var vertex in Vertices)
            {
                // Same rule as WriteLineValue, so the line and trace columns stay aligned vertex
                // by vertex.
                if (vertex.UpdateFlag == Vertex.NeedUpdateFlag.AllAvailable ||
                    vertex.UpdateFlag == Vertex.NeedUpdateFlag.LineTraceIndexSurveyIdAvailable ||
                    vertex.UpdateFlag == Vertex.NeedUpdateFlag.XYLineTraceIndexSurveyIdAvailable)
                {
                    writer.Write((Double)vertex.SurveyLTIndexPoint.TraceIndex);
                }
                else
                {
                    writer.Write(-1.0);
                }
            }
        }

        /// <summary>
        /// Runs lazily, so no conversion happens until the sequence is enumerated; with subSea
        /// false, each vertex passes through unchanged.
        /// </summary>
        internal IEnumerable<Vertex> GetPointList(bool subSea)
        {
            foreach (var vertex in Vertices)
            {
                var temp = vertex;
                if (subSea)
                {
                     temp.ZValue = DepthConverter.ToSubsea(vertex.ZValue);
                }
                yield return temp;
            }
        }

        /// <summary>
        /// Resets the list and PointCount together so a later write stays consistent with the
        /// header.
        /// </summary>
        internal void RemoveAllPoints()
        {
            Vertices.Clear();
            PointCount = 0;
        }

        /// <summary>
        /// A null input is ignored and PointCount is left as it was. Conversion applies only when
        /// subsea is requested and the segment is in the depth domain; time-domain Z values are
        /// stored as given.
        /// </summary>
        internal void AddPointsToSegment(IEnumerable<Vertex> vertices, DepthType depthType)
        {
            if (vertices == null) return;
            foreach (var vertex in vertices)
            {
                var temp = vertex;
                if (depthType == DepthType.Subsea && ZType == ZDomainType.Depth)
                {
                    temp.ZValue = DepthConverter.ToSubsea(vertex.ZValue);
                }
                Vertices.Add(temp);
            }
            // Counts every vertex, including those present before this call.
            PointCount = Vertices.Count;
        }
        #endregion methods
    }
}
