/*
 * Pairs a tube with the X and Y offsets that place it.
 */
namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    public interface ITubePostioningOffset
    {
        ITube Tube { get; set; }
        double OffsetX { get; set; }
        double OffsetY { get; set; }
    }
}
