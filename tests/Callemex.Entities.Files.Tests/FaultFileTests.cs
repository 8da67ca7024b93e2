/*
 * Round-trips fault segments through the binary segment format and checks that splitting segments
 * by survey keeps their link chain. Writers and readers share a MemoryStream that is rewound
 * between writing and reading. Each read is expected to consume exactly the bytes that were
 * written.
 */
using System.IO;
using System.Linq;
using Callemex;
using Callemex.Entities.Files;
using Callemex.Geometry;
using Xunit;

namespace Callemex.Entities.Files.Tests
{
    public class FaultFileTests
    {
        [Fact]
        public void XYOnlySegmentWithAVertexWithoutWorldCoordinatesReadsBack()
        {
            // A slice segment with two vertices. One is built from a world point with Z 1.5. The
            // other is built from line and trace values 3 and 4 on survey 7, with Z 2.5 and no
            // world coordinates.
            var segment = new FaultSegment((IDepthConverter)null) { SegmentType = FaultSegmentType.Slice, PointCount = 2 };
            segment.Vertices.Add(new Vertex(new Point2D(10, 20), 1.5));
            segment.Vertices.Add(new Vertex(3f, 4f, 7, 2.5));
            var stream = new MemoryStream();
            segment.WriteSegmentData(new BinaryWriter(stream));

            stream.Position = 0;
            var read = new FaultSegment((IDepthConverter)null);
            read.ReadSegmentData(new BinaryReader(stream));

            Assert.Equal(new[] { 1.5, 2.5 }, read.Vertices.Select(v => v.ZValue));
            Assert.Equal(10, read.Vertices[0].WorldCoordinates.Value.X);
            // The reader ends exactly where the writer stopped, so no flag or point data is left
            // unread.
            Assert.Equal(stream.Length, stream.Position);
        }

        [Fact]
        public void FaultSubSegmentOnASurveyWithWorldCoordinatesKeepsThemWhenSaved()
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            // Id, inline type, depth, uplink, downlink, survey 5, consistency, XY flag, one point.
            foreach (var value in new[] { 4, 1, 0, -1, -1, 5, 0, 1, 1 })
            {
                writer.Write(value);
            }
            // The point's doubles follow. 10 and 20 are the world coordinates that are checked
            // after the second round trip.
            foreach (var value in new[] { 2.0, 3.0, 10.0, 20.0, 1.5 })
            {
                writer.Write(value);
            }
            stream.Position = 0;
            // The sub-segment read from this layout is written and read once more. Its world
            // coordinates and survey id 5 must survive that second pass.
            var segment = new FaultSubSegment();
            segment.ReadSegmentData(new BinaryReader(stream));

            var saved = new MemoryStream();
            segment.WriteSegmentData(new BinaryWriter(saved));
            saved.Position = 0;
            var read = new FaultSubSegment();
            read.ReadSegmentData(new BinaryReader(saved));

            Assert.Equal(new Point2D(10, 20), read.Vertices[0].WorldCoordinates);
            Assert.Equal(5, read.SurveyId);
        }

        [Fact]
        public void SplittingAnAlreadySplitSegmentKeepsTheChainLinks()
        {
            // Each save splits the segments per survey; the second save must keep the links.
            var surface = new FaultSurface { LastSegmentId = 10 };
            // Vertices on surveys 1, 1, 2, 3 form three runs, so a split gives three segments.
            var segment = new FaultSegment((IDepthConverter)null) { Id = 3 };
            foreach (var surveyId in new[] { 1, 1, 2, 3 })
            {
                segment.Vertices.Add(new Vertex(1f, 1f, surveyId, 100));
            }
            surface.FaultSegmentList.Add(segment);

            // The split runs twice and must give the same result as once. The first segment keeps
            // id 3, new segments take ids from LastSegmentId (10, 11), and the links chain 3 to 10
            // to 11 with -1 at both ends.
            surface.SplitFaultSegments();
            surface.SplitFaultSegments();

            Assert.Equal(new[] { 3, 10, 11 }, surface.FaultSegmentList.Select(s => s.Id));
            Assert.Equal(new[] { -1, 3, 10 }, surface.FaultSegmentList.Select(s => s.Uplink));
            Assert.Equal(new[] { 10, 11, -1 }, surface.FaultSegmentList.Select(s => s.Downlink));
        }
    }
}
