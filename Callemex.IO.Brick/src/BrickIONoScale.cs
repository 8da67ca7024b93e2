/*
 * Stores bricks column by column without rescaling. It keeps a table of column start offsets and a
 * bitmap of which line/trace positions hold data. The table lies at _offset as one long per
 * column, the bitmap starts Lines*Traces*8 bytes after _offset, and column data goes after both or
 * at the file end. A column gets its start offset, and its traces are marked valid, the first time
 * a brick is written into it; both stay in memory until WriteVolumeInfo saves them. For an
 * existing file the constructor loads both; for a new file the bitmap starts all false and the
 * table is loaded on first use.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;

namespace Callemex.IO.Brick
{
    internal class BrickIONoScale : BrickIO
    {
        /// <summary>
        /// 数组大小=_header.Lines*_header.Traces;数组内容表示索引的偏移量(*header.GetBrickSize())
        /// </summary>
        private long[] _indexes;

        /// <summary>
        /// 是否有数据
        /// </summary>
        private BitArray _traceBitmap;

        public BrickIONoScale(SafeFileIO file, VolumeHeader header, long offset)
        {
            _file = file;
            _header = new VolumeHeader(header);
            _offset = offset;

            if (!_file.IsNew)
            {
                ReadVolumeInfo();
            }
            else
            {
                // One bit per line/trace pair, none valid yet.
                _traceBitmap = new BitArray(_header.Lines*_header.Traces, false);
            }
        }

        /// <summary>
        /// 数组大小=_header.Lines*_header.Traces;数组内容表示索引的偏移量(*header.GetBrickSize())
        /// </summary>
        private long[] Indexes
        {
            get
            {
                // Loads the table on first use, unless there is no header.
                if (_indexes == null && _header != null)
                {
                    _indexes = ReadIndexes();
                }
                return _indexes;
            }
        }

        internal void ReadVolumeInfo()
        {
            _indexes = ReadIndexes();
            ReadTraceBitmap();
        }

        private void ReadTraceBitmap()
        {
            int length = _header.Lines*_header.Traces;
            // Eight positions per byte, rounded up: 5000 positions take 625 bytes.
            int byteArrayLength = (int) Math.Ceiling(length/(double) 8);
            byte[] b = new byte[byteArrayLength];
            // The bitmap's offset comes from the line and trace counts, not from the table's
            // GetNumIndexes length.
            _file.Read(_offset + length*8, System.IO.SeekOrigin.Begin, b, 0, byteArrayLength);
            _traceBitmap = new BitArray(b);
        }

        internal void WriteVolumeInfo()
        {
            // Table first, then bitmap; offsets and flags set by writes reach the file only
            // through this.
            WriteIndexes();
            WriteTraceBitmap();
        }

        private void WriteTraceBitmap()
        {
            int length = _header.Lines*_header.Traces;
            int byteArrayLength = (int) Math.Ceiling(length/(double) 8);
            byte[] bytes = new byte[byteArrayLength];
            _traceBitmap.CopyTo(bytes, 0);
            _file.Write(_offset + length*8, System.IO.SeekOrigin.Begin, bytes, 0, byteArrayLength);
        }

        internal long[] ReadIndexes()
        {
            // One long per column at level 0.
            int len = _header.GetNumIndexes(0)*sizeof (long);
            byte[] data = new byte[len];

            // When the file ends before _offset, nothing is read and every entry stays 0, meaning
            // no column has storage.
            if (_file.Length >= _offset)
            {
                _file.Read(_offset, System.IO.SeekOrigin.Begin, data, 0, len);
            }

            return BrickConverter.ToInt64Array(data);
        }

        internal void WriteIndexes()
        {
            _file.Write(_offset, System.IO.SeekOrigin.Begin, BrickConverter.ToByteArray(Indexes), 0, Indexes.Length*sizeof (long));
        }

        internal override long GetFileOffset(int columnIndex, int brickIndexInColumn)
        {
            int size = _header.GetBrickSize();
            long pos = brickIndexInColumn*size;

            // A zero entry means the column has no storage, and 0 is returned in place of an
            // offset. Otherwise, e.g. with brick size 1000, brick 3 lies 3000 bytes past the
            // column start.
            if (Indexes[columnIndex] > 0)
            {
                return Indexes[columnIndex] + pos;
            }

            return 0;
        }

        internal override long CalculateFileOffset(int columnIndex, int brickIndexInColumn)
        {
            int size = _header.GetBrickSize();
            long pos = brickIndexInColumn*size;

            //离已经存在的数据不连续时，获取新值
            if (Indexes[columnIndex] > 0)
            {
                return Indexes[columnIndex] + pos;
            }

            // A new column goes after the index table, two trailing ints and the trace bitmap, or at
            // the end of the file once data already lies past that point.
            long offset = _offset + (_header.GetNumIndexes(0)*sizeof (long)) + sizeof (int)*2;
            int traceCount = _header.Lines*_header.Traces;
            // E.g. 100 lines by 50 traces: the bitmap ends 5000*8 + 625 = 40625 bytes past
            // _offset.
            offset = Math.Max(offset, _offset + (long) traceCount*8 + (long) Math.Ceiling(traceCount/(double) 8));
            // If the file already reaches past that point, the new column starts at FileLength
            // instead.
            if (offset > FileLength)
            {
                return offset + pos;
            }

            return FileLength + pos;
        }

        internal override void WriteBrickByIndex(int index, Volume brick)
        {
            int i = GetColumnIndexFromBrickIndex(index);
            // The first write into a column reserves its start and marks its traces valid before
            // the base class writes the brick.
            if (Indexes[i] == 0)
            {
                Indexes[i] = CalculateFileOffset(i, 0);
                SetTraceValidByColumnIndex(i);
            }

            base.WriteBrickByIndex(index, brick);
        }

        internal override void WriteBricksByColumn(Volume vol)
        {
            // Without a file or data nothing is reserved or written.
            if (_file == null || vol.GetData() == null)
            {
                return;
            }

            int col = GetColumnIndex(vol.BoundingBox);
            if (Indexes[col] == 0)
            {
                Indexes[col] = CalculateFileOffset(col, 0);
                SetTraceValidByColumnIndex(col);
            }

            base.WriteBricksByColumn(vol);
        }

        internal void SetTraceValidByColumnIndex(int columnIndex, bool valid = true)
        {
            Collection<Pair<int, int>> lineTraceCol = GetLinesTracesFromColumnIndex(columnIndex);
            SetTraceValid(lineTraceCol, valid);
        }

        internal Collection<Pair<int, int>> GetLinesTracesFromColumnIndex(int columnIndex)
        {
            Range3D range = GetGeometryFromColumnIndex(columnIndex);
            Collection<Pair<int, int>> lineTraceCol = new Collection<Pair<int, int>>();

            // Takes every line/trace pair in the column's box, both ends inclusive.
            for (int line = range.MinX; line <= range.MaxX; line++)
            {
                for (int trace = range.MinY; trace <= range.MaxY; trace++)
                {
                    lineTraceCol.Add(new Pair<int, int>(line, trace));
                }
            }

            return lineTraceCol;
        }

        public void SetTraceValid(Collection<Pair<int, int>> lineTraceCol, bool valid)
        {
            foreach (Pair<int, int> lineTrace in lineTraceCol)
            {
                SetTraceValid(lineTrace.Item1, lineTrace.Item2, valid);
            }
        }

        public void SetTraceValid(int line, int trace, bool valid)
        {
            // Positions outside the header's line and trace ranges are ignored.
            if (line < _header.MinLine || line > _header.MaxLine || trace < _header.MinTrace || trace > _header.MaxTrace)
            {
                return;
            }

            int index = (line - _header.MinLine)*_header.Traces + (trace - _header.MinTrace);
            _traceBitmap.Set(index, valid);
        }

        public bool IsTraceValid(int line, int trace)
        {
            // Out-of-range positions count as holding no data.
            if (line < _header.MinLine || line > _header.MaxLine || trace < _header.MinTrace || trace > _header.MaxTrace)
            {
                return false;
            }

            int index = (line - _header.MinLine)*_header.Traces + (trace - _header.MinTrace);
            return _traceBitmap.Get(index);
        }

        /// <summary>
        /// One flag per position in the box. For LineTime and TimeSlice, x varies fastest within
        /// each y; for other orientations, y varies fastest within each x.
        /// </summary>
        public bool[] GetTraceValid(int minX, int maxX, int minY, int maxY, int orientation)
        {
            bool[] ret = new bool[(maxX - minX + 1)*(maxY - minY + 1)];
            int index = 0;

            if (orientation == (int)DataOrientation.LineTime || orientation == (int)DataOrientation.TimeSlice)
            {
                for (int i = minY; i <= maxY; i++)
                {
                    for (int j = minX; j <= maxX; j++)
                    {
                        ret[index++] = IsTraceValid(j, i);
                    }
                }
            }
            else
            {
                for (int i = minX; i <= maxX; i++)
                {
                    for (int j = minY; j <= maxY; j++)
                    {
                        ret[index++] = IsTraceValid(i, j);
                    }
                }
            }
            return ret;
        }
    }
}
