/*
 * Holds one drawdown of a formation test and derives its pressure, permeability and mobility
 * results from named parameters and picks. Each property reads its parameter by name from a
 * collection that the subclass fills in SetupParameters. The Calculate methods read one another
 * through those parameters and return NaN when an input is missing. Some also move the test's
 * analysis status forward and publish a setting event. ApplyModel copies model values into the
 * parameters with unit conversion, and WriteToCurves stores flags and results in the run's output
 * curve set at the test's measured depth, one array column per drawdown.
 */
#region Namespaces

using System;
using System.Windows.Forms.DataVisualization.Charting;
using IPSettings.Units;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Analysis.Helpers;
using FENVITEC.IP.FormationTesting.Analysis.Tools;
using FENVITEC.IP.FormationTesting.Analysis.UI;
using FENVITEC.IP.FormationTesting.Analysis.UI.Charting;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.FormationTesting.Helpers;
using FENVITEC.IP.FormationTesting.Properties;
using FENVITEC.IP.FormationTesting.Setup;
using FENVITEC.IP.FormationTesting.Setup.Preferences;
using FENVITEC.IP.LabelData;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Project;
using FENVITEC.IP.Resources;
using FENVITEC.IP.Services;
using FENVITEC.IP.Units;
using DrawdownParameter = FENVITEC.IP.FormationTesting.Analysis.Data.Parameters.DrawdownParameter;

#endregion

namespace FENVITEC.IP.FormationTesting.Analysis.Data
{
    /// <summary>
    /// Subclasses define the parameter set and the fix-up step, while this base class holds the
    /// shared formulas, the analysis window and the curve output.
    /// </summary>
    [Serializable]
    public abstract class Drawdown
    {
        #region Fields

        /// <summary>
        /// Owning test, used for hydrostatic pressures, analysis status, measured depth and this
        /// drawdown's position among the test's drawdowns.
        /// </summary>
        protected FormationTest _test;

        /// <summary>
        /// Parameters keyed by name. Every named property below fails if SetupParameters did not
        /// add a parameter with that exact name.
        /// </summary>
        protected ParameterCollection _parameters;

        /// <summary>
        /// Analysis window ends, with X kept as given and Y held in the base SI pressure unit so a
        /// later change of the user's pressure unit does not shift them.
        /// </summary>
        private XYPoint _analysisStart;
        private XYPoint _analysisEnd;

        private Model _model;

        internal static readonly int MAX_DRAWDOWNS = 10;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves the test, the parameter collection and the crossplot settings unset, and
        /// SetupParameters is not called.
        /// </summary>
        protected Drawdown()
        {
        }

        /// <summary>
        /// SetupParameters runs last, after _parameters exists, so overrides can add to it. It is a
        /// virtual call from a base constructor, so it runs before the derived constructor body.
        /// </summary>
        public Drawdown(FormationTest test)
        {
            _test = test;
            _parameters = new ParameterCollection();
            CrossplotVisibility = AnalysisHelper.CrossplotVisibility.Visible;
            ToPrint = false;
            SetupParameters();
        }

        #endregion

        #region Protected/Internal abstract methods (Overridable)

        /// <summary>
        /// Must add every named parameter that the properties and formulas of this class look up.
        /// </summary>
        protected abstract void SetupParameters();
        internal abstract void FixUp();

        #endregion

        #region Public properties

        /// <summary>
        /// These three are picks on the drawdown curve and form the set checked by PicksSet and
        /// PickIsInDrawdown.
        /// </summary>
        public Parameter DrawdownStart => _parameters["DrawdownStart"];
        public Parameter DrawdownEnd => _parameters["DrawdownEnd"];
        public Parameter FinalBuildUpPressure => _parameters["FinalBuildUpPressure"];
        /// <summary>
        /// Hydrostatic pressures belong to the test and are shared by all of its drawdowns.
        /// </summary>
        public Parameter HydrostaticBefore => _test.HydrostaticBefore;
        public Parameter HydrostaticAfter => _test.HydrostaticAfter;

        public Parameter FlowingPressure => GetParameter("FlowingPressure");
        public Parameter DrawdownPressure => GetParameter("DrawdownPressure");
        public Parameter DeltaTime => GetParameter("DeltaTime");
        public Parameter Flowrate => GetParameter("Flowrate");
        public Parameter Volume => GetParameter("Volume");
        public Parameter DrawdownPermeability => GetParameter("DrawdownPermeability");
        public Parameter DrawdownMobility => GetParameter("DrawdownMobility");
        public Parameter ShapeFactor => GetParameter("ShapeFactor");
        public Parameter DrawdownViscosity => GetParameter("DrawdownViscosity");
        public Parameter ProbeRadius => GetParameter("ProbeRadius");
        public Parameter EffectiveProbeRadius => GetParameter("EffectiveProbeRadius");
        public Parameter ProbeRadiusMultiplier => GetParameter("ProbeRadiusMultiplier");
        public Parameter Compressibility => GetParameter("Compressibility");
        public Parameter SphericalPressure => GetParameter("SphericalPressure");
        public Parameter SphericalBuildupGradient => GetParameter("SphericalBuildupGradient");
        public Parameter SphericalViscosity => GetParameter("SphericalViscosity");
        public Parameter Porosity => GetParameter("Porosity");
        public Parameter SphericalPermeability => GetParameter("SphericalPermeability");
        public Parameter SphericalMobility => GetParameter("SphericalMobility");
        public Parameter RadialPressure => GetParameter("RadialPressure");
        public Parameter RadialBuildupGradient => GetParameter("RadialBuildupGradient");
        public Parameter RadialViscosity => GetParameter("RadialViscosity");
        public Parameter Thickness => GetParameter("Thickness");
        public Parameter RadialPermeability => GetParameter("RadialPermeability");
        public Parameter RadialMobility => GetParameter("RadialMobility");
        public Parameter FinalPressure => GetParameter("FinalPressure");

        /// <summary>
        /// Reading needs the start to be set, because the getter dereferences the stored point
        /// without a null check. Use IsSet first.
        /// </summary>
        public DataPoint AnalysisStart
        {
            get
            {
                // Converts the stored SI pressure to the current preference unit on every read, so
                // the returned point always follows the current unit setting.
                var pressureBase = AnalysisHelper.PressureBaseSIUnit.ToUnit(UserPreferences.Current.PressureUnits,
                    _analysisStart.Y);
                return new DataPoint(_analysisStart.X, pressureBase);
            }

            set
            {
                // A null value clears the start. Unlike AnalysisEnd, this setter publishes no
                // event.
                if (value == null)
                {
                    _analysisStart = null;
                    return;
                }

                //Store in base SI unit
                var pressure = UserPreferences.Current.PressureUnits.ToUnit(AnalysisHelper.PressureBaseSIUnit, value.YValues[0]);
                _analysisStart = new XYPoint(value.XValue, pressure);
            }
        }

        /// <summary>
        /// Same unit handling as AnalysisStart, but every assignment, including null, publishes
        /// DrawdownUpdatedEvent with this drawdown.
        /// </summary>
        public DataPoint AnalysisEnd
        {
            get
            {
                var pressureBase = AnalysisHelper.PressureBaseSIUnit.ToUnit(UserPreferences.Current.PressureUnits,
                    _analysisEnd.Y);
                return new DataPoint(_analysisEnd.X, pressureBase);
            }

            set
            {
                if (value == null)
                {
                    _analysisEnd = null;
                }
                else
                {
                    var pressure =
                        UserPreferences.Current.PressureUnits.ToUnit(AnalysisHelper.PressureBaseSIUnit, value.YValues[0]);
                    _analysisEnd = new XYPoint(value.XValue, pressure);
                }

                // ResetPosition sets AnalysisStart before AnalysisEnd, so listeners are notified
                // once and see both ends already updated.
                ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<DrawdownUpdatedEvent>()
                    .Publish(new DrawdownEventArgs(this));
            }
        }

        public FormationTest Test => _test;

        public ParameterCollection Parameters => _parameters;

        /// <summary>
        /// Visibility of the Drawdown crossplot
        /// </summary>
        public AnalysisHelper.CrossplotVisibility CrossplotVisibility { get; set; }

        /// <summary>
        /// Return True if the Drawdown is to be printed
        /// </summary>
        public bool ToPrint { get; set; }

        /// <summary>
        /// Return True if the Drawdown is correctly set
        /// </summary>
        public virtual bool IsSet => _analysisEnd != null && _analysisStart != null;

        /// <summary>
        /// Return True if the Drawdown region is correctly picked
        /// </summary>
        public virtual bool PicksSet => DrawdownStart.IsSet && DrawdownEnd.IsSet && FinalBuildUpPressure.IsSet;

        /// <summary>
        /// The index or position of the Drawdown in the list of Drawdowns in the Test
        /// </summary>
        public int Index => _test.Drawdowns.IndexOf(this);

        /// <summary>
        /// Return True is the Drawdown has been analysed
        /// </summary>
        public bool IsAnalysed =>
            !(double.IsNaN(DrawdownPermeability.Value) && double.IsNaN(RadialPermeability.Value) &&
              double.IsNaN(SphericalPermeability.Value));

        /// <summary>
        /// Stores the model only. Parameter values are left as they are.
        /// </summary>
        public Model Model
        {
            get => _model;
            set => _model = value;
        }

        /// <summary>
        /// Assigning here also pushes the model's values into the parameters through ApplyModel.
        /// </summary>
        public Model AppliedModel
        {
            get => _model;
            set
            {
                _model = value;
                ApplyModel(_model);
            }
        }

        #endregion

        #region Internal methods (Overridable)

        /// <summary>
        /// Returns the raw DrawdownEnd value even when that pick is unset.
        /// CalculateDrawdownPressure guards the pick itself.
        /// </summary>
        protected double CalculateFlowingPressure()
        {
            //Get last reading from drawdown
            return DrawdownEnd.Value;
        }

        /// <summary>
        /// The difference is final build-up pressure minus flowing pressure. For example, 5000 −
        /// 4200 gives 800.
        /// </summary>
        protected double CalculateDrawdownPressure()
        {
            if (FinalBuildUpPressure.IsSet && DrawdownEnd.IsSet)
            {
                return FinalBuildUpPressure.Value - FlowingPressure.Value;
            }

            return double.NaN;
        }

        /// <summary>
        /// Divides display values, so the result is in the user's display units. A viscosity of
        /// exactly zero gives 0 rather than infinity. For example, 100 / 2 gives 50.
        /// </summary>
        protected double CalculateDrawdownMobility()
        {
            if (DrawdownViscosity.IsSet && !double.IsNaN(DrawdownPermeability.Value))
            {
                if (DrawdownViscosity.Value != 0.0)
                {
                    return DrawdownPermeability.DisplayValue / DrawdownViscosity.DisplayValue;
                }

                return 0.0;
            }

            return double.NaN;
        }

        /// <summary>
        /// Needs shape factor, viscosity, flowrate, effective probe radius and drawdown pressure.
        /// The formula is k = S·q·μ / (2π·r_eff·ΔP).
        /// </summary>
        protected double CalculateDrawdownPermeability()
        {
            if (ShapeFactor.IsSet && DrawdownViscosity.IsSet && !double.IsNaN(Flowrate.Value)
                && !double.IsNaN(EffectiveProbeRadius.Value) && !double.IsNaN(DrawdownPressure.Value))
            {
                // As a side effect, a status that is null or at the first preference value moves
                // to the second one and the change is published. Other statuses are left as they
                // are.
                if (Test.AnalysisStatus == null || Test.AnalysisStatus == Test.TestRun.Project.Preferences.AnalysisStatusValues[0])
                {
                    Test.AnalysisStatus = Test.TestRun.Project.Preferences.AnalysisStatusValues[1];
                    ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<SettingUpdatedEvent>().Publish(new SettingUpdatedEventArgs("ANALYSISSTATUS"));
                }
                // For example, with S·q·μ = 12.566, r_eff = 1 and ΔP = 2, the result is 12.566 /
                // (2π·2) ≈ 1.0.
                return (ShapeFactor.Value * Flowrate.Value * DrawdownViscosity.Value) /
                       (2.0 * Math.PI * EffectiveProbeRadius.Value * DrawdownPressure.Value);
            }

            return double.NaN;
        }

        /// <summary>
        /// The probe radius is scaled by the multiplier. For example, 0.5 × 1.5 gives 0.75.
        /// </summary>
        protected double CalculateEffectiveProbeRadius()
        {
            if (ProbeRadius.IsSet && ProbeRadiusMultiplier.IsSet)
            {
                return ProbeRadius.Value * ProbeRadiusMultiplier.Value;
            }

            return double.NaN;
        }

        #region Spherical plot

        /// <summary>
        /// Spherical time function of the elapsed time t and the drawdown duration DeltaTime. For
        /// example, with DeltaTime 3 and t 1, 1/√1 − 1/√4 gives 0.5. A t of 0 divides by zero.
        /// </summary>
        internal virtual double SphericalTime(double time)
        {
            return 1.0 / Math.Sqrt(time) - 1.0 / Math.Sqrt(DeltaTime.Value + time);
        }

        #endregion

        #region Radial plot

        /// <summary>
        /// The two log10 terms add up to log10((t + Δt) / t). For example, with Δt 2 and t 1,
        /// log10(1.5) + log10(2) = log10(3) ≈ 0.477.
        /// </summary>
        internal virtual double CylindricalTime(double time)
        {
            return Math.Log((time + DeltaTime.Value) / (0.5 * DeltaTime.Value + time), 10.0)
                   + Math.Log((0.5 * DeltaTime.Value + time) / time, 10.0);
        }

        #endregion

        #region Spherical results

        /// <summary>
        /// Here and in the other buildup placeholders, the base class gives NaN.
        /// </summary>
        protected double CalculateSphericalPressure()
        {
            return double.NaN;
        }

        protected double CalculateSphericalBuildupGradient()
        {
            return double.NaN;
        }

        /// <summary>
        /// Needs viscosity, flowrate, porosity, compressibility and a buildup gradient. The formula
        /// is 1856·μ·(q / −m)^(2/3)·(φ·c)^(1/3).
        /// </summary>
        internal virtual double CalculateSphericalPermeability()
        {
            if (SphericalViscosity.IsSet && !double.IsNaN(Flowrate.Value)
                && !double.IsNaN(Porosity.Value) && Compressibility.IsSet && SphericalBuildupGradient.IsSet)
            {
                // A status that is null, or at the first or second preference value, moves to the
                // third. Drawdown permeability only reaches the second.
                if (Test.AnalysisStatus == null 
                    || Test.AnalysisStatus == Test.TestRun.Project.Preferences.AnalysisStatusValues[0] 
                    || Test.AnalysisStatus == Test.TestRun.Project.Preferences.AnalysisStatusValues[1])
                {
                    Test.AnalysisStatus = Test.TestRun.Project.Preferences.AnalysisStatusValues[2];
                    ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<SettingUpdatedEvent>().Publish(new SettingUpdatedEventArgs("ANALYSISSTATUS"));
                }
                // Flowrate is converted from its own base unit to the field flowrate unit before
                // the constants are applied.
                var flowrateRcf = Flowrate.BaseUnit.ToUnit(AnalysisHelper.FlowrateBaseFieldUnit, Flowrate.Value);

                // The gradient is negated, so a negative gradient gives a positive base for the
                // power. For example, with μ = 1, q = 8, m = −1 and φ·c = 0.001, the result is
                // 1856·1·4·0.1 = 742.4.
                return 1856
                    * SphericalViscosity.Value
                    * (Math.Pow(flowrateRcf / (-SphericalBuildupGradient.Value), 2.0 / 3.0))
                    * (Math.Pow(Porosity.Value * Compressibility.Value, 1.0 / 3.0));
            }

            return double.NaN;
        }

        /// <summary>
        /// Same rule as drawdown mobility: a display-unit ratio, 0 for zero viscosity, and NaN when
        /// permeability is missing.
        /// </summary>
        protected double CalculateSphericalMobility()
        {
            if (SphericalViscosity.IsSet && !double.IsNaN(SphericalPermeability.Value))
            {
                if (SphericalViscosity.Value != 0.0)
                {
                    return SphericalPermeability.DisplayValue / SphericalViscosity.DisplayValue;
                }

                return 0.0;
            }

            return double.NaN;
        }
        #endregion

        #region Radial results

        protected double CalculateRadialPressure()
        {
            return double.NaN;
        }

        protected double CalculateRadialBuildupGradient()
        {
            return double.NaN;
        }

        /// <summary>
        /// The formula is k = 88.4·q·μ / (−m·h), with the same status side effect as the spherical
        /// version.
        /// </summary>
        internal virtual double CalculateRadialPermeability()
        {
            if (RadialViscosity.IsSet && !double.IsNaN(Flowrate.Value) && Thickness.IsSet
                && RadialBuildupGradient.IsSet)
            {
                if (Test.AnalysisStatus == null 
                    || Test.AnalysisStatus == Test.TestRun.Project.Preferences.AnalysisStatusValues[0] 
                    || Test.AnalysisStatus == Test.TestRun.Project.Preferences.AnalysisStatusValues[1])
                {
                    Test.AnalysisStatus = Test.TestRun.Project.Preferences.AnalysisStatusValues[2];
                    ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<SettingUpdatedEvent>().Publish(new SettingUpdatedEventArgs("ANALYSISSTATUS"));
                }
                var flowrateRcf = Flowrate.BaseUnit.ToUnit(AnalysisHelper.FlowrateBaseFieldUnit, Flowrate.Value);

                // For example, with q = 100, μ = 1, m = −2 and h = 10, the result is 88.4·100 / 20
                // = 442.
                return 88.4
                    * flowrateRcf
                    * RadialViscosity.Value
                    / (-RadialBuildupGradient.Value * Thickness.Value);
            }

            return double.NaN;
        }

        /// <summary>
        /// Radial mobility uses display values: 0 when viscosity is zero and NaN without
        /// permeability.
        /// </summary>
        protected double CalculateRadialMobility()
        {
            if (RadialViscosity.IsSet && !double.IsNaN(RadialPermeability.Value))
            {
                if (RadialViscosity.Value != 0.0)
                {
                    return RadialPermeability.DisplayValue / RadialViscosity.DisplayValue;
                }

                return 0.0;
            }

            return double.NaN;
        }

        #endregion

        #endregion

        #region Private methods

        private Parameter GetParameter(string name)
        {
            return _parameters[name];
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Only parameters that are Pick instances are reset. Computed and model values keep their
        /// state.
        /// </summary>
        public void ResetPicks()
        {
            foreach (var param in _parameters)
            {
                if (param is Pick)
                    param.Reset();
            }
        }

        /// <summary>
        /// Clears the analysis window. The AnalysisEnd assignment raises DrawdownUpdatedEvent.
        /// </summary>
        public void ResetPosition()
        {
            AnalysisStart = null;
            AnalysisEnd = null;
        }

        /// <summary>
        /// Clears the picks first and then the window, so the single update event is raised after
        /// the picks are already cleared.
        /// </summary>
        public void Reset()
        {
            ResetPicks();
            ResetPosition();
        }

        /// <summary>
        /// Uses == against the three pick parameters that bound this drawdown.
        /// </summary>
        public bool PickIsInDrawdown(Pick pick)
        {
            return pick == DrawdownStart || pick == DrawdownEnd || pick == FinalBuildUpPressure;
        }

        internal virtual void UnhookEvents()
        {
        }

        #endregion
        
        /// <summary>
        /// Sets Model even for null. With a null model no parameter changes.
        /// </summary>
        public void ApplyModel(Model model)
        {
            Model = model;

            if (model != null)
            {
                foreach (ModelValue mv in model.Values)
                {
                    // Volume is never taken from the model. For a TimeDrawdown, porosity is
                    // skipped while the test has a porosity curve. That check casts Test to
                    // TimeFormationTest.
                    if (mv.Name != "Volume" && !(this is TimeDrawdown && mv.Name == "Porosity" && ((TimeFormationTest)Test).PorosityCurve != null))
                    {
                        if (_parameters.ContainsKey(mv.Name))
                        {
                            var parameter = _parameters[mv.Name];
                            // A unitless model value is copied as-is only into a parameter without
                            // a base unit. A unitless value for a parameter that has a base unit
                            // is dropped.
                            if (mv.Unit == null ||
                                mv.Unit.UnitType == UnitCatalogue.UnitTypes.Undefined)
                            {
                                if (parameter.BaseUnit == null)
                                {
                                    parameter.ValueFromModel = mv.Value;
                                    continue;
                                }
                            }

                            // Values are stored in the parameter's base unit. A unit that cannot
                            // convert leaves the parameter unchanged.
                            if (mv.Unit != null && mv.Unit.CanConvert(parameter.BaseUnit))
                            {
                                parameter.ValueFromModel = mv.Unit.ToUnit(parameter.BaseUnit, mv.Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Array columns are 1-based, so this drawdown writes to column 1 + Index. Both flag curves
        /// are sized to the run's maximum drawdown count.
        /// </summary>
        internal void WriteToCurves()
        {
            var outputCurves = Test.TestRun.Project.OutputCurves;
            var curveSet = Test.TestRun.OutputCurveSet;

            //Create/Update the Plotting curve flag curve
            var plottingFlagCurve = GetArrayCurve(outputCurves["XplotFlag"], curveSet,
                Test.TestRun.GetMaximumDrawdowns(), true);

            //Create/Update the Regression plot flag curve
            var regressionFlagCurve =
                GetArrayCurve(outputCurves["XplotRegressionFlag"], curveSet, Test.TestRun.GetMaximumDrawdowns(), true);

            //Get the depth index where to write the value
            var tolerance = IPSettings.Units.IPSettings.UISettings.Retrieve<IPSettings.TMiscellaneousSettings>().IrrSampleTolerance;
            // Finds the depth row for the test's measured depth within the irregular-sample
            // tolerance from settings.
            var index = ((Curve)regressionFlagCurve.CurveSet.DepthCurve).GetIndex(Test.MeasuredDepth.Value, true, tolerance);

            //If Crossplot analysis is turn off
            if (CrossplotVisibility == AnalysisHelper.CrossplotVisibility.DontUse || 
                !Test.TestRun.Project.FilterSettings.CheckTest(Test).Contains(this))
            {
                //Update the regression flag curve
                ((Curve)regressionFlagCurve).SetValue(0, index, 1 + Index, 1, Test.MeasuredDepth.Value);
            }
            else //Crossplot analysis is turn on
            {
                //Update the regression flag curve
                ((Curve)regressionFlagCurve).SetValue(1, index, 1 + Index, 1, Test.MeasuredDepth.Value);
            }

            // The regression flag is 0 when the crossplot is set to DontUse or when the project
            // filter does not include this drawdown for its test. Otherwise it is 1.
            regressionFlagCurve.Update(Helper.FormationTestingModuleName);

            //Get the depth index where to write the value
            index = ((Curve)regressionFlagCurve.CurveSet.DepthCurve).GetIndex(Test.MeasuredDepth.Value, true, tolerance);

            // The plotting flag depends on crossplot visibility alone, so a drawdown dropped by
            // the filter can still be plotted.
            if (CrossplotVisibility == AnalysisHelper.CrossplotVisibility.DontUse)
            {
                ((Curve)plottingFlagCurve).SetValue(0, index, 1 + Index, 1, Test.MeasuredDepth.Value);
            }
            else
            {
                //Update the plotting flag curve
                ((Curve)plottingFlagCurve).SetValue(1, index, 1 + Index, 1, Test.MeasuredDepth.Value);
            }

             // After both flags, each parameter whose name is a catalogued output curve writes its
             // own value to its column.
             plottingFlagCurve.Update(Helper.FormationTestingModuleName);

            //Update all curve result for catalogued parameters
            foreach (var param in _parameters)
            {
                if (outputCurves.Contains(param.Name))
                {
                    param.WriteToCurve(curveSet, Test.MeasuredDepth.Value, outputCurves[param.Name], Index);
                }
            }
        }

        /// <summary>
        /// Finds the curve by "ShortName:BaseCurveName" in the set's well, then creates it or
        /// widens it. An existing curve that is not a flag curve is returned unchanged.
        /// </summary>
        internal static ICurve GetArrayCurve(OutputCurve curveData, ICurveSet set, int maxXArrayLength, bool isFlagCurve)
        {
            var curve = set.Well.FindCurve(String.Format("{0}:{1}", set.ShortName, curveData.BaseCurveName));

            if (curve == null)
            {
                //create curve
                curve = set.NewArrayCurve(curveData.BaseCurveName, -4, 1, true);
                // Result curves get one column, plus unit and description from the catalogue entry
                // when these are present.
                if (!isFlagCurve)
                {
                    ((Curve)curve).CurveDataStore.XArrayValues = 1;
                    if (curveData.Unit != null)
                        curve.Units = curveData.Unit.Symbol;

                    if (curveData.Label != null)
                        curve.Description = curveData.Label;
                }
                else
                {
                    ((Curve)curve).CurveDataStore.XArrayValues = maxXArrayLength;
                    // Flag curves are point curves scaled from 0 to 1 for display, histogram and
                    // crossplot.
                    curve.CurveType = "Points";
                    curve.LScale = 0.0;
                    curve.RScale = 1.0;
                    curve.Color = System.Drawing.ColorTranslator.FromWin32(255);
                    ((Curve)curve).LscHist = 0.0;
                    ((Curve)curve).RscHist = 1.0;
                    ((Curve)curve).MinXplot = 0.0;
                    ((Curve)curve).MaxXplot = 1.0;

                    // Every column of every reading starts at 1.0, so a drawdown not yet written
                    // counts as flagged on.
                    var enumerator = curve.LogReadings;
                    while (enumerator.MoveNext())
                    {
                        for (int i = 1; i <= curve.XDimension; i++)
                        {
                            ((Curve)curve).SetValue(1.0, enumerator.Index, i, 1, enumerator.Depth);
                        }
                    }
                }
            }
            else if (isFlagCurve && curve.XDimension < maxXArrayLength)
            {
                // Remembers the old width so that only the added columns are filled with 1.0 and
                // existing flags are kept.
                var xdim = curve.XDimension;

                ((Curve)curve).CurveDataStore.XArrayValues = maxXArrayLength;

                var enumerator = curve.LogReadings;
                while (enumerator.MoveNext())
                {
                    for (int i = xdim + 1; i <= maxXArrayLength; i++)
                    {
                        ((Curve)curve).SetValue(1.0, enumerator.Index, i, 1, enumerator.Depth);
                    }
                }
            }

            return curve;
        }

        /// <summary>
        /// Links or unlinks a porosity curve. Porosity must be a CurveParameter, or the cast
        /// throws.
        /// </summary>
        internal void UpdatePorosityCurve(ICurve value)
        {
            ((CurveParameter)Porosity).Curve = value;
            // With a curve, porosity is reset so that its value is taken from the curve.
            if (value != null)
            {
                Porosity.Reset();
            }
            else
            {
                // Without a curve, porosity goes back to the model value, which requires Model to
                // be set.
                Porosity.ValueFromModel = Model.Porosity.Value;
            }
        }
    }
}
