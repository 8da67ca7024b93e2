/*
 * TileManager3D maps survey line and trace indices onto a row-major grid of 128×128 tiles. The
 * high bits of an index select the tile and the low seven bits select the cell inside it. Tiles
 * are created when the manager is built, from the header manager's TileHeaders array. Grid slots
 * whose header is null stay empty until AddTile fills them. Reads from an empty slot return NaN,
 * and writes to one report NeedsExtension.
 */
using System.Linq;

namespace Callemex.Entities.Files
{
    internal class TileManager3D : TileManager
    {
        internal static readonly int ciGranShift = 7;
        /// <summary>
        /// Tile edge is 1 &lt;&lt; 7 = 128 cells, and ciGranMod = 127 masks the offset inside a
        /// tile.
        /// </summary>
        internal static readonly int ciGran = 1 << ciGranShift;
        internal static readonly int ciGranMod = ciGran - 1;
        internal static readonly int ciQueueSize = 256;

        internal TileManager3D(TileHeaderManager tileHeaderManager)
            : base(tileHeaderManager)
        {
            InitializeTiles();
        }

        internal int TileRowCount { get; set; }
        internal int TileColumnCount { get; set; }
        internal Tile[] Tiles { get; set; }

        #region Initialize

        public override void Dispose()
        {
            foreach (var tile in Tiles.Where(tile => tile != null))
            {
                tile.Dispose();
            }
        }

        internal void InitializeTiles()
        {
            TileRowCount = this.TileHeaderManager.TileRowCount;
            TileColumnCount = this.TileHeaderManager.TileColumnCount;

            int totalTiles = this.TileHeaderManager.TileHeaders.Length;
            // The array has the same length and slot order as TileHeaders, so a tile's position in
            // Tiles matches its header's position.
            this.Tiles = new Tile[totalTiles];

            for (int i = 0; i < totalTiles; ++i)
            {
                if (this.TileHeaderManager.TileHeaders[i] != null)
                {
                    this.Tiles[i] = new Tile(this.TileHeaderManager.TileHeaders[i], this.TileHeaderManager.BlockManager);
                }
            }
        }

        #endregion Initialize

        #region GetPick

        internal override float GetPick(int lineIndex, int traceIndex)
        {
            if (LocationCheck(lineIndex, traceIndex) == false)
            {
                return float.NaN;
            }
            return GetPick(this.Tiles, TileColumnCount, lineIndex, traceIndex);
        }

        internal static float GetPick(Tile[] tiles, int numberOfTraces, int lineIndex, int traceIndex)
        {
            var tile = GetTile(tiles, numberOfTraces, lineIndex, traceIndex);
            if (tile == null)
            {
                return float.NaN;
            }

            int tileLineOffset = lineIndex & ciGranMod;
            int tileTraceOffset = traceIndex & ciGranMod;

            return tile.GetPick(tileLineOffset, tileTraceOffset);
        }

        #endregion GetPick

        #region SetPick

        internal override SetPickStatus SetPick(int lineIndex, int traceIndex, float pick, bool isManual)
        {
            if (LocationCheck(lineIndex, traceIndex) == false)
            {
                return SetPickStatus.Fail;
            }

            return SetPick(this.Tiles, TileColumnCount, lineIndex, traceIndex, pick, isManual);
        }

        internal static SetPickStatus SetPick(Tile[] tiles, int numberOfTraces, int lineIndex,
                                              int traceIndex, float pick, bool isManual)
        {
            var tile = GetTile(tiles, numberOfTraces, lineIndex, traceIndex);
            if (tile == null)
            {
                // A null slot means no tile has been allocated for this area yet. The header
                // manager's Allocate and this class's AddTile are the shown way to fill it.
                return SetPickStatus.NeedsExtension;
            }

            int tileLineOffset = lineIndex & ciGranMod;
            int tileTraceOffset = traceIndex & ciGranMod;

            return tile.SetPick(tileLineOffset, tileTraceOffset, pick, isManual) == false ? SetPickStatus.Fail : SetPickStatus.Pass;
        }

        #endregion SetPick

        internal override bool AddTile(TileHeader tileHeader)
        {
            if (tileHeader == null || tileHeader.TileHeaderManager != this.TileHeaderManager)
            {
                return false;
            }

            int index = GetIndexIntoTileArray(tileHeader, TileRowCount, TileColumnCount);
            if (index == -1)
            {
                return false;
            }

            this.Tiles[index] = new Tile(tileHeader, tileHeader.TileHeaderManager.BlockManager);
            return true;
        }

        #region Utilities

        /// <summary>
        /// Returns the row-major slot, or -1 when either grid index is past the grid. The indices
        /// are unsigned, so they cannot be negative.
        /// </summary>
        internal static int GetIndexIntoTileArray(TileHeader tileHeader, int tileRowCount, int tileColumnCount)
        {
            int tileLine = tileHeader.TileLineIndex;
            int tileTrace = tileHeader.TileTraceIndex;

            return tileLine >= tileRowCount || tileTrace >= tileColumnCount ? -1 : tileLine * tileColumnCount + tileTrace;
        }

        internal static Tile GetTile(Tile[] tiles, int numberOfTraces, int lineIndex, int traceIndex)
        {
            int tileLine = lineIndex >> ciGranShift;
            int tileTrace = traceIndex >> ciGranShift;
            // numberOfTraces is the tile column count, not the survey trace count. Example: with 2
            // columns, tile row 2 and column 1 give slot 5.
            return tiles[(tileLine * numberOfTraces) + tileTrace];
        }

        #endregion Utilites
    }
}
