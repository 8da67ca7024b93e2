/*
 * Builds a radial profile of resistivity and conductivity, from an inner radius out to the deepest
 * depth of investigation. Calculate allocates the outputs, then GetRadii fills and checks the
 * radii. Only if those radii strictly increase do GetResistivityAndConductivity and GetMap run, in
 * that order, because GetMap reads both the radii and the per-radius resistivities. On failure the
 * returned outputs keep their NaN initial values. The temperature-corrected mud value occupies the
 * innermost radius, and map pixels between neighbouring radii are linearly interpolated.
 */
using System;

namespace FENVITEC.IP.Modules.RadialResistivityMap
{
    public class RadialResistivityCalculator
    {
        /// <summary>
        /// Used only when the caliper is NaN and the bit size is NaN or not positive; halved, it
        /// gives an inner radius of 4.125.
        /// </summary>
        private const double defaultBitSizeInches = 8.25;

        /// <summary>
        /// Number of map pixels spanning radius 0 to the outermost radius; it is also the length of
        /// both map arrays.
        /// </summary>
        protected int MapResolution;

        public RadialResistivityCalculator(int resolution)
        {
            MapResolution = resolution;
        }

        public RadialResistivityMapOutputs Calculate(RadialResistivityMapInputs inputs)
        {
            var outputs = new RadialResistivityMapOutputs(inputs.DepthOfInvestigationCount, MapResolution);

            // Skipping the later steps leaves every per-radius and map value NaN.
            if (!GetRadii(inputs, outputs))
            {
                return outputs;
            }

            GetResistivityAndConductivity(inputs, outputs);
            GetMap(inputs, outputs);

            return outputs;
        }

        protected bool GetRadii(RadialResistivityMapInputs inputs, RadialResistivityMapOutputs outputs)
        {
            double innerRadius;
            // The caliper wins whenever it is not NaN, while the bit size must also be positive.
            // For example, caliper 8.5 gives an inner radius of 4.25.
            if (!double.IsNaN(inputs.CaliperInches))
            {
                innerRadius = inputs.CaliperInches / 2;
            }
            else if (!double.IsNaN(inputs.BitSizeInches) && inputs.BitSizeInches > 0)
            {
                innerRadius = inputs.BitSizeInches / 2;
            }
            else
            {
                innerRadius = defaultBitSizeInches / 2;
            }

            outputs.RadiusInches[0] = innerRadius;
            // Indices shift by one because slot 0 is the inner radius. This requires at least
            // RadiusCount-1 depths in the input array.
            for (var i = 1; i < outputs.RadiusCount; i++)
            {
                outputs.RadiusInches[i] = inputs.DepthOfInvestigationInches[i - 1];
            }

            // Example: radii 4.25, 10, 20, 60 pass; a first depth of 4 would fail because 4.25 >=
            // 4.
            for (var i = 0; i < outputs.RadiusCount - 1; i++)
            {
                if (outputs.RadiusInches[i] >= outputs.RadiusInches[i + 1])
                {
                    return false;
                }
            }

            return true;
        }

        protected void GetResistivityAndConductivity(RadialResistivityMapInputs inputs, RadialResistivityMapOutputs outputs)
        {
            // Rescales the mud resistivity from its measurement temperature to TemperatureF.
            outputs.CorrectedMudResistivityOhmM = GetTemperatureCorrectedResistivityOhmM(
                inputs.MudResistivityOhmM,
                inputs.MudResistivityTemperatureF,
                inputs.TemperatureF);

            outputs.CorrectedMudConductivityMMho = GetConductivityMMho(outputs.CorrectedMudResistivityOhmM);

            // Slot 0 pairs the mud values with the inner radius, matching RadiusInches[0].
            outputs.ResistivityOhmM[0] = outputs.CorrectedMudResistivityOhmM;
            outputs.ConductivityMMho[0] = outputs.CorrectedMudConductivityMMho;
            for (int i = 1; i < outputs.RadiusCount; i++)
            {
                outputs.ResistivityOhmM[i] = inputs.ResistivityOhmM[i - 1];
                outputs.ConductivityMMho[i] = GetConductivityMMho(outputs.ResistivityOhmM[i]);
            }
        }

        /// <summary>
        /// Zero resistivity yields NaN instead of infinity; otherwise 1000/R, so R = 2 gives 500.
        /// </summary>
        private double GetConductivityMMho(double resistivityOhmM)
        {
            if (resistivityOhmM == 0)
            {
                return double.NaN;
            }

            return 1000 / resistivityOhmM;
        }

        protected void GetMap(RadialResistivityMapInputs inputs, RadialResistivityMapOutputs outputs)
        {
            var radiusPixelNumbers = new int[outputs.RadiusCount];
            var pixelDistances = new int[outputs.RadiusCount - 1];
            var residuals = new double[outputs.RadiusCount - 1];

            for (var i = 0; i < outputs.RadiusCount; i++)
            {
                // Scales each radius so the outermost one lands on pixel MapResolution. With
                // resolution 100 and radii 4.25, 10, 20, 60, this gives pixels 7, 17, 33, 100.
                radiusPixelNumbers[i] = Convert.ToInt32(Math.Round(
                    outputs.RadiusInches[i] * MapResolution / outputs.RadiusInches[outputs.RadiusCount - 1],
                    MidpointRounding.AwayFromZero));
            }

            for (var i = 0; i < outputs.RadiusCount - 1; i++)
            {
                pixelDistances[i] = radiusPixelNumbers[i + 1] - radiusPixelNumbers[i];
                // Two radii that round to the same pixel get distance 0. Their NaN residual is
                // never read, because the fill loop for that segment runs zero times.
                if (pixelDistances[i] > 0)
                {
                    // Resistivity change per pixel, e.g. from 2 to 12 over 10 pixels gives 1 per
                    // pixel.
                    residuals[i] = (outputs.ResistivityOhmM[i + 1] - outputs.ResistivityOhmM[i]) / pixelDistances[i];
                }
                else
                {
                    residuals[i] = double.NaN;
                }
            }

            // Pixels inside the inner radius take the flat corrected mud values.
            for (int i = 0; i < radiusPixelNumbers[0]; i++)
            {
                outputs.ResistivityMapOhmM[i] = outputs.CorrectedMudResistivityOhmM;
                outputs.ConductivityMapMMho[i] = outputs.CorrectedMudConductivityMMho;
            }

            for (var i = 0; i < outputs.RadiusCount - 1; i++)
            {
                // The end is exclusive, so the last segment stops at MapResolution-1 and stays
                // within the array. Each segment starts exactly at ResistivityOhmM[i].
                for (int j = radiusPixelNumbers[i]; j < radiusPixelNumbers[i + 1]; j++)
                {
                    outputs.ResistivityMapOhmM[j] = outputs.ResistivityOhmM[i] + ((j - radiusPixelNumbers[i]) * residuals[i]);
                    outputs.ConductivityMapMMho[j] = GetConductivityMMho(outputs.ResistivityMapOhmM[j]);
                }
            }
        }

        protected double GetTemperatureCorrectedResistivityOhmM(
            double resistivityOhmM,
            double measurementTempF,
            double targetTemperatureF)
        {
            // Handle divide by 0
            if (targetTemperatureF == -6.77)
            {
                return double.NaN;
            }

            // Example: 1 ohm-m at 75 F corrected to 150 F gives 1 × 81.77 / 156.77 ≈ 0.52.
            return (resistivityOhmM * (measurementTempF + 6.77)) / (targetTemperatureF + 6.77);
        }
    }
}
