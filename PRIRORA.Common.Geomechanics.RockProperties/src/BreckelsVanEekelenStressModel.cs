using System;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    /// <summary>
    /// Calculates Breckels Van Eekelen min horizontal stress 
    /// </summary>
    public class BreckelsVanEekelenStressModel
    {
        /// <summary>
        /// At or above this depth the power-law branch is used; deeper than it, the linear branch
        /// is used.
        /// </summary>
        private const Double calculationDepthThresholdFeet = 11500.0;
        
        /// <summary>
        /// Calculates the minimum horizontal stress at depth.
        /// </summary>
        /// <param name="trueVerticalDepthFt">The true vertical depth ft.</param>
        /// <param name="porePressurePsi">The pore pressure psi.</param>
        /// <param name="ppnPsi">The ppn psi.</param>
        /// <returns>The minimum horizontal stress.</returns>
        public static Double CalculateMinHorizontalStressAtDepth(Double trueVerticalDepthFt, Double porePressurePsi, Double ppnPsi)
        {
            // The two branches are not forced to meet, so the result can jump at the threshold.
            var result = (trueVerticalDepthFt <= calculationDepthThresholdFeet)
                           ? GetShallowMinHorizStress(trueVerticalDepthFt, porePressurePsi, ppnPsi)
                           : GetDeepMinHorizStress(trueVerticalDepthFt, porePressurePsi, ppnPsi);

            return result;
        }


        /// <summary>
        /// Gets the shallow minimum horizontal stress.
        /// </summary>
        /// <param name="trueVerticalDepthFt">The true vertical depth ft.</param>
        /// <param name="porePressurePsi">The pore pressure psi.</param>
        /// <param name="ppnPsi">The ppn psi.</param>
        /// <returns>The shallow minimum horizontal stress.</returns>
        static private double GetShallowMinHorizStress(Double trueVerticalDepthFt, Double porePressurePsi, Double ppnPsi)
        {
            // Only the excess of pore pressure over normal pore pressure adds to the stress,
            // weighted by 0.46.
            var result = 0.197 * Math.Pow(trueVerticalDepthFt, 1.145)
                + 0.46 * (porePressurePsi - ppnPsi);
            
            return result;
        }


        /// <summary>
        /// Gets the deep minimum horizontal stress.
        /// </summary>
        /// <param name="trueVerticalDepthFt">The true vertical depth ft.</param>
        /// <param name="porePressurePsi">The pore pressure psi.</param>
        /// <param name="ppnPsi">The ppn psi.</param>
        /// <returns>The deep minimum horizontal stress.</returns>
        static private double GetDeepMinHorizStress(Double trueVerticalDepthFt, Double porePressurePsi, Double ppnPsi)
        {
            // At 11500 ft this term gives 1.167 * 11500 - 4596, about 8825 psi, before the pore
            // pressure term is added.
            var result = 1.167 * trueVerticalDepthFt - 4596.0 + 0.46 * (porePressurePsi - ppnPsi);

            return result;
        }
    }
}
