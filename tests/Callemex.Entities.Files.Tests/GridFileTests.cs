/*
 * Tests the grid surface file: saving and reloading node values, deciding when a depth conversion
 * is needed, and refusing an empty file. Each test works in its own temporary folder, which the
 * constructor creates and Dispose removes with its contents.
 */
using System;
using System.IO;
using System.Linq;
using Callemex;
using Callemex.Entities.Files;
using Xunit;

namespace Callemex.Entities.Files.Tests
{
    public class GridFileTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public GridFileTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void GridIsWrittenAndReadBack()
        {
            var path = Path.Combine(_folder, "top.grd");
            var grid = new GridSurfaceTks();
            // The definition has to give six nodes to match the six values set below. Its maximum
            // X of 100 is read back from the file.
            grid.Header.SetGridDefinitionParameters(new GridDefinitionParameters(0.0, 0.0, 100.0, 50.0, 50.0, 50.0));
            grid.SetGridData(new float?[] { 1f, 2f, null, 4f, 5f, 6f });
            grid.SaveGridToFile(path);

            var read = new GridSurfaceTks(path);
            Assert.Equal(grid.Header.RowCount, read.Header.RowCount);
            Assert.Equal(grid.Header.ColumnCount, read.Header.ColumnCount);
            Assert.Equal(100, read.Header.MaxX);
            // The null node is stored as -1e35, and that is the value read back in its place.
            Assert.Equal(new[] { 1f, 2f, -1e35f, 4f, 5f, 6f }, read.GetChunkData(0, 6).ToArray());
        }

        [Fact]
        public void ReferenceGridNeedsConversionToTvdSeismic()
        {
            // Grid depth types Reference (-1) and TVDRefBelow (-2) differ from the seismic ones.
            var grid = new GridSurfaceTks();
            grid.Header.SeismicTypeId = 1;
            grid.Header.DepthTypeId = (DepthType)(-1);
            Assert.True(grid.NeedsDepthConversion(DepthType.TVD));
            grid.Header.DepthTypeId = (DepthType)(-2);
            // Both raw depth codes differ from the requested seismic depth type, so both report
            // that a conversion is needed.
            Assert.True(grid.NeedsDepthConversion(DepthType.TVSS));
        }

        [Fact]
        public void EmptyGridFileIsReportedCorrupt()
        {
            var path = Path.Combine(_folder, "empty.grd");
            File.WriteAllBytes(path, new byte[0]);
            // Loading a zero-length file throws IOException from the constructor.
            Assert.Throws<IOException>(() => new GridSurfaceTks(path));
        }
    }
}
