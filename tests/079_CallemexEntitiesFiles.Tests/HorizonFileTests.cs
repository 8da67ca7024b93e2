using System;
using System.IO;
using Callemex.Entities.Files;
using Xunit;

namespace Callemex.Entities.Files.Tests
{
    public class HorizonFileTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public HorizonFileTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void GrowingAHorizonFileByNothingKeepsItsLength()
        {
            var path = Path.Combine(_folder, "h.hzn");
            using (var blocks = new BlockManager(path, false))
            {
                Assert.True(blocks.IncreaseFileSize(0, false));
            }
            Assert.Equal(BlockManager.FileGranularity, new FileInfo(path).Length);
        }
    }
}
