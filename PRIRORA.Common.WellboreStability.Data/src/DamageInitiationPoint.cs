/*
 * Records one damage span by type, with start and finish angles (radians) and their indices.
 */
namespace PRIRORA.Common.WellboreStability.Data
{
    public class DamageInitiationPoint
    {
        public DamageInitiationPointType DamageInitiationType;
        public double StartingAngleRad;
        public int StartingIndex;
        public double FinishingAngleRad;
        public int FinishingIndex;
    }
}
