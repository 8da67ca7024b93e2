/*
 * Tile gives access to one tile's picks, which are stored in a block inside the shared
 * memory-mapped file. The first GetPick, SetPick or CalculateRange call runs Lock. Lock finds the
 * block through the BlockManager and maps two regions: a bit vector holding a small state per
 * cell, followed by a float array holding one value per cell. A cell with state 0 has no pick. A
 * nonzero state also sets the pick's priority, so a manual pick cannot be overwritten by an
 * automatic one. Dispose releases both mappings.
 */
using System;
using System.IO.MemoryMappedFiles;

namespace Callemex.Entities.Files
{
    internal class Tile : IDisposable
    {
        private BitVector _bitVector;

        internal Tile(TileHeader tileHeader, BlockManager blockManager)
        {
            this.TileHeader = tileHeader;
            this.BlockManager = blockManager;
        }

        internal Tile(TileHeader tileHeader)
            : this(tileHeader, tileHeader.TileHeaderManager.BlockManager)
        {
        }

        internal MemoryMappedViewAccessor ViewAccessor { get; set; }
        internal TileHeader TileHeader { get; set; }
        internal BlockManager BlockManager { get; set; }

        #region Pick

        #region GetPick

        /// <summary>
        /// A cell reads as NaN when the tile cannot be mapped or when its state is 0. The float
        /// stored in the array for an empty cell is never returned.
        /// </summary>
        internal float GetPick(int lineIndex, int traceIndex)
        {
            float pick = float.NaN;
            if (this.ViewAccessor == null && Lock() == false)
            {
                return pick;
            }
            long offset = GetOffset(lineIndex, traceIndex);

            if (TestBit(offset, this._bitVector) == 0)
            {
                return float.NaN;
            }

            return this.ReadValueFromMemoryMap(offset);
        }

        internal static int TestBit(long offset, BitVector bitVector)
        {
            if (bitVector == null)
            {
                return 0;
            }
            return bitVector.TestBit((ulong)offset);
        }

        internal float ReadValueFromMemoryMap(long offset)
        {
            offset = offset * 4;
            float pick = 0.0f;
            this.ViewAccessor.Read<float>(offset, out pick);
            return pick;
        }

        #endregion GetPick

        #region SetPick

        /// <summary>
        /// The priority check can update the state bits before the value is written. IsDirty is set
        /// so that Commit recalculates this tile's range.
        /// </summary>
        internal bool SetPick(int lineIndex, int traceIndex, float pick, bool isManual)
        {
            if (this.ViewAccessor == null && Lock() == false)
            {
                return false;
            }

            long offset = GetOffset(lineIndex, traceIndex);
            int state = TestBit(offset, this._bitVector);

            if (CanOverridePick(isManual, state, offset, this._bitVector) == false)
            {
                return false;
            }

            this.TileHeader.IsDirty = true;
            return WritePickIntoMemoryMap(pick, offset);
        }

        internal bool WritePickIntoMemoryMap(float pick, long offset)
        {
            offset = offset * 4;
            this.ViewAccessor.Write<float>(offset, ref pick);
            return true;
        }

        /// <summary>
        /// An automatic pick has level 2 and a manual pick has level 3. Example: a cell at 3
        /// refuses an automatic write (3 &gt; 2); a cell at 2 or 0 accepts a manual write and is
        /// raised to 3. When the levels are equal, the write is allowed and the state is left as it
        /// is.
        /// </summary>
        internal static bool CanOverridePick(bool isManual, int state, long offset, BitVector bitVector)
        {
            // We do not overwrite manual picks

            int temp = isManual == false ? 0 : 1;
            temp &= 1;
            int testState = 2 + temp;

            if (state > testState)
            {
                // Can not update, because of pick priority
                return false;
            }

            if (state < testState && bitVector != null)
            {
                bitVector.SetBit((ulong)offset, testState);
            }

            return true;
        }

        #endregion SetPick

        #endregion Pick

        #region Locking

        /// <summary>
        /// Returns false if a view is already open; callers test ViewAccessor for null before
        /// calling. A BlockId of -1 means no block has been allocated for this tile yet, so there
        /// is nothing to map.
        /// </summary>
        internal bool Lock()
        {
            if (this.ViewAccessor != null)
            {
                return false;
            }

            if (this.TileHeader.BlockId == -1)
            {
                return false;
            }

            if (this.BlockManager == null)
            {
                return false;
            }

            long offset = this.BlockManager.GetOffsetFromBlockId(this.TileHeader.BlockId);
            // nPitch is the number of cells in the tile, for example 128×128 = 16384.
            long nPitch = this.TileHeader.TileHeaderManager.SurveyHeader.TileSizeLine * this.TileHeader.TileHeaderManager.SurveyHeader.TileSizeTrace;

            // Get Pointer to bitvector
            this._bitVector = new BitVector(offset, (ulong)nPitch, 2, this.BlockManager.MappedHorizon, this.BlockManager.IsReadOnly);
            // The float data starts right after the bit vector's reserved bytes, so moving past
            // them here keeps both regions in the layout that GetSize sized.
            long nReservedBitVectorSize = this._bitVector.GetPhysicalSizeOfVector();
            offset += nReservedBitVectorSize;

            // Get Pointer to data
            if (this.BlockManager.IsReadOnly)
            {
                // Open the MemoryMappedViewAccessor for reading the shared memory.
                this.ViewAccessor = this.BlockManager.MappedHorizon.CreateViewAccessor(offset, nPitch * 4, MemoryMappedFileAccess.Read);
            }
            else
            {
                // The data view covers exactly nPitch floats.
                this.ViewAccessor = this.BlockManager.MappedHorizon.CreateViewAccessor(offset, nPitch * 4, MemoryMappedFileAccess.ReadWrite);
            }

            return true;
        }

        #endregion Locking

        #region Utilities

        /// <summary>
        /// Gets the offset the given Line Index and Trace Index
        /// </summary>
        /// <param name="lineIndex"></param>
        /// <param name="traceIndex"></param>
        /// <returns></returns>
        internal int GetOffset(int lineIndex, int traceIndex)
        {
            // Cells are stored row-major, one row per line and TileSizeTrace cells per row. The
            // result is a cell index, not a byte offset.
            int offset = (lineIndex * this.TileHeader.TileHeaderManager.SurveyHeader.TileSizeTrace) + traceIndex;
            return offset;
        }

        internal int GetSize()
        {
            int size = GetSize(this.TileHeader.TileHeaderManager.SurveyHeader.TileSizeLine, this.TileHeader.TileHeaderManager.SurveyHeader.TileSizeTrace);
            return size;
        }

        internal static int GetSize(int tileSizeLine, int tileSizeTrace)
        {
            // Two bits per cell for the states, plus one byte for the rounding of /8, plus four
            // bytes per float. For 128×128 this is 4096 + 1 + 65536 = 69633 bytes.
            int totalSize = tileSizeLine * tileSizeTrace * 2 / 8 + 1 + tileSizeLine * tileSizeTrace * 4;
            return totalSize;
        }

        #endregion Utilities

        #region Calculate Range

        /// <summary>
        /// Only cells with a nonzero state count toward the range. If the tile has no picks, the
        /// sentinels stay in place, so MinValue &gt; MaxValue marks the tile as empty.
        /// </summary>
        internal void CalculateRange()
        {
            if (this.ViewAccessor == null && Lock() == false)
            {
                return;
            }

            float min = float.MaxValue;
            float max = float.MinValue;

            int memoryMapOffset = 0;
            int traceCount = this.TileHeader.TileHeaderManager.SurveyHeader.TileSizeLine *
                                    this.TileHeader.TileHeaderManager.SurveyHeader.TileSizeTrace;
            for (int index = 0; index < traceCount; ++index)
            {
                // The bit index and the float index are the same cell index, so memoryMapOffset is
                // always index × 4.
                if (this._bitVector.TestBit((ulong)index) != 0)
                {
                    float pick = this.ViewAccessor.ReadSingle(memoryMapOffset);
                    if (min > pick)
                    {
                        min = pick;
                    }
                    if (max < pick)
                    {
                        max = pick;
                    }
                }
                memoryMapOffset += 4;
            }

            this.TileHeader.MinValue = min;
            this.TileHeader.MaxValue = max;
            // The range is now current, so Commit will not recalculate this tile again until the
            // next SetPick.
            this.TileHeader.IsDirty = false;
        }

        #endregion Calculate Range

        #region Dispose

        /// <summary>
        /// A tile that was never locked has neither view open, so disposing it does nothing.
        /// </summary>
        public void Dispose()
        {
            if (this.ViewAccessor != null)
            {
                this.ViewAccessor.Dispose();
                this.ViewAccessor = null;
            }
            if (this._bitVector != null)
            {
                this._bitVector.Dispose();
            }
        }
        #endregion Dispose
    }
}
