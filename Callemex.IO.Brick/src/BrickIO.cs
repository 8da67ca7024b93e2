/*
 * Reads and writes a volume stored in a file as fixed-size bricks, using a SafeFileIO for the
 * bytes and a VolumeHeader for geometry and sizes. Bricks are numbered z-fastest within a column
 * sharing one x/y footprint, and columns are numbered y-fastest within x, so a brick's index is
 * column * bricksInZ + z. Sub-volume reads and writes turn a bounding box into the sorted indexes
 * of the bricks it touches, then read runs of file-adjacent bricks with single calls. Column
 * methods move a whole column at once, repacking between per-trace sample order and brick order.
 * The orientation dispatchers handle Inline only and throw InvalidDataException otherwise.
 */
namespace Callemex.IO.Brick
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    public partial class BrickIO
    {
        internal SafeFileIO _file;
        internal VolumeHeader _header;
        internal long _offset;
        /// <summary>
        /// Cached file length. Zero means not yet loaded.
        /// </summary>
        internal long _filelength;

        public BrickIO()
        {
            this.IsModified = false;
        }

        /// <summary>
        /// The getter loads the length from _file while the cache is 0. The setter only ever grows
        /// it, so writes ending before the current end leave it unchanged.
        /// </summary>
        protected long FileLength
        {
            get
            {
                if (_filelength == 0 && _file != null)
                {
                    _filelength = _file.Length;
                }
                return _filelength;
            }
            set
            {
                // Comparing through the getter loads the cached length first, so the first write
                // does not overwrite a longer existing length.
                if (value > FileLength)
                {
                    _filelength = value;
                }
            }
        }

        /// <summary>
        /// Set by the write methods.
        /// </summary>
        public bool IsModified
        {
            get;
            protected set;
        }

        /// <summary>
        /// Writes one whole column of bricks with one call: the volume's traces are repacked into
        /// brick order and written at the offset of the column's first brick. Does nothing when
        /// there is no file or no data.
        /// </summary>
        internal virtual void WriteBricksByColumn(Volume vol)
        {
            if (_file == null || vol.GetData() == null)
            {
                return;
            }

            byte[] data = AssembleBrickByColumn(vol.BoundingBox, vol.GetData(),
                DataOrientation.Inline, _header.Orientation);
            int colIndex = GetColumnIndex(vol.BoundingBox);
            long fileOffset = CalculateFileOffset(colIndex, 0);

            _file.Write(fileOffset, SeekOrigin.Begin, data, 0, data.Length);

            // Records the end of the written region so that later partial updates treat those
            // bricks as already present.
            FileLength = fileOffset + data.Length;
            IsModified = true;
        }

        /// <summary>
        /// Read-modify-write of every brick that the volume's box touches.
        /// </summary>
        internal virtual void WriteBricksBySubVolume(Volume vol)
        {
            int[] brickIndexes = GetBrickIndexes(vol.BoundingBox);

            for (int i = 0; i < brickIndexes.Length; i++)
            {
                Range3D geom = GetGeometryFromBrickIndex(brickIndexes[i]);
                byte[] data = new byte[GetBrickSize()];
                Volume brick = new Volume(geom, data, _header.DataType, _header.Orientation);

                // check if we need to get the existing brick first before updating
                Range3D intersection = brick.BoundingBox.FindIntersection(vol.BoundingBox);
                // A brick only partly covered by vol must keep its other samples, so it is loaded
                // first. A fully covered brick, or one starting at or beyond the current file end,
                // is built from zeros instead.
                if (!brick.BoundingBox.HasSameDimensions(intersection)
                    && CalculateFileOffsetByBrickIndex(brickIndexes[i]) < FileLength)
                {
                    ReadBrickByIndex(brickIndexes[i], brick);
                }

                // update the brick
                brick.CopySubVolume(vol);

                // write the brick
                WriteBrickByIndex(brickIndexes[i], brick);
            }

            // Flushes once after all bricks have been queued by WriteBrickByIndex.
            _file.FlushOutputBuffer();
        }

        /// <summary>
        /// Hands the brick index together with its offset to the file layer's buffered write.
        /// WriteBricksBySubVolume flushes after the last brick.
        /// </summary>
        internal virtual void WriteBrickByIndex(int index, Volume brick)
        {
            long fileOffset = CalculateFileOffsetByBrickIndex(index);

            _file.WriteBufferByIndex(index, fileOffset, brick.GetData(), brick.GetData().Length);

            FileLength = fileOffset + brick.GetData().Length;
            IsModified = true;
        }

        internal int GetColumnIndex(Range3D box)
        {
            DataOrientation orientation = _header.Orientation;

            if (orientation == DataOrientation.Inline)
            {
                return GetColumnIndexInline(box);
            }
            else
            {
                throw new InvalidDataException();
            }
        }

        internal int GetColumnIndexInline(Range3D box)
        {
            // Counts brick columns along y, rounding up; for example, 250 traces with DimY 64 give
            // 4. The index is x-brick * that count + y-brick, so MinX 128 and MinY 70 with DimX
            // and DimY of 64 give 2 * 4 + 1 = 9.
            int numBricksY = _header.Traces / _header.DimY;
            if (_header.Traces % _header.DimY > 0)
            {
                numBricksY++;
            }

            int iBrickX = box.MinX / _header.DimX;
            int iBrickY = box.MinY / _header.DimY;

            return iBrickX * numBricksY + iBrickY;
        }

        internal byte[] AssembleBrickByColumn(Range3D box, byte[] source, DataOrientation sourceOrentation,
            DataOrientation destOrientation)
        {
            if (destOrientation == DataOrientation.Inline)
            {
                return AssembleBrickByColumnInline(box, source, sourceOrentation);
            }
            else
            {
                throw new InvalidDataException();
            }
        }

        internal byte[] AssembleBrickByColumnInline(Range3D box, byte[] source, DataOrientation sourceOrentation)
        {
            if (sourceOrentation == DataOrientation.Inline)
            {
                return AssembleBrickByColumnInlineToInline(box, source);
            }
            else
            {
                throw new InvalidDataException();
            }
        }

        internal byte[] AssembleBrickByColumnInlineToInline(Range3D box, byte[] source)
        {
            if (source == null)
            {
                return null;
            }

            // calculate dimensions
            int numBricksZ = VolumeHeader.GetNumBricksInOneDim(box.Depth, _header.DimZ);
            // lastDimz is the number of samples left for the last brick after the full bricks
            // before it.
            int lastDimz = _header.Samples - (numBricksZ - 1) * _header.DimZ;

            int sizeDimZInBytes = _header.DimZ * _header.DataType.GetSize();
            int lastDimzInBytes = lastDimz * _header.DataType.GetSize();
            int sizeOneBrickInBytes = GetBrickSize();

            // allocate memory
            byte[] buf = new byte[box.Width * box.Height * numBricksZ * _header.DimZ * _header.DataType.GetSize()];

            int iSourceOffset = 0;
            int iBufOffset = 0;

            // populate memory
            for (int iTrace = 0; iTrace < box.Width; iTrace++)
            {
                for (int jTrace = 0; jTrace < box.Height; jTrace++)
                {
                    // Source is trace-major: each trace's samples are contiguous, in numBricksZ
                    // chunks of DimZ samples with a shorter last chunk. In buf, each trace starts
                    // at its position within the first brick, and each following chunk lands one
                    // whole brick further on. The unused tail of the last chunk stays zero.
                    iBufOffset = iTrace * sizeDimZInBytes * box.Height + jTrace * sizeDimZInBytes;
                    for (int k = 0; k < numBricksZ; k++)
                    {
                        if (k < numBricksZ - 1)
                        {
                            Buffer.BlockCopy(source, iSourceOffset, buf, iBufOffset, sizeDimZInBytes);
                            iSourceOffset += sizeDimZInBytes;
                        }
                        else
                        {
                            // last brick
                            Buffer.BlockCopy(source, iSourceOffset, buf, iBufOffset, lastDimzInBytes);
                            iSourceOffset += lastDimzInBytes;
                        }
                        iBufOffset += sizeOneBrickInBytes;
                    }
                }
            }

            return buf;
        }

        /// <summary>
        /// Reverse of WriteBricksByColumn: reads the column's bricks in one call and repacks them
        /// into traces. An offset of 0 means the column is not stored, and the volume's data is
        /// left as it was.
        /// </summary>
        internal void ReadBricksByColumn(Volume volume)
        {
            int colIndex = GetColumnIndex(volume.BoundingBox);

            byte[] data = null;
            long fileOffset = GetFileOffset(colIndex, 0);

            if (fileOffset > 0)
            {
                int numBricksZ = _header.NumBricksInDimZ(0);
                data = new byte[volume.BoundingBox.Width * volume.BoundingBox.Height * numBricksZ
                    * _header.DimZ * _header.DataType.GetSize()];
                _file.Read(fileOffset, SeekOrigin.Begin, data, 0, data.Length);
                volume.SetData(ToTracesArray(volume.BoundingBox, data, _header.Orientation, volume.DataOrientation));
            }
        }

        internal byte[] ToTracesArray(Range3D box, byte[] source, DataOrientation srcOrientation, DataOrientation dstOrientation)
        {
            if (dstOrientation == DataOrientation.Inline)
            {
                return ToTracesArrayInline(box, source, srcOrientation);
            }
            else
            {
                throw new InvalidDataException();
            }
        }

        internal byte[] ToTracesArrayInline(Range3D box, byte[] source, DataOrientation srcOrientation)
        {
            if (srcOrientation == DataOrientation.Inline)
            {
                return ToTracesArrayInlineToInline(box, source);
            }
            else
            {
                throw new InvalidDataException();
            }
        }

        internal byte[] ToTracesArrayInlineToInline(Range3D box, byte[] source)
        {
            // allocate buffer
            byte[] buf = new byte[box.Width * box.Height * _header.Samples
                * _header.DataType.GetSize()];

            // calculate dimensions
            int numBricksZ = VolumeHeader.GetNumBricksInOneDim(box.Depth, _header.DimZ);
            int rowBytesNonLast = _header.DimZ * _header.DataType.GetSize();
            int rowBytesLast = (_header.Samples - (numBricksZ - 1) * _header.DimZ) * _header.DataType.GetSize();
            int brickSizeInBytes = GetBrickSize();
            int sourceOffset = 0;
            int destOffset = 0;

            // populate buffer
            for (int i = 0; i < box.Width; i++)
            {
                for (int j = 0; j < box.Height; j++)
                {
                    // Inverse of the assembly step: each trace's chunks are gathered one brick
                    // apart and concatenated. The padding after the last chunk is dropped, so each
                    // trace is exactly Samples long.
                    sourceOffset = i * rowBytesNonLast * box.Height + j * rowBytesNonLast;
                    for (int k = 0; k < numBricksZ; k++)
                    {
                        if (k < numBricksZ - 1)
                        {
                            Buffer.BlockCopy(source, sourceOffset, buf, destOffset, rowBytesNonLast);
                            destOffset += rowBytesNonLast;
                        }
                        else
                        {
                            // for last brick
                            Buffer.BlockCopy(source, sourceOffset, buf, destOffset, rowBytesLast);
                            destOffset += rowBytesLast;
                        }
                        sourceOffset += brickSizeInBytes;
                    }
                }
            }

            return buf;
        }

        /// <summary>
        /// Clears or allocates the destination first, so bricks with no stored data read as zeros.
        /// The touched bricks are then loaded in runs.
        /// </summary>
        internal virtual void ReadBricksBySubVolume(Volume vol)
        {
            if (vol.GetData() == null)
            {
                vol.SetData(new byte[vol.BoundingBox.Volume * _header.DataType.GetSize()]);
            }
            else
            {
                Array.Clear(vol.GetData(), 0, vol.GetData().Length);
            }
            vol.DataType = _header.DataType;

            int[] brickIndexes = GetBrickIndexes(vol.BoundingBox);
            if (brickIndexes.Length == 0)
            {
                return;
            }

            int i = 0;
            int numTotal = 0;
            long fileOffset = 0;
            int brickSize = GetBrickSize();
            int numBytes = 0;
            Volume brick = new Volume();
            brick.DataType = _header.DataType;
            brick.DataOrientation = _header.Orientation;
            brick.SetData(new byte[brickSize]);

            // declare a temp read buffer so we don't allocate a new one for every brick read.
            byte[] tempBuffer = null;

            while (i < brickIndexes.Length)
            {
                // Length of the run of file-adjacent bricks starting here, so the whole run is
                // fetched with one read.
                numTotal = GetNumConsecutiveBricks(brickIndexes, i);
                fileOffset = GetFileOffsetByBrickIndex(brickIndexes[i]);

                // skip a sparse brick, otherwise, find all consecutive bricks and load them all
                if (numTotal == 1 && fileOffset == 0)
                {
                    i++;
                    continue;
                }

                numBytes = brickSize * numTotal;
                // The buffer is reused and only grown; its size is bounded by the run cap in
                // GetNumConsecutiveBricks.
                if (tempBuffer == null || tempBuffer.Length < numBytes)
                {
                    tempBuffer = new byte[numBytes];
                }
                _file.Read(fileOffset, SeekOrigin.Begin, tempBuffer, 0, numBytes);

                // update volume with newly loaded bricks
                for (int j = 0; j < numTotal; j++)
                {
                    // One scratch Volume is reused: its box moves to each brick's geometry and its
                    // data is overwritten before being copied into vol.
                    brick.BoundingBox = GetGeometryFromBrickIndex(brickIndexes[i + j]);
                    Buffer.BlockCopy(tempBuffer, j * brickSize, brick.GetData(), 0, brickSize);
                    CopySubVolume(brick, vol);
                }

                i += numTotal;
            }
        }

        internal virtual int GetBrickSize()
        {
            return _header.GetBrickSize();
        }

        internal virtual void CopySubVolume(Volume srcVolume, Volume dstVolume)
        {
            dstVolume.CopySubVolume(srcVolume);
        }

        /// <summary>
        /// Counts bricks from startIndex whose indexes are consecutive and whose file offsets are
        /// positive and exactly one brick apart. For example, indexes 4, 5, 6 at offsets 1000,
        /// 1000+s and 1000+2s give 3. A valid startIndex always yields at least 1, even for a brick
        /// at offset 0.
        /// </summary>
        internal int GetNumConsecutiveBricks(int[] brickIndexes, int startIndex)
        {
            if (startIndex >= brickIndexes.Length)
            {
                return 0;
            }

            int num = 1;
            int brickSize = GetBrickSize();
            for (int i = startIndex; i < brickIndexes.Length - 1; i++)
            {
                long offset1 = GetFileOffsetByBrickIndex(brickIndexes[i]);
                long offset2 = GetFileOffsetByBrickIndex(brickIndexes[i + 1]);

                if (brickIndexes[i] + 1 != brickIndexes[i + 1] || offset1 <= 0 || offset2 <= 0 || (offset2 - offset1 != brickSize))
                {
                    break;
                }
                num++;
            }

            // cap at 1000, otherwise the temporary buffer may take up a lot of memory
            if (num >= 1000)
            {
                return 1000;
            }

            return num;
        }

        /// <summary>
        /// Inverse of GetBrickIndexByGeometry. With 3 bricks per column, index 7 is column 2, brick
        /// 1, so its z starts at DimZ.
        /// </summary>
        internal virtual Range3D GetGeometryFromBrickIndex(int brickIndex)
        {
            int colIndex = GetColumnIndexFromBrickIndex(brickIndex);
            int iBrickInCol = brickIndex % _header.NumBricksInDimZ(0);
            Range3D geom = GetGeometryFromColumnIndex(colIndex);

            return Range3D.GetRange3D(geom.MinX, geom.MinY, iBrickInCol * _header.DimZ,
                _header.DimX, _header.DimY, _header.DimZ);
        }

        internal Range3D GetGeometryFromColumnIndex(int colIndex)
        {
            DataOrientation orientation = _header.Orientation;

            if (orientation == DataOrientation.Inline)
            {
                return GetGeometryFromColumnIndexInline(colIndex);
            }
            else
            {
                throw new InvalidDataException();
            }
        }

        internal virtual Range3D GetGeometryFromColumnIndexInline(int colIndex)
        {
            // Column indexes run y-fastest. The returned box spans every z brick of the column.
            int iBrickX = colIndex / _header.NumBricksInDimY(0);
            int iBrickY = colIndex % _header.NumBricksInDimY(0);
            return Range3D.GetRange3D(iBrickX * _header.DimX, iBrickY * _header.DimY, 0,
                _header.DimX, _header.DimY, _header.DimZ * _header.NumBricksInDimZ(0));
        }

        /// <summary>
        /// Leaves the volume's data untouched when the brick's offset is 0.
        /// </summary>
        internal void ReadBrickByIndex(int brickIndex, Volume volume)
        {
            long fileOffset = GetFileOffsetByBrickIndex(brickIndex);
            if (fileOffset > 0)
            {
                _file.Read(fileOffset, SeekOrigin.Begin, volume.GetData(), 0, GetBrickSize());
            }
        }

        internal virtual long GetFileOffsetByBrickIndex(int brickIndex)
        {
            int colIndex = GetColumnIndexFromBrickIndex(brickIndex);
            int brickIndexInCol = brickIndex % _header.NumBricksInDimZ(0);
            return GetFileOffset(colIndex, brickIndexInCol);
        }

        /// <summary>
        /// Writers, and the read-before-write check, use this offset, while readers use
        /// GetFileOffsetByBrickIndex, whose 0 result they treat as a brick with no stored data.
        /// </summary>
        internal virtual long CalculateFileOffsetByBrickIndex(int brickIndex)
        {
            int colIndex = GetColumnIndexFromBrickIndex(brickIndex);
            int brickIndexInCol = brickIndex % _header.NumBricksInDimZ(0);
            return CalculateFileOffset(colIndex, brickIndexInCol);
        }

        /// <summary>
        /// Walks the brick grid from the brick holding the box's min corner to the one holding its
        /// max corner, clamped to the header's maximum line, trace and sample. For example, MinX 10
        /// and MaxX 130 with DimX 64 visit x = 0, 64 and 128. The result is sorted ascending so
        /// consecutive indexes can be read together.
        /// </summary>
        internal int[] GetBrickIndexes(Range3D box)
        {
            List<int> list = new List<int>();
            int dimX = _header.DimX;
            int dimY = _header.DimY;
            int dimZ = _header.DimZ;

            // be sure we are not out of bounds
            int beginIndexX = (box.MinX / dimX) * dimX;
            int endIndexX = (box.MaxX / dimX) * dimX;
            endIndexX = Math.Min(endIndexX, _header.MaxLine);

            int beginIndexY = (box.MinY / dimY) * dimY;
            int endIndexY = (box.MaxY / dimY) * dimY;
            endIndexY = Math.Min(endIndexY, _header.MaxTrace);

            int beginIndexZ = (box.MinZ / dimZ) * dimZ;
            int endIndexZ = (box.MaxZ / dimZ) * dimZ;
            endIndexZ = Math.Min(endIndexZ, _header.MaxSample);

            // Indexes at or beyond this total are dropped in the loop below.
            int totalBricks = _header.GetNumBricks(0, GetNumberLod());

            for (int i = beginIndexX; i <= endIndexX; i += dimX)
            {
                for (int j = beginIndexY; j <= endIndexY; j += dimY)
                {
                    for (int k = beginIndexZ; k <= endIndexZ; k += dimZ)
                    {
                        Range3D currentBox = Range3D.GetRange3D(i, j, k, dimX, dimY, dimZ);
                        int ii = GetBrickIndexByGeometry(currentBox);

                        // only add bricks that are within bounds
                        if (ii >= totalBricks)
                        {
                            continue;
                        }

                        list.Add(ii);
                    }
                }
            }

            list.Sort();
            return list.ToArray();
        }

        internal virtual int GetBrickIndexByGeometry(Range3D brick)
        {
            int iBrickX = brick.MinX / _header.DimX;
            int iBrickY = brick.MinY / _header.DimY;
            int iBrickZ = brick.MinZ / _header.DimZ;

            // check flat file
            return iBrickX * _header.NumBricksInDimY(0) * _header.NumBricksInDimZ(0)
                + iBrickY * _header.NumBricksInDimZ(0) + iBrickZ;
        }

        internal virtual int GetColumnIndexFromBrickIndex(int brickIndex)
        {
            return brickIndex / _header.NumBricksInDimZ(0);
        }

        /// <summary>
        /// Prefetch the bricks within the specified volume.
        /// Returns true if there are bricks to prefetch. Returns false if there is no bricks to prefetch.
        /// </summary>
        /// <param name="box">The bounding box of the amplitude bricks that needs to be prefetched.</param>
        public bool PrefetchData(Range3D box)
        {
            int[] brickIndexes = GetBrickIndexes(box);
            if (brickIndexes.Length == 0)
            {
                return false;
            }

            int i = 0;
            int numTotal;
            long fileOffset;
            byte[] tempBuffer = null;
            int brickSize = GetBrickSize();

            while (i < brickIndexes.Length)
            {
                numTotal = GetNumConsecutiveBricks(brickIndexes, i);
                fileOffset = GetFileOffsetByBrickIndex(brickIndexes[i]);

                // skip a sparse brick, otherwise, find all consecutive bricks and load them all
                if (numTotal == 1 && fileOffset == 0)
                {
                    i++;
                    continue;
                }

                int numBytes = brickSize * numTotal;
                if (tempBuffer == null || tempBuffer.Length < numBytes)
                {
                    tempBuffer = new byte[numBytes];
                }
                // The bytes read are discarded; only the reads are made, in the same runs that
                // ReadBricksBySubVolume uses.
                _file.Read(fileOffset, SeekOrigin.Begin, tempBuffer, 0, numBytes);

                i += numTotal;
            }

            // Also returned when every brick had no stored data and nothing was read.
            return true;
        }

        internal int GetNumberLod()
        {
            // Counts how many halvings, rounding up, bring the smallest per-axis brick count down
            // to 1, capped at 3. For example, 10 goes 10→5→3→2→1, which is 4 halvings, returned as
            // 3.
            int num = Math.Min(_header.NumBricksInDimX(0), _header.NumBricksInDimY(0));
            num = Math.Min(num, _header.NumBricksInDimZ(0));

            int totalLod = 0;
            while (num > 1)
            {
                num = (num + 1) >> 1;
                totalLod++;
            }

            return totalLod > 3 ? 3 : totalLod;
        }

        internal void Flush()
        {
            // Pushes out writes still held in the file layer's output buffer, such as those queued
            // by WriteBrickByIndex.
            _file.FlushOutputBuffer();
        }
    }
}
