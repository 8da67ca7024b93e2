/*
 * Pairs one tube with the x and y offset at which it is drawn. The constructor stores the three
 * values unchanged, and each stays settable afterward.
 */
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data
{
    public class TubePositioningOffset : ITubePostioningOffset
    {
        public TubePositioningOffset(ITube tube, double offsetX, double offsetY)
        {
            Tube = tube;
            OffsetX = offsetX;
            OffsetY = offsetY;
        }
        #region Public properties
        public ITube Tube { get; set; }
        public double OffsetX { get; set; }
        public double OffsetY { get; set; }
        #endregion
    }
}
