using System;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    /// <summary>
    /// The calculation suite for Density Estimation.
    /// </summary>
    public class DensityEstimationCalcs
    {
        /// <summary>
        /// Perform the calculations according to the method selections.
        /// </summary>
        /// <param name="inputs">The input data from the user.</param>
        /// <returns>The output data from the calculations.</returns>
        public DensityEstimationOutputs PerformDensityEstimationCalc(DensityEstimationInputs inputs)
        {
            // Every output field starts at 0 and keeps it unless its method is enabled, so a
            // disabled method reads as 0, not NaN.
            var outputs = new DensityEstimationOutputs();

            if (inputs.EnableDensityEstimationRHOB_Gard_Power)
            {
                // A sonic of 0 or NaN gives NaN here rather than a division by zero.
                PerformDensityEstimationRHOB_Gard_PowerCalculation(inputs.DensityEstimationGardnerConstantA, inputs.DensityEstimationGardnerConstantB, inputs.DensityEstimationSonic, outputs);
            }

            if (inputs.EnableDensityEstimationRHOB_Agip_C)
            {
                PerformDensityEstimationRHOB_Agip_CCalculation(inputs.DensityEstimationSonic, outputs);
            }

            if (inputs.EnableDensityEstimationRHOB_Agip_U)
            {
                PerformDensityEstimationRHOB_Agip_UCalculation(inputs.DensityEstimationSonic, outputs);
            }

            if (inputs.EnableDensityEstimationRHOB_Lind)
            {
                PerformDensityEstimationRHOB_LindCalculation(inputs.DensityEstimationSonic, outputs);
            }

            if (inputs.EnableDensityEstimationRHOB_Alb_Illite)
            {
                PerformDensityEstimationRHOB_Alb_IlliteCalculation(inputs.DensityEstimationSonic, outputs);
            }

            if (inputs.EnableDensityEstimationRHOB_Alb_Smectite)
            {
                PerformDensityEstimationRHOB_Alb_SmectiteCalculation(inputs.DensityEstimationSonic, outputs);
            }

            // The smectite fraction must run before the RHOB_Alb_SI blend below, because the blend
            // reads it from the outputs.
            if (inputs.EnableDensityEstimationVol_Smectite_Alb)
            {
                PerformDensityEstimationVol_Smectite_AlbCalculation(inputs.DensityEstimationAlbertySIT_begin, inputs.DensityEstimationAlbertySIT_end, inputs.DensityEstimationTemperature, outputs);
            }

            // This blend reads the smectite fraction, smectite density and illite density from the
            // outputs; any of them left disabled is taken as 0.
            if (inputs.EnableDensityEstimationRHOB_Alb_SI)
            {
                PerformDensityEstimationRHOB_Alb_SICalculation(outputs.DensityEstimationVol_Smectite_Alb, outputs.DensityEstimationRHOB_Alb_Smectite, outputs.DensityEstimationRHOB_Alb_Illite, outputs);
            }

            // No guard is applied here; a sonic of 0 makes the negative power return positive
            // infinity.
            if (inputs.EnableDensityEstimationRHOB_Gard_Gen)
            {
                PerformDensityEstimationRHOB_Gard_GenCalculation(inputs.DensityEstimationSonic, outputs);
            }

            return outputs;
        }

        /// <summary>
        /// Perform the Density Estimation RHOB_Gard_Power calculation.
        /// </summary>
        /// <param name="densityEstimationGardnerConstantA">The Gardner constant A.</param>
        /// <param name="densityEstimationGardnerConstantB">The Gardner constant B.</param>
        /// <param name="densityEstimationSonic">The input sonic value.</param>
        /// <param name="outputs">The model outputs object to put the results in.</param>
        private void PerformDensityEstimationRHOB_Gard_PowerCalculation(double densityEstimationGardnerConstantA, double densityEstimationGardnerConstantB, double densityEstimationSonic, DensityEstimationOutputs outputs)
        {
            outputs.DensityEstimationRHOB_Gard_Power = double.NaN; //default value

            if (!double.IsNaN(densityEstimationSonic)
                && densityEstimationSonic != 0)
            {
                // Converts slowness to velocity; for example a sonic of 100 gives 10000.
                var resistivity = 1000000 / densityEstimationSonic;
                // With the default constants 0.23 and 0.25 and a velocity of 10000, the result is
                // 0.23 * 10 = 2.3.
                outputs.DensityEstimationRHOB_Gard_Power = densityEstimationGardnerConstantA * Math.Pow(resistivity, densityEstimationGardnerConstantB);
            }
        }

        /// <summary>
        /// Perform the Density Estimation RHOB_Agip_C calculation.
        /// </summary>
        /// <param name="densityEstimationSonic">The input sonic value.</param>
        /// <param name="outputs">The model outputs object to put the results in.</param>
        private void PerformDensityEstimationRHOB_Agip_CCalculation(double densityEstimationSonic, DensityEstimationOutputs outputs)
        {
            outputs.DensityEstimationRHOB_Agip_C = double.NaN; //default value

            if (!double.IsNaN(densityEstimationSonic)
                && densityEstimationSonic != 0)
            {
                // This step is linear in sonic; for example a sonic of 89 gives 3.28 - 1 = 2.28.
                outputs.DensityEstimationRHOB_Agip_C = 3.28 - (densityEstimationSonic / 89);
            }
        }

        /// <summary>
        /// Perform the Density Estimation RHOB_Agip_U calculation.
        /// </summary>
        /// <param name="densityEstimationSonic">The input sonic value.</param>
        /// <param name="outputs">The model outputs object to put the results in.</param>
        private void PerformDensityEstimationRHOB_Agip_UCalculation(double densityEstimationSonic, DensityEstimationOutputs outputs)
        {
            outputs.DensityEstimationRHOB_Agip_U = double.NaN; //default value

            if (!double.IsNaN(densityEstimationSonic)
                && densityEstimationSonic != 0)
            {
                // A sonic of 47 returns exactly 2.75, and larger sonic values lower the result.
                outputs.DensityEstimationRHOB_Agip_U = 2.75 - (2.11 * (densityEstimationSonic - 47) / (densityEstimationSonic + 200));
            }
        }

        /// <summary>
        /// Perform the Density Estimation RHOB_Lind calculation.
        /// </summary>
        /// <param name="densityEstimationSonic">The input sonic value.</param>
        /// <param name="outputs">The model outputs object to put the results in.</param>
        private void PerformDensityEstimationRHOB_LindCalculation(double densityEstimationSonic, DensityEstimationOutputs outputs)
        {
            outputs.DensityEstimationRHOB_Lind = double.NaN; //default value

            if (!double.IsNaN(densityEstimationSonic)
                && densityEstimationSonic != 0)
            {
                var resistivity = 1000000 / densityEstimationSonic;
                // Velocities below 3460 give a negative density.
                outputs.DensityEstimationRHOB_Lind = (resistivity - 3460) / (0.308 * resistivity);
            }
        }

        /// <summary>
        /// Perform the Density Estimation RHOB_Alb_Illite calculation.
        /// </summary>
        /// <param name="densityEstimationSonic">The input sonic value.</param>
        /// <param name="outputs">The model outputs object to put the results in.</param>
        private void PerformDensityEstimationRHOB_Alb_IlliteCalculation(double densityEstimationSonic, DensityEstimationOutputs outputs)
        {
            // This step has no NaN or zero guard, so a NaN sonic passes straight through as NaN.
            outputs.DensityEstimationRHOB_Alb_Illite = 3.044 - (0.00505 * densityEstimationSonic);
        }

        /// <summary>
        /// Perform the Density Estimation RHOB_Alb_Smectite calculation.
        /// </summary>
        /// <param name="densityEstimationSonic">The input sonic value.</param>
        /// <param name="outputs">The model outputs object to put the results in.</param>
        private void PerformDensityEstimationRHOB_Alb_SmectiteCalculation(double densityEstimationSonic, DensityEstimationOutputs outputs)
        {
            outputs.DensityEstimationRHOB_Alb_Smectite = 2.918 - (0.00517 * densityEstimationSonic);
        }

        /// <summary>
        /// Perform the Density Estimation Vol_Smectite_Alb calculation.
        /// </summary>
        /// <param name="densityEstimationAlbertySIT_begin">The Albertys smectite to illite temperature begin.</param>
        /// <param name="densityEstimationAlbertySIT_end">The Albertys smectite to illite temperature end.</param>
        /// <param name="densityEstimationTemperature">The input temperature.</param>
        /// <param name="outputs">The model outputs object to put the results in.</param>
        private void PerformDensityEstimationVol_Smectite_AlbCalculation(double densityEstimationAlbertySIT_begin, double densityEstimationAlbertySIT_end, double densityEstimationTemperature, DensityEstimationOutputs outputs)
        {
            // The midpoint of the begin and end temperatures maps to 0.5; with the defaults 160
            // and 220, a temperature of 190 gives 0.5, and 220 gives 0.5 * (1 - tanh 1.5), about
            // 0.047. If begin equals end, the division makes the argument infinite or NaN.
            outputs.DensityEstimationVol_Smectite_Alb = 0.5 * (1 - Math.Tanh(3 * (densityEstimationTemperature - (0.5 * (densityEstimationAlbertySIT_begin + densityEstimationAlbertySIT_end)))
                                          / (densityEstimationAlbertySIT_end - densityEstimationAlbertySIT_begin)));
        }

        /// <summary>
        /// Perform the Density Estimation RHOB_Alb_SI calculation.
        /// </summary>
        /// <param name="densityEstimationVol_Smectite_Alb">The input Alberty smectite.</param>
        /// <param name="densityEstimationRHOB_Alb_Smectite">The input smectite SI.</param>
        /// <param name="densityEstimationRHOB_Alb_Illite">The input illite.</param>
        /// <param name="outputs">The model outputs object to put the results in.</param>
        private void PerformDensityEstimationRHOB_Alb_SICalculation(double densityEstimationVol_Smectite_Alb, double densityEstimationRHOB_Alb_Smectite, double densityEstimationRHOB_Alb_Illite, DensityEstimationOutputs outputs)
        {
            // This is a linear mix weighted by the smectite fraction: a fraction of 1 gives pure
            // smectite density and 0 gives pure illite density.
            outputs.DensityEstimationRHOB_Alb_SI = densityEstimationVol_Smectite_Alb * densityEstimationRHOB_Alb_Smectite + (1 - densityEstimationVol_Smectite_Alb) * densityEstimationRHOB_Alb_Illite;
        }

        /// <summary>
        /// Perform the Density Estimation RHOB_Gard_Gen calculation.
        /// </summary>
        /// <param name="densityEstimationSonic">The input sonic value.</param>
        /// <param name="outputs">The model outputs object to put the results in.</param>
        private void PerformDensityEstimationRHOB_Gard_GenCalculation(double densityEstimationSonic, DensityEstimationOutputs outputs)
        {
            outputs.DensityEstimationRHOB_Gard_Gen = 7.27 * Math.Pow(densityEstimationSonic, -0.25);
        }
    }
}
