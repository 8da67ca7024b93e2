/*
 * Carries the results of a fault or fracture calculation: fifteen doubles and a flag for critical
 * stress. The constructor sets every double to NaN, so a result the calculation never wrote can be
 * found with double.IsNaN. Results are only stored here, and nothing in this class computes or
 * validates them.
 */
namespace PRIRORA.Common.Geomechanics.Data
{
    public class FaultFractureCalcOutputs
    {
        public double FractureFaultSNP_EFF_Fracture { get; set; }
        public double FractureFaultSNG_EFF_Fracture { get; set; }
        public double FractureFaultSNN_EFF_Fracture { get; set; }
        public double FractureFaultTAUP_Fracture { get; set; }
        public double FractureFaultTAUG_Fracture { get; set; }
        public double FractureFaultTAUN_Fracture { get; set; }
        public double FractureFaultPPCP_Fracture { get; set; }
        public double FractureFaultPPCG_Fracture { get; set; }
        public double FractureFaultPPCN_Fracture { get; set; }
        public double FractureFaultDPCP_Fracture { get; set; }
        public double FractureFaultDPCG_Fracture { get; set; }
        public double FractureFaultDPCN_Fracture { get; set; }
        public double FractureFaultTAUF_Fracture { get; set; }
        /// <summary>
        /// This flag is not set in the constructor, so it starts as false. Unlike the doubles, a
        /// false value cannot be told apart from a result that was never computed.
        /// </summary>
        public bool FractureFaultCriticallyStressed { get; set; }
        public double FractureFaultStressRatio { get; set; }
        public double FractureFaultShearRatio { get; set; }

        /// <summary>
        /// The fifteen doubles are set to NaN here, and the bool is left at its default. A property
        /// added without a line here would start at 0 instead of NaN.
        /// </summary>
        public FaultFractureCalcOutputs()
        {
            FractureFaultSNP_EFF_Fracture = double.NaN;
            FractureFaultSNG_EFF_Fracture = double.NaN;
            FractureFaultSNN_EFF_Fracture = double.NaN;
            FractureFaultTAUP_Fracture = double.NaN;
            FractureFaultTAUG_Fracture = double.NaN;
            FractureFaultTAUN_Fracture = double.NaN;
            FractureFaultPPCP_Fracture = double.NaN;
            FractureFaultPPCG_Fracture = double.NaN;
            FractureFaultPPCN_Fracture = double.NaN;
            FractureFaultDPCP_Fracture = double.NaN;
            FractureFaultDPCG_Fracture = double.NaN;
            FractureFaultDPCN_Fracture = double.NaN;
            FractureFaultTAUF_Fracture = double.NaN;
            FractureFaultStressRatio = double.NaN;
            FractureFaultShearRatio = double.NaN;
        }
    }
}
