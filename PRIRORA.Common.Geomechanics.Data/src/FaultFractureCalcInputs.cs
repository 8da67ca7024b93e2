/*
 * Holds the inputs for one fault or fracture stress calculation: depth, the three principal
 * stresses, pore pressure, Biot factor, the direction of the maximum horizontal stress, strength
 * values and the orientation of the plane. Every value starts as NaN, so a consumer can tell an
 * unset input from a real zero with double.IsNaN. No ranges or units are checked here.
 */
namespace PRIRORA.Common.Geomechanics.Data
{
    public class FaultFractureCalcInputs
    {
        public double FractureFaultTVD { get; set; }
        public double FractureFaultVerticalStress { get; set; }
        public double FractureFaultMinHorzStress { get; set; }
        public double FractureFaultMaxHorzStress { get; set; }
        public double FractureFaultPorePressure { get; set; }
        public double FractureFaultBiotAlphaFactor { get; set; }
        public double FractureFaultMaxHorzStressDirection { get; set; }
        public double FractureFaultFrictionAngle { get; set; }
        public double FractureFaultCohesionFracture { get; set; }
        public double FractureFaultDipAzimuth { get; set; }
        public double FractureFaultDipAngle { get; set; }
        public double FractureFaultDipDepth { get; set; }

        /// <summary>
        /// All twelve properties are set to NaN. A property added without a line here would default
        /// to 0 and would look like a valid input.
        /// </summary>
        public FaultFractureCalcInputs()
        {
            FractureFaultTVD = double.NaN;
            FractureFaultVerticalStress = double.NaN;
            FractureFaultMinHorzStress = double.NaN;
            FractureFaultMaxHorzStress = double.NaN;
            FractureFaultPorePressure = double.NaN;
            FractureFaultBiotAlphaFactor = double.NaN;
            FractureFaultMaxHorzStressDirection = double.NaN;
            FractureFaultFrictionAngle = double.NaN;
            FractureFaultCohesionFracture = double.NaN;
            FractureFaultDipAzimuth = double.NaN;
            FractureFaultDipAngle = double.NaN;
            FractureFaultDipDepth = double.NaN;
        }
    }
}
