/*
 * SurveyHeader is a fixed-size record describing one survey, and it is stored in a memory-mapped
 * file. It holds the line and trace counts, the tile dimensions, the value range, a block id and a
 * tile count. The constructors build it for a new survey, either from defaults or from an
 * ISurveyConverter. ReadSurveyHeader and WriteSurveyHeader move the same eleven fields, in the
 * same order, between the object and the start of a view accessor. The tile header managers create
 * one of these, pass it to every tile they own and write it out on Commit.
 */
using System.IO.MemoryMappedFiles;

namespace Callemex.Entities.Files
{
    internal class SurveyHeader
    {
        /// <summary>
        /// The 64-byte record has room for sixteen 4-byte slots and only eleven are written, so
        /// five are left over, which matches this value.
        /// </summary>
        internal static readonly int SurveyHeaderSpare = 5;
        internal static readonly int SurveyHeaderLength = 16 * 4;

        /// <summary>
        /// Used by ReadSurveyHeader, whose object initializer overwrites every field. The min/max
        /// sentinels mean "no value seen yet", so any real value narrows them on the first Math.Min
        /// or Math.Max.
        /// </summary>
        internal SurveyHeader()
        {
            this.SurveyId = -1;
            this.MinValue = float.MaxValue;
            this.MaxValue = float.MinValue;
            this.BlockId = -1;
            this.LineOffset = 0;
            this.TraceOffset = 0;
        }

        /// <summary>
        /// Without a converter, a new survey gets default dimensions of 144 lines by 152 traces
        /// with 128×128 tiles. The 3D manager turns that into a 2×2 tile grid.
        /// </summary>
        internal SurveyHeader(int surveyId)
        {
            this.BlockId = -1;
            this.SurveyId = surveyId;
            LineCount = 144;
            TraceCount = 152;
            this.TileSizeLine = 128;
            this.TileSizeTrace = 128;
            this.MinValue = float.MaxValue;
            this.MaxValue = float.MinValue;
            this.LineOffset = 0;
            this.TraceOffset = 0;
        }

        /// <summary>
        /// Chaining to the surveyId constructor means a null converter returns early with those
        /// defaults still in place.
        /// </summary>
        internal SurveyHeader(int surveyId, ISurveyConverter surveyData)
            : this(surveyId)
        {
            if (surveyData == null)
            {
                return;
            }
            this.BlockId = -1;
            this.SurveyId = surveyId;
            this.LineCount = surveyData.GetLineCount(surveyId);
            this.TraceCount = surveyData.GetTraceCount(surveyId);

            // A 3D survey is cut into fixed 128×128 tiles. Any other survey uses one tile as large
            // as the whole survey, so survey indices can be used directly as tile offsets.
            if (surveyData.IsSurvey3D(surveyId))
            {
                this.TileSizeLine = TileManager3D.ciGran;
                this.TileSizeTrace = TileManager3D.ciGran;
            }
            else
            {
                this.TileSizeLine = this.LineCount;
                this.TileSizeTrace = this.TraceCount;
            }
            this.TileCount = 0;
            this.LineOffset = 0;
            this.TraceOffset = 0;
        }


        internal int SurveyId { get; set; }
        internal int LineCount { get; set; }
        internal int TraceCount { get; set; }
        internal float MinValue { get; set; }
        internal float MaxValue { get; set; }
        internal int BlockId { get; set; }
        internal int TileSizeLine { get; set; }
        internal int TileSizeTrace { get; set; }

        internal int TileCount { get; set; }
        internal int LineOffset { get; set; }
        internal int TraceOffset { get; set; }

        #region HeaderRead/Write
        internal static SurveyHeader ReadSurveyHeader(MemoryMappedViewAccessor viewAccessor)
        {
            SurveyHeader surveyHeader;

            // The offset starts at -4 so that each pre-increment yields 0, 4, 8 … 40. Eleven
            // 4-byte fields end at byte 44, inside SurveyHeaderLength.
            long offset = -4;
            surveyHeader = new SurveyHeader
                {
                    SurveyId = viewAccessor.ReadInt32(offset += 4),
                    LineCount = viewAccessor.ReadInt32(offset += 4),
                    TraceCount = viewAccessor.ReadInt32(offset += 4),
                    MinValue = viewAccessor.ReadSingle(offset += 4),
                    MaxValue = viewAccessor.ReadSingle(offset += 4),
                    BlockId = viewAccessor.ReadInt32(offset += 4),
                    TileSizeLine = viewAccessor.ReadInt32(offset += 4),
                    TileSizeTrace = viewAccessor.ReadInt32(offset += 4),

                    TileCount = viewAccessor.ReadInt32(offset += 4),
                    LineOffset = viewAccessor.ReadInt32(offset += 4),
                    TraceOffset = viewAccessor.ReadInt32(offset += 4)
                };

            return surveyHeader;
        }

        /// <summary>
        /// The field order must stay identical to ReadSurveyHeader, because the file carries no
        /// field tags and only the position identifies each value.
        /// </summary>
        internal void WriteSurveyHeader(MemoryMappedViewAccessor viewAccessor)
        {
            long offset = -4;
            viewAccessor.Write(offset += 4, this.SurveyId);
            viewAccessor.Write(offset += 4, this.LineCount);
            viewAccessor.Write(offset += 4, this.TraceCount);
            viewAccessor.Write(offset += 4, this.MinValue);
            viewAccessor.Write(offset += 4, this.MaxValue);
            viewAccessor.Write(offset += 4, this.BlockId);
            viewAccessor.Write(offset += 4, this.TileSizeLine);
            viewAccessor.Write(offset += 4, this.TileSizeTrace);

            viewAccessor.Write(offset += 4, this.TileCount);
            viewAccessor.Write(offset += 4, this.LineOffset);
            viewAccessor.Write(offset += 4, this.TraceOffset);
        }

        #endregion HeaderRead/Write
    }
}
