/*
 * Represents one formation test on time-based data at a measured depth. The constructor points the
 * well's working curve set at the run's input set, builds a TimeSlice for the depth and creates
 * the hydrostatic picks. It then adds one drawdown, or two for RFT tests. Value and statistic
 * accessors delegate to that TimeSlice, passing base or user-preferred units, while curve
 * accessors read the run's TestCurves. ResetDepthIndex replaces the slice, using the stored
 * measured depth.
 */
using System;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Analysis.Tools;
using FENVITEC.IP.FormationTesting.Analysis.UI;
using FENVITEC.IP.FormationTesting.Analysis.UI.Charting;
using FENVITEC.IP.FormationTesting.Properties;
using FENVITEC.IP.FormationTesting.Setup.Preferences;
using FENVITEC.IP.FormationTesting.Analysis.Data.Time;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using System.Collections.Generic;

namespace FENVITEC.IP.FormationTesting.Analysis.Data
{
    [Serializable]
    public class TimeFormationTest : FormationTest
    {
        /// <summary>
        /// Time-indexed data at this test's depth, behind every values and statistics member;
        /// replaced by ResetDepthIndex.
        /// </summary>
        private TimeSlice _timeData;
        /// <summary>
        /// Caches the user's answer to the RFT split question; null means not yet asked.
        /// </summary>
        private Nullable<bool> _rftSplit = null;
        private bool _areDrawdownsSet = false;
        private UIData _uiData;

        public TimeFormationTest(TimeTestRun testRun, Scalar measuredDepth, TestType testType)
            : base(testRun, measuredDepth, testType)
        {
            // The run's well, as a Wellbore, has its working curve set switched to the run's input
            // curve set before the TimeSlice is created.
            Wellbore wellbore = TestRun.Well as Wellbore;
            wellbore.CrvSetWorking = TestRun.InputCurveSet.ID;
            _timeData = new TimeSlice(this, measuredDepth);
            _hydrostaticBefore = new Pick(this, "HydrostaticBefore", Properties.Resources.HydrostaticBeforeNormal, Properties.Resources.HydrostaticBeforeEdit, Properties.Resources.HydrostaticBeforeSelected);
            _hydrostaticAfter = new Pick(this, "HydrostaticAfter", Properties.Resources.HydrostaticAfterNormal, Properties.Resources.HydrostaticAfterEdit, Properties.Resources.HydrostaticAfterSelected);
            _uiData = new UIData();

            // RFT tests get a TimeDrawdown followed by an RFTDrawdown, in that order; every other
            // test type gets a single TimeDrawdown.
            if (_testType == TestType.RFT) //we will have 2 in this case
            {
                _drawdowns.Add(new TimeDrawdown(this));
                _drawdowns.Add(new RFTDrawdown(this));
            }
            else
            {
                _drawdowns.Add(new TimeDrawdown(this));
            }
        }

        /// <summary>
        /// Pressure, rate and volume are requested in the user's preferred units and time in the
        /// analysis time base unit, while temperature is requested with a null unit.
        /// </summary>
        public IList<Double> PressureValues { get { return this._timeData.GetValues(TestCurves.PRESSURE, UserPreferences.Current.PressureUnits); } }
        public IList<Double> TimeValues { get { return this._timeData.GetValues(TestCurves.TIME, AnalysisHelper.TimeBaseUnit); } }
        public IList<Double> RateValues { get { return this._timeData.GetValues(TestCurves.RATE, UserPreferences.Current.FlowrateUnits); } }
        public IList<Double> TemperatureValues { get { return this._timeData.GetValues(TestCurves.TEMPERATURE, null); } }
        public IList<Double> VolumeValues { get { return this._timeData.GetValues(TestCurves.VOLUME, UserPreferences.Current.VolumeUnits); } }

        /// <summary>
        /// Range variant of TimeValues; the start and end times are passed to TimeSlice unchanged.
        /// </summary>
        public IList<Double> TimeValuesRange(double startTime, double endTime)
        {
            return this._timeData.GetValues(TestCurves.TIME, AnalysisHelper.TimeBaseUnit, startTime, endTime);
        }

        public IList<Double> PressureValuesRange(double startTime, double endTime)
        {
            return this._timeData.GetValues(TestCurves.PRESSURE, UserPreferences.Current.PressureUnits, startTime, endTime);
        }

        /// <summary>
        /// These accessors read through to the run's TestCurves on every call, so a curve changed
        /// there shows here.
        /// </summary>
        public ICurve PressureCurve { get { return this.TestRun.TestCurves.PressureCurve; } }
        public ICurve VolumeCurve { get { return this.TestRun.TestCurves.VolumeCurve; } }
        public ICurve RateCurve { get { return this.TestRun.TestCurves.RateCurve; } }
        /// <summary>
        /// Temperature and auxiliary curves use the string indexer with the role keys, which goes
        /// through the same lookup as the named TestCurves properties.
        /// </summary>
        public ICurve TemperatureCurve { get { return this.TestRun.TestCurves[TestCurves.TEMPERATURE]; } }
        public ICurve AuxilaryCurve { get { return this.TestRun.TestCurves[TestCurves.AUXILARY]; } }
        public ICurve Auxilary2Curve { get { return this.TestRun.TestCurves[TestCurves.AUXILARY2]; } }
        public ICurve TimeCurve { get { return this.TestRun.TestCurves.TimeCurve; } }
        public ICurve PorosityCurve { get { return this.TestRun.TestCurves.PorosityCurve; } }

        /// <summary>
        /// Hides the base TestRun; returns null if the base run is not a TimeTestRun.
        /// </summary>
        internal new TimeTestRun TestRun { get { return base.TestRun as TimeTestRun; } }

        /// <summary>
        /// Hides the base property; the getter returns null if the stored pick is not a Pick.
        /// </summary>
        public new Pick HydrostaticBefore
        {
            get { return _hydrostaticBefore as Pick; }
            set { _hydrostaticBefore = value; }
        }

        public new Pick HydrostaticAfter
        {
            get { return _hydrostaticAfter as Pick; }
            set { _hydrostaticAfter = value; }
        }

        /// <summary>
        /// Always and Never answer directly. Ask shows a Yes/No box, with No as the default, the
        /// first time only, and reuses the cached answer for the rest of this object's life. Any
        /// other option value gives false.
        /// </summary>
        internal Boolean SplitRFTValues
        {
            get
            {
                Boolean rftSplitValues = false;
                switch (UserPreferences.Current.RFTSplitOption)
                {
                    case RFTSplitOptions.Always:
                        rftSplitValues = true;
                        break;
                    case RFTSplitOptions.Ask:
                        if (!_rftSplit.HasValue)
                        {
                            string msg = "Would you like to separate Drawdown 1 End and Drawdown 2 pick values?";
                            _rftSplit = DialogResult.Yes == MessageBox.Show(msg, "Separate RFT Pick values",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2);
                        }
                        rftSplitValues = _rftSplit.Value;
                        break;
                    case RFTSplitOptions.Never:
                        rftSplitValues = false;
                        break;
                }
                return rftSplitValues;
            }
        }

        public UIData UIData
        {
            get { return _uiData; }
            set { _uiData = value; }
        }
        public Boolean AreDrawdownsSet
        {
            get { return _areDrawdownsSet; }
            set { _areDrawdownsSet = value; }
        }
        /// <summary>
        /// Generic form of the values accessors, for any role key and unit.
        /// </summary>
        public IList<Double> GetValues(string name, Unit unit)
        {
            return this._timeData.GetValues(name, unit);
        }

        /// <summary>
        /// Resets both hydrostatic picks and the picks of each drawdown, skipping null entries.
        /// </summary>
        public void ResetPicks()
        {
            _hydrostaticBefore.Reset();
            _hydrostaticAfter.Reset();
            foreach (Drawdown dd in _drawdowns)
            {
                if (dd != null)
                {
                    dd.ResetPicks();
                }
            }
        }

        /// <summary>
        /// The time-window statistics here and below are computed by TimeSlice in the unit passed
        /// in.
        /// </summary>
        internal double GetAveragePressure(double startTime, double endTime, Unit baseUnit)
        {
            return this._timeData.GetAveragePressure(startTime, endTime, baseUnit);
        }
        internal double GetMaxFlowrate(double startTime, double endTime, Unit baseUnit)
        {
            return this._timeData.GetMaxFlowrate(startTime, endTime, baseUnit);
        }
        internal Double GetMinVolume(double startTime, double endTime, Unit baseUnit)
        {
            return this._timeData.GetMinVolume(startTime, endTime, baseUnit);
        }
        internal double GetMaxVolume(double startTime, double endTime, Unit baseUnit)
        {
            return this._timeData.GetMaxVolume(startTime, endTime, baseUnit);
        }

        //Calculated as Max Diif(Volume)/ Time Step (inverse) (should give largest flowrate data point)
        internal double GetMaxFlowrateFromVolume(double startTime, double endTime, Unit baseUnit)
        {
            // The largest volume step between samples in the window, in the volume base unit, is
            // divided by the time step TimeSlice returns with it: a step of 2.0 over 0.5 gives
            // 4.0. With no volume curve, a NaN result or a time step of zero or less, NaN is
            // returned.
            double timeStep = Double.NaN;
            double maxVolumeStep = Double.NaN;
            if (VolumeCurve != null)
            {
                maxVolumeStep = this._timeData.GetMaxDifferentialVolume(startTime, endTime, AnalysisHelper.VolumeBaseUnit, out timeStep);
            }
            if (!Double.IsNaN(maxVolumeStep) && !Double.IsNaN(timeStep) && timeStep > 0)
            {
                return maxVolumeStep / timeStep;
            }
            else
            {
                return Double.NaN;
            }
        }

        internal double GetAverageFlowrate(double startTime, double endTime, Unit baseUnit)
        {
            return this._timeData.GetAverageFlowrate(startTime, endTime, baseUnit);
        }
        internal Double GetVolume(double startTime, double endTime)
        {
            return this._timeData.GetTotalVolume(startTime, endTime);
        }
        /// <summary>
        /// Builds a new TimeSlice from the stored measured depth, replacing the old one.
        /// </summary>
        internal void ResetDepthIndex()
        {
            _timeData = new TimeSlice(this, _measuredDepth);
        }

    }
}
