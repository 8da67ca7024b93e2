/*
 * Holds the nine stress components in the borehole's own X, Y and Z axes after rotation out of
 * cylindrical coordinates.
 */
namespace PRIRORA.Common.WellboreStability.Data
{
    public class NearWellboreStressTensorOrthogonalCoordinates
    {
        public double sXX { get; set; }

        public double tXY { get; set; }

        public double tXZ { get; set; }

        public double tYX { get; set; }

        public double sYY { get; set; }

        public double tYZ { get; set; }

        public double tZX { get; set; }

        public double tZY { get; set; }

        public double sZZ { get; set; }
    }
}
