/*
 * Declares the parameter set for one drawdown of a depth-indexed formation test. Each parameter is
 * a named CurveParameter tied to the owning test and its measured depth, and starts with no curve.
 * DepthFormationTest creates one of these per drawdown and then assigns curves by looking up the
 * parameters here by name. A curve key whose name, after any trailing digits are stripped, is not
 * registered here has no matching entry in that lookup. Most parameters carry a base unit and a
 * delegate that returns the unit to display. The rest are registered without units.
 */
using System;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;

using FENVITEC.IP.FormationTesting.Analysis.UI;
using FENVITEC.IP.FormationTesting.Analysis;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.FormationTesting.Analysis.Data
{
    [Serializable]
    public class DepthDrawdown : Drawdown
    {
        /// <summary>
        /// The base constructor receives the test, which SetupParameters then reads through Test
        /// for its owner and measured depth.
        /// </summary>
        public DepthDrawdown(DepthFormationTest test) : base(test) { }

        protected override void SetupParameters()
        {
            // Every curve argument is null here. The real curves are attached later by
            // DepthFormationTest.UpdateCurveParameters, so a parameter stays unlinked until a test
            // curve key with its name exists.
            _parameters.Add(new CurveParameter("FinalBuildUpPressure", Test, null, Test.MeasuredDepth, AnalysisHelper.PressureBaseSIUnit, AnalysisHelper.PressureUserPreferenceDelegate));
            // The time parameters use a delegate that returns the base time unit, so they are
            // always shown in that unit rather than a user preference.
            _parameters.Add(new CurveParameter("DrawdownStart", Test, null, Test.MeasuredDepth,AnalysisHelper.TimeBaseUnit, delegate() { return AnalysisHelper.TimeBaseUnit; }));
            _parameters.Add(new CurveParameter("DrawdownEnd", Test , null, Test.MeasuredDepth,AnalysisHelper.TimeBaseUnit, delegate() { return AnalysisHelper.TimeBaseUnit; }));
            _parameters.Add(new CurveParameter("DeltaTime", Test, null, Test.MeasuredDepth, AnalysisHelper.TimeBaseUnit, delegate() { return AnalysisHelper.TimeBaseUnit; }));
            _parameters.Add(new CurveParameter("FlowingPressure", Test, null, Test.MeasuredDepth, AnalysisHelper.PressureBaseSIUnit, AnalysisHelper.PressureUserPreferenceDelegate));
            _parameters.Add(new CurveParameter("DrawdownPressure", Test, null, Test.MeasuredDepth, AnalysisHelper.PressureBaseSIUnit, AnalysisHelper.PressureUserPreferenceDelegate));
            _parameters.Add(new CurveParameter("Volume", Test, null, Test.MeasuredDepth, AnalysisHelper.VolumeBaseUnit, AnalysisHelper.VolumeUserPreferenceDelegate));
            _parameters.Add(new CurveParameter("Flowrate", Test, null, Test.MeasuredDepth, AnalysisHelper.FlowrateBaseSIUnit, AnalysisHelper.FlowrateUserPreferenceDelegate));
            _parameters.Add(new CurveParameter("DrawdownMobility", Test, null, Test.MeasuredDepth));
            _parameters.Add(new CurveParameter("DrawdownPermeability", Test, null, Test.MeasuredDepth, AnalysisHelper.PermeabilityBaseSIUnit, AnalysisHelper.PermeabilityUserPreferenceDelegate));
            _parameters.Add(new CurveParameter("EffectiveProbeRadius", Test, null, Test.MeasuredDepth, AnalysisHelper.RadiusBaseUnit, AnalysisHelper.ProbeRadiusUserPreferenceDelegate));
            _parameters.Add(new CurveParameter("ShapeFactor", Test, null, Test.MeasuredDepth));
            _parameters.Add(new CurveParameter("DrawdownViscosity", Test, null, Test.MeasuredDepth, AnalysisHelper.ViscosityBaseSIUnit, AnalysisHelper.ViscosityUserPreferenceDelegate));
            _parameters.Add(new CurveParameter("ProbeRadius", Test, null, Test.MeasuredDepth, AnalysisHelper.RadiusBaseUnit, AnalysisHelper.ProbeRadiusUserPreferenceDelegate));
            _parameters.Add(new CurveParameter("ProbeRadiusMultiplier", Test, null, Test.MeasuredDepth));
            
            // This spherical group, and the radial group below, pass field base units where the
            // group above passes SI base units. A parameter moved between groups should keep the
            // base unit that matches the data its curve holds.
            _parameters.Add(new CurveParameter("SphericalPressure", Test, null, Test.MeasuredDepth, AnalysisHelper.PressureBaseFieldUnit, AnalysisHelper.PressureUserPreferenceDelegate));
            _parameters.Add(new CurveParameter("SphericalBuildupGradient", Test, null, Test.MeasuredDepth));
            _parameters.Add(new CurveParameter("SphericalPermeability", Test, null, Test.MeasuredDepth, AnalysisHelper.PermeabilityBaseFieldUnit, AnalysisHelper.PermeabilityUserPreferenceDelegate));
            _parameters.Add(new CurveParameter("SphericalMobility", Test, null, Test.MeasuredDepth));
            _parameters.Add(new CurveParameter("SphericalViscosity", Test, null, Test.MeasuredDepth, AnalysisHelper.ViscosityBaseFieldUnit, AnalysisHelper.ViscosityUserPreferenceDelegate));
            _parameters.Add(new CurveParameter("Porosity", Test, null, Test.MeasuredDepth));
            _parameters.Add(new CurveParameter("Compressibility", Test, null, Test.MeasuredDepth));
            // The entry is fetched back by name, so this must follow the Add above. Its format
            // string is the exponential specifier with three decimals.
            _parameters["Compressibility"].Format = "e3";

            _parameters.Add(new CurveParameter("RadialPressure", Test, null, Test.MeasuredDepth, AnalysisHelper.PressureBaseFieldUnit, AnalysisHelper.PressureUserPreferenceDelegate));
            _parameters.Add(new CurveParameter("RadialBuildupGradient", Test, null, Test.MeasuredDepth));
            _parameters.Add(new CurveParameter("RadialPermeability", Test, null, Test.MeasuredDepth, AnalysisHelper.PermeabilityBaseFieldUnit, AnalysisHelper.PermeabilityUserPreferenceDelegate));
            _parameters.Add(new CurveParameter("RadialMobility", Test, null, Test.MeasuredDepth));
            _parameters.Add(new CurveParameter("RadialViscosity", Test, null, Test.MeasuredDepth, AnalysisHelper.ViscosityBaseFieldUnit, AnalysisHelper.ViscosityUserPreferenceDelegate));
            // Thickness is stored against meters as its base unit but is displayed in whatever
            // unit the test's measured depth uses.
            _parameters.Add(new CurveParameter("Thickness", Test, null, Test.MeasuredDepth, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Meters), delegate() { return Test.MeasuredDepth.Unit; }));
            _parameters.Add(new CurveParameter("FinalPressure", Test, null, Test.MeasuredDepth, AnalysisHelper.PressureBaseFieldUnit, AnalysisHelper.PressureUserPreferenceDelegate));
        }

        /// <summary>
        /// Nothing needs repairing after load for depth drawdowns. FormationTest.FixUp still calls
        /// this on every drawdown.
        /// </summary>
        internal override void FixUp()
        {
        }

    }
}
