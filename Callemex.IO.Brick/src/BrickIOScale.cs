/*
 * Builds and reads a time-slice copy of a brick volume stored as 128-sample cubes.
 * GenerateTimeSliceSubVolume appends this copy at the file end. It walks the source one 128 by 128
 * footprint at a time, gathers each footprint's full depth into one cache cube per 128-sample
 * layer with ReadBrickColumn, and writes those cubes with WriteBrickColumn. WriteTimeSliceInfo
 * then records where the copy lives. The layout is a long at _offset pointing to a 12-byte header
 * of DimX, DimY and DimZ, followed by brick data in z-major, then y, then x order.
 * ReadTimeSliceInfo reads this layout back for an existing file, and ReadTimeSlice fetches one
 * slice by reading that slice from every brick in its layer.
 */
using System;

namespace Callemex.IO.Brick
{
    internal class BrickIOScale : BrickIO
    {
        /// <summary>
        /// -1 until the position is read from the file or chosen during generation.
        /// </summary>
        private long _timesliceSubVolumeOffset = -1;

        /// <summary>
        /// Start of brick data, just past the three-int sub-volume header.
        /// </summary>
        private long _timesliceDataOffset;

        /// <summary>
        /// Unchanged source header; its DataType decides whether bricks are scaled from 32-bit.
        /// </summary>
        private VolumeHeader _orgBrickVolumeHeader;

        internal OnGenerateSubVolumeProgressEventHandler OnGenerateProgress;

        public BrickIOScale(SafeFileIO file, VolumeHeader header, long offset)
        {
            _file = file;
            _orgBrickVolumeHeader = new VolumeHeader(header);

            _header = new VolumeHeader(header);
            // Fixed 128-cubes for a new copy; for an existing file ReadTimeSliceInfo replaces them
            // with the stored sizes.
            _header.DimX = 128;
            _header.DimY = 128;
            _header.DimZ = 128;
            _header.Orientation = DataOrientation.SliceCrossline; // 128x128x128体积块

            _offset = offset;

            ReadTimeSliceInfo();
        }

        private void ReadTimeSliceInfo()
        {
            if (_file.IsNew == false)
            {
                // The header holds three ints: DimX, DimY, DimZ in that order.
                int offset = sizeof (int);
                byte[] offsetBuffer = new byte[sizeof (long)];
                byte[] headerBuffer = new byte[3*offset];

                _file.Read(_offset, System.IO.SeekOrigin.Begin, offsetBuffer, 0, sizeof (long));
                _timesliceSubVolumeOffset = BitConverter.ToInt64(offsetBuffer, 0);

                _file.Read(_timesliceSubVolumeOffset, System.IO.SeekOrigin.Begin, headerBuffer, 0, headerBuffer.Length);
                _header.DimX = BitConverter.ToInt32(headerBuffer, 0);
                _header.DimY = BitConverter.ToInt32(headerBuffer, offset);
                _header.DimZ = BitConverter.ToInt32(headerBuffer, 2*offset);

                _timesliceDataOffset = _timesliceSubVolumeOffset + headerBuffer.Length;
            }
        }

        internal void GenerateTimeSliceSubVolume(BrickIO brickVolume)
        {
            // Appended at the current file length, with data after the three-int header.
            _timesliceSubVolumeOffset = _file.Length;
            _timesliceDataOffset = _timesliceSubVolumeOffset + sizeof (int)*3;

            _file.BufferSize = GetBrickSize();

            // 在内存中分配列方向128x128x128的缓存，
            Volume[] cacheVolumes = new Volume[_header.NumBricksInDimZ(0)];
            // One cache cube per 128-sample layer in z, sized for source elements, so a
            // footprint's whole depth fits in memory at once.
            for (int i = 0; i < cacheVolumes.Length; i++)
            {
                cacheVolumes[i] = new Volume();
                cacheVolumes[i].SetData(new byte[_header.DimX*_header.DimY*_header.DimZ*
                                                 BrickConverter.GetSize(brickVolume._header.DataType)]);
                cacheVolumes[i].DataType = _orgBrickVolumeHeader.DataType;
                cacheVolumes[i].DataOrientation = _header.Orientation;
            }

            // 在列号方向循环
            for (int col = 0; col < _header.Lines; col += _header.DimX)
            {
                // Share of lines started: with 300 lines, columns 0, 128 and 256 report 0, 43 and
                // 85, and 100 is raised at the end.
                RaiseGenerateProgressEvent((int) Math.Round(((decimal) col*100)/_header.Lines));

                // 在道号方向上循环
                for (int row = 0; row < _header.Traces; row += _header.DimY)
                {
                    // 初始化内存
                    int index;
                    for (index = 0; index < cacheVolumes.Length; index++)
                    {
                        // Buffers are reused for each footprint, so clearing keeps values from the
                        // previous footprint out of places where nothing is copied.
                        cacheVolumes[index].BoundingBox = Range3D.GetRange3D(col, row, _header.DimZ*index, _header.DimX, _header.DimY, _header.DimZ);
                        Array.Clear(cacheVolumes[index].GetData(), 0, cacheVolumes[index].GetData().Length); // 用0清除数据
                    }

                    // 读数据，端存在cacheVolumes中
                    ReadBrickColumn(col, row, brickVolume, cacheVolumes);

                    // 一次性写到文件中
                    WriteBrickColumn(cacheVolumes);
                }
            }

            Flush();
            // Position and sizes are written after the bricks are flushed, so the pointer at
            // _offset is set last.
            WriteTimeSliceInfo();
            RaiseGenerateProgressEvent(100);
        }

        private void WriteBrickColumn(Volume[] cacheVolumes)
        {
            int index;
            Volume vol = new Volume();
            vol.DataType = DataFormat.DataScale8Bit;
            for (int i = 0; i < cacheVolumes.Length; i++)
            {
                // 32-bit data becomes scaled 8-bit over DimZ slices; other types are written as
                // they are, through one reused Volume.
                index = GetBrickIndexByGeometry(cacheVolumes[i].BoundingBox);
                if (_orgBrickVolumeHeader.DataType == DataFormat.Data32Bit)
                {
                    vol.SetData(BrickConverter.FloatToSliceScale8Bit(cacheVolumes[i].GetData(), _header.DimZ));
                }
                else
                {
                    vol.SetData(cacheVolumes[i].GetData());
                }
                WriteBrickByIndex(index, vol);
            }
            Flush();
        }

        private void ReadBrickColumn(int col, int row, BrickIO brickVolume, Volume[] bricks)
        {
            int bricksIndex;
            Volume subVol = new Volume();
            subVol.DataOrientation = _header.Orientation;
            // Walks the source bricks inside the footprint using the source's own x and y steps,
            // each one through the whole depth in 128-sample steps; with 64-sample source bricks
            // that is 2 by 2 source columns per footprint.
            for (int subCol = 0; subCol < _header.DimX; subCol += brickVolume._header.DimX)
            {
                for (int subRow = 0; subRow < _header.DimY; subRow += brickVolume._header.DimY)
                {
                    for (int subSlice = 0; subSlice < brickVolume._header.Samples; subSlice += _header.DimZ)
                    {
                        subVol.BoundingBox = Range3D.GetRange3D(col + subCol, row + subRow, subSlice, brickVolume._header.DimX, brickVolume._header.DimY,
                                                                _header.DimZ);

                        brickVolume.ReadBricksBySubVolume(subVol);

                        // 因为_dim是128 而brickVolume._dim是64 所以可能会有1或者2个brickVolume (如果DimZ是128的话)
                        // 而top Z也不超过_header.DimZ，所以这里除法是没有问题的，有brick，就会有bufferBrick
                        bricksIndex = subSlice/_header.DimZ;
                        bricks[bricksIndex].CopySubVolume(subVol);
                    }
                }
            }
        }

        private void WriteTimeSliceInfo()
        {
            // The pointer at _offset locates the copy; the header then records its brick sizes.
            _file.Write(_offset, System.IO.SeekOrigin.Begin, BitConverter.GetBytes(_timesliceSubVolumeOffset), 0, sizeof (long));

            int len = sizeof (int);
            byte[] subHeader = new byte[3*len];
            Buffer.BlockCopy((BitConverter.GetBytes(_header.DimX)), 0, subHeader, 0, len);
            Buffer.BlockCopy((BitConverter.GetBytes(_header.DimY)), 0, subHeader, len, len);
            Buffer.BlockCopy((BitConverter.GetBytes(_header.DimZ)), 0, subHeader, len*2, len);

            _file.Write(_timesliceSubVolumeOffset, System.IO.SeekOrigin.Begin, subHeader, 0, subHeader.Length);
        }

        internal bool ReadTimeSlice(Volume vol)
        {
            // Only boxes one sample deep are served; other boxes return false without reading.
            if (vol.BoundingBox.Depth != 1)
            {
                return false;
            }

            int brickSize = GetBrickSize();

            // Inside a brick, slices follow one another, each DimX*DimY bytes plus 8 for 32-bit
            // sources, which matches GetBrickSize.
            int sliceSize = _header.DimX*_header.DimY;
            if (_orgBrickVolumeHeader.DataType == DataFormat.Data32Bit)
            {
                sliceSize += sizeof (int)*2;
            }
            byte[] buffer = new byte[sliceSize];

            // Here col counts bricks along lines and row counts them along traces.
            int col = VolumeHeader.GetNumBricksInOneDim(_header.Lines, _header.DimX, 0);
            int row = VolumeHeader.GetNumBricksInOneDim(_header.Traces, _header.DimY, 0);

            vol.DataType = _orgBrickVolumeHeader.DataType;
            if (vol.GetData() == null)
            {
                vol.SetData(new byte[vol.BoundingBox.Volume*BrickConverter.GetSize(vol.DataType)]);
            }

            // 列方向读取数据，再存到bricks的某个方向上；微缓冲区，用于中转inline方向的数据
            Volume tempBrickVolume = new Volume();
            tempBrickVolume.DataType = _orgBrickVolumeHeader.DataType;
            tempBrickVolume.DataOrientation = _header.Orientation;

            // Skips whole brick layers above the slice, then earlier slices inside the brick. E.g.
            // 128-cubes, 32-bit, MinZ 200: sliceSize 16392 and brickSize 2098176, so the offset is
            // data start + 1*col*row*2098176 + 72*16392.
            long offset = _timesliceDataOffset +
                          (long) (vol.BoundingBox.MinZ/_header.DimZ)*col*row*brickSize +
                          (long) (vol.BoundingBox.MinZ%_header.DimZ)*sliceSize;

            // 竖从每一行读数据，存到相应的bricks里面去
            for (int rowIndex = 0; rowIndex < row; rowIndex++)
            {
                // Rows outer and columns inner follow the brick index order within a layer, so the
                // next brick's copy of this slice lies brickSize further on.
                for (int colIndex = 0; colIndex < col; colIndex++)
                {
                    _file.Read(offset, System.IO.SeekOrigin.Begin, buffer, 0, sliceSize);
                    tempBrickVolume.BoundingBox = Range3D.GetRange3D(colIndex*_header.DimX, rowIndex*_header.DimY, vol.BoundingBox.MinZ, _header.DimX, _header.DimY, 1);

                    if (_orgBrickVolumeHeader.DataType == DataFormat.Data32Bit)
                    {
                        // The 32-bit slice is expanded to floats for a depth of one before being
                        // placed in vol.
                        tempBrickVolume.SetData(BrickConverter.SliceScale8BitToFloatArray(buffer, 1));
                    }
                    else
                    {
                        tempBrickVolume.SetData(buffer);
                    }
                    vol.CopySubVolume(tempBrickVolume);

                    offset += brickSize;
                }
            }

            return true;
        }

        /// <summary>
        /// Index is z-major, then y, then x, over the 128-cube grid.
        /// </summary>
        internal override int GetBrickIndexByGeometry(Range3D brick)
        {
            int numBricksInLine = VolumeHeader.GetNumBricksInOneDim(_header.Lines, _header.DimX, 0);
            int numBricksInTrace = VolumeHeader.GetNumBricksInOneDim(_header.Traces, _header.DimY, 0);

            int brickX = brick.MinX/_header.DimX;
            int brickY = brick.MinY/_header.DimY;
            int brickZ = brick.MinZ/_header.DimZ;
            return brickZ*numBricksInLine*numBricksInTrace + brickY*numBricksInLine + brickX;
        }

        internal override long CalculateFileOffsetByBrickIndex(int brickIndex)
        {
            return GetFileOffsetByBrickIndex(brickIndex);
        }

        /// <summary>
        /// Bricks follow one another from the data start; multiplying in long avoids int overflow.
        /// </summary>
        internal override long GetFileOffsetByBrickIndex(int brickIndex)
        {
            // 要得到正确的位置信息，边界线和边界面数据也要分配brick，否则会出问题
            return _timesliceDataOffset + (long) brickIndex*GetBrickSize();
        }

        /// <summary>
        /// Reverses GetBrickIndexByGeometry: the remainder within a layer gives x and y, and the
        /// quotient gives the layer.
        /// </summary>
        internal override Range3D GetGeometryFromBrickIndex(int brickIndex)
        {
            int numBricksInLine = VolumeHeader.GetNumBricksInOneDim(_header.Lines, _header.DimX, 0);
            int numBricksInTrace = VolumeHeader.GetNumBricksInOneDim(_header.Traces, _header.DimY, 0);

            // x,y 轴上的号
            int id = brickIndex%(numBricksInLine*numBricksInTrace);
            int x = (id%numBricksInLine)*_header.DimX;
            int y = (id/numBricksInLine)*_header.DimY;

            // z 轴上的号
            int z = (brickIndex/(numBricksInLine*numBricksInTrace))*_header.DimZ;

            return Range3D.GetRange3D(x, y, z, _header.DimX, _header.DimY, _header.DimZ);
        }

        internal override int GetBrickSize()
        {
            // 128-cubes take 2097152 bytes, plus 128*8 = 1024 for 32-bit sources, since each slice
            // carries 8 extra bytes.
            int brickSize = _header.DimX*_header.DimY*_header.DimZ;

            // 现在cube写32位数据时，.index文件这样从小往大算后面两位没有数据
            // 为了处进程序简洁性，在这里手动添加两位
            if (_orgBrickVolumeHeader.DataType == DataFormat.Data32Bit)
            {
                // 最后两位没用
                brickSize += _header.DimZ*2*sizeof (int);
            }
            return brickSize;
        }

        internal override void CopySubVolume(Volume srcVolume, Volume dstVolume)
        {
            // 如果是32位数据，_timesliceSubVolume缓存是8位的，现在把_timesliceSubVolume增加到32位后clone后返回即可
            if (_orgBrickVolumeHeader.DataType == DataFormat.Data32Bit)
            {
                // For 32-bit sources, matching orientations convert straight into dstVolume.
                // Otherwise srcVolume's own data is replaced by floats over its depth before the
                // base copy runs.
                if (srcVolume.DataOrientation == dstVolume.DataOrientation)
                {
                    dstVolume.CopyLineScale8BitTo32BitSubVolumeSliceCrossline(srcVolume);
                }
                else
                {
                    srcVolume.SetData(BrickConverter.SliceScale8BitToFloatArray(srcVolume.GetData(), srcVolume.BoundingBox.Depth));
                    base.CopySubVolume(srcVolume, dstVolume);
                }
            }
            else
            {
                base.CopySubVolume(srcVolume, dstVolume);
            }
        }

        private void RaiseGenerateProgressEvent(int progress)
        {
            // Raised only when a handler is attached.
            if (OnGenerateProgress != null)
            {
                OnGenerateProgress(this, progress);
            }
        }
    }
}
