/*
 * Holds the values one calculation reads. DepthOfInvestigationInches and ResistivityOhmM are
 * paired by index, each sized to the depth count.
 */
namespace FENVITEC.IP.Modules.RadialResistivityMap
{
    public class RadialResistivityMapInputs
    {
        public int DepthOfInvestigationCount;
        public double MudResistivityOhmM;
        public double MudResistivityTemperatureF;
        public double TemperatureF;
        public double BitSizeInches;
        public double CaliperInches;
        /// <summary>
        /// Must strictly increase and exceed the inner radius, or the calculator leaves all outputs
        /// NaN.
        /// </summary>
        public double[] DepthOfInvestigationInches;
        public double[] ResistivityOhmM;

        /// <summary>
        /// Both arrays start zeroed and must be filled before calling Calculate.
        /// </summary>
        public RadialResistivityMapInputs(int depthOfInvestigationCount)
        {
            DepthOfInvestigationCount = depthOfInvestigationCount;
            DepthOfInvestigationInches = new double[depthOfInvestigationCount];
            ResistivityOhmM = new double[depthOfInvestigationCount];
        }
    }
}
