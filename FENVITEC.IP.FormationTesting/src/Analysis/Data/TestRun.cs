/*
 * Abstract base for a set of formation tests run in one well. The well is held as a database
 * number and looked up on each access through Well, instead of being kept as a reference. The
 * output curve set is likewise tracked by name: a short name used for lookup and a full display
 * name, kept in step by both setters. A run owns its tests, its test curves, the chosen tool and
 * the project. Derived classes supply CheckForNewTests and may extend InitializeTests and
 * Validate.
 */
using System;

using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.Events.Project;
using FENVITEC.IP.UI;
using FENVITEC.IP.UI.ViewService;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Setup;
using FENVITEC.IP.FormationTesting.Analysis.Data.Time;
using FENVITEC.IP.FormationTesting.Analysis.Data.Pressure;
using FENVITEC.IP.FormationTesting.Views;
using FENVITEC.IP.FormationTesting.Analysis.Models;
using FENVITEC.IP.FormationTesting.Analysis.Tools;
using FENVITEC.IP.FormationTesting.Analysis.UI;
using FENVITEC.IP.FormationTesting.Analysis.UI.Tabs;
using FENVITEC.IP.FormationTesting.Analysis.UI.Charts;
using FENVITEC.IP.FormationTesting.Analysis.UI.TestData;
using FENVITEC.IP.FormationTesting.Helpers;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Core.Enums.Misc;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Analysis.Tools.DFAS;
using FENVITEC.IP.FormationTesting.Analysis.Data.Exceptions;


namespace FENVITEC.IP.FormationTesting.Analysis.Data
{
    [Serializable]
    public abstract class TestRun
    {
        /// <summary>
        /// Tests are added through AddTest, or the collection is replaced wholesale through Tests.
        /// </summary>
        private TestCollection _tests;            
        private TestCurves _testCurves;
        private string _outputCurveSetName;
        private string _outputCurveSetFullDisplayName;
        /// <summary>
        /// Holds the well's database number, or the negated index number when the well had no
        /// database number; see the Well setter.
        /// </summary>
        private int _wellDBNum;

        internal abstract void CheckForNewTests();
        private Tool _tool;

        private FormationTestingProject _project;

        public TestRun(int wellDBNum, FormationTestingProject project) 
        {
            this._wellDBNum = wellDBNum;
            this._project = project;
            this._tests = new TestCollection();
            this._testCurves = new TestCurves(this);
        }

        #region Public Properties
        /// <summary>
        /// Returns null when no set name is stored or the well cannot be found. Otherwise the set
        /// is searched by its short name on every call, and the result can still be null if no set
        /// has that name.
        /// </summary>
        public FENVITEC.IP.API.ICurveSet OutputCurveSet
        {
            get 
            {
                if (this._outputCurveSetName != null && this.Well != null)
                {
                    FENVITEC.IP.API.ICurveSet outputSet = this.Well.FindCurveSet(this._outputCurveSetName);

                    // If _outputCurveSetFullDisplayName is null then we are probably attempting to load an 
                    // analysis from the pre-v5.3 days (when the _outputCurveSetFullDisplayName wasn;t saved
                    // into the analysis file). To handle this, set the _outputCurveSetFullDisplayName equal to 
                    // existing curve set's LongDisplayName.
                    if (this._outputCurveSetFullDisplayName == null && outputSet != null) 
                    {
                        this._outputCurveSetFullDisplayName = outputSet.LongDisplayName; 
                    }
                    
                    return outputSet;
                }
                else
                    return null;
            }
            // A null value clears both stored names, so both OutputCurveSet and
            // OutputCurveFullSetName then read as null.
            set 
            {  
                if (value != null)
                {
                    this._outputCurveSetName = value.ShortName;
                    this._outputCurveSetFullDisplayName = value.LongDisplayName;
                }
                else
                {
                    this._outputCurveSetName = null;
                    this._outputCurveSetFullDisplayName = null;
                }
            }
        }

        public string OutputCurveFullSetName
        {
            get 
            {
                return this._outputCurveSetFullDisplayName; 
            }
            // Setting the full name also derives the short name from it. Later OutputCurveSet
            // lookups therefore follow this value.
            set 
            {
                this._outputCurveSetFullDisplayName = value;
                this._outputCurveSetName = AnalysisHelper.GetShortSetName(value);
            }
        }

        public TestCurves TestCurves
        {
            get { return this._testCurves; }
        }

        public TestCollection Tests
        {
            get { return this._tests; }
            set { this._tests = value; }
        }

        public IWell Well
        {
            get { return CurvesGlobalMethods.GetWellByDBNum(this._wellDBNum); }
            // A negative database number makes the run store the negated index number instead. For
            // example, DatabaseNumber -1 with IndexNumber 3 stores -3. A null value fails on the
            // first property read.
            set 
            {
                int dbNum = value.DatabaseNumber;
                if (dbNum < 0)
                    this._wellDBNum = -value.IndexNumber;
                else
                    this._wellDBNum = value.DatabaseNumber;
            }
        }

        public FormationTestingProject Project
        {
            get { return this._project; }
        }

        public Tool Tool
        {
            get { return this._tool; }
            // The tool's drawdown type is copied onto every existing test. Assigning a null tool
            // leaves the tests' types unchanged.
            set 
            {
                this._tool = value;
                if(Tests != null && this._tool != null)
                {
                    foreach(FormationTest test in Tests)
                    {
                        test.TestType = this._tool.DrawdownType;
                    }
                }
            }
        }

        public bool IsAnalysed
        {
            get
            {
                foreach (FormationTest test in this.Tests)
                {
                    if (test.IsAnalysed)
                        return true;
                }
                return false;
            }
        }

        public int WellDatabaseNumber
        {
            get { return this._wellDBNum; }
        }

        /// <summary>
        /// Editable only when the well exists, is not Imported or PostImport, and no tests have
        /// been added yet. Each check reads Well again, so each performs its own lookup.
        /// </summary>
        internal bool IsEditable
        {
            get
            {
                return Well != null && Well.WellStatus != WellStatus.Imported && Well.WellStatus != WellStatus.PostImport && Tests.Count == 0;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Announces that this run is initializing its tests by publishing a
        /// TestRunInitializingEvent that carries the run.
        /// </summary>
        internal virtual void InitializeTests()
        {
            ServiceContainer.Instance.GetService<FENVITEC.IP.API.Services.IEventAggregator>().GetEvent<TestRunInitializingEvent>().Publish(new TestRunEventArgs(this));
        }

        public void AddTest(FormationTest test)
        {
            this._tests.Add(test);
        }

        /// <summary>
        /// Needs a non-null OutputCurveSet. Each output curve is looked up as the set's short name,
        /// a colon and the base name. An existing curve is emptied, otherwise a new one is created
        /// in the set and given the unit symbol when a unit is defined.
        /// </summary>
        private void InitializeCurves(OutputCurveCollection outputCurves)
        {
            string fullname;
            ICurve curve;

            foreach(OutputCurve outputCurve in outputCurves)
            {
                fullname = this.OutputCurveSet.ShortName + ":" + outputCurve.BaseCurveName;
                curve = this.Well.FindCurve(fullname);
                if (curve != null)
                {
                    curve.NullCurve();
                }
                else
                {
                    curve = this.OutputCurveSet.NewCurve(outputCurve.BaseCurveName);

                    if (outputCurve.Unit != null)
                        curve.Units = outputCurve.Unit.Symbol;
                }
            }
        }

        /// <summary>
        /// Returns 0 when there are no tests. For example, tests with 1, 3 and 2 drawdowns give 3.
        /// </summary>
        internal int GetMaximumDrawdowns()
        {
            int max = 0;
            foreach(FormationTest test in this.Tests)
            {
                if(test.Drawdowns.Count > max)
                {
                    max = test.Drawdowns.Count;
                }
            }
            return max;
        }

        /// <summary>
        /// Stores the number exactly as given, without the negation rule the Well setter applies.
        /// </summary>
        internal void ResetWellDatabaseNumber(int newNumber)
        {
            this._wellDBNum = newNumber;
        }

        /// <summary>
        /// Reports only the first missing item, checked in the order well, TVD curve, output set,
        /// and returns an empty string when nothing is missing. For example, a well without a TVDSS
        /// curve yields "a TVD curve" even if the output set is also unset.
        /// </summary>
        internal virtual string Validate()
        {
            string invalidParameter = "";
            if (this.Well == null)
            {
                invalidParameter = "a well";
            }
            else if (this.TestCurves.TVDSSCurve == null)
            {
                invalidParameter = "a TVD curve";
            }
            else if(this.OutputCurveFullSetName == null)
            {
                invalidParameter = "an output set";
            }
            return invalidParameter;
        }

        internal void FixUp()
        {
            foreach (FormationTest test in Tests)
            {
                test.FixUp();
            }
        }

        /// <summary>
        /// Passes the porosity curve to every test, which in turn passes it to each of its
        /// drawdowns.
        /// </summary>
        internal void UpdatePorosityCurve(FENVITEC.IP.API.ICurve value)
        {
            foreach (FormationTest test in this.Tests)
            {
                test.UpdatePorosityCurve(value);
            }
        }

        #endregion
    }
}
