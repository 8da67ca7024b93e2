/*
 * Describes a bricked volume and converts it to and from a fixed 512-byte binary block. The
 * description covers brick size, line, trace and sample extents, sample format and layout. The
 * byte-array constructor and ToArray use the same field order: the GUID as text, twelve Int32
 * values, then the description starting at byte 80. The remaining methods count bricks per axis
 * and across level ranges, pairing Lines with X, Traces with Y and Samples with Z. They also list
 * each brick's index span along one axis.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;

namespace Callemex.IO.Brick
{
    [Serializable]
    public class VolumeHeader
    {
        private Guid _fileguid;
        private string _description;
        private int _type; // to serialize Enum, we use int instead.
        private int _orientation;
        /// <summary>
        /// Size of the block ToArray fills; unwritten trailing bytes stay zero.
        /// </summary>
        public const int HeaderSize = 512;
        public const int DescriptionSize = 128;
        /// <summary>
        /// The GUID is written from its "N" string, which has 32 characters, and read back from
        /// that many bytes.
        /// </summary>
        public const int GuidSize = 32;

        public Guid FileGuid { get { return _fileguid; } }

        /// <summary>
        /// Version.
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// XDim of one brick.
        /// </summary>
        public int DimX { get; set; }

        /// <summary>
        /// YDim of one brick.
        /// </summary>
        public int DimY { get; set; }

        /// <summary>
        /// ZDim of one brick.
        /// </summary>
        public int DimZ { get; set; }

        /// <summary>
        /// MinInline - sample number.
        /// </summary>
        public int MinLine { get; set; }

        /// <summary>
        /// Maxline - sample number.
        /// </summary>
        public int MaxLine { get; set; }

        /// <summary>
        /// Min crossline - sample number.
        /// </summary>
        public int MinTrace { get; set; }

        /// <summary>
        /// Max crossline - sample number.
        /// </summary>
        public int MaxTrace { get; set; }

        /// <summary>
        /// Min depth/time - sample number.
        /// </summary>
        public int MinSample { get; set; }

        /// <summary>
        /// Max depth/time - sample number.
        /// </summary>
        public int MaxSample { get; set; }

        /// <summary>
        /// Number of lines in volume.
        /// </summary>
        public int Lines { get { return MaxLine - MinLine + 1; } }

        /// <summary>
        /// Number of crosslines in volume.
        /// </summary>
        public int Traces { get { return MaxTrace - MinTrace + 1; } }

        /// <summary>
        /// Number of samples in volume.
        /// </summary>
        public int Samples { get { return MaxSample - MinSample + 1; } }

        /// <summary>
        /// Data type.
        /// </summary>
        public DataFormat DataType { get { return (DataFormat)_type; } set { _type = (int)value; } }

        /// <summary>
        /// Data orientation type.
        /// </summary>
        internal DataOrientation Orientation { get { return (DataOrientation)_orientation; } set { _orientation = (int)value; } }

        /// <summary>
        /// Description.
        /// </summary>
        internal string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // A null value is ignored and keeps the previous description; longer text is cut
                // to the first 128 characters.
                if (value == null)
                {
                    return;
                }
                if (value.Length > DescriptionSize)
                {
                    _description = value.Substring(0, DescriptionSize);
                    return;
                }
                _description = value;
            }
        }

        public VolumeHeader()
        {
            // Each header built this way gets a fresh GUID.
            _fileguid = Guid.NewGuid();
            Version = 1; // set to 1.
        }

        /// <summary>
        /// Create header with the byte array.
        /// </summary>
        /// <param name="header">Header from production. Size of 512-byte.</param>
        public VolumeHeader(byte[] header)
        {
            using (MemoryStream mem = new MemoryStream(header))
            {
                BinaryReader reader = new BinaryReader(mem);
                // Moves the reader past the GUID bytes. The read lands in the same array at the
                // same place, so header keeps its content and is then decoded as text.
                reader.Read(header, 0, GuidSize);
                _fileguid = new Guid(BrickConverter.ToAsciiString(header, 0, GuidSize));
                Version = reader.ReadInt32();
                DimX = reader.ReadInt32();
                DimY = reader.ReadInt32();
                DimZ = reader.ReadInt32();
                MinLine = reader.ReadInt32();
                MaxLine = reader.ReadInt32();
                MinTrace = reader.ReadInt32();
                MaxTrace = reader.ReadInt32();
                MinSample = reader.ReadInt32();
                MaxSample = reader.ReadInt32();
                _type = reader.ReadInt32();
                _orientation = reader.ReadInt32();
                // 32 GUID bytes plus 12 Int32 values of 4 bytes each give 80, where the
                // description starts.
                int offset = 80;
                string description = BrickConverter.ToUnicodeString(header, offset, DescriptionSize);
                // Trailing NUL padding is removed before storing, and the setter then applies the
                // 128-character limit.
                Description = description.Trim(new[] { '\0' });
            }
        }

        public VolumeHeader(VolumeHeader header)
        {
            // A null source leaves every field at its default, and no GUID is generated, unlike in
            // the parameterless constructor.
            if (header == null)
            {
                return;
            }
            // The copy carries the same GUID value as its source.
            _fileguid = new Guid(header.FileGuid.ToString());
            Version = header.Version;
            DimX = header.DimX;
            DimY = header.DimY;
            DimZ = header.DimZ;
            MinLine = header.MinLine;
            MaxLine = header.MaxLine;
            MinTrace = header.MinTrace;
            MaxTrace = header.MaxTrace;
            MinSample = header.MinSample;
            MaxSample = header.MaxSample;
            _type = header._type;
            _orientation = header._orientation;
            Description = header.Description;
        }

        internal byte[] ToArray()
        {
            byte[] arrayvh = new byte[HeaderSize];
            // The writable stream is fixed to the 512-byte array, so output cannot grow past
            // HeaderSize and unwritten bytes stay zero.
            using (MemoryStream mem = new MemoryStream(arrayvh, true))
            {
                BinaryWriter writer = new BinaryWriter(mem);
                writer.Write(BrickConverter.ToByteArray(FileGuid.ToString("N")));
                writer.Write(Version);
                writer.Write(DimX);
                writer.Write(DimY);
                writer.Write(DimZ);
                writer.Write(MinLine);
                writer.Write(MaxLine);
                writer.Write(MinTrace);
                writer.Write(MaxTrace);
                writer.Write(MinSample);
                writer.Write(MaxSample);
                writer.Write(_type);
                writer.Write(_orientation);
                if (Description != null)
                {
                    writer.Write(BrickConverter.UnicodeToByteArray(Description));
                }
                writer.Flush();
            }

            return arrayvh;
        }

        /// <summary>
        /// Get number of bricks along one direction with the specified level of detail.
        /// </summary>
        /// <param name="totalLength"></param>
        /// <param name="brickDimSize"></param>
        /// <param name="levelOfDetail"></param>
        /// <returns></returns>
        internal static int GetNumBricksInOneDim(int totalLength, int brickDimSize, int levelOfDetail = 0)
        {
            // This is ceiling division by one brick's footprint at that level, DimSize times
            // 2^lod. With total 100 and dim 32, lod 0 gives 3 rem 4, so 4 bricks; lod 1 has 64 per
            // brick and gives 1 rem 36, so 2 bricks.
            int lodRatio = 1 << levelOfDetail;
            return (totalLength / (brickDimSize * lodRatio)) + ((totalLength % (brickDimSize * lodRatio)) > 0 ? 1 : 0);
        }

        internal int NumBricksInDimX(int levelOfDetail)
        {
            return GetNumBricksInOneDim(Lines, DimX, levelOfDetail);
        }

        internal int NumBricksInDimY(int levelOfDetail)
        {
            return GetNumBricksInOneDim(Traces, DimY, levelOfDetail);
        }

        internal int NumBricksInDimZ(int levelOfDetail)
        {
            return GetNumBricksInOneDim(Samples, DimZ, levelOfDetail);
        }

        internal int GetNumIndexes(int levelOfDetail)
        {
            // Counts brick columns over X and Y only, ignoring Z.
            return NumBricksInDimX(levelOfDetail) * NumBricksInDimY(levelOfDetail);
        }

        internal int GetBrickSize()
        {
            // Gives the bytes in one full brick: DimX·DimY·DimZ samples times the sample size.
            return DimX * DimY * DimZ * BrickConverter.GetSize(DataType);
        }

        internal int GetNumBricks(int levelOfDetail)
        {
            return NumBricksInDimX(levelOfDetail) * NumBricksInDimY(levelOfDetail) * NumBricksInDimZ(levelOfDetail);
        }

        internal int GetNumBricks(int fromLevel, int toLevel)
        {
            int ans = 0;
            // The level range is inclusive; a fromLevel above toLevel gives 0.
            for (int i = fromLevel; i <= toLevel; i++)
            {
                ans += GetNumBricks(i);
            }
            return ans;
        }
        
        internal Collection<Pair<int, int>> IndexPairX()
        {
            Collection<Pair<int, int>> perm = new Collection<Pair<int, int>>();
            int n = NumBricksInDimX(0);
            for (int i = 0; i < n; i++)
            {
                int ub = (i + 1) * DimX - 1;
                Pair<int, int> p = new Pair<int, int>(i * DimX, ub);
                perm.Add(p);
            }

            return perm;
        }

        internal Collection<Pair<int, int>> IndexPairY()
        {
            Collection<Pair<int, int>> perm = new Collection<Pair<int, int>>();
            int n = NumBricksInDimY(0);
            for (int i = 0; i < n; i++)
            {
                // Same spans as IndexPairX, built for traces with DimY.
                int ub = (i + 1) * DimY - 1;
                Pair<int, int> p = new Pair<int, int>(i * DimY, ub);
                perm.Add(p);
            }

            return perm;
        }

        internal Collection<Pair<int, int>> IndexPairZ()
        {
            Collection<Pair<int, int>> perm = new Collection<Pair<int, int>>();
            int n = NumBricksInDimZ(0);
            for (int i = 0; i < n; i++)
            {
                int ub = (i + 1) * DimZ - 1;
                Pair<int, int> p = new Pair<int, int>(i * DimZ, ub);
                perm.Add(p);
            }

            return perm;
        }
    }
}
