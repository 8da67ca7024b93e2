/*
 * Holds one fault segment: its id, type, Z domain, uplink and downlink segment ids, a consistency
 * value and a list of vertices. ReadSegmentData parses one binary segment record and passes the
 * vertex block to ReadCurrentSegmentXYZPoints, which picks one of three column layouts from the
 * segment type and the XY flag. WriteSegmentData writes the header back in the same order, and
 * WriteCurrentSegmentXYZPoints emits the columns through the per-coordinate writers. Id,
 * SegmentType and ZType raise property change notifications; the link and consistency values do
 * not.
 */
namespace Callemex.Entities.Files
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using Callemex.ComponentModel;

    internal class FaultSubSegment : Callemex.ComponentModel.PropertyChangedBase
    {
        private int _segmentId;
        private FaultSegmentType _segmentType;
        private ZDomainType _segmentZType;
        private int _uplink;
        private int _downlink;
        private int _consistency;
        private Collection<FaultVertex> _vertices;
        /// <summary>
        /// XY flag from the last record read. A segment that was never read leaves it 0, which
        /// affects the layout chosen when writing.
        /// </summary>
        private long _hasXY;
        
        internal FaultSubSegment()
        {
        }
             
        /// <summary>
        /// Builds a segment in memory. _hasXY stays 0, so on write the choice of XY columns depends
        /// only on the first vertex's survey id.
        /// </summary>
        internal FaultSubSegment(int id, int upLink, int downLink, FaultSegmentType segmentType, ZDomainType zType,
            IEnumerable<FaultVertex> vertices)
        {
            this.Id = id;
            this.Uplink = upLink;
            this.Downlink = downLink;
            this.SegmentType = segmentType;
            this.ZType = zType;
            this.Vertices.AddRange(vertices);
        }

        /// <summary>Gets the segment Id.</summary>
        /// <value>The segment Id.</value>
        public int Id
        {
            get
            {
                return _segmentId;
            }

            set
            {
                _segmentId = value;                
                NotifyOfPropertyChange(() => Id);
            }
        }

        /// <summary>Gets the type of the segment.</summary>
        /// <value>The type of the segment.</value>
        public FaultSegmentType SegmentType
        {
            get
            {
                return _segmentType;
            }

            set
            {
                _segmentType = value;                
                NotifyOfPropertyChange(() => SegmentType);
            }
        }

        /// <summary>Gets the Z type.</summary>
        /// <value>The Z type for the segment</value>
        public ZDomainType ZType 
        {
            get
            {
                return _segmentZType;
            }

            set
            {
                _segmentZType = value;
                NotifyOfPropertyChange(() => ZType);
            }
        }

        /// <summary>Gets the uplink segment id.</summary>
        /// <value>The segment Id for uplink segment.</value>
        internal int Uplink
        {
            get
            {
                return _uplink;
            }

            set
            {
                _uplink = value;
            }
        }

        /// <summary>Gets the downlink segment id.</summary>
        /// <value>The segment Id for downlink segment.</value>
        internal int Downlink
        {            
            get
            {
                return _downlink;
            }

            set
            {
                _downlink = value;
            }
        }

        /// <summary>Gets the consistency.</summary>
        /// <value>The consistency.</value>
        internal int Consistency
        {
            get
            {
                return _consistency;
            }

            set
            {
                _consistency = value;
            }
        }        

        /// <summary>Gets the survey Id.</summary>
        /// <value>The survey Id.</value>
        public long SurveyId
        {
            get
            {
                // The first vertex's survey id stands for the whole segment; an empty or
                // never-created list gives -1.
                if (_vertices.IsNotNull() && _vertices.Count > 0)
                {
                    return _vertices[0].SurveyPoint.SurveyId;
                }

                return -1; 
            }
        }

        internal Collection<FaultVertex> Vertices
        {
            get
            {
                if (_vertices == null)
                {
                    _vertices = new Collection<FaultVertex>();
                }

                return _vertices;
            }
        }
        
        /// <summary>
        /// Reads the fault segment data from file into this segment.
        /// </summary>
        /// <param name="reader">binary reader</param>                
        internal void ReadSegmentData(BinaryReader reader)
        {
            int is3DVertex = 0;
            
            //Segment Id
            this.Id = reader.ReadInt32();
            
            // The raw int becomes the segment type and later serves as the index into
            // BaseFaultSurface.XYOnly.
            var type = reader.ReadInt32();
            SegmentType = (FaultSegmentType)type;

            long iszType = reader.ReadInt32();
            // Z domain: 0 means depth and any other value means time.
            if (iszType == 0)
            {
                ZType = ZDomainType.Depth;
            }
            else
            {
                ZType = ZDomainType.Time;
            }
            
            this.Uplink = reader.ReadInt32();
            this.Downlink = reader.ReadInt32();
            // The survey id is not stored on the segment; it is passed down and set on each
            // vertex's survey point.
            var surveyId = reader.ReadInt32();
            this.Consistency = reader.ReadInt32();
            long hasXY = reader.ReadInt32();
            _hasXY = hasXY;
            // This last header int is the vertex count of the column block that follows and is
            // passed on as pointCount.
            is3DVertex = reader.ReadInt32();
            this.ReadCurrentSegmentXYZPoints(reader, is3DVertex, surveyId, hasXY);          
        }     
        
        private void ReadCurrentSegmentXYZPoints(BinaryReader reader, int pointCount, int surveyId, long hasXY)
        {
            // Columns are stored one coordinate at a time, not interleaved per point. Types
            // flagged in XYOnly carry X, Y and Z, so two points are laid out as X0 X1 Y0 Y1 Z0 Z1.
            if (BaseFaultSurface.XYOnly[(int)this.SegmentType] != 0)
            { 
                var worldCoordinateX = ReadPointSet(reader, pointCount);
                var worldCoordinateY = ReadPointSet(reader, pointCount);
                var zValues = ReadPointSet(reader, pointCount);

                for (int pointIndex = 0; pointIndex < pointCount; pointIndex++)
                {
                    this.Vertices.Add(new FaultVertex(new Callemex.Geometry.Point2D(worldCoordinateX[pointIndex], worldCoordinateY[pointIndex]), zValues[pointIndex]));
                }
            }
            else if (hasXY != 0)
            {
                var lineIndex = ReadPointSet(reader, pointCount);
                var traceIndex = ReadPointSet(reader, pointCount);
                var worldCoordinateX = ReadPointSet(reader, pointCount);
                var worldCoordinateY = ReadPointSet(reader, pointCount);
                var zValues = ReadPointSet(reader, pointCount);

                for (int pointIndex = 0; pointIndex < pointCount; pointIndex++)
                {
                    // Line and trace indexes are stored as doubles but narrowed to float here.
                    SurveyPoint surveyPoint = new SurveyPoint
                                                  {
                                                      LineIndex = (float)lineIndex[pointIndex],
                                                      TraceIndex = (float)traceIndex[pointIndex],
                                                      SurveyId = surveyId
                                                  };

                    Callemex.Geometry.Point2D worldCoordinates = new Callemex.Geometry.Point2D
                                                       {
                                                           X = worldCoordinateX[pointIndex],
                                                           Y = worldCoordinateY[pointIndex]
                                                       };

                    this.Vertices.Add(new FaultVertex(surveyPoint, worldCoordinates, zValues[pointIndex]));
                }
            }
            else
            {
                // Without the XY flag only line, trace and Z are stored, so these vertices get
                // survey positions but no world coordinates from the file.
                var lineIndex = ReadPointSet(reader, pointCount);
                var traceIndex = ReadPointSet(reader, pointCount);
                var zValues = ReadPointSet(reader, pointCount);

                for (int pointIndex = 0; pointIndex < pointCount; pointIndex++)
                {
                    this.Vertices.Add(new FaultVertex(new SurveyPoint((float)lineIndex[pointIndex], (float)traceIndex[pointIndex], surveyId), zValues[pointIndex]));
                }
            }
        }

        /// <summary>
        /// Reads pointCount consecutive doubles; if the stream ends early, BinaryReader throws
        /// EndOfStreamException.
        /// </summary>
        private static System.Collections.Generic.List<double> ReadPointSet(BinaryReader reader, int pointCount)
        {
            var points = new System.Collections.Generic.List<double>();
            for (int index = 0; index < pointCount; index++)
            {
                points.Add(reader.ReadDouble());
            }

            return points;
        }
        
        /// <summary>
        /// Adds the given vertices to the fault segment.
        /// </summary>
        /// <param name="vertices">vertices to add</param>
        [ExcludeFromCodeCoverage]
        internal void AddPointsToSegment(IEnumerable<FaultVertex> vertices)
        {
            // A null sequence is ignored, and vertices are appended with no duplicate check.
            if (vertices == null)
            {
                return;
            }

            foreach (var vertex in vertices)
            {
                this.Vertices.Add(vertex);
            }
        }      

        /// <summary>Writes the segment data.</summary>
        /// <param name="writer">The write to file</param>
         [ExcludeFromCodeCoverage]
        internal void WriteSegmentData(BinaryWriter writer)
        {
            // The flag is 0 only for a segment with a positive survey id whose record had no XY
            // columns; every other case, including an empty segment (survey id -1), writes 1.
            // Example: a segment read with survey id 7 and XY flag 0 gets 0, so only line, trace
            // and Z columns are written.
            int has3DVertex = SurveyId > 0 && _hasXY == 0 ? 0 : 1;
            writer.Write(Id);
            writer.Write((int)SegmentType);
            // The enum is written as an int in the position where ReadSegmentData reads the Z
            // type.
            writer.Write((int)ZType);
            writer.Write(this.Uplink);
            writer.Write(this.Downlink);
            // The long survey id is narrowed to int to match the 32-bit field read back.
            writer.Write((int)SurveyId);
            writer.Write(this.Consistency);
            writer.Write(has3DVertex);
            // The vertex count goes after the XY flag, in the slot ReadSegmentData reads as the
            // point count, keeping the record order the reader expects.
            writer.Write(this.Vertices.Count);
            this.WriteCurrentSegmentXYZPoints(writer, has3DVertex);
        }

        private void WriteCurrentSegmentXYZPoints(BinaryWriter writer, int hasXY)
        {
            // Mirrors ReadCurrentSegmentXYZPoints: XY-only types write X and Y; other types write
            // line and trace, plus X and Y when the flag is set; Z always comes last.
            if (BaseFaultSurface.XYOnly[(int)SegmentType] != 0)
            {
                this.WriteWorldCoordinateX(writer);
                this.WriteWorldCoordinateY(writer);
            }
            else
            {
                this.WriteLineValue(writer);
                this.WriteTraceValue(writer);
                if (hasXY != 0)
                {
                    this.WriteWorldCoordinateX(writer);
                    this.WriteWorldCoordinateY(writer);
                }                
            }

            this.WriteZValue(writer);
        }

        //When xy only type        
        internal void WriteWorldCoordinateX(BinaryWriter writer)
        {
            foreach (var vertex in Vertices)
            {
                writer.Write(vertex.WorldCoordinates.X);
            }
        }

        internal void WriteWorldCoordinateY(BinaryWriter writer)
        {
            foreach (var vertex in Vertices)
            {
                writer.Write(vertex.WorldCoordinates.Y);
            }
        }

        // When IsXYOnly is false
        internal void WriteLineValue(BinaryWriter writer)
        {
            foreach (var vertex in Vertices)
            {
                // Float survey indexes are widened to double, the 8-byte width that ReadPointSet
                // reads.
                writer.Write((double)vertex.SurveyPoint.LineIndex);
            }
        }

        internal void WriteTraceValue(BinaryWriter writer)
        {
            foreach (var vertex in Vertices)
            {
                writer.Write((double)vertex.SurveyPoint.TraceIndex);
            }
        }

        internal void WriteZValue(BinaryWriter writer)
        {
            foreach (var vertex in Vertices)
            {
                writer.Write(vertex.ZValue);
            }
        }
    }
}
