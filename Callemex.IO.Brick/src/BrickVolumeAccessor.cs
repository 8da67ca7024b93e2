using System;
using System.Collections.ObjectModel;
using System.IO;

namespace Callemex.IO.Brick
{
    /// <summary>
    /// Opens a brick volume file and reads and writes it through its three stores: the
    /// full-resolution bricks (BrickIONoScale), the 8-bit time-slice copy (BrickIOScale) and the
    /// level-of-detail copies (BrickIOLod). The file holds the 512-byte VolumeHeader, the offset of
    /// the time-slice copy, the offsets of the level-of-detail copies, then the brick index table
    /// and trace bitmap, then the bricks. The copies are generated when a written file is closed.
    /// </summary>
    internal class BrickVolumeAccessor : IDisposable
    {
        internal const int MaxLevelOfDetail = 3;
        private const long TimeSliceInfoOffset = VolumeHeader.HeaderSize;
        private const long LevelOfDetailInfoOffset = TimeSliceInfoOffset + sizeof(long);
        private const long VolumeInfoOffset = LevelOfDetailInfoOffset + MaxLevelOfDetail * sizeof(long);

        private SafeFileIO _file;
        private BrickIONoScale _bricks;
        private BrickIOScale _timeSlices;
        private readonly BrickIOLod[] _levels = new BrickIOLod[MaxLevelOfDetail];
        private bool _traceValidChanged;

        public event OnGenerateSubVolumeProgressEventHandler OnGenerateSubVolumeProgress;

        public bool CreateTimeSliceSubVolume { get; set; }

        public bool CreateLevelOfDetail { get; set; }

        public bool IsNew
        {
            get { return _file.IsNew; }
        }

        public void OpenFile(string filePath)
        {
            _file = SafeFileIO.Open(filePath);
            if (_file.IsNew || _file.Length < VolumeInfoOffset)
            {
                return;
            }

            VolumeHeader header = ReadHeader();
            _bricks = new BrickIONoScale(_file, header, VolumeInfoOffset);
            if (ReadOffset(TimeSliceInfoOffset) > 0)
            {
                _timeSlices = new BrickIOScale(_file, header, TimeSliceInfoOffset);
            }

            for (int lod = 1; lod <= MaxLevelOfDetail; lod++)
            {
                long offset = ReadOffset(LevelOfDetailInfoOffset + (lod - 1) * sizeof(long));
                if (offset > 0)
                {
                    _levels[lod - 1] = new BrickIOLod(_file, header, offset, lod);
                }
            }
        }

        /// <summary>
        /// Gives null while the file has no header.
        /// </summary>
        public VolumeHeader ReadHeader()
        {
            byte[] buffer = new byte[VolumeHeader.HeaderSize];
            if (_file.Read(0, SeekOrigin.Begin, buffer, 0, buffer.Length) < buffer.Length)
            {
                return null;
            }

            return new VolumeHeader(buffer);
        }

        /// <summary>
        /// The first header written lays out the file: the copy offsets, then the index table and
        /// trace bitmap of the bricks.
        /// </summary>
        public void WriteHeader(VolumeHeader header)
        {
            _file.Write(0, SeekOrigin.Begin, header.ToArray(), 0, VolumeHeader.HeaderSize);
            if (_bricks == null)
            {
                byte[] offsets = new byte[VolumeInfoOffset - TimeSliceInfoOffset];
                _file.Write(TimeSliceInfoOffset, SeekOrigin.Begin, offsets, 0, offsets.Length);
                _bricks = new BrickIONoScale(_file, header, VolumeInfoOffset);
                _bricks.WriteVolumeInfo();
            }
        }

        public void WriteBricksBySubVolume(Volume volume)
        {
            _bricks.WriteBricksBySubVolume(volume);
        }

        /// <summary>
        /// Level 0 reads the full-resolution bricks, a higher level its level-of-detail copy.
        /// </summary>
        public void ReadBricksBySubVolume(Volume volume, int levelOfDetail)
        {
            if (levelOfDetail == 0)
            {
                _bricks.ReadBricksBySubVolume(volume);
            }
            else
            {
                _levels[levelOfDetail - 1].ReadBricksBySubVolume(volume);
            }
        }

        /// <summary>
        /// Reads from the 8-bit copies: at level 0 a one-sample-deep box is a time slice and any
        /// other box is read from the time-slice bricks; a higher level reads its level-of-detail copy.
        /// </summary>
        public void ReadBricksByScaleSubVolume(Volume volume, int levelOfDetail)
        {
            if (levelOfDetail > 0)
            {
                _levels[levelOfDetail - 1].ReadBricksBySubVolume(volume);
            }
            else if (!_timeSlices.ReadTimeSlice(volume))
            {
                _timeSlices.ReadBricksBySubVolume(volume);
            }
        }

        public long GetBrickIndexByGeometry(Range3D box)
        {
            return _bricks.GetBrickIndexByGeometry(box);
        }

        public bool PrefetchData(Range3D box)
        {
            return _bricks.PrefetchData(box);
        }

        public void SetTraceValid(Collection<Pair<int, int>> lineTraceCol, bool valid)
        {
            _bricks.SetTraceValid(lineTraceCol, valid);
            _traceValidChanged = true;
        }

        public void SetTraceValid(int line, int trace, bool valid)
        {
            _bricks.SetTraceValid(line, trace, valid);
            _traceValidChanged = true;
        }

        public bool IsTraceValid(int line, int trace)
        {
            return _bricks.IsTraceValid(line, trace);
        }

        public bool[] GetTraceValid(int minX, int maxX, int minY, int maxY, int orientation)
        {
            return _bricks.GetTraceValid(minX, maxX, minY, maxY, orientation);
        }

        /// <summary>
        /// Saves the index table and trace bitmap, generates the requested copies when bricks were
        /// written, and closes the file. A time-slice copy is generated for a file created here or
        /// one that already has such a copy.
        /// </summary>
        public void Dispose()
        {
            if (_file == null)
            {
                return;
            }

            if (_bricks != null && (_bricks.IsModified || _traceValidChanged))
            {
                _bricks.Flush();
                _bricks.WriteVolumeInfo();
            }

            if (_bricks != null && _bricks.IsModified)
            {
                VolumeHeader header = ReadHeader();
                if (CreateTimeSliceSubVolume && (_file.IsNew || _timeSlices != null))
                {
                    _timeSlices = new BrickIOScale(_file, header, TimeSliceInfoOffset);
                    _timeSlices.OnGenerateProgress = OnGenerateSubVolumeProgress;
                    _timeSlices.GenerateTimeSliceSubVolume(_bricks);
                }

                if (CreateLevelOfDetail)
                {
                    GenerateLevelsOfDetail(header);
                }
            }

            _file.Close();
            _file = null;
        }

        /// <summary>
        /// Each level is sub-sampled from the one below it and appended to the file.
        /// </summary>
        private void GenerateLevelsOfDetail(VolumeHeader header)
        {
            BrickIO source = _bricks;
            int levels = Math.Min(_bricks.GetNumberLod(), MaxLevelOfDetail);
            for (int lod = 1; lod <= levels; lod++)
            {
                var level = new BrickIOLod(_file, header, 0, lod);
                level.GenerateLod(source);
                WriteOffset(LevelOfDetailInfoOffset + (lod - 1) * sizeof(long), level._offset);
                _levels[lod - 1] = level;
                source = level;
            }
        }

        private long ReadOffset(long position)
        {
            byte[] buffer = new byte[sizeof(long)];
            _file.Read(position, SeekOrigin.Begin, buffer, 0, buffer.Length);
            return BitConverter.ToInt64(buffer, 0);
        }

        private void WriteOffset(long position, long offset)
        {
            _file.Write(position, SeekOrigin.Begin, BitConverter.GetBytes(offset), 0, sizeof(long));
        }
    }
}
