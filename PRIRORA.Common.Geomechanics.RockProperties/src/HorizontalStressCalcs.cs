using System.Diagnostics;
using PRIRORA.Common.Geomechanics.Data;
using PRIRORA.Common.Geomechanics.Data.Enums;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    /// <summary>
    /// Each method writes its results into caller-supplied output objects. Public entry points
    /// create fresh outputs per call, so one instance can serve repeated calls.
    /// </summary>
    public class HorizontalStressCalcs
    {
        private readonly FractureGradientModel fractureGradientModelObject;

        /// <summary>
        /// The directory is passed straight to FractureGradientModel, which supplies the Ki and
        /// Poisson depth lookups and the normal overburden and pore pressure gradients.
        /// </summary>
        public HorizontalStressCalcs(string referenceFileDirectory)
        {
            fractureGradientModelObject = new FractureGradientModel(referenceFileDirectory);
        }

        /// <summary>
        /// Every enabled model fills its own output pair. The chosen model only picks which value
        /// is copied into MinHorizontalStressCalcResult. If the chosen model is disabled, the
        /// result is its never-written field, which is 0, not NaN.
        /// </summary>
        public MinHorizontalStressOutputs PerformMinHorizontalStressCalc(MinHorizontalStressInputs inputs)
        {
            MinHorizontalStressOutputs outputs = new MinHorizontalStressOutputs();

            if (inputs.EnableEaton)
            {
                PerformEatonMinHorizStressCalculation(
                    inputs.TrueVerticalDepthFeet,
                    inputs.VerticalStressGradientPsiPerFoot,
                    inputs.PorePressureGradientPsiPerFoot,
                    inputs.PoissonRatio,
                    outputs);
            }

            if (inputs.EnableAnderson)
            {
                PerformAndersonMinHorizStressCalculation(
                    inputs.TrueVerticalDepthFeet,
                    inputs.VerticalStressGradientPsiPerFoot,
                    inputs.PorePressureGradientPsiPerFoot,
                    inputs.PoissonRatio,
                    inputs.BiotFactor,
                    outputs);
            }

            if (inputs.EnableMatthewsKelly)
            {
                PerformMattKellyMinHorizStressCalculation(
                    inputs.TrueVerticalDepthFeet,
                    inputs.VerticalStressGradientPsiPerFoot,
                    inputs.PorePressureGradientPsiPerFoot,
                    inputs.KiAtDepth,
                    outputs);
            }

            if (inputs.EnableBreckelsVanEekelen)
            {
                // Above ground level the Breckels and Van Eekelen result is simply the pore
                // pressure and its gradient, with no depth division.
                if (inputs.BelowGroundLevel)
                {
                    PerformBreckelsVanEekelenMinHorizStressCalculation(
                        inputs.TrueVerticalDepthFeet,
                        inputs.BAndVETvdFeet,
                        inputs.BAndVEPpnModel,
                        inputs.BAndVEPpnGradientPsiPerFt,
                        inputs.BAndVEPpnPressurePsi,
                        inputs.PorePressurePsi,
                        outputs);
                }
                else
                {
                    AboveGroundBreckelsVanEekelenMinHorizStressCalculation(
                        inputs.PorePressurePsi,
                        inputs.PorePressureGradientPsiPerFoot,
                        outputs);
                }
            }

            if (inputs.EnableDaines)
            {
                PerformDainesMinHorizStressCalculation(
                    inputs.TrueVerticalDepthFeet,
                    inputs.VerticalStressGradientPsiPerFoot,
                    inputs.PorePressureGradientPsiPerFoot,
                    inputs.TectonicStressGradientPsiPerFoot,
                    inputs.PoissonRatio,
                    outputs);
            }

            if (inputs.EnableTectonicStrain)
            {
                PerformTectonicStrainMinHorizStressCalculation(
                    inputs.TrueVerticalDepthFeet,
                    inputs.VerticalStressPsi,
                    inputs.PorePressurePsi,
                    inputs.MinHorizTectonicStrain,
                    inputs.MaxHorizTectonicStrain, 
                    inputs.PoissonRatio, 
                    inputs.BiotFactor, 
                    inputs.YoungsModulusPsi, 
                    outputs);
            }

            // An unknown enum value gives NaN and a trace error rather than an exception, so
            // callers must check for NaN.
            switch (inputs.MinHorizStressCalcType)
            {
                case MinimumHorizontalStressType.Eaton:
                    outputs.MinHorizontalStressCalcResult = outputs.EatonMinHorizontalStressValuePsi;
                    break;
                case MinimumHorizontalStressType.Anderson:
                    outputs.MinHorizontalStressCalcResult = outputs.AndersonMinHorizontalStressValuePsi;
                    break;
                case MinimumHorizontalStressType.MattAndKelly:
                    outputs.MinHorizontalStressCalcResult = outputs.MattKellyMinHorizontalStressValuePsi;
                    break;
                case MinimumHorizontalStressType.BreckelsVanEekelen:
                    outputs.MinHorizontalStressCalcResult = outputs.BreckelsMinHorizontalStressValuePsi;
                    break;
                case MinimumHorizontalStressType.Daines:
                    outputs.MinHorizontalStressCalcResult = outputs.DainesMinHorizontalStressValuePsi;
                    break;
                case MinimumHorizontalStressType.TectonicStrain:
                    outputs.MinHorizontalStressCalcResult = outputs.TectonicStrainMinHorizontalStressValuePsi;
                    break;
                default:
                    outputs.MinHorizontalStressCalcResult = double.NaN;
                    var inputsType = inputs.MinHorizStressCalcType.GetType().Name;
                    Trace.TraceError($"Unexpected value for {inputsType}: '{inputs.MinHorizStressCalcType.ToString()}'");
                    break;
            }

            return outputs;
        }

        /// <summary>
        /// Any mix of the three max-stress models can run. The selected one is copied into the
        /// result pair, both psi and psi/ft.
        /// </summary>
        public MaxHorizontalStressOutputs PerformMaxHorizontalStressCalc(MaxHorizontalStressInputs inputs)
        {
            MaxHorizontalStressOutputs outputs = new MaxHorizontalStressOutputs();

            // The two multiplier methods do not reset their outputs to NaN. A zero factor or zero
            // depth leaves those fields at 0.
            if (inputs.EnableMaxHorizontalStressShMin)
            {
                PerformMaxHorizontalStressShMinCalc(
                    inputs.TrueVerticalDepthFeet,
                    inputs.MinHorizontalStress,
                    inputs.MaxHorizontalStressFactorShMin,
                    outputs);
            }

            if (inputs.EnableMaxHorizontalStressSvShMin)
            {
                PerformMaxHorizontalStressSvShMinCalc(
                    inputs.TrueVerticalDepthFeet,
                    inputs.MinHorizontalStress,
                    inputs.VerticalStressPsi,
                    inputs.MaxHorizontalStressFactorSvShMin,
                    outputs);
            }

            if (inputs.EnableMaxHorizontalStressTectonic)
            {
               PerformTectonicStrainMaxHorizStressCalculation(
                    inputs.TrueVerticalDepthFeet,
                    inputs.VerticalStressPsi,
                    inputs.PorePressurePsi,
                    inputs.MinHorizontalTectonicStrain, 
                    inputs.MaxHorizontalTectonicStrain, 
                    inputs.PoissonRatio, 
                    inputs.BiotFactor, 
                    inputs.YoungsModulusPsi, 
                    outputs);
            }

            switch (inputs.MaxHorizontalStressCalcType)
            {
                case MaximumHorizontalStressType.ShminMultiplier:
                    outputs.MaxHorizontalStressCalcResultPsi = outputs.MaxHorizontalStressShMinPsi;
                    outputs.MaxHorizontalStressCalcGradResultPsiPerFoot = outputs.MaxHorizontalStressShMinGradPsiPerFoot;
                    break;
                case MaximumHorizontalStressType.SvShminDifference:
                    outputs.MaxHorizontalStressCalcResultPsi = outputs.MaxHorizontalStressSvShMinPsi;
                    outputs.MaxHorizontalStressCalcGradResultPsiPerFoot = outputs.MaxHorizontalStressSvShMinGradPsiPerFoot;
                    break;
                case MaximumHorizontalStressType.TectonicStrain:
                    outputs.MaxHorizontalStressCalcResultPsi = outputs.MaxHorizontalStressTectonicStrainPsi;
                    outputs.MaxHorizontalStressCalcGradResultPsiPerFoot = outputs.MaxHorizontalStressTectonicStrainGradPsiPerFoot;
                    break;
                default:
                    outputs.MaxHorizontalStressCalcResultPsi = double.NaN;
                    outputs.MaxHorizontalStressCalcGradResultPsiPerFoot = double.NaN;
                    var inputsType = inputs.MaxHorizontalStressCalcType.GetType().Name;
                    Trace.TraceError($"Unexpected value for {inputsType}: '{inputs.MaxHorizontalStressCalcType.ToString()}'");
                    break;
            }

            return outputs;
        }

        /// <summary>
        /// PerformEatonMinHorizStressCalculation performs the Eaton based minimum horizontal stress calculation.
        ///
        /// The Eaton minimum horizontal stress gradient is calculated by:
        /// SHMIN_G=(PRESGRAD-PPNDL_G)*POIS/(1-POIS)+PPNDL_G
        /// where:
        /// PRESGRAD is the vertical stress gradient.
        /// PPNDL_G is the pore pressure gradient.
        /// POIS is Poisson's ratio.
        ///
        /// Eaton, Ben A. Fracture Gradient Prediction and its Application in Oilfield Operations. Journal of
        /// Petroleum Technology 21.10 (1969).1-11
        /// </summary>
        /// <param name="trueVerticalDepthFeet">True vertical depth in feet.</param>
        /// <param name="verticalStressGradientPsiPerFoot">Vertical stress gradient in psi/ft.</param>
        /// <param name="porePressureGradientPsiPerFoot">Pore pressure gradient in psi/ft.</param>
        /// <param name="poissonRatio">Elastic poisson ratio.</param>
        /// <param name="outputs">MinHorizontalStressOutputs object.</param>
        private void PerformEatonMinHorizStressCalculation(
            double trueVerticalDepthFeet,
            double verticalStressGradientPsiPerFoot,
            double porePressureGradientPsiPerFoot,
            double poissonRatio,
            MinHorizontalStressOutputs outputs)
        {
            // NaN is the default outcome at zero depth or Poisson ratio 1, where 1 - ratio would
            // divide by zero.
            outputs.EatonMinHorizontalStressValuePsi = double.NaN;
            outputs.EatonMinHorizontalStressGradientPsiPerFoot = double.NaN;

            if (trueVerticalDepthFeet != 0 && poissonRatio != 1)
            {
                outputs.EatonMinHorizontalStressGradientPsiPerFoot = GetEatonMinHorizontalStressGradient(
                    porePressureGradientPsiPerFoot,
                    verticalStressGradientPsiPerFoot,
                    poissonRatio);

                // The stress comes from the gradient times depth. For example, gradient 0.75
                // psi/ft at 10000 ft gives 7500 psi.
                outputs.EatonMinHorizontalStressValuePsi =
                    outputs.EatonMinHorizontalStressGradientPsiPerFoot * trueVerticalDepthFeet;
            }
        }

        private double GetEatonMinHorizontalStressGradient(
            double porePressureGradientPsiPerFoot,
            double verticalStressGradientPsiPerFoot,
            double poissonRatioAtDepth)
        {
            // With vertical gradient 1.0, pore gradient 0.465 and ratio 0.25, the gradient is
            // 0.535 * 0.25 / 0.75 + 0.465, about 0.643 psi/ft.
            double eatonMinHorizontalStressGradientPsiPerFoot =
                ((verticalStressGradientPsiPerFoot - porePressureGradientPsiPerFoot) * poissonRatioAtDepth /
                 (1.0 - poissonRatioAtDepth)) + porePressureGradientPsiPerFoot;

            return eatonMinHorizontalStressGradientPsiPerFoot;
        }

        /// <summary>
        /// PerformAndersonMinHorizStressCalculation calculates the minimum horizontal stress gradient using the Anderson
        /// approach.
        ///
        /// STRS_G_H = [σ1 – α Biot PRESGRAD] * [POISGF / (1 - POISGF)] + α Biot PRESGRAD
        /// Where PRESGRAD is the Pore Pressure Gradient, POISGF is the Poisson’s ratio, σ1 is the
        /// vertical stress gradient, and α Biot is the Biot constant.
        /// </summary>
        /// <param name="trueVerticalDepthFeet">True vertical depth in feet.</param>
        /// <param name="verticalStressGradientPsiPerFoot">Vertical stress gradient in psi/ft.</param>
        /// <param name="porePressureGradientPsiPerFoot">Pore pressure gradient in psi/ft.</param>
        /// <param name="poissonRatio">Elastic poisson ratio.</param>
        /// <param name="biotFactor">Biot factor.</param>
        /// <param name="outputs">MinHorizontalStressOutputs object.</param>
        private void PerformAndersonMinHorizStressCalculation(
            double trueVerticalDepthFeet,
            double verticalStressGradientPsiPerFoot,
            double porePressureGradientPsiPerFoot,
            double poissonRatio,
            double biotFactor,
            MinHorizontalStressOutputs outputs)
        {
            outputs.AndersonMinHorizontalStressValuePsi = double.NaN;
            outputs.AndersonMinHorizontalStressGradientPsiPerFoot = double.NaN;

            // Unlike Eaton, the ratio-of-1 guard sits in the gradient helper, so a zero depth and
            // a ratio of 1 both give NaN.
            if (trueVerticalDepthFeet != 0)
            {
                outputs.AndersonMinHorizontalStressGradientPsiPerFoot =
                    GetAndersonMinHorizontalStressGradient(
                        porePressureGradientPsiPerFoot,
                        verticalStressGradientPsiPerFoot,
                        poissonRatio,
                        biotFactor);

                outputs.AndersonMinHorizontalStressValuePsi =
                    outputs.AndersonMinHorizontalStressGradientPsiPerFoot * trueVerticalDepthFeet;
            }
        }

        private double GetAndersonMinHorizontalStressGradient(
            double porePressureGradientPsiPerFoot,
            double verticalStressGradientPsiPerFoot,
            double poissonRatioAtDepth,
            double biotFactor)
        {
            double andersonMinHorizontalStressGradientPsiPerFoot;

            if (poissonRatioAtDepth == 1)
            {
                andersonMinHorizontalStressGradientPsiPerFoot = double.NaN;
            }
            else
            {
                // Biot scales only the pore term. With Biot = 1 this is the same as Eaton.
                andersonMinHorizontalStressGradientPsiPerFoot =
                    ((verticalStressGradientPsiPerFoot - biotFactor * porePressureGradientPsiPerFoot) *
                     poissonRatioAtDepth / (1.0 - poissonRatioAtDepth)) + biotFactor * porePressureGradientPsiPerFoot;
            }

            return andersonMinHorizontalStressGradientPsiPerFoot;
        }

        /// <summary>
        /// PerformMattKellyMinHorizStressCalculation performs the Matthews and Kelly minimum horizontal stress
        /// calculation.
        ///
        /// Matthews, W. R., and Kelly, J. (1967). How to predict formation pressure and fracture gradient.
        /// The Oil and Gas Journal, 65(8), 92-106.
        ///
        /// STRS_G_M=PPNDL_G+KIATDL*(PRESGRAD-PPNDL_G)
        /// where:
        /// PRESGRAD is the overburden pressure gradient.
        /// KIATDL is the Matthews and Kelly Stress Ratio at depth.
        /// PPNDL_G is the pore pressure gradient at depth.
        /// STRS_G_M is the minimum horizontal stress equation.
        /// </summary>
        /// <param name="trueVerticalDepthFeet">True vertical depth in feet.</param>
        /// <param name="verticalStressGradientPsiPerFoot">Vertical stress gradient in psi/ft.</param>
        /// <param name="porePressureGradientPsiPerFoot">Pore pressure gradient in psi/ft.</param>
        /// <param name="kiAtDepth">KIAtDepth value.</param>
        /// <param name="outputs">MinHorizontalStressOutputs object.</param>
        private void PerformMattKellyMinHorizStressCalculation(
            double trueVerticalDepthFeet,
            double verticalStressGradientPsiPerFoot,
            double porePressureGradientPsiPerFoot,
            double kiAtDepth,
            MinHorizontalStressOutputs outputs)
        {
            outputs.MattKellyMinHorizontalStressValuePsi = double.NaN;
            outputs.MattKellyMinHorizontalStressGradientPsiPerFoot = double.NaN;

            // A Ki of exactly 0 is treated as not available and leaves NaN, even though the
            // formula would give the pore gradient.
            if (trueVerticalDepthFeet != 0 && kiAtDepth != 0)
            {
                outputs.MattKellyMinHorizontalStressGradientPsiPerFoot =
                    GetMattAndKellyMinHorizontalStressGradient(
                        porePressureGradientPsiPerFoot,
                        verticalStressGradientPsiPerFoot,
                        kiAtDepth);

                outputs.MattKellyMinHorizontalStressValuePsi =
                    outputs.MattKellyMinHorizontalStressGradientPsiPerFoot * trueVerticalDepthFeet;
            }
        }

        private double GetMattAndKellyMinHorizontalStressGradient(
            double porePressureGradientPsiPerFoot,
            double verticalStressGradientPsiPerFoot,
            double kiAtDepth)
        {
            // With vertical gradient 1.0, pore gradient 0.465 and Ki 0.6, the gradient is 0.535 *
            // 0.6 + 0.465 = 0.786 psi/ft.
            double mattKellyMinHorizontalStressGradientPsiPerFoot = ((verticalStressGradientPsiPerFoot -
                                                                      porePressureGradientPsiPerFoot) * kiAtDepth) +
                                                                    porePressureGradientPsiPerFoot;
            return mattKellyMinHorizontalStressGradientPsiPerFoot;
        }

        private void AboveGroundBreckelsVanEekelenMinHorizStressCalculation(
            double inputsPorePressurePsi,
            double inputsPorePressureGradientPsiPerFoot,
            MinHorizontalStressOutputs outputs)
        {
            outputs.BreckelsMinHorizontalStressGradientPsiPerFoot = inputsPorePressureGradientPsiPerFoot;
            outputs.BreckelsMinHorizontalStressValuePsi = inputsPorePressurePsi;
        }

        /// <summary>
        /// PerformBreckelsVanEekelenMinHorizStressCalculation performs the Breckels and Van Eekelen minimum horizontal
        /// stress calculation.
        /// </summary>
        /// <param name="tvdFeetForGradientOutput">True vertical depth in feet.</param>
        /// <param name="tvdFeetForBreckelsEquation">True vertical depth for Breckels formula.</param>
        /// <param name="ppnModel">BreckelsVanEekelenPpnModel.</param>
        /// <param name="bAndVEPpnGradientPsiPerFt">Breckels and Van Eekelen pore pressure gradient in psi/ft.</param>
        /// <param name="bAndVEPpnPressurePsi">Breckels and Van Eekelen pore pressure in psi.</param>
        /// <param name="porePressurePsi">Pore pressure in psi.</param>
        /// <param name="outputs">MinHorizontalStressOutputs object.</param>
        private void PerformBreckelsVanEekelenMinHorizStressCalculation(
            double tvdFeetForGradientOutput,
            double tvdFeetForBreckelsEquation,
            BreckelsVanEekelenPpnModel ppnModel,
            double bAndVEPpnGradientPsiPerFt,
            double bAndVEPpnPressurePsi,
            double porePressurePsi,
            MinHorizontalStressOutputs outputs)
        {
            outputs.BreckelsMinHorizontalStressValuePsi = double.NaN;
            outputs.BreckelsMinHorizontalStressGradientPsiPerFoot = double.NaN;
            double bAndVEPorePressure = double.NaN;

            // Any other model value leaves the reference pore pressure as NaN, and that NaN is
            // passed into the stress model.
            switch (ppnModel)
            {
                case BreckelsVanEekelenPpnModel.PpnGradient:
                    // The reference pore pressure uses the Breckels equation depth, not the output
                    // depth.
                    bAndVEPorePressure = bAndVEPpnGradientPsiPerFt * tvdFeetForBreckelsEquation;
                    break;
                case BreckelsVanEekelenPpnModel.PpnPressure:
                    bAndVEPorePressure = bAndVEPpnPressurePsi;
                    break;
            }

            // Two depths are used here. The stress is evaluated at tvdFeetForBreckelsEquation but
            // divided by tvdFeetForGradientOutput. For example, 6000 psi over 8000 ft gives 0.75
            // psi/ft.
            if (tvdFeetForGradientOutput != 0)
            {
                outputs.BreckelsMinHorizontalStressValuePsi =
                    BreckelsVanEekelenStressModel.CalculateMinHorizontalStressAtDepth(
                        tvdFeetForBreckelsEquation, porePressurePsi, bAndVEPorePressure);

                outputs.BreckelsMinHorizontalStressGradientPsiPerFoot = outputs.BreckelsMinHorizontalStressValuePsi /
                                                                        tvdFeetForGradientOutput;
            }
        }

        /// <summary>
        /// PerformDainesMinHorizStressCalculation performs the Daines minimum horizontal stress calculation.
        ///
        /// Daines, S. R. (1982, January). Prediction of fracture pressures for wildcat wells. In SPE Annual Technical
        /// Conference and Exhibition. Society of Petroleum Engineers.
        ///
        /// Equation from Prediction of Fracture Pressures for Wildcat Wells paper.
        ///
        /// STRS_G_D=TECGRDD_Var+(PRESGRAD-PPNDL_G)*POISGF/(1-POISGF)+PPNDL_G
        /// where:
        /// PRESGRAD is the overburden pressure gradient.
        /// POISGF is the Poisson’s ratio
        /// PPNDL_G is the pore pressure gradient at depth.
        /// STRS_G_D is the minimum horizontal stress equation.
        /// TECGRDD_Var is the tectonic stress gradient.
        /// </summary>
        /// <param name="trueVerticalDepthFeet">True vertical depth in feet.</param>
        /// <param name="verticalStressGradientPsiPerFoot">Vertical stress gradient in psi/ft.</param>
        /// <param name="porePressureGradientPsiPerFoot">Pore pressure gradient in psi/ft.</param>
        /// <param name="tectonicStressGradientPsiPerFoot">Daines tectonic stress gradient.</param>
        /// <param name="poissonRatio">Elastic poisson ratio.</param>
        /// <param name="outputs">MinHorizontalStressOutputs object.</param>
        private void PerformDainesMinHorizStressCalculation(
            double trueVerticalDepthFeet,
            double verticalStressGradientPsiPerFoot,
            double porePressureGradientPsiPerFoot,
            double tectonicStressGradientPsiPerFoot,
            double poissonRatio,
            MinHorizontalStressOutputs outputs)
        {
            outputs.DainesMinHorizontalStressValuePsi = double.NaN;
            outputs.DainesMinHorizontalStressGradientPsiPerFoot = double.NaN;
            double overburdenPorepressureDelta = verticalStressGradientPsiPerFoot - porePressureGradientPsiPerFoot;

            // There is no depth guard. At zero depth the gradient is still set and the stress
            // becomes 0 rather than NaN.
            if (poissonRatio != 1)
            {
                // This is the Eaton gradient plus an additive tectonic gradient. With a tectonic
                // gradient of 0 it equals Eaton.
                outputs.DainesMinHorizontalStressGradientPsiPerFoot = tectonicStressGradientPsiPerFoot +
                                                                      (overburdenPorepressureDelta *
                                                                       poissonRatio /
                                                                       (1 - poissonRatio)) +
                                                                      porePressureGradientPsiPerFoot;

                outputs.DainesMinHorizontalStressValuePsi =
                    outputs.DainesMinHorizontalStressGradientPsiPerFoot * trueVerticalDepthFeet;
            }
        }

        /// <summary>
        /// PerformTectonicStrainMinHorizStressCalculation performs the tectonic strain minimum horizontal stress
        /// calculation.
        ///
        /// The equation is a restatement of Hooke’s Law.
        ///
        /// when Poissons ratio  != 1
        /// S(total)=[POIS/(1-POIS)]*(S1-B*P)+B*P+Y*EX/(1-POIS^2)+Y*POIS*EY/(1-POIS^2)
        /// where:
        ///
        /// S(total) is the total Minimum Horizontal Stress.
        /// POIS is the Poisson Ratio.
        /// S1 is the overburden stress.
        /// P is the Pore Pressure.
        /// B is the Biot factor.
        /// Y is Young’s Modulus.
        /// EX and EY are Minimum and Maximum Horizontal Tectonic Strain, respectively.
        /// </summary>
        /// <param name="trueVerticalDepthFeet">True vertical depth in feet.</param>
        /// <param name="verticalStressPsi">Vertical stress in psi.</param>
        /// <param name="porePressurePsi">Pore pressure in psi.</param>
        /// <param name="minHorizTectonicStrain">Minimum horizontal tectonic strain.</param>
        /// <param name="maxHorizTectonicStrain">Maximum horizontal tectonic strain.</param>
        /// <param name="poissonRatio">Elastic poisson ratio.</param>
        /// <param name="biotFactor">Biot factor.</param>
        /// <param name="youngsModulusPsi">Young's Modulus value in psi.</param>
        /// <param name="outputs">MinHorizontalStressOutputs object.</param>
        private void PerformTectonicStrainMinHorizStressCalculation(
            double trueVerticalDepthFeet,
            double verticalStressPsi,
            double porePressurePsi,
            double minHorizTectonicStrain,
            double maxHorizTectonicStrain,
            double poissonRatio,
            double biotFactor,
            double youngsModulusPsi,
            MinHorizontalStressOutputs outputs)
        {
            outputs.TectonicStrainMinHorizontalStressValuePsi = double.NaN;
            outputs.TectonicStrainMinHorizontalStressGradientPsiPerFoot = double.NaN;

            if (poissonRatio != 1)
            {
                double ratioPoissonToOneMinusPoisson = poissonRatio / (1.0 - poissonRatio);
                // 1 - ν² is the shared denominator of both strain terms. For ν = 0.25 it is
                // 0.9375.
                double poissonDeltaNumerator = 1.0 - (poissonRatio * poissonRatio);
                // The min-stress equation weights the maximum strain by ν and the minimum strain
                // by 1. The max-stress method swaps these weights.
                double refinedMaxHorizTectonicStrain =
                    youngsModulusPsi * poissonRatio * maxHorizTectonicStrain / poissonDeltaNumerator;
                double refinedMinHorizTectonicStrain =
                    youngsModulusPsi * minHorizTectonicStrain / poissonDeltaNumerator;

                // The stress is computed directly in psi and then converted to a gradient. At zero
                // depth the gradient stays NaN while the psi value stands.
                outputs.TectonicStrainMinHorizontalStressValuePsi =
                    ratioPoissonToOneMinusPoisson * (verticalStressPsi - (biotFactor * porePressurePsi)) +
                    (biotFactor * porePressurePsi) +
                    refinedMaxHorizTectonicStrain +
                    refinedMinHorizTectonicStrain;

                PressureToGradient(
                   trueVerticalDepthFeet,
                   outputs.TectonicStrainMinHorizontalStressValuePsi,
                   ref outputs.TectonicStrainMinHorizontalStressGradientPsiPerFoot);
            }
        }

        /// <summary>
        /// Calculates Max Horizontal Stress (ShMin Min Horizontal Stress).
        /// </summary>
        /// <param name="trueVerticalDepthFeet">True vertical depth in feet.</param>
        /// <param name="minHorizontalStressAtIndex">The minimum horizontal stress based on the options or user input.</param>
        /// <param name="maxHorizStressMultFactor">Maximum horizontal multiplier factor.</param>
        /// <param name="outputs">MaxHorizontalStressOutputs object.</param>
        public static void PerformMaxHorizontalStressShMinCalc(
            double trueVerticalDepthFeet,
            double minHorizontalStressAtIndex,
            double maxHorizStressMultFactor,
            MaxHorizontalStressOutputs outputs)
        {
            if (maxHorizStressMultFactor != 0)
            {
                // A factor of 0 skips the update and leaves this output at its prior value.
                outputs.MaxHorizontalStressShMinPsi = minHorizontalStressAtIndex * maxHorizStressMultFactor;
                PressureToGradient(
                    trueVerticalDepthFeet,
                    outputs.MaxHorizontalStressShMinPsi,
                    ref outputs.MaxHorizontalStressShMinGradPsiPerFoot);
            }
        }

        /// <summary>
        /// Calculates Max Horizontal Stress (Difference between the ShMin and SvMin values.)
        /// </summary>
        /// <param name="trueVerticalDepthFeet">True vertical depth in feet.</param>
        /// <param name="minHorizontalStressAtIndex">The minimum horizontal stress based on the options or user input.</param>
        /// <param name="verticalStress">Vertical stress value.</param>
        /// <param name="maxHorizStressMultFactorSv">MaxHorizontalStress factor.</param>
        /// <param name="outputs">MaxHorizontalStressOutputs object.</param>
        public static void PerformMaxHorizontalStressSvShMinCalc(
            double trueVerticalDepthFeet,
            double minHorizontalStressAtIndex,
            double verticalStress,
            double maxHorizStressMultFactorSv,
            MaxHorizontalStressOutputs outputs)
        {
            if (maxHorizStressMultFactorSv != 0)
            {
                // The factor interpolates between Shmin and Sv. A factor of 0.5 with Shmin 6000
                // and Sv 8000 gives 7000 psi.
                outputs.MaxHorizontalStressSvShMinPsi = minHorizontalStressAtIndex + (maxHorizStressMultFactorSv *
                    (verticalStress - minHorizontalStressAtIndex));
            }
            else
            {
                // A zero factor gives Shmin itself, which equals what the formula would return, so
                // both branches agree.
                outputs.MaxHorizontalStressSvShMinPsi = minHorizontalStressAtIndex;
            }

            PressureToGradient(
                trueVerticalDepthFeet,
                outputs.MaxHorizontalStressSvShMinPsi,
                ref outputs.MaxHorizontalStressSvShMinGradPsiPerFoot);
        }

        /// <summary>
        /// PerformTectonicStrainMaxHorizStressCalculation calculates the maximum horizontal stress for the Tectonic
        /// Strain model.
        ///
        /// The equation is a restatement of Hooke’s Law.
        ///
        /// when Poissons ratio  != 1
        /// S(total)=[POIS/(1-POIS)]*(S1-B*P)+B*P+Y*EY/(1-POIS^2)+Y*POIS*EX/(1-POIS^2)
        /// where:
        ///
        /// S(total) is the total Maximum Horizontal Stress.
        /// POIS is the Poisson Ratio.
        /// S1 is the overburden stress.
        /// P is the Pore Pressure.
        /// B is the Biot factor.
        /// Y is Young’s Modulus.
        /// EX and EY are Minimum and Maximum Horizontal Tectonic Strain, respectively.
        /// </summary>
        /// <param name="trueVerticalDepthFeet">True vertical depth in feet.</param>
        /// <param name="verticalStressPsi">Vertical stress in psi.</param>
        /// <param name="porePressurePsi">Pore pressure in psi.</param>
        /// <param name="minHorizTectonicStrain">Minimum horizontal tectonic strain.</param>
        /// <param name="maxHorizTectonicStrain">Maximum horizontal tectonic strain.</param>
        /// <param name="poissonRatio">Elastic poisson ratio.</param>
        /// <param name="biotFactor">Biot factor.</param>
        /// <param name="youngsModulusPsi">Young's Modulus value in psi.</param>
        /// <param name="outputs">MaxHorizontalStressOutputs object.</param>
        public static void PerformTectonicStrainMaxHorizStressCalculation(
            double trueVerticalDepthFeet,
            double verticalStressPsi,
            double porePressurePsi,
            double minHorizTectonicStrain,
            double maxHorizTectonicStrain,
            double poissonRatio,
            double biotFactor,
            double youngsModulusPsi,
            MaxHorizontalStressOutputs outputs)
        {
            outputs.MaxHorizontalStressTectonicStrainPsi = double.NaN;
            outputs.MaxHorizontalStressTectonicStrainGradPsiPerFoot = double.NaN;

            if (poissonRatio != 1)
            {
                double ratioPoissonToOneMinusPoisson = poissonRatio / (1.0 - poissonRatio);
                double poissonDeltaNumerator = 1.0 - (poissonRatio * poissonRatio);
                // This mirrors the min-stress form with the strains' roles swapped. E·εY is
                // unweighted and E·ν·εX is scaled by ν.
                double refinedMaxHorizTectonicStrain =
                    youngsModulusPsi * maxHorizTectonicStrain / poissonDeltaNumerator;
                double refinedMinHorizTectonicStrain =
                    youngsModulusPsi * poissonRatio * minHorizTectonicStrain / poissonDeltaNumerator;

                outputs.MaxHorizontalStressTectonicStrainPsi =
                ratioPoissonToOneMinusPoisson * (verticalStressPsi - (biotFactor * porePressurePsi)) +
                    (biotFactor * porePressurePsi) +
                    refinedMinHorizTectonicStrain +
                    refinedMaxHorizTectonicStrain;

                PressureToGradient(
                    trueVerticalDepthFeet,
                    outputs.MaxHorizontalStressTectonicStrainPsi,
                    ref outputs.MaxHorizontalStressTectonicStrainGradPsiPerFoot);
            }
        }

        /// <summary>
        /// Performs the linear elastic equation to determine poroelastic stress change PPsh:
        /// PPsh = biotFactor * (pressure change) * (1.0 - 2 * soilPoisRatio)/(1.0 - soilPoisRatio)
        /// </summary>
        /// <param name="biotFactor">bioFactorParam value.</param>
        /// <param name="poissonsRatio">poissonsRatio value from DB.</param>
        /// <param name="initialPressure">initialPressure value.</param>
        /// <param name="currentPressure">currentPressure value.</param>
        /// <param name="poroelasticStressChange">Output poroelasticStressChange value.</param>
        public static void PoroelasticStressChangeLinearElasticEquation(
            double biotFactor,
            double poissonsRatio,
            double initialPressure,
            double currentPressure,
            out double poroelasticStressChange)
        {
            // With ν = 0.5 the factor (1 - 2ν) is 0, so there is no change. A ν of 1 divides by
            // zero and gives infinity or NaN, not a guarded NaN.
            poroelasticStressChange = biotFactor * (currentPressure - initialPressure) *
                                      ((1.0 - 2.0 * poissonsRatio) / (1.0 - poissonsRatio));
        }

        /// <summary>
        /// Performs the Stress Path Factor equation to determine poroelastic stress change PPsh:
        /// PPsh = stressPathFactor * (pressure change)
        /// </summary>
        /// <param name="stressPathFactor">stressPathFactorParam value.</param>
        /// <param name="initialPressure">initialPressure value.</param>
        /// <param name="currentPressure">currentPressure value.</param>
        /// <param name="poroelasticStressChange">Output poroelasticStressChange value.</param>
        public static void PoroelasticStressChangeStressPathFactor(
            double stressPathFactor,
            double initialPressure,
            double currentPressure,
            out double poroelasticStressChange)
        {
            poroelasticStressChange = stressPathFactor * (currentPressure - initialPressure);
        }

        /// <summary>
        /// Performs the thermoelastic stress change DPsh calculation:
        /// DPsh = E * linearThermalExpansionCoefficient * (temperature change) / (1 - POISGF)
        /// </summary>
        /// <param name="linearThermalExpansionCoeff">linearThermalExpansionCoeff value from DB.</param>
        /// <param name="youngsModulus">youngsModulus value.</param>
        /// <param name="poissonsRatio">poissonsRatio value.</param>
        /// <param name="initialTemperature">initialTemperature value.</param>
        /// <param name="currentTemperature">currentTemperature value.</param>
        /// <param name="thermoelasticStressChange">Output thermoelasticStressChange value.</param>
        public static void ThermoelasticStressChange(
            double linearThermalExpansionCoeff,
            double youngsModulus,
            double poissonsRatio,
            double initialTemperature,
            double currentTemperature,
            out double thermoelasticStressChange)
        {
            // The coefficient is expected in units of 1e-5 per degree. For example, an input of
            // 0.6 becomes 6e-6. This reassigns only the local parameter.
            linearThermalExpansionCoeff *= 1.0E-5;
            // A rise in temperature gives a positive change and a fall gives a negative one. A ν
            // of 1 is not guarded.
            thermoelasticStressChange = youngsModulus * linearThermalExpansionCoeff *
                                        (currentTemperature - initialTemperature) / (1.0 - poissonsRatio);
        }

        /// <summary>
        /// Performs the poroelastic and thermoelastic calculations if they are turned on.
        /// </summary>
        /// <param name="inputs">PoroThermoElastic inputs object.</param>
        /// <returns>PoroThermalElastic outputs object.</returns>
        public PoroThermalElasticStressOutputs PerformPoroThermoElasticStressCalc(PoroThermoElasticStressData inputs)
        {
            PoroThermalElasticStressOutputs outputs = new PoroThermalElasticStressOutputs();

            // Default poroelastic and thermoelastic stress changes to zero
            outputs.PoroelasticStressChange = 0.0;
            outputs.ThermoElasticStressChange = 0.0;

            if (inputs.IncludeThermoelasticStress)
            {
                ThermoelasticStressChange(
                    inputs.LinearThermalExpansionCoefficient,
                    inputs.YoungsModulus,
                    inputs.PoissonsRatio,
                    inputs.InitialTemperature,
                    inputs.CurrentTemperature,
                    out outputs.ThermoElasticStressChange);
            }

            if (inputs.IncludePoroelasticStress)
            {
                // Any model value other than LinearElasticEquation falls through to the stress
                // path factor method.
                if (inputs.PoroelasticStressChangeModel ==
                    PoroelasticStressChangeModelType.LinearElasticEquation)
                {
                    PoroelasticStressChangeLinearElasticEquation(
                        inputs.BiotFactorParam,
                        inputs.PoissonsRatio,
                        inputs.InitialPressure,
                        inputs.CurrentPressure,
                        out outputs.PoroelasticStressChange);
                }
                else
                {
                    PoroelasticStressChangeStressPathFactor(
                        inputs.StressPathFactor,
                        inputs.InitialPressure,
                        inputs.CurrentPressure,
                        out outputs.PoroelasticStressChange);
                }
            }

            return outputs;
        }

        /// <summary>
        /// Performs the calculation to determine the proper Ki (Matthews and Kelly Stress Ratio).
        /// </summary>
        /// <param name="data">Geomechanics data options object.</param>
        /// <param name="inputs">Minimum horizontal stress inputs object.</param>
        /// <returns>Ki (Matthews and Kelly Stress Ratio).</returns>
        public double DetermineMatthewsAndKellyKi(GeomechanicsData data, MinHorizontalStressInputs inputs)
        {
            double kiAtDepth = double.NaN;

            // An unlisted KiType returns NaN. The Matthews and Kelly calculation tests Ki != 0,
            // not NaN, so a NaN Ki passes through and yields NaN.
            switch (data.KiType)
            {
                case KiTypes.GM:
                    kiAtDepth = data.MatthewsAndKellyKiParam;
                    break;
                case KiTypes.GSt:
                case KiTypes.SGC:
                    // The table lookup is indexed by effective depth, not by actual TVD.
                    double effectiveDepthInFeet = DetermineEffectiveDepthInFeet(inputs);
                    kiAtDepth = fractureGradientModelObject.GetMatthewsKellyKiValueAtDepth(
                        data.KiType,
                        effectiveDepthInFeet);
                    break;
            }

            return kiAtDepth;
        }

        /// <summary>
        /// Performs the calculation to determine the proper effective depth in feet.
        /// </summary>
        /// <param name="inputs">Minimum horizontal stress input object.</param>
        /// <returns>Effective depth in feet.</returns>
        public double DetermineEffectiveDepthInFeet(MinHorizontalStressInputs inputs)
        {
            // Td=(S1-P)/(NDS1-NDLP)
            return (inputs.VerticalStressPsi - inputs.PorePressurePsi) /
                   (fractureGradientModelObject.NormalOverburdenPsiPerFoot -
                    fractureGradientModelObject.NormalPorePressurePsiPerFoot);
        }

        /// <summary>
        /// Performs the calculations necessary to determine the proper Poisson ratio to use.
        /// </summary>
        /// <param name="data">Geomechanics data options object.</param>
        /// <returns>Poisson ratio.</returns>
        public double DeterminePoissonRatio(GeomechanicsData data)
        {
            double poissonRatio = double.NaN;

            // User and Eaton gradient types both take the stored ratio. Only the two table types
            // query the reference model by mudline depth.
            switch (data.HorizontalStressPoissonModel)
            {
                case PoissonTypes.UserHorizontalStressPoissonsRatio:
                    poissonRatio = data.HorizontalStressPoissonsRatio;
                    break;
                case PoissonTypes.GrColoradoOConnellF4a:
                case PoissonTypes.SoConnellF4b:
                    double mudlineTvdFt = DetermineMudlineDepthInFeet(data);
                    poissonRatio =
                        fractureGradientModelObject.GetEatonPoissonRatioAtDepth(
                            data.HorizontalStressPoissonModel, mudlineTvdFt);
                    break;
                case PoissonTypes.EatonMinHorizontalStressGradient:
                    poissonRatio = data.HorizontalStressPoissonsRatio;
                    break;
            }

            return poissonRatio;
        }

        /// <summary>
        /// This mirrors the single-argument overload but takes the type and user ratio from
        /// parameters. Only the mudline depth still comes from data.
        /// </summary>
        public double DeterminePoissonRatio(GeomechanicsData data, PoissonTypes poissonType, double userPoissonRatio)
        {
            double poissonRatio = double.NaN;

            switch (poissonType)
            {
                case PoissonTypes.UserHorizontalStressPoissonsRatio:
                    poissonRatio = userPoissonRatio;
                    break;
                case PoissonTypes.GrColoradoOConnellF4a:
                case PoissonTypes.SoConnellF4b:
                    double mudlineTvdFt = DetermineMudlineDepthInFeet(data);
                    poissonRatio =
                        fractureGradientModelObject.GetEatonPoissonRatioAtDepth(
                            poissonType, mudlineTvdFt);
                    break;
                case PoissonTypes.EatonMinHorizontalStressGradient:
                    poissonRatio = userPoissonRatio;
                    break;
            }
            return poissonRatio;
        }

        /// <summary>
        /// Performs the necessary calculations to determine the mudline true vertical depth in feet.
        /// </summary>
        /// <param name="data">Geomechanics data options object.</param>
        /// <returns>Mudline depth in feet.</returns>
        public static double DetermineMudlineDepthInFeet(GeomechanicsData data)
        {
            double mudlineTvdFt = double.NaN;
            // A NaN well TVD, or an unlisted depth type, returns NaN.
            if (!double.IsNaN(data.GeoWellTvdFt))
            {
                switch (data.WellTvdType)
                {
                    case TrueVerticalDepthType.Rkb:
                        // An RKB-referenced depth removes both the air gap and the water depth.
                        // For example, 12000 - 80 - 3000 gives 8920 ft below mudline.
                        mudlineTvdFt = data.GeoWellTvdFt - data.AirGapFeet - data.WaterDepthFeet;
                        break;
                    case TrueVerticalDepthType.Wh:
                    case TrueVerticalDepthType.Mudline:
                        // A wellhead- or mudline-referenced depth is returned unchanged.
                        mudlineTvdFt = data.GeoWellTvdFt;
                        break;
                    case TrueVerticalDepthType.Msl:
                        mudlineTvdFt = data.GeoWellTvdFt - data.WaterDepthFeet;
                        break;
                    default:
                        break;
                }
            }
            return mudlineTvdFt;
        }

        /// <summary>
        /// PressureToGradient calculates a gradient given a pressure value and divides by a depth value; ignores
        /// zero depth values.
        /// </summary>
        /// <param name="trueVerticalDepthFeet">True vertical depth in feet.</param>
        /// <param name="pressureValue">Pressure in psi.</param>
        /// <param name="gradientValue">Calculated pressure gradient.</param>
        private static void PressureToGradient(double trueVerticalDepthFeet, double pressureValue, ref double gradientValue)
        {
            // At zero depth the gradient keeps whatever value the caller preloaded, either NaN or
            // the field default.
            if (trueVerticalDepthFeet != 0)
            {
                gradientValue = pressureValue / trueVerticalDepthFeet;
            }
        }
    }
}
