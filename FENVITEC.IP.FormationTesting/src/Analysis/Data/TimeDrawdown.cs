using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Analysis.UI;
using FENVITEC.IP.FormationTesting.Analysis.UI.Charting;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.FormationTesting.Properties;
using FENVITEC.IP.FormationTesting.Setup.Preferences;
using FENVITEC.IP.Services;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.FormationTesting.Analysis.Data
{
    /// <summary>
    /// A drawdown of a time test: picked on the drawdown chart (start, end and final build-up),
    /// from which the flowing and drawdown pressures, the time, volume, rate and the drawdown
    /// permeability follow; the build-up charts set the spherical and radial pressures and
    /// gradients, the tool's model the probe and fluid values.
    /// </summary>
    [Serializable]
    public class TimeDrawdown : Drawdown
    {
        private DrawdownUIData _uiData = new DrawdownUIData();

        public TimeDrawdown(TimeFormationTest test)
            : base(test)
        {
        }

        public new TimeFormationTest Test
        {
            get { return (TimeFormationTest)_test; }
        }

        /// <summary>The chart settings (axes, lines, filters) kept for this drawdown.</summary>
        public DrawdownUIData UIData
        {
            get { return _uiData ?? (_uiData = new DrawdownUIData()); }
        }

        public new Pick DrawdownStart
        {
            get { return (Pick)Parameters["DrawdownStart"]; }
        }

        public new Pick DrawdownEnd
        {
            get { return (Pick)Parameters["DrawdownEnd"]; }
        }

        public new Pick FinalBuildUpPressure
        {
            get { return (Pick)Parameters["FinalBuildUpPressure"]; }
        }

        protected override void SetupParameters()
        {
            AddPicks();
            AddParameters();
        }

        /// <summary>The drawdown's own picks: its start and end, and the final build-up pressure.</summary>
        protected virtual void AddPicks()
        {
            _parameters.Add(new DrawdownPick(this, "DrawdownStart", true, Properties.Resources.DrawdownStartNormal, Properties.Resources.DrawdownStartEdit, Properties.Resources.DrawdownStartSelected));
            _parameters.Add(new DrawdownPick(this, "DrawdownEnd", true, Properties.Resources.DrawdownEndNormal, Properties.Resources.DrawdownEndEdit, Properties.Resources.DrawdownEndSelected));
            _parameters.Add(new DrawdownPick(this, "FinalBuildUpPressure", false, Properties.Resources.FinalBuildUpNormal, Properties.Resources.FinalBuildUpEdit, Properties.Resources.FinalBuildUpSelected) { IsFinalPressureCandidate = true });
        }

        /// <summary>The parameters worked out from the picks, and those the model or the user set; as DepthDrawdown holds them.</summary>
        private void AddParameters()
        {
            Add("FlowingPressure", CalculateFlowingPressure, AnalysisHelper.PressureBaseSIUnit, AnalysisHelper.PressureUserPreferenceDelegate);
            Add("DrawdownPressure", CalculateDrawdownPressure, AnalysisHelper.PressureBaseSIUnit, AnalysisHelper.PressureUserPreferenceDelegate);
            Add("DeltaTime", CalculateDeltaTime, AnalysisHelper.TimeBaseUnit, null);
            Add("Volume", CalculateVolume, AnalysisHelper.VolumeBaseUnit, AnalysisHelper.VolumeUserPreferenceDelegate);
            Add("Flowrate", CalculateFlowrate, AnalysisHelper.FlowrateBaseSIUnit, AnalysisHelper.FlowrateUserPreferenceDelegate);
            Add("DrawdownMobility", CalculateDrawdownMobility, null, null);
            Add("DrawdownPermeability", CalculateDrawdownPermeability, AnalysisHelper.PermeabilityBaseSIUnit, AnalysisHelper.PermeabilityUserPreferenceDelegate);
            Add("EffectiveProbeRadius", CalculateEffectiveProbeRadius, AnalysisHelper.RadiusBaseUnit, AnalysisHelper.ProbeRadiusUserPreferenceDelegate);
            Add("ShapeFactor", null, null, null);
            Add("DrawdownViscosity", null, AnalysisHelper.ViscosityBaseSIUnit, AnalysisHelper.ViscosityUserPreferenceDelegate);
            Add("ProbeRadius", null, AnalysisHelper.RadiusBaseUnit, AnalysisHelper.ProbeRadiusUserPreferenceDelegate);
            Add("ProbeRadiusMultiplier", null, null, null);

            Add("SphericalPressure", CalculateSphericalPressure, AnalysisHelper.PressureBaseFieldUnit, AnalysisHelper.PressureUserPreferenceDelegate).IsFinalPressureCandidate = true;
            Add("SphericalBuildupGradient", CalculateSphericalBuildupGradient, null, null);
            Add("SphericalPermeability", CalculateSphericalPermeability, AnalysisHelper.PermeabilityBaseFieldUnit, AnalysisHelper.PermeabilityUserPreferenceDelegate);
            Add("SphericalMobility", CalculateSphericalMobility, null, null);
            Add("SphericalViscosity", null, AnalysisHelper.ViscosityBaseFieldUnit, AnalysisHelper.ViscosityUserPreferenceDelegate);
            _parameters.Add(new CurveParameter("Porosity", _test, _test.TestRun.TestCurves.PorosityCurve, _test.MeasuredDepth));
            Add("Compressibility", null, null, null).Format = "e3";

            Add("RadialPressure", CalculateRadialPressure, AnalysisHelper.PressureBaseFieldUnit, AnalysisHelper.PressureUserPreferenceDelegate).IsFinalPressureCandidate = true;
            Add("RadialBuildupGradient", CalculateRadialBuildupGradient, null, null);
            Add("RadialPermeability", CalculateRadialPermeability, AnalysisHelper.PermeabilityBaseFieldUnit, AnalysisHelper.PermeabilityUserPreferenceDelegate);
            Add("RadialMobility", CalculateRadialMobility, null, null);
            Add("RadialViscosity", null, AnalysisHelper.ViscosityBaseFieldUnit, AnalysisHelper.ViscosityUserPreferenceDelegate);
            Add("Thickness", null, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Meters), MeasuredDepthUnit);
            _parameters.Add(new LinkedParameter("FinalPressure", AnalysisHelper.PressureBaseFieldUnit, AnalysisHelper.PressureUserPreferenceDelegate) { IsFinalPressureCandidate = true });
        }

        private Parameter Add(string name, Func<double> calculation, Unit baseUnit, Func<Unit> displayUnitDelegate)
        {
            var parameter = new DrawdownParameter(this, name, calculation, baseUnit, displayUnitDelegate);
            _parameters.Add(parameter);
            return parameter;
        }

        private Unit MeasuredDepthUnit()
        {
            return Test.MeasuredDepth.Unit;
        }

        /// <summary>From the start of the drawdown (its start pick) to its end pick, in seconds.</summary>
        private double CalculateDeltaTime()
        {
            if (DrawdownStart.IsSet && DrawdownEnd.IsSet)
                return DrawdownEnd.EndTime - DrawdownStart.EndTime;
            return double.NaN;
        }

        /// <summary>
        /// The volume drawn, in barrels, from the project's chosen source: the volume curve
        /// (the volume at the end less that at the start), the rate curve (its average rate over
        /// the drawdown time) or the tool model.
        /// </summary>
        private double CalculateVolume()
        {
            if (!DrawdownStart.IsSet || !DrawdownEnd.IsSet)
                return double.NaN;
            string source = Test.TestRun.Project.Preferences.VolumeValueSource;
            var sources = Test.TestRun.Project.Preferences.VolumeValueSources;
            if (source == sources[(int)VolumeValueSources.ModelValue])
                return Model != null && Model.Values.Contains("Volume") ? ModelVolume(Model.Values["Volume"]) : double.NaN;
            if (source == sources[(int)VolumeValueSources.FlowRateCurve])
            {
                if (Test.RateCurve == null)
                    return double.NaN;
                double rate = Test.GetAverageFlowrate(DrawdownStart.EndTime, DrawdownEnd.EndTime, AnalysisHelper.FlowrateBaseSIUnit);
                return UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MetreCubed).ToUnit(AnalysisHelper.VolumeBaseUnit, rate * DeltaTime.Value);
            }
            if (Test.VolumeCurve == null)
                return double.NaN;
            return Test.GetVolume(DrawdownStart.EndTime, DrawdownEnd.EndTime);
        }

        private static double ModelVolume(Tools.ModelValue value)
        {
            return value.Unit != null && value.Unit.CanConvert(AnalysisHelper.VolumeBaseUnit) ? value.Unit.ToUnit(AnalysisHelper.VolumeBaseUnit, value.Value) : value.Value;
        }

        /// <summary>
        /// The rate, in cubic metres a second, from the project's chosen source: the rate curve
        /// (its average or its maximum over the drawdown, as the project's flow rate for
        /// permeability says) or the volume curve (the volume over the drawdown time, or its
        /// steepest step).
        /// </summary>
        private double CalculateFlowrate()
        {
            if (!DrawdownStart.IsSet || !DrawdownEnd.IsSet)
                return double.NaN;
            var preferences = Test.TestRun.Project.Preferences;
            bool maximum = preferences.FlowrateForPermeability == FlowrateOption.Maximum;
            bool fromVolume = preferences.FlowrateValueSource == preferences.FlowrateValueSources[(int)FlowRateValueSources.VolumeCurve]
                || Test.RateCurve == null;
            if (!fromVolume)
            {
                return maximum
                    ? Test.GetMaxFlowrate(DrawdownStart.EndTime, DrawdownEnd.EndTime, AnalysisHelper.FlowrateBaseSIUnit)
                    : Test.GetAverageFlowrate(DrawdownStart.EndTime, DrawdownEnd.EndTime, AnalysisHelper.FlowrateBaseSIUnit);
            }
            Unit cubicMetre = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MetreCubed);
            if (maximum && Test.VolumeCurve != null)
                return AnalysisHelper.VolumeBaseUnit.ToUnit(cubicMetre, Test.GetMaxFlowrateFromVolume(DrawdownStart.EndTime, DrawdownEnd.EndTime, AnalysisHelper.VolumeBaseUnit));
            double volume = Volume.Value;
            double time = DeltaTime.Value;
            return time > 0 ? AnalysisHelper.VolumeBaseUnit.ToUnit(cubicMetre, volume) / time : double.NaN;
        }

        /// <summary>Adds the parameters that a project saved by an earlier version lacks.</summary>
        internal override void FixUp()
        {
            var current = _parameters;
            _parameters = new ParameterCollection();
            SetupParameters();
            var restored = _parameters;
            _parameters = current;
            foreach (Parameter parameter in restored)
            {
                if (!_parameters.ContainsKey(parameter.Name))
                    _parameters.Add(parameter);
            }
            if (_uiData == null)
                _uiData = new DrawdownUIData();
        }
    }

    /// <summary>
    /// The second drawdown of an RFT test: it begins where the first ends and shares the first's
    /// final build-up, so only its end is picked.
    /// </summary>
    [Serializable]
    public class RFTDrawdown : TimeDrawdown
    {
        public RFTDrawdown(TimeFormationTest test)
            : base(test)
        {
        }

        /// <summary>The test's first drawdown, whose end and final build-up this one shares.</summary>
        public TimeDrawdown FirstDrawdown
        {
            get { return (TimeDrawdown)Test.Drawdowns[0]; }
        }

        protected override void AddPicks()
        {
            _parameters.Add(new RFTStartPick(this));
            _parameters.Add(new DrawdownPick(this, "DrawdownEnd", true, Properties.Resources.SecondDrawdownEndNormal, Properties.Resources.DrawdownEndEdit, Properties.Resources.DrawdownEndSelected));
            _parameters.Add(FirstDrawdown.FinalBuildUpPressure);
        }

        /// <summary>The start of the second drawdown: the first drawdown's end.</summary>
        [Serializable]
        private class RFTStartPick : DrawdownPick
        {
            public RFTStartPick(RFTDrawdown drawdown)
                : base(drawdown, "DrawdownStart", true, Properties.Resources.DrawdownStartNormal, Properties.Resources.DrawdownStartEdit, Properties.Resources.DrawdownStartSelected)
            {
            }

            private Pick FirstEnd
            {
                get { return ((RFTDrawdown)Drawdown).FirstDrawdown.DrawdownEnd; }
            }

            public override double StartTime
            {
                get { return FirstEnd.EndTime; }
                set { }
            }

            public override double EndTime
            {
                get { return FirstEnd.EndTime; }
                set { }
            }

            public override double Value
            {
                get { return FirstEnd.Value; }
                set { }
            }
        }
    }

    /// <summary>
    /// The drawdowns of a test, in order. Clearing it (resetting a test's drawdowns) and removing
    /// a drawdown are announced, so the drawdown selector and the summary follow.
    /// </summary>
    [Serializable]
    public class DrawdownList : Collection<Drawdown>
    {
        public void AddRange(IEnumerable<Drawdown> drawdowns)
        {
            foreach (Drawdown drawdown in drawdowns)
                Add(drawdown);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Publish<DrawdownResetEvent>(new DrawdownEventArgs(null));
        }

        protected override void RemoveItem(int index)
        {
            var args = new DrawdownEventArgs(this[index]);
            Publish<DrawdownRemovedEvent>(args);
            base.RemoveItem(index);
        }

        private static void Publish<TEvent>(DrawdownEventArgs args) where TEvent : PRIRORA.Common.EventAggregation.QueuedEvent<DrawdownEventArgs>, new()
        {
            var aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            if (aggregator != null)
                aggregator.GetEvent<TEvent>().Publish(args, true);
        }
    }
}
