/*
 * Plain mutable record of one logging section. The constructor sets only Index, StartIdx and
 * CalculateDeltaT. The counts, the other indices and the heights stay at zero until callers assign
 * them.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    /// <summary>
    /// Data structure which represents a logging section
    /// </summary>
    public class LoggingSection
    {
        public int Index;
        public int StartIdx;
        public int EndIdx;
        public int PointCount;
        public int ValidPointCount;
        public int FirstValidIdx;
        public int LastValidIdx;
        public double Height_m;
        public double ValidHeight_m;
        public bool CalculateDeltaT;

        public LoggingSection(
            int sectionIndex,
            int aStartIdx,
            bool calcDeltaT)
        {
            Index = sectionIndex;
            StartIdx = aStartIdx;
            CalculateDeltaT = calcDeltaT;
        }
    }
}
