/*
 * TileHeader is the 16-byte record that locates one tile: the block id of its data, its value
 * range, and its row and column in the tile grid. Records are read from and written to a view
 * accessor at fixed offsets. Attach gives a header a block of storage sized for one tile of the
 * survey, and Tile uses the header's BlockId to map that block.
 */
using System.IO.MemoryMappedFiles;

namespace Callemex.Entities.Files
{
    internal class TileHeader
    {
        /// <summary>
        /// BlockId, MinValue and MaxValue take 4 bytes each and the two indices take 2 bytes each,
        /// which adds up to 16.
        /// </summary>
        internal static readonly int TileHeaderLength = 16;

        internal TileHeader(TileHeaderManager tileHeaderManager)
        {
            this.TileHeaderManager = tileHeaderManager;
            this.BlockId = -1;
            this.MinValue = float.MaxValue;
            this.MaxValue = float.MinValue;
        }

        /// <summary>
        /// The two indices are tile-grid coordinates, a row and a column, not survey line or trace
        /// numbers.
        /// </summary>
        internal TileHeader(TileHeaderManager tileHeaderManager, int blockId, float min, float max, ushort tileLineIndex, ushort tileTraceIndex)
        {
            this.TileHeaderManager = tileHeaderManager;
            this.BlockId = blockId;
            this.MinValue = min;
            this.MaxValue = max;
            this.TileLineIndex = tileLineIndex;
            this.TileTraceIndex = tileTraceIndex;
        }

        internal TileHeaderManager TileHeaderManager { get; set; }
        internal bool IsDirty { get; set; }

        internal int BlockId { get; set; }
        internal float MinValue { get; set; }
        internal float MaxValue { get; set; }
        internal ushort TileLineIndex { get; set; }
        internal ushort TileTraceIndex { get; set; }

        internal void ReadTileHeader(MemoryMappedViewAccessor viewAccessor)
        {
            long offset = 0;
            BlockId = viewAccessor.ReadInt32(offset);
            offset += 4;
            MinValue = viewAccessor.ReadSingle(offset);
            offset += 4;
            MaxValue = viewAccessor.ReadSingle(offset);
            offset += 4;
            // The indices are stored as 16-bit values and cast back to ushort. This keeps them
            // non-negative, so range checks only need an upper bound.
            TileLineIndex = (ushort)viewAccessor.ReadInt16(offset);
            offset += 2;
            TileTraceIndex = (ushort)viewAccessor.ReadInt16(offset);
        }

        internal void WriteTileHeader(MemoryMappedViewAccessor viewAccessor)
        {
            long offset = 0;
            viewAccessor.Write(offset, BlockId);
            offset += 4;
            viewAccessor.Write(offset, MinValue);
            offset += 4;
            viewAccessor.Write(offset, MaxValue);
            offset += 4;
            viewAccessor.Write(offset, TileLineIndex);
            offset += 2;
            viewAccessor.Write(offset, TileTraceIndex);
        }

        /// <summary>
        /// The temporary Tile is created only to compute the block size from the survey header's
        /// tile dimensions. It never locks, so disposing it releases nothing. If AllocateBlock
        /// returns -1, BlockId stays -1 and the header stays unattached.
        /// </summary>
        internal bool Attach(BlockManager blockManager)
        {
            using (var tile = new Tile(this))
            {
                this.BlockId = blockManager.AllocateBlock((uint)tile.GetSize());
                if (this.BlockId == -1)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
