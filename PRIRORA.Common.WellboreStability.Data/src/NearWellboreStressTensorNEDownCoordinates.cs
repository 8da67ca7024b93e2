/*
 * Holds the nine components of a stress tensor in north, east and down axes, written by the
 * orthogonal-to-global transform.
 */
namespace PRIRORA.Common.WellboreStability.Data
{
    public class NearWellboreStressTensorNEDownCoordinates
    {
        public double sNN { get; set; }

        public double tNE { get; set; }

        public double tNZ { get; set; }

        public double tEN { get; set; }

        public double sEE { get; set; }

        public double tEZ { get; set; }

        public double tZN { get; set; }

        public double tZE { get; set; }

        public double sZZ { get; set; }
    }
}
