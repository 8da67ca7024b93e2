using System;
using FENVITEC.IP.API;
using FENVITEC.IP.FormationTesting.Analysis.Data.Time;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.FormationTesting.Analysis.Data
{
    /// <summary>
    /// A test run whose results are already depth curves: one test at each depth of the input
    /// curve set, each parameter read from the test curve named after it (TestCurves key such as
    /// "HydrostaticBefore" or "DrawdownPressure2"), the comments from a text curve.
    /// </summary>
    [Serializable]
    public class DepthTestRun : TestRun
    {
        private string _inputCurveSetName;
        private string _commentsCurveName;

        public DepthTestRun(int wellDBNum, FormationTestingProject project)
            : base(wellDBNum, project)
        {
        }

        /// <summary>The curve set whose depths are the depths of the tests.</summary>
        public ICurveSet InputCurveSet
        {
            get { return _inputCurveSetName != null && Well != null ? Well.FindCurveSet(_inputCurveSetName) : null; }
            set { _inputCurveSetName = value == null ? null : value.ShortName; }
        }

        /// <summary>The text curve holding each test's comment; null when there is none.</summary>
        public ICurve CommentsTextCurve
        {
            get { return _commentsCurveName != null && Well != null ? Well.FindCurve(_commentsCurveName) : null; }
            set { _commentsCurveName = value == null ? null : value.FullName; }
        }

        private TestType DrawdownType
        {
            get { return Tool != null ? Tool.DrawdownType : TestType.Single; }
        }

        /// <summary>Makes a test at every depth of the input set, dropping the tests there were.</summary>
        internal override void InitializeTests()
        {
            base.InitializeTests();
            Tests.Clear();
            CheckForNewTests();
        }

        /// <summary>Adds a test at each depth of the input set that has none yet.</summary>
        internal override void CheckForNewTests()
        {
            if (InputCurveSet == null)
                return;
            ICurveDataIterator iterator = InputCurveSet.Well.GetCurveDataIterator();
            iterator.SetReferenceCurveSet(InputCurveSet);
            iterator.Add(InputCurveSet.DepthCurve);
            while (iterator.MoveNext())
            {
                var depth = new Scalar();
                if (Well.DefaultCurveSet.DepthCurve.MeasurementUnit != null)
                    depth.Unit = Well.DefaultCurveSet.DepthCurve.MeasurementUnit;
                depth.Value = iterator.Depth;
                if (!Tests.ContainsKey(depth))
                    AddTest(new DepthFormationTest(this, depth, DrawdownType));
            }
            iterator.Reset();
        }

        internal override string Validate()
        {
            string invalidText = base.Validate();
            if (invalidText == "" && InputCurveSet == null)
                invalidText = "an input set";
            return invalidText;
        }
    }
}
