using System;

using FENVITEC.IP.API;
using FENVITEC.IP.Core;
using FENVITEC.IP.FormationTesting.Analysis.Tools;
using FENVITEC.IP.FormationTesting.Setup;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.FormationTesting.Analysis.Data
{
  /// <summary>
  /// A test run containing TimeFormationTests.
  /// </summary>
  [Serializable]
  public class TimeTestRun : TestRun
  {
    #region Construction
    /// <summary>
    /// Construct a new TimeTestRun.
    /// </summary>
    /// <param name="wellDBNum"></param>
    /// <param name="project"></param>
    public TimeTestRun(int wellDBNum, FormationTestingProject project)
      : base(wellDBNum, project)
    {
    }
    #endregion

    #region Public member variables
    /// <summary>
    /// Model to apply to FormationTests.
    /// </summary>
    public Model Model
    {
      get { return _model; }
      set { _model = value; }
    }

    /// <summary>
    /// Curve set containing the depth curve to control the depths at which the test occurred.
    /// </summary>
    public ICurveSet InputCurveSet
    {
      get
      {
        // Only the short name is stored, so the curve set is looked up on every access. This
        // returns null when no name is set or the run has no well.
        return _inputCurveSetName != null && Well != null
          ? Well.FindCurveSet(_inputCurveSetName)
          : null;
      }
      set
      {
        if (value != null)
          _inputCurveSetName = value.ShortName;
        else
          _inputCurveSetName = null;
      }
    }

    #endregion
    #region Public member functions
    /// <summary>
    /// Generate tests for this TimeTestRun based on its InputCurveSet, deleting any existing tests that used to be associated with this test run.
    /// </summary>
    internal override void InitializeTests()
    {
      base.InitializeTests();
      // All existing tests are dropped before they are rebuilt, so earlier results are lost.
      Tests.Clear();

      // Create a curve iterator looping on the input curve set paying attention to the depth curve.
      var depthCurve = InputCurveSet.DepthCurve;
      ICurveDataIterator iterator = InputCurveSet.Well.GetCurveDataIterator();
      iterator.SetReferenceCurveSet(InputCurveSet);
      iterator.Add(depthCurve);

      // Generate the tests from the curve set using the tool's drawdown type.
      TestType testType = Tool.DrawdownType;

      while (iterator.MoveNext())
      {
        var depth = new Scalar();
        // Depth values take the unit of the well's default depth curve when it has one.
        if (Well.DefaultCurveSet.DepthCurve.MeasurementUnit != null)
          depth.Unit = Well.DefaultCurveSet.DepthCurve.MeasurementUnit;
        depth.Value = iterator.Depth;
        FormationTest test = new TimeFormationTest(this, depth, testType);
        AddTest(test);
      }

      iterator.Reset();
    }

    /// <summary>
    /// Check if any new tests have been added to the input curve set: this will only work if the depth curve is unchanged.
    /// </summary>
    internal override void CheckForNewTests()
    {
      if (InputCurveSet != null)
      {
        var depthCurve = InputCurveSet.DepthCurve;
        ICurveDataIterator iterator = InputCurveSet.Well.GetCurveDataIterator();
        iterator.SetReferenceCurveSet(InputCurveSet);
        iterator.Add(depthCurve);

        bool resetDepthArrayNecessary = false;
        while (iterator.MoveNext())
        {
          var depth = new Scalar();
          if (Well.DefaultCurveSet.DepthCurve.MeasurementUnit != null)
            depth.Unit = Well.DefaultCurveSet.DepthCurve.MeasurementUnit;
          depth.Value = iterator.Depth;

          // Tests are keyed by their depth scalar, so only depths not already present get a new
          // test. Existing tests and their results are kept.
          if (!Tests.ContainsKey(depth))
          {
            AddTest(new TimeFormationTest(this, depth, Tool.DrawdownType));
            resetDepthArrayNecessary = true;
          }
        }
        // Depth indexes are reset only when a test was added, because that is when the existing
        // indexes can shift.
        if (resetDepthArrayNecessary == true)
          ResetDepthIndexes();
      }
    }

    /// <summary>
    /// Set the index value of all the tests in the test run forcing them to be looked up the next time the depth of any test is retrieved.
    /// </summary>
    private void ResetDepthIndexes()
    {
      foreach (TimeFormationTest existingTest in Tests)
        existingTest.ResetDepthIndex();
    }

    /// <summary>
    /// Apply the current model to every test in this test run.
    /// </summary>
    public void ApplyModel()
    {
      foreach (FormationTest test in Tests)
        test.ApplyModel(Model);
    }

    /// <summary>
    /// Set a new model and apply it to every test in this test run.
    /// </summary>
    /// <param name="model"></param>
    public void ApplyModel(Model model)
    {
      Model = model;
      ApplyModel();
    }

    internal override string Validate()
    {
      string invalidText = base.Validate();
      // Checks stop at the first missing item. The returned text names what is missing, and an
      // empty string means the run is valid.
      if (invalidText == "")
      {
        if (Tool == null)
          invalidText = "a tool";
        else if (Model == null)
          invalidText = "a model";
        else if (TestCurves.TimeCurve == null)
          invalidText = "a time curve";
        else if (TestCurves.PressureCurve == null)
          invalidText = "a pressure curve";
        else if (InputCurveSet == null)
          invalidText = "an input set";
        else
        {
          Unit shortTimeUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.ShortTime);

          double curveTimeStepSeconds;
          // The step found on the current curve is offered as the default in the dialog. If the
          // user cancels or generation fails, the run is reported invalid.
          if (!Time.TestCurves.IsValidTimeCurve(TestCurves.TimeCurve, out curveTimeStepSeconds, shortTimeUnit))
          {
            if (!SetNewTimeCurve(curveTimeStepSeconds, true))
              invalidText = "a valid time curve";
          }

          // Runs only for editable runs, and after any replacement above, so it checks the current
          // curve. Its result is ignored: declining the new curve leaves the run valid.
          if (IsEditable && !Time.TestCurves.TimeCurveStartsAtZero(TestCurves.TimeCurve, out curveTimeStepSeconds, shortTimeUnit))
            SetNewTimeCurve(curveTimeStepSeconds, false);
        }
      }
      return invalidText;
    }

    private bool SetNewTimeCurve(double timestep, bool isInvalid)
    {
      ICurve newTimeCurve;
      bool isSuccess = GenerateTimeCurve(this, "", timestep, out newTimeCurve, isInvalid);
      if(isSuccess)
        TestCurves.TimeCurve = newTimeCurve;

      return isSuccess;
    }

    private bool GenerateTimeCurve(TestRun testRun, string newCurveName, double newCurveStep, out ICurve timeCurve, bool isInvalid)
    {
      timeCurve = null;
      GenerateTimeCurveForm form = 
        isInvalid ? 
        new GenerateTimeCurveForm() as GenerateTimeCurveForm :
        new GenerateTimeCurveZeroStartForm() as GenerateTimeCurveForm;
      form.OriginalTimeCurveName = testRun.TestCurves.TimeCurve.DisplayName;
      form.NewTimeCurveName = newCurveName;
      // A NaN step leaves the dialog's own default step.
      if (!double.IsNaN(newCurveStep))
        form.TimeStep = newCurveStep;
      if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        timeCurve = testRun.TestCurves.GenerateTimeCurve(form.NewTimeCurveName, form.TimeStep, testRun.TestCurves.PressureCurve);
        // When generation returns null, the dialog is shown again with the name and step the user
        // entered. This repeats until a curve is made or the user cancels.
        return timeCurve != null || GenerateTimeCurve(testRun, form.NewTimeCurveName, form.TimeStep, out timeCurve, isInvalid);
      }
      return false;
    }

    #endregion
    #region Private member variables
    private string _inputCurveSetName = null;
    private Model _model;
    #endregion
  }
}
