/*
 * Exercises horizon files: creating a horizon and setting picks through a pick context, opening
 * two horizons at once, and growing a file through its block manager. A local survey converter
 * maps lines and traces one-to-one to indices over a 300 by 200 3D survey. Each test uses its own
 * temporary folder, which Dispose deletes.
 */
using System;
using System.IO;
using Callemex;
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
        public void PicksAreStoredOnANewHorizonAndAPickOutsideTheSurveyIsReportedNotStored()
        {
            var path = Path.Combine(_folder, "new.hzn");
            // The final true creates the file. The nested usings dispose the pick context before
            // the horizon.
            using (var horizon = new HorizonSurface(path, 1, 1, new Survey(), true))
            using (var picks = horizon.GetPickContext(7, 0, -1, false))
            {
                Assert.True(picks.SetPick(3, 4, new Pick(1250f, 0f, 3, 4)));
                Assert.True(picks.SetPick(200, 150, new Pick(1300f, 0f, 200, 150)));
                Assert.False(picks.SetPick(500, 4, new Pick(1400f, 0f, 500, 4)));

                Assert.Equal(1250f, picks.GetPickFromIndices(3, 4).ZValue);
                Assert.Equal(1300f, picks.GetPickFromIndices(200, 150).ZValue);
            }
        }

        /// <summary>
        /// Survey converter for these tests: identity index mapping, 300 lines, 200 traces, and 3D
        /// for every survey id.
        /// </summary>
        private class Survey : ISurveyConverter
        {
            public int GetLineCount(int surveyId) { return 300; }
            public int GetLineIndex(int line, int surveyId) { return line; }
            public int GetTraceCount(int surveyId) { return 200; }
            public int GetTraceIndex(int trace, int surveyId) { return trace; }
            public SurveyPoint IndexesToValues(SurveyPoint surveyPoint) { return surveyPoint; }
            public bool IsSurvey3D(int surveyId) { return true; }
        }

        [Fact]
        public void TwoHorizonsCanBeOpenForReadingAtOnce()
        {
            var first = Path.Combine(_folder, "a.hzn");
            var second = Path.Combine(_folder, "b.hzn");
            foreach (var path in new[] { first, second })
            {
                using (var horizon = new HorizonSurface(path, 1, 1, new Survey(), true))
                {
                    // Each file is created and opened once, so both exist before the read-only
                    // pass.
                    Assert.True(horizon.OpenHorizon(false));
                }
            }

            // Opened with false, so each file is read as it already exists. Each horizon gets its
            // own mapped view.
            using (var a = new HorizonSurface(first, 1, 1, new Survey(), false))
            using (var b = new HorizonSurface(second, 1, 1, new Survey(), false))
            {
                Assert.NotNull(a.BlockManager.MappedHorizon);
                Assert.NotNull(b.BlockManager.MappedHorizon);
            }
        }

        [Fact]
        public void GrowingAHorizonFileByNothingKeepsItsLength()
        {
            var path = Path.Combine(_folder, "h.hzn");
            using (var blocks = new BlockManager(path, false))
            {
                // Growing by zero succeeds and leaves the new file exactly one FileGranularity
                // long.
                Assert.True(blocks.IncreaseFileSize(0, false));
            }
            Assert.Equal(BlockManager.FileGranularity, new FileInfo(path).Length);
        }
    }
}
