/*
 * Base type for a single formation test at a measured depth within a TestRun. It holds the
 * hydrostatic before and after parameters, the list of drawdowns, status strings and a free-text
 * comment. Derived classes such as DepthFormationTest fill the hydrostatics and drawdowns after
 * this constructor runs. Save and WriteToCurves push values into the run's output curve set:
 * hydrostatics first, then the comment as a string curve, then each drawdown. Event unhooking,
 * model application, fix-up and porosity updates are forwarded to every drawdown in turn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.UI.WinForms;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Analysis.UI;
using FENVITEC.IP.FormationTesting.Helpers;
using FENVITEC.IP.UI.ViewService;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.Internal;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.UI;
using FENVITEC.IP.UI.Views.Curves;
using FENVITEC.IP.UI.WinForms.DataGridViewFilter.StandardFilters;

namespace FENVITEC.IP.FormationTesting.Analysis.Data
{
    [Serializable()]
    public abstract class FormationTest
    {
        /// <summary>
        /// The owning run. It supplies the test curves, the well, the output curve set and the
        /// project preferences used throughout.
        /// </summary>
        protected TestRun _testRun;
        /// <summary>
        /// The depth that locates this test. It is used to read the TVDSS curve and as the row
        /// position when writing to output curves.
        /// </summary>
        protected FENVITEC.IP.Measurements.Scalar _measuredDepth;
        protected FENVITEC.IP.FormationTesting.Analysis.Data.Parameters.Parameter _hydrostaticBefore;
        protected FENVITEC.IP.FormationTesting.Analysis.Data.Parameters.Parameter _hydrostaticAfter;
        /// <summary>
        /// Created empty here. A DepthFormationTest adds at least one DepthDrawdown, and more when
        /// curve keys end in higher numbers.
        /// </summary>
        protected DrawdownList _drawdowns;
        protected TestType _testType;
        private string _testStatus;
        private string _analysisStatus;
        private string _comment;

        /// <summary>
        /// The analysis status defaults to the first entry of the project's AnalysisStatusValues,
        /// so that list must hold at least one value or indexing it fails.
        /// </summary>
        public FormationTest(TestRun testRun, FENVITEC.IP.Measurements.Scalar measuredDepth, TestType testType) 
        {
            this._testRun = testRun;
            this._measuredDepth = measuredDepth;
            this._testType = testType;
            this._analysisStatus = testRun.Project.Preferences.AnalysisStatusValues[0];
            this._drawdowns = new DrawdownList();
        }

        #region Public Properties

        public FENVITEC.IP.FormationTesting.Analysis.Data.Parameters.Parameter HydrostaticBefore
        {
            get { return this._hydrostaticBefore; }
            set { this._hydrostaticBefore = value; }
        }

        public FENVITEC.IP.FormationTesting.Analysis.Data.Parameters.Parameter HydrostaticAfter
        {
            get { return this._hydrostaticAfter; }
            set { this._hydrostaticAfter = value; }
        }

        public TestType TestType
        {
            get { return this._testType; }
            set { this._testType = value; }
        }

        public string TestStatus
        {
            get { return this._testStatus; }
            set { this._testStatus = value; }
        }

        public string AnalysisStatus
        {
            get { return this._analysisStatus; }
            set { this._analysisStatus = value; }
        }

        public string Comment
        {
            get { return this._comment; }
            set { this._comment = value; }
        }
      
        /// <summary>
        /// Returns a default Scalar when the run has no TVDSS curve. Otherwise it moves the curve
        /// readings to the measured depth and takes the value there. The unit is resolved from the
        /// curve's unit text within the length category, with the measured depth unit passed
        /// alongside.
        /// </summary>
        public FENVITEC.IP.Measurements.Scalar TVDDepth
        {
            get 
            { 
                FENVITEC.IP.Measurements.Scalar scalar = new FENVITEC.IP.Measurements.Scalar();
                if (this.TVDSSCurve != null)
                {
                    FENVITEC.IP.API.ILogReadings logReadings = this.TVDSSCurve.LogReadings;
                    logReadings.MoveToDepth(_measuredDepth.Value);
                    scalar.Unit = FENVITEC.IP.Units.UnitCatalogue.GetCategory(FENVITEC.IP.Units.UnitCatalogue.UnitCategories.Length).GetUnitFromString(this.TVDSSCurve.Units, _measuredDepth.Unit);
                    scalar.Value = logReadings.Value;
                }
                return scalar;
            }
        }

        public FENVITEC.IP.Measurements.Scalar MeasuredDepth
        {
            get { return this._measuredDepth; }
            set 
            { 
                this._measuredDepth = value;
            }
        }

        public FENVITEC.IP.API.ICurve TVDSSCurve
        {
            get
            {
                return _testRun.TestCurves.TVDSSCurve;
            }
        }

        public TestRun TestRun
        {
            get { return this._testRun; }
        }

        public FENVITEC.IP.API.IWell Well
        {
            get { return this._testRun.Well; }
        }

        /// <summary>
        /// True when either the pressure curve or the time curve of the run is missing.
        /// </summary>
        public bool HasNoTimeData
        {
            get { return this._testRun.TestCurves.PressureCurve == null || this._testRun.TestCurves.TimeCurve == null;} 
        }

        /// <summary>
        /// Undefined and RFT tests are always single. A Multiple test is single only when the
        /// project preference says so. For example, a Multiple test with that preference off yields
        /// false.
        /// </summary>
        public bool TreatAsSingle
        {
            get { return (this._testType == TestType.Undefined) ||
                         (this._testType == TestType.RFT) ||
                        (this._testType == TestType.Multiple && this._testRun.Project.Preferences.TreatMultipleDrawdownsAsSingle); }
        }

        public DrawdownList Drawdowns
        {
            get { return this._drawdowns; }
        }

        /// <summary>
        /// True as soon as any one drawdown is analysed. An empty drawdown list yields false.
        /// </summary>
        public bool IsAnalysed
        {
            get
            {
                foreach(Drawdown drawdown in this.Drawdowns)
                {
                    if (drawdown.IsAnalysed)
                        return true;
                }
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Values are written to the curves before the event is published, so any subscriber
        /// reading the curves sees the saved state. The event carries a one-element list holding
        /// this test.
        /// </summary>
        public void Save(bool fireEvent)
        {
            //Put the parameter values back into the curve set.  Create output curves if do not already exist.
            this.WriteToCurves();

            //For 5.3 announce that formation tests have been saved.
            if (fireEvent)
            {
                var tests = new List<FormationTest> { this };
                ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<FormationTestsSaved>().Publish(new FormationTestsEventArgs(tests));
            }
        }

        internal void UnhookEvents()
        {
            if (this._drawdowns != null)
            {
                foreach (Drawdown drawdown in this._drawdowns)
                {
                    drawdown.UnhookEvents();
                }
            }
        }
              
        /// <summary>
        /// A null model is ignored. Otherwise every drawdown receives the same model.
        /// </summary>
        public void ApplyModel(FENVITEC.IP.FormationTesting.Analysis.Tools.Model model)
        {
            if (model == null)
                return;
            
            foreach(Drawdown drawdown in this.Drawdowns)
            {
               drawdown.ApplyModel(model);
            }
        }

        /// <summary>
        /// The output set must be resolvable by name from TestRun.OutputCurveFullSetName. The
        /// project's OutputCurves must contain a "Comments" entry, because the comment curve name
        /// is built from it unconditionally.
        /// </summary>
        public void WriteToCurves()
        {
            FENVITEC.IP.API.ICurveSet outputCurveSet;
            if (this.TestRun.OutputCurveSet == null)
            {
                // A missing set is created under the short name derived from the full set name.
                // The later reads of TestRun.OutputCurveSet find it by that same short name, since
                // the run looks the set up by name each time.
                outputCurveSet = this.TestRun.Well.NewCurveSet(AnalysisHelper.GetShortSetName(this.TestRun.OutputCurveFullSetName), true);
                outputCurveSet.LongName = AnalysisHelper.GetLongSetName(this.TestRun.OutputCurveFullSetName);
            }

            //tell this well that this is now the default set.
            (this.TestRun.Well as FENVITEC.IP.Core.Curves.Wellbore).CrvSetWorking = this.TestRun.OutputCurveSet.ID;
            //Move the output Curve set pointer  to the curve parameters.
            if (this.TestRun.Project.OutputCurves.Contains(HydrostaticBefore.Name))
            {
                // Each hydrostatic value is written at the measured depth only when the project
                // lists an output curve under that parameter's name.
                HydrostaticBefore.WriteToCurve(this.TestRun.OutputCurveSet, this.MeasuredDepth.Value, this.TestRun.Project.OutputCurves[HydrostaticBefore.Name]);
            }
            if (this.TestRun.Project.OutputCurves.Contains(HydrostaticAfter.Name))
            {
                HydrostaticAfter.WriteToCurve(this.TestRun.OutputCurveSet, this.MeasuredDepth.Value, this.TestRun.Project.OutputCurves[HydrostaticAfter.Name]);
            }
            string curveName = "";
            // The comment curve is prefixed with the set display name and a colon, except when the
            // set is the one named Default in any letter case. For example, set RUN1 with base
            // name FT_COMMENT gives RUN1:FT_COMMENT.
            if (!this.TestRun.OutputCurveSet.DisplayName.Equals("Default", StringComparison.InvariantCultureIgnoreCase))
            {
                curveName = this.TestRun.OutputCurveSet.DisplayName + ":";
            }
            curveName += this.TestRun.Project.OutputCurves["Comments"].BaseCurveName;
            // The full name is cut to 32 characters before the lookup, so the search and any
            // creation below use the same truncated name.
            if (curveName.Length > 32)
            {
                curveName = curveName.Substring(0, 32);
            }

            FENVITEC.IP.Core.Curves.Curve outputCommentsCurve = (FENVITEC.IP.Core.Curves.Curve)this.Well.FindCurve(curveName);
            int newCurveNumber;
            if (outputCommentsCurve == null)
            {
                newCurveNumber = -1;

                // When no curve of that name exists, a new string-valued logging curve is created
                // on the well, and its name is set afterwards.
                outputCommentsCurve = (FENVITEC.IP.Core.Curves.Curve)ServiceContainer.Instance.GetServiceThrowIfMissing<ICurveFactory>().CreateCurve(this.Well,
                                        -1, ref newCurveNumber, String.Empty, 1, 1, false, FENVITEC.IP.API.CurveDataType.String, FENVITEC.IP.API.DataType.Logging);
                outputCommentsCurve.Name = curveName;
            }
            //set the same process we use for the parameters.

            int index = System.Linq.Enumerable.First(this.Well.CurveSets, s => s.ID == outputCommentsCurve.SetNum).DepthCurve.GetIndex(MeasuredDepth.Value);
            // The row is taken from the depth curve of the set the comment curve belongs to. A
            // positive row is written directly. Any other result, including row 0, is written
            // through the depth-based overload with -1 as the index.
            if (index > 0)
                outputCommentsCurve.SetValueAsString(Comment, index);
            else
                outputCommentsCurve.SetValueAsString(Comment, -1, MeasuredDepth.Value);

            // Commits the comment curve under the module name before each drawdown writes its own
            // parameters.
            outputCommentsCurve.Update(FENVITEC.IP.FormationTesting.Helpers.Helper.FormationTestingModuleName);
            foreach (Drawdown drawdown in _drawdowns)
            {
                drawdown.WriteToCurves();
            }
        }    

        /// <summary>
        /// Forwards post-load repair to each drawdown. TestRun.FixUp calls this for every test.
        /// </summary>
        internal void FixUp()
        {
            foreach (Drawdown drawdown in this.Drawdowns)
            {
                drawdown.FixUp();
            }
        }

        internal void UpdatePorosityCurve(FENVITEC.IP.API.ICurve value)
        {
            foreach (Drawdown drawdown in this.Drawdowns)
            {
                drawdown.UpdatePorosityCurve(value);
            }
        }    
    }
}
