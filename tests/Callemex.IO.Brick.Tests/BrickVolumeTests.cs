/*
 * Writes a float volume of 16 samples per axis into a brick file and reads it back as
 * full-resolution sub-volumes, an 8-bit time slice and a coarser level of detail, then checks a
 * partial rewrite. WriteVolume does the shared setup: it opens a new file, sets the header and the
 * extra outputs, writes every sample and returns the last progress percentage reported. Each test
 * uses its own temporary file, which Dispose deletes.
 */
using System;
using System.IO;
using Callemex.IO.Brick;
using Xunit;

namespace Callemex.IO.Brick.Tests
{
    public class BrickVolumeTests : IDisposable
    {
        /// <summary>
        /// Edge length of the test volume. With bricks of 8 samples per axis, it spans two bricks
        /// on each axis.
        /// </summary>
        private const int Size = 16;
        private readonly string _path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".brick");

        public void Dispose()
        {
            File.Delete(_path);
        }

        /// <summary>Sample value at line x, trace y, sample z.</summary>
        private static float Sample(int x, int y, int z)
        {
            // Each axis has a different weight, so a misplaced sample is caught. For example,
            // sample (2, 4, 8) is 2 + 2 + 2 = 6.
            return x + 0.5f * y + 0.25f * z;
        }

        private static float At(Volume volume, int index)
        {
            // Reads the float at the given sample position from the volume's byte buffer, four
            // bytes per sample.
            return BitConverter.ToSingle(volume.GetData(), index * 4);
        }

        private int WriteVolume()
        {
            var header = new VolumeHeader
            {
                DimX = 8, DimY = 8, DimZ = 8,
                MaxLine = Size - 1, MaxTrace = Size - 1, MaxSample = Size - 1,
                DataType = DataFormat.Data32Bit
            };
            // Laid out by line, then trace, then sample, with samples fastest. The index is (x*16
            // + y)*16 + z, so (1, 0, 0) is at 256.
            var samples = new float[Size * Size * Size];
            for (int x = 0; x < Size; x++)
                for (int y = 0; y < Size; y++)
                    for (int z = 0; z < Size; z++)
                        samples[(x * Size + y) * Size + z] = Sample(x, y, z);

            // Stays -1 unless the manager reports progress.
            int progress = -1;
            using (var manager = new BrickDataManager())
            {
                manager.OpenFile(_path);
                Assert.True(manager.IsNew());
                manager.SetHeader(header);
                // Both extra outputs are requested before the data is written, so they are
                // generated from it.
                manager.SetCreateTimeSliceSubVolume(true);
                manager.SetCreateLevelOfDetail(true);
                manager.SubscribeGenerateSubVolumeProgressEvent((sender, percent) => progress = percent);
                var volume = new Volume(Range3D.GetRange3D(0, 0, 0, Size, Size, Size), DataFormat.Data32Bit, DataOrientation.Inline);
                // Copies the float samples into the volume's byte buffer.
                Buffer.BlockCopy(samples, 0, volume.GetData(), 0, volume.GetData().Length);
                // The using block disposes the manager after this write. By then the progress
                // handler is expected to have seen 100.
                manager.SetSubVolume(volume);
            }

            return progress;
        }

        [Fact]
        public void WrittenVolumeReadsBackAsSubVolumeTimeSliceAndLevelOfDetail()
        {
            Assert.Equal(100, WriteVolume());

            using (var manager = new BrickDataManager())
            {
                manager.OpenFile(_path);
                Assert.False(manager.IsNew());
                Assert.Equal(Size - 1, manager.Header.MaxSample);

                // A sub-volume across brick edges comes back exactly, samples fastest.
                var part = new Volume(Range3D.GetRange3D(6, 3, 5, 4, 6, 7), DataFormat.Data32Bit, DataOrientation.Inline);
                Assert.True(manager.GetSubVolume(part));
                int i = 0;
                // The range starts at (6, 3, 5) with sizes 4, 6 and 7, so x runs 6 to 9, y 3 to 8
                // and z 5 to 11.
                for (int x = 6; x < 10; x++)
                    for (int y = 3; y < 9; y++)
                        for (int z = 5; z < 12; z++)
                            Assert.Equal(Sample(x, y, z), At(part, i++));

                // A time slice comes from the 8-bit copy, lines fastest.
                var slice = new Volume(Range3D.GetRange3D(0, 0, 9, Size, Size, 1), DataFormat.Data32Bit, DataOrientation.SliceCrossline);
                // A single sample at depth 9 across all lines and traces. Values are compared
                // within 0.1 because they pass through the 8-bit copy.
                manager.GetSubVolume(slice, 0);
                for (int y = 0; y < Size; y++)
                    for (int x = 0; x < Size; x++)
                        Assert.InRange(At(slice, y * Size + x), Sample(x, y, 9) - 0.1f, Sample(x, y, 9) + 0.1f);

                // Level 1 holds every second sample of each axis, 8-bit scaled.
                var coarse = new Volume { BoundingBox = Range3D.GetRange3D(0, 0, 0, Size, Size, Size), DataOrientation = DataOrientation.SliceCrossline };
                // No data format is set on this volume, yet the reader fills 8*8*8 four-byte
                // samples, half the size on each axis.
                manager.GetSubVolume(coarse, 1);
                Assert.Equal(8 * 8 * 8 * 4, coarse.GetData().Length);
                // The slice orientation puts x fastest, then y, then z.
                for (int z = 0; z < 8; z++)
                    for (int y = 0; y < 8; y++)
                        for (int x = 0; x < 8; x++)
                            Assert.InRange(At(coarse, (z * 8 + y) * 8 + x), Sample(2 * x, 2 * y, 2 * z) - 0.1f, Sample(2 * x, 2 * y, 2 * z) + 0.1f);

                // Written columns mark their traces as holding data.
                Assert.True(manager.IsTraceValid(3, 12));
            }
        }

        [Fact]
        public void APartialRewriteOfAStoredVolumeKeepsTheSamplesAroundIt()
        {
            // Starts from the fully written volume.
            WriteVolume();

            // The first brick (0..7 on each axis) is covered whole, the one below it only down to
            // sample 9.
            using (var manager = new BrickDataManager())
            {
                manager.OpenFile(_path);
                // This volume's buffer is never filled, so the range is written as zeros.
                var top = new Volume(Range3D.GetRange3D(0, 0, 0, 8, 8, 10), DataFormat.Data32Bit, DataOrientation.Inline);
                manager.SetSubVolume(top);
            }

            using (var manager = new BrickDataManager())
            {
                manager.OpenFile(_path);
                var all = new Volume(Range3D.GetRange3D(0, 0, 0, Size, Size, Size), DataFormat.Data32Bit, DataOrientation.Inline);
                manager.GetSubVolume(all);
                int i = 0;
                // Every sample inside the rewritten range reads 0. Outside it, the original values
                // remain, including depths 10 to 15 of the partly covered bricks below.
                for (int x = 0; x < Size; x++)
                    for (int y = 0; y < Size; y++)
                        for (int z = 0; z < Size; z++)
                            Assert.Equal(x < 8 && y < 8 && z < 10 ? 0f : Sample(x, y, z), At(all, i++));
            }
        }
    }
}
