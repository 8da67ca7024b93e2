/*
 * TileManager2D passes pick requests to the one Tile that covers the whole survey. Survey indices
 * are used unchanged as offsets inside that tile, after the bounds check.
 */
namespace Callemex.Entities.Files
{
    internal class TileManager2D : TileManager
    {
        internal TileManager2D(TileHeaderManager tileHeaderManager)
            : base(tileHeaderManager)
        {
            InitializeTiles();
        }

        internal Tile Tile { get; set; }

        public override void Dispose()
        {
            if (Tile != null)
            {
                this.Tile.Dispose();
            }
        }

        internal bool InitializeTiles()
        {
            // The cast comes before the null check. Casting a null reference yields null without
            // throwing, so the check still guards the construction.
            var tileHeaderManager = ((TileHeaderManager2D)TileHeaderManager);
            if (this.TileHeaderManager != null)
            {
                this.Tile = new Tile(tileHeaderManager.TileHeader, TileHeaderManager.BlockManager);
                return true;
            }
            return false;
        }

        internal override float GetPick(int lineIndex, int traceIndex)
        {
            if (LocationCheck(lineIndex, traceIndex) == true)
            {
                return this.Tile.GetPick(lineIndex, traceIndex);
            }
            return float.NaN;
        }

        /// <summary>
        /// Fail covers both an out-of-range index and a write refused because of pick priority or a
        /// tile that could not be mapped.
        /// </summary>
        internal override SetPickStatus SetPick(int lineIndex, int traceIndex, float pick, bool isManual)
        {
            if (LocationCheck(lineIndex, traceIndex) == true &&
                this.Tile.SetPick(lineIndex, traceIndex, pick, isManual) == true)
            {
                return SetPickStatus.Pass;
            }

            return SetPickStatus.Fail;
        }

        /// <summary>
        /// Only a header owned by this manager is accepted. The new Tile replaces the current one
        /// without being locked, so it maps its block on first use.
        /// </summary>
        internal override bool AddTile(TileHeader tileHeader)
        {
            if (tileHeader == null || tileHeader.TileHeaderManager != this.TileHeaderManager)
            {
                return false;
            }
            this.Tile = new Tile(tileHeader, tileHeader.TileHeaderManager.BlockManager);
            return true;
        }
    }
}
