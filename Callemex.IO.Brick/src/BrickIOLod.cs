/*
 * Builds and reads a half-resolution copy of a brick volume. GenerateLod reads full-width slabs
 * from a source BrickIO, halves them along each axis with SubSampleData, and appends the results
 * to the file as 64-sample bricks. Reads go through the base class, and this class supplies the
 * brick indexing, file offsets and brick size for that appended region. The working header covers
 * 64 << Lod source samples per brick axis, while _orgVolHeader keeps the source settings; its data
 * type decides whether bricks are stored as scaled 8-bit with 8 extra bytes each. GenerateLod
 * resets _offset to the file length, so the constructor's offset only holds for reading an
 * existing level.
 */
using System;

namespace Callemex.IO.Brick
{
    internal class BrickIOLod : BrickIO
    {
        /// <summary>
        /// Unchanged copy of the source header; its DataType picks the 32-bit handling in writing
        /// and sizing.
        /// </summary>
        private VolumeHeader _orgVolHeader;

        /// <summary>
        /// Edge length in samples of one stored brick, which is also each output block after
        /// halving.
        /// </summary>
        private int _dim = 64;

        public BrickIOLod(SafeFileIO fileStream, VolumeHeader header, long offset, int lod)
        {
            _file = fileStream;
            _orgVolHeader = new VolumeHeader(header);
            _header = new VolumeHeader(header);

            _offset = offset;
            Lod = lod;

            // For lod 1, DimX, DimY and DimZ become 128, so one 64-sample brick holds every second
            // sample of a 128-sample block.
            _header.DimX = _dim << lod;
            _header.DimY = _dim << lod;
            _header.DimZ = _dim << lod;
            _header.Orientation = DataOrientation.SliceCrossline;
        }

        public int Lod { get; private set; }

        internal override void ReadBricksBySubVolume(Volume vol)
        {
            // Lod is set before sizing, so the buffer allocated below fits the box at this level.
            vol.Lod = Lod;
            if (vol.GetData() == null)
            {
                vol.SetData(new byte[vol.BoundingBox.GetVolume(Lod) * BrickConverter.GetSize(_header.DataType)]);
            }

            base.ReadBricksBySubVolume(vol);
        }

        /// <summary>
        /// Keeps every second sample along each axis. Input is read with x fastest, then crossline,
        /// then slice. Output is grouped by 128-sample column blocks: all rows and slices of one
        /// block are written before the next block starts. E.g. width 256, height 128, depth 128
        /// and 1-byte samples give 524288 bytes, made of two runs of 64*64*64 = 262144 that
        /// GenerateLod cuts into bricks.
        /// </summary>
        internal Volume SubSampleData(Volume vol)
        {
            Volume result = new Volume();
            result.DataType = vol.DataType;
            result.BoundingBox = vol.BoundingBox;

            byte[] data = vol.GetData();
            int width = vol.BoundingBox.GetWidth(Lod - 1);
            int height = vol.BoundingBox.GetHeight(Lod - 1);
            int depth = vol.BoundingBox.GetDepth(Lod - 1);
            int size = BrickConverter.GetSize(vol.DataType);

            byte[] subdata = new byte[width * height * depth / (2 * 2 * 2) * size];

            int startPos;
            int endPos;
            int iData = 0;
            for (int col = 0; col < width; col += (_dim*2))
            {
                endPos = Math.Min(col + (_dim * 2), width);
                for (int slice = 0; slice < depth; slice += 2)
                {
                    for (int crossline = 0; crossline < height; crossline += 2)
                    {
                        // E.g. width 256, height 128, size 1, slice 2, crossline 4, col 128:
                        // 2*128*256 + 4*256 + 128 = 66688.
                        startPos = slice * height * width * size; // slice 位置
                        startPos += crossline * width * size + col * size; // crossline 位置

                        for (int i = col; i < endPos; i += 2)
                        {
                            Buffer.BlockCopy(data, startPos, subdata, iData, size);
                            startPos += 2 * size;
                            iData += size;
                        }
                    }
                }
            }

            result.SetData(subdata);
            return result;
        }

        // generate lod volume data, and lod volume info
        internal void GenerateLod(BrickIO brickVolume)
        {
            // The level is appended, so its bricks start at the current end of the file.
            _offset = _file.Length;
            // 如果列方向数据不足一个brick，则内存多配一个block
            int numBricks = _header.NumBricksInDimX(0);
            // Rounds an odd count up, so 3 becomes 4.
            numBricks += numBricks % 2 > 0 ? 1 : 0;

            // 用于每次处理的数据大小
            int lineCount = _header.DimX * numBricks;

            // Room for numBricks source blocks of 128 samples per axis (64 * 2 each way), at the
            // source element size.
            int cacheBrickSize = _dim * _dim * _dim * numBricks * 2 * 2 * 2 * BrickConverter.GetSize(_orgVolHeader.DataType);

            // 用于缓冲每次处理的数据
            Volume cacheBrickVol = new Volume();
            cacheBrickVol.SetData(new byte[cacheBrickSize]);
            cacheBrickVol.DataOrientation = _header.Orientation;

            // 处理每一个lod block数据所需的缓冲区
            int brickBufferSize = _dim * _dim * _dim * BrickConverter.GetSize(_orgVolHeader.DataType);
            byte[] brickBuffer = new byte[brickBufferSize];

            int startPos;
            int cacheBrickSizeSize;
            long offset;

            // 按切片方向读取数据
            for (int slice = 0; slice < _header.Samples; slice += _header.DimZ)
            {
                // 按inline方向读取数据
                for (int crossline = 0; crossline < _header.Traces; crossline += _header.DimY)
                {
                    // One slab spanning lineCount samples along x from 0, with DimY crosslines and
                    // DimZ slices at this position.
                    cacheBrickVol.BoundingBox = Range3D.GetRange3D(0, crossline, slice, lineCount, _header.DimY, _header.DimZ);
                    brickVolume.ReadBricksBySubVolume(cacheBrickVol);

                    // 数据极采样
                    Volume subVol = SubSampleData(cacheBrickVol);

                    // Index of the first brick in this x row; bricks that share y and z have
                    // consecutive indexes, so the row's bricks follow one another in the file from
                    // this offset.
                    int blockIndex =
                        GetBrickIndexByGeometry(Range3D.GetRange3D(0, crossline, slice,
                            _header.DimX,
                            _header.DimY,
                            _header.DimZ));
                    offset = CalculateFileOffsetByBrickIndex(blockIndex);

                    // 32-bit data is scaled to 8-bit one 64-cube at a time, and each is written
                    // GetBrickSize bytes long to include the 8 extra bytes; other types are
                    // written in one run.
                    if (_orgVolHeader.DataType == DataFormat.Data32Bit)
                    {
                        for (int i = 0; i < numBricks; i++)
                        {
                            Buffer.BlockCopy(subVol.GetData(), i * brickBufferSize, brickBuffer, 0, brickBufferSize);
                            _file.Write(offset, System.IO.SeekOrigin.Begin, BrickConverter.FloatToScale8Bit(brickBuffer), 0, GetBrickSize());
                            offset += GetBrickSize();
                        }
                    }
                    else
                    {
                        _file.Write(offset, System.IO.SeekOrigin.Begin, subVol.GetData(), 0, subVol.GetData().Length);
                    }
                }
            }
        }

        /// <summary>
        /// Index is z-major, then y, then x. E.g. 4 bricks per line, 3 per trace and MinX, MinZ at
        /// one brick each, MinY 0: 1*12 + 0 + 1 = 13.
        /// </summary>
        internal override int GetBrickIndexByGeometry(Range3D brick)
        {
            int numBricksInLine = VolumeHeader.GetNumBricksInOneDim(_header.Lines, _header.DimX, 0);
            int numBricksInTrace = VolumeHeader.GetNumBricksInOneDim(_header.Traces, _header.DimY, 0);

            int brickX = brick.MinX / _header.DimX;
            int brickY = brick.MinY / _header.DimY;
            int brickZ = brick.MinZ / _header.DimZ;
            return brickZ * numBricksInLine * numBricksInTrace + brickY * numBricksInLine + brickX;
        }

        internal override long CalculateFileOffsetByBrickIndex(int brickIndex)
        {
            return GetFileOffsetByBrickIndex(brickIndex);
        }

        /// <summary>
        /// Multiplying in long keeps large indexes from overflowing int.
        /// </summary>
        internal override long GetFileOffsetByBrickIndex(int brickIndex)
        {
            // 要得到正确的位置信息，边界线和边界面数据也要分配brick，否则会出问题
            return _offset + (long)brickIndex * GetBrickSize();
        }

        /// <summary>
        /// Reverses GetBrickIndexByGeometry: with 4 by 3 bricks per layer, index 13 gives id 1, so
        /// x is one DimX, y is 0 and z is one DimZ.
        /// </summary>
        internal override Range3D GetGeometryFromBrickIndex(int brickIndex)
        {
            int numBricksInLine = VolumeHeader.GetNumBricksInOneDim(_header.Lines, _header.DimX, 0);
            int numBricksInTrace = VolumeHeader.GetNumBricksInOneDim(_header.Traces, _header.DimY, 0);

            // x,y 轴上的号
            int id = brickIndex % (numBricksInLine * numBricksInTrace);
            int x = (id % numBricksInLine) * _header.DimX;
            int y = (id / numBricksInLine) * _header.DimY;

            // z 轴上的号
            int z = (brickIndex / (numBricksInLine * numBricksInTrace)) * _header.DimZ;

            return Range3D.GetRange3D(x, y, z, _header.DimX, _header.DimY, _header.DimZ);
        }

        internal override int GetBrickSize()
        {
            // 现在cube写32位数据时，.index文件这样从小往大算后面两位没有数据
            // 为了处进程序简洁性，在这里手动添加两位
            int brickSize = _dim * _dim * _dim;
            // A brick takes 262144 bytes, or 262152 for 32-bit sources.
            if (_orgVolHeader.DataType == DataFormat.Data32Bit)
            {
                // 最后两位没用
                brickSize += sizeof(int) * 2;
            }
            return brickSize;
        }

        /// <summary>
        /// Stored bricks are scaled 8-bit, so reads are converted to 32-bit into the destination in
        /// slice-crossline order.
        /// </summary>
        internal override void CopySubVolume(Volume srcVolume, Volume dstVolume)
        {
            dstVolume.CopyBrickScale8BitTo32BitSubVolumeSliceCrossline(srcVolume);
        }
    }
}
