/*
 * Holds every result of one calculation. Every array entry is preset to NaN, so anything the
 * calculator skips stays NaN. Per-radius arrays have one more entry than the depth count, with
 * index 0 being the inner radius. The map arrays hold one entry per pixel.
 */
namespace FENVITEC.IP.Modules.RadialResistivityMap
{
    public class RadialResistivityMapOutputs
    {
        public int RadiusCount;
        public int MapResolution;

        public double[] RadiusInches;
        public double CorrectedMudResistivityOhmM;
        public double CorrectedMudConductivityMMho;
        public double[] ResistivityOhmM;
        public double[] ConductivityMMho;

        public double[] ResistivityMapOhmM;
        public double[] ConductivityMapMMho;

        public RadialResistivityMapOutputs(int depthOfInvestigationCount, int mapResolution)
        {
            // The extra slot holds the inner radius and the mud values; for example, 3 depths give
            // 4 radii.
            RadiusCount = depthOfInvestigationCount + 1;

            RadiusInches = new double[RadiusCount];
            ResistivityOhmM = new double[RadiusCount];
            ConductivityMMho = new double[RadiusCount];

            for (int i = 0; i < RadiusCount; i++)
            {
                RadiusInches[i] = double.NaN;
                ResistivityOhmM[i] = double.NaN;
                ConductivityMMho[i] = double.NaN;
            }

            MapResolution = mapResolution;
            // A resolution of 0 gives empty maps, and a negative one throws on allocation.
            ResistivityMapOhmM = new double[mapResolution];
            ConductivityMapMMho = new double[mapResolution];
            for (int i = 0; i < mapResolution; i++)
            {
                ResistivityMapOhmM[i] = double.NaN;
                ConductivityMapMMho[i] = double.NaN;
            }
        }
    }
}
