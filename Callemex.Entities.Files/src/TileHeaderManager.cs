/*
 * TileHeaderManager is the base for the objects that keep a survey's header and the headers of its
 * tiles. They load these headers from the file, allocate new tiles and commit everything back at a
 * given offset. Two static factories choose between the single-tile 2D manager and the tiled 3D
 * manager. Each manager creates the matching TileManager, which then reads and writes picks. The
 * BlockManager and SurveyHeader held here are shared with every Tile and TileHeader created
 * through the manager.
 */
using System.IO.MemoryMappedFiles;

namespace Callemex.Entities.Files
{
    internal abstract class TileHeaderManager
    {
        internal abstract bool Load(MemoryMappedFile memoryMappedFile, ref long offset);
        internal abstract TileManager CreateTileManager();
        internal abstract int TileRowCount { get; set; }
        internal abstract int TileColumnCount { get; set; }
        internal abstract TileHeader[] TileHeaders { get; set; }

        internal BlockManager BlockManager { get; set; }
        internal SurveyHeader SurveyHeader { get; set; }

        internal abstract TileHeader Allocate(int line, int trace);
        internal abstract int GetSize();
        internal abstract long Commit(MemoryMappedFile memoryMappedFile, long offset);

        internal void WriteSurveyHeader(MemoryMappedFile memoryMappedFile, long offset)
        {
            // The view is exactly SurveyHeaderLength bytes. A following tile header record is
            // written through its own view.
            using (var viewAccessor = memoryMappedFile.CreateViewAccessor(offset, SurveyHeader.SurveyHeaderLength))
            {
                this.SurveyHeader.WriteSurveyHeader(viewAccessor);
            }
        }

        internal static TileHeaderManager CreateTileHeaderManager(SurveyHeader surveyHeader, BlockManager blockManager, ISurveyConverter iSurveyConverter)
        {
            // A 2D commit copies its single tile's block id into the survey header, while the 3D
            // managers leave that field at -1. The stored value therefore selects the layout to
            // rebuild.
            if (surveyHeader.BlockId == -1)
            {
                return new TiledHeaderManager3D(surveyHeader, blockManager, iSurveyConverter);
            }
            else
            {
                return new TileHeaderManager2D(surveyHeader, blockManager);
            }
        }

        internal static TileHeaderManager CreateTileHeaderManager(int surveyId, BlockManager blockManager, ISurveyConverter iSurveyConverter, bool isTiled)
        {
            if (isTiled)
            {
                return new TiledHeaderManager3D(surveyId, blockManager, iSurveyConverter);
            }

            return new TileHeaderManager2D(surveyId, blockManager, iSurveyConverter);
        }
    }
}
