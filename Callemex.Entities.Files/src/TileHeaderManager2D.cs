/*
 * TileHeaderManager2D handles a survey that has exactly one tile. The single TileHeader is not
 * stored as its own record; its block id and range are kept inside the survey header. For that
 * reason Load has nothing to read, and Commit first copies the tile's values into the survey
 * header and then writes only that header. Allocate attaches the one tile whatever coordinates are
 * passed in.
 */
using System.IO.MemoryMappedFiles;

namespace Callemex.Entities.Files
{
    internal class TileHeaderManager2D : TileHeaderManager
    {
        internal TileHeaderManager2D(SurveyHeader surveyHeader, BlockManager blockManager)
        {
            this.SurveyHeader = surveyHeader;
            this.SurveyHeader.TileCount = 0;
            this.BlockManager = blockManager;
            // The single tile always sits at grid position 0,0 and takes its block id and range
            // from the stored survey header.
            this.TileHeader = new TileHeader(this, surveyHeader.BlockId, surveyHeader.MinValue, surveyHeader.MaxValue, 0, 0);
        }

        internal TileHeaderManager2D(int surveyId, BlockManager blockManager, ISurveyConverter iSurveyConverter)
        {
            if (iSurveyConverter != null)
            {
                this.SurveyHeader = new SurveyHeader(surveyId, iSurveyConverter);
            }
            else
            {
                this.SurveyHeader = new SurveyHeader(surveyId);
            }

            this.BlockManager = blockManager;
            this.TileHeader = new TileHeader(this, this.SurveyHeader.BlockId, this.SurveyHeader.MinValue, this.SurveyHeader.MaxValue, 0, 0);
        }

        internal TileHeader TileHeader { get; set; }

        /// <summary>
        /// There are no separate tile header records to read, so the offset is not advanced.
        /// </summary>
        internal override bool Load(MemoryMappedFile memoryMappedFile, ref long offset)
        {
            return true;
        }

        internal override TileManager CreateTileManager()
        {
            return new TileManager2D(this);
        }

        internal override int TileRowCount { get; set; }
        internal override int TileColumnCount { get; set; }
        internal override TileHeader[] TileHeaders { get; set; }

        /// <summary>
        /// line and trace are ignored because there is only one tile. Null means the block
        /// allocation failed.
        /// </summary>
        internal override TileHeader Allocate(int line, int trace)
        {
            this.TileHeader.Attach(this.BlockManager);
            return this.TileHeader.BlockId == -1 ? null : this.TileHeader;
        }

        internal override int GetSize()
        {
            // 64 bytes of header plus 4, which is the same stride that Commit advances.
            return SurveyHeader.SurveyHeaderLength + 4;
        }

        internal override long Commit(MemoryMappedFile memoryMappedFile, long offset)
        {
            AssignHeaderValues();
            WriteSurveyHeader(memoryMappedFile, offset);
            offset += SurveyHeader.SurveyHeaderLength + 4;
            return offset;
        }

        /// <summary>
        /// min and max start at their sentinels, so Math.Min and Math.Max just pass on the tile's
        /// own values. A dirty tile is rescanned first, so the range copied here reflects the picks
        /// written since the last commit.
        /// </summary>
        internal void AssignHeaderValues()
        {
            float min = float.MaxValue;
            float max = float.MinValue;
            if (this.TileHeader != null)
            {
                if (this.TileHeader.IsDirty == true)
                {
                    using (var tile = new Tile(this.TileHeader, this.TileHeader.TileHeaderManager.BlockManager))
                    {
                        tile.CalculateRange();
                    }
                }

                this.SurveyHeader.BlockId = this.TileHeader.BlockId;
                this.SurveyHeader.MinValue = System.Math.Min(min, this.TileHeader.MinValue);
                this.SurveyHeader.MaxValue = System.Math.Max(max, this.TileHeader.MaxValue);
            }
        }
    }
}
