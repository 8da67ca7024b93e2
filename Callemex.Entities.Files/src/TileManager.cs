/*
 * TileManager is the base for the classes that read and write picks by survey line and trace
 * index. It holds the header manager that the tiles come from. LocationCheck rejects indices
 * outside the survey before a subclass finds the right tile.
 */
using System;

namespace Callemex.Entities.Files
{
    internal abstract class TileManager : IDisposable
    {
        internal TileManager(TileHeaderManager tileHeaderManager)
        {
            this.TileHeaderManager = tileHeaderManager;
        }

        internal abstract float GetPick(int iLineIndex, int iTraceIndex);
        internal abstract SetPickStatus SetPick(int iLineIndex, int iTraceIndex, float pick, bool isManual);
        internal abstract bool AddTile(TileHeader tileHeader);

        internal TileHeaderManager TileHeaderManager { get; set; }

        internal bool LocationCheck(int lineIndex, int traceIndex)
        {
            return IsValueWithinBounds(lineIndex, 0, TileHeaderManager.SurveyHeader.LineCount) &&
                   IsValueWithinBounds(traceIndex, 0, TileHeaderManager.SurveyHeader.TraceCount);
        }

        internal static bool IsValueWithinBounds(int value, int min, int max)
        {
            bool legal = value >= min && value < max;
            return legal;
        }

        public abstract void Dispose();
    }
}
