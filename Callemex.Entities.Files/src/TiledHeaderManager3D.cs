/*
 * TiledHeaderManager3D keeps a survey header together with a row-major array holding one
 * TileHeader slot per 128×128 tile. The grid size is derived from the survey's line and trace
 * counts. Load reads the packed tile header records that follow the survey header and places each
 * one by its stored grid indices. Allocate creates and attaches a header for an empty slot. Commit
 * recalculates the tile count and value range, writes the survey header, and then writes the
 * non-null tile headers back to back. GetSize reports the same byte count that Commit writes.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.Linq;

namespace Callemex.Entities.Files
{
    internal sealed class TiledHeaderManager3D : TileHeaderManager
    {
        internal TiledHeaderManager3D(SurveyHeader surveyHeader, BlockManager blockManager, ISurveyConverter iSurveyConverter)
        {
            this.SurveyHeader = surveyHeader;
            // Tile size is forced to 128, whatever value was read from the file.
            this.SurveyHeader.TileSizeLine = TileManager3D.ciGran;
            this.SurveyHeader.TileSizeTrace = TileManager3D.ciGran;
            this.BlockManager = blockManager;
            // The counts are refreshed before the grid is sized, so the grid follows the
            // converter's dimensions rather than the stored ones.
            UpdateSurveyInfoFromDatabase(iSurveyConverter);
            // The grid size is a ceiling division by 128. Example: 144 lines give (144 + 127) >> 7
            // = 2 rows, and 152 traces give 2 columns, so there are 4 slots.
            TileRowCount = (this.SurveyHeader.LineCount + TileManager3D.ciGranMod) >> TileManager3D.ciGranShift;
            TileColumnCount = (this.SurveyHeader.TraceCount + TileManager3D.ciGranMod) >> TileManager3D.ciGranShift;

            TileHeaders = new TileHeader[TileRowCount * TileColumnCount];
        }

        internal void UpdateSurveyInfoFromDatabase(ISurveyConverter iSurveyConverter)
        {
            if (iSurveyConverter == null)
            {
                return;
            }

            int linCount = iSurveyConverter.GetLineCount(this.SurveyHeader.SurveyId);
            int traceCount = iSurveyConverter.GetTraceCount(this.SurveyHeader.SurveyId);
            
            // The stored header is changed only when a count differs, and it is left as it is when
            // no converter is given.
            if (linCount != this.SurveyHeader.LineCount || traceCount != this.SurveyHeader.TraceCount)
            {
                this.SurveyHeader.LineCount = linCount;
                this.SurveyHeader.TraceCount = traceCount;
            }
        }

        internal TiledHeaderManager3D(int surveyId, BlockManager blockManager, ISurveyConverter iSurveyConverter)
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
            // With the default 144×152 survey this produces a 2×2 grid with every slot empty.
            TileRowCount = (this.SurveyHeader.LineCount + TileManager3D.ciGranMod) >> TileManager3D.ciGranShift;
            TileColumnCount = (this.SurveyHeader.TraceCount + TileManager3D.ciGranMod) >> TileManager3D.ciGranShift;

            TileHeaders = new TileHeader[TileRowCount * TileColumnCount];
        }

        internal override int TileRowCount { get; set; }
        internal override int TileColumnCount { get; set; }
        internal override TileHeader[] TileHeaders { get; set; }

        #region Load

        /// <summary>
        /// Reads SurveyHeader.TileCount records starting at offset, each 20 bytes apart, and leaves
        /// offset after the last one. A record whose indices fall outside the grid is skipped and
        /// not counted. Two records with the same indices leave the later one in the slot, and both
        /// are counted.
        /// </summary>
        internal override bool Load(MemoryMappedFile memoryMappedFile, ref long offset)
        {
            int tileHeaderCount = 0;
            for (int index = 0; index < this.SurveyHeader.TileCount; ++index)
            {
                TileHeader tileHeader = ReadTileHeader(memoryMappedFile, offset);
                offset += TileHeader.TileHeaderLength + 4;

                if (IsValueWithinRange(tileHeader.TileLineIndex, 0, TileRowCount) &&
                    IsValueWithinRange(tileHeader.TileTraceIndex, 0, TileColumnCount))
                {
                    TileHeaders[tileHeader.TileLineIndex * TileColumnCount + tileHeader.TileTraceIndex] = tileHeader;
                    ++tileHeaderCount;
                }
            }

            // TileCount is corrected to the number of records kept, so a later Commit starts from
            // the headers actually loaded.
            if (this.SurveyHeader.TileCount != tileHeaderCount)
            {
                this.SurveyHeader.TileCount = tileHeaderCount;
            }

            return true;
        }

        internal static bool IsValueWithinRange(ushort value, int min, int max)
        {
            return value >= min && value < max;
        }

        internal TileHeader ReadTileHeader(MemoryMappedFile memoryMappedFile, long offset)
        {
            TileHeader tileHeader = new TileHeader(this);
            // A 16-byte read-only view is enough, because the 4 trailing bytes of each record are
            // not read.
            using (var viewAccessor = memoryMappedFile.CreateViewAccessor(offset, TileHeader.TileHeaderLength, MemoryMappedFileAccess.Read))
            {
                tileHeader.ReadTileHeader(viewAccessor);
            }

            return tileHeader;
        }

        #endregion Load

        #region CreateTileManager

        internal override TileManager CreateTileManager()
        {
            return new TileManager3D(this);
        }

        #endregion CreateTileManager

        #region Allocate

        /// <summary>
        /// lineIndex and traceIndex are tile-grid coordinates here. If allocation fails, null is
        /// returned and the slot stays empty. On success the block manager is marked dirty, so the
        /// new header and block are saved.
        /// </summary>
        internal override TileHeader Allocate(int lineIndex, int traceIndex)
        {
            TileHeader tileHeader = new TileHeader(this, -1, float.MaxValue, float.MinValue, (ushort)lineIndex, (ushort)traceIndex);

            if (tileHeader.Attach(this.BlockManager) == false)
            {
                return null;
            }

            TileHeaders[(lineIndex * TileColumnCount) + traceIndex] = tileHeader;

            SetHeaderModified();

            return tileHeader;
        }

        #endregion Allocate

        #region GetSize

        internal override int GetSize()
        {
            int size = GetSize(TileHeaders);
            return size;
        }

        /// <summary>
        /// This counts 20 bytes per header, the same stride that Commit and Load step per record.
        /// </summary>
        internal static int GetSize(TileHeader[] tileHeaders)
        {
            // Example: three allocated tiles give 3 × 20 + 68 = 128 bytes.
            int size = 0;
            foreach (var tileHeader in tileHeaders)
            {
                if (tileHeader != null)
                {
                    size += TileHeader.TileHeaderLength + 4;
                }
            }
            size += SurveyHeader.SurveyHeaderLength + 4;
            return size;
        }

        /// <summary>
        /// Dirty tiles are rescanned before their ranges are folded in. The result is merged with
        /// the survey header's existing range, so the stored range can widen and never narrows.
        /// </summary>
        internal void CalculateSurveyHeaderMinMax()
        {
            float min = float.MaxValue;
            float max = float.MinValue;
            for (int i = 0; i < TileHeaders.Length; ++i)
            {
                TileHeader tileHeader = TileHeaders[i];
                if (tileHeader != null)
                {
                    if (tileHeader.IsDirty == true)
                    {
                        using (var tile = new Tile(tileHeader, tileHeader.TileHeaderManager.BlockManager))
                        {
                            tile.CalculateRange();
                        }
                    }
                    min = Math.Min(min, tileHeader.MinValue);
                    max = Math.Max(max, tileHeader.MaxValue);
                }
            }
            this.SurveyHeader.MinValue = Math.Min(min, this.SurveyHeader.MinValue);
            this.SurveyHeader.MaxValue = Math.Max(max, this.SurveyHeader.MaxValue);
        }
        #endregion GetSize

        #region Commit

        internal override long Commit(MemoryMappedFile memoryMappedFile, long offset)
        {
            // TileCount must be set before the survey header is written, because Load reads
            // exactly this many records back.
            this.SurveyHeader.TileCount = TileHeaders.Count(tileHeader => tileHeader != null);

            // Calculate Range
            CalculateSurveyHeaderMinMax();

            WriteSurveyHeader(memoryMappedFile, offset);
            offset += SurveyHeader.SurveyHeaderLength + 4;

            // Null slots are skipped, so the records are packed. Load restores each one to its
            // slot from the indices stored inside it.
            foreach (var tileHeader in TileHeaders)
            {
                offset = WriteTileHeader(memoryMappedFile, offset, tileHeader);
            }

            return offset;
        }

        internal static long WriteTileHeader(MemoryMappedFile memoryMappedFile, long offset, TileHeader tileHeader)
        {
            if (tileHeader == null)
            {
                return offset;
            }

            // The view spans the whole 20-byte record, but only the first 16 bytes are written.
            using (var viewAccessor = memoryMappedFile.CreateViewAccessor(
                        offset, TileHeader.TileHeaderLength + 4, MemoryMappedFileAccess.Write))
            {
                tileHeader.WriteTileHeader(viewAccessor);
            }
            offset += TileHeader.TileHeaderLength + 4;

            return offset;
        }

        #endregion Commit

        /// <summary>
        /// Marks the shared BlockManager dirty after a new tile is allocated.
        /// </summary>
        internal void SetHeaderModified()
        {
            this.BlockManager.IsDirty = true;
        }
    }
}
