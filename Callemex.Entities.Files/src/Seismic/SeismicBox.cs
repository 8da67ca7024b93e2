/*
 * Holds an inclusive integer box given by two corners, (X1,Y1,Z1) and (X2,Y2,Z2), which
 * SeismicDataManager copies into the devkit's box type when it builds a sub-volume request.
 */
using System.Diagnostics.CodeAnalysis;

namespace Callemex.Entities.Files.Seismic
{
    public class SeismicBox
    {
        public SeismicBox(int x1, int y1, int z1, int x2, int y2, int z2)
        {
            X1 = x1;
            Y1 = y1;
            Z1 = z1;

            X2 = x2;
            Y2 = y2;
            Z2 = z2;
        }

        public int X1 { get; set; }

        public int Y1 { get; set; }

        public int Z1 { get; set; }

        public int X2 { get; set; }

        public int Y2 { get; set; }

        public int Z2 { get; set; }
    }
}
