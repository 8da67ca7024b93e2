namespace PRIRORA.Common.Geomechanics.RockProperties
{
    
    /// <summary>
    /// The calculation outputs for Density Estimation.
    /// </summary>
    public class DensityEstimationOutputs
    {
        /// <summary>
        /// density_estimation_r_h_o_b__gard__power
        /// </summary>
        public double DensityEstimationRHOB_Gard_Power;

        /// <summary>
        /// density_estimation_r_h_o_b__agip__c
        /// </summary>
        public double DensityEstimationRHOB_Agip_C;

        /// <summary>
        /// density_estimation_r_h_o_b__agip__u
        /// </summary>
        public double DensityEstimationRHOB_Agip_U;

        /// <summary>
        /// density_estimation_r_h_o_b__lind
        /// </summary>
        public double DensityEstimationRHOB_Lind;

        /// <summary>
        /// density_estimation_r_h_o_b__alb_illite
        /// </summary>
        public double DensityEstimationRHOB_Alb_Illite;

        /// <summary>
        /// density_estimation_r_h_o_b__alb_smectite
        /// </summary>
        public double DensityEstimationRHOB_Alb_Smectite;

        /// <summary>
        /// density_estimation_vol__smectite__alb
        /// </summary>
        public double DensityEstimationVol_Smectite_Alb;

        /// <summary>
        /// density_estimation_r_h_o_b__alb__si
        /// </summary>
        public double DensityEstimationRHOB_Alb_SI;

        /// <summary>
        /// density_estimation_r_h_o_b__gard__gen
        /// </summary>
        public double DensityEstimationRHOB_Gard_Gen;
    }
}
