using System;
using System.Collections.Generic;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Analysis.Data.Time;
using FENVITEC.IP.FormationTesting.Analysis.UI;
using FENVITEC.IP.FormationTesting.Analysis.UI.TestData;


namespace FENVITEC.IP.FormationTesting.Analysis.Data
{
    [Serializable()]
    public class DepthFormationTest : FormationTest
    {
        /// <summary>
        /// Each test starts with one drawdown; curve keys with a trailing number may add more.
        /// </summary>
        public DepthFormationTest(DepthTestRun testRun, FENVITEC.IP.Measurements.Scalar measuredDepth, TestType testType) : base(testRun, measuredDepth, testType)
        {
            this._hydrostaticBefore = new CurveParameter("HydrostaticBefore", this, null, measuredDepth, AnalysisHelper.PressureBaseSIUnit, AnalysisHelper.PressureUserPreferenceDelegate);
            this._hydrostaticAfter = new CurveParameter("HydrostaticAfter", this, null, measuredDepth, AnalysisHelper.PressureBaseSIUnit, AnalysisHelper.PressureUserPreferenceDelegate);
            if (testRun.CommentsTextCurve != null)
            {
                // The depth is rounded to two decimals before the index lookup, and -1 reads the
                // whole string.
                this.Comment = testRun.CommentsTextCurve.ValueAsString(testRun.CommentsTextCurve.GetIndex(Math.Round(measuredDepth.Value, 2)), -1);  //-1 number of characters
                // Only one outer pair of quotes is stripped; quotes inside the comment are kept.
                if(this.Comment.StartsWith("\"") && this.Comment.EndsWith("\""))
                    this.Comment = this.Comment.Substring(1, this.Comment.Length - 2);  //Trim the beginning and the ending character only.  Others may be significant to output
            }
            this.Drawdowns.AddRange(new List<Drawdown>(new Drawdown[] { new DepthDrawdown(this) }));

            //Update the parameters to the proper curves.
            this.UpdateCurveParameters();
        }

        /// <summary>
        /// Binds each test curve to its parameter. A key ending in digits names a drawdown index,
        /// so "DrawdownPressure2" fills drawdown 2 and first adds drawdowns 1 and 2 when only 0
        /// exists.
        /// </summary>
        internal void UpdateCurveParameters()
        {
            //This function exists because some of the parameters have a dependency on each other.  The updating of the curve is a pain,
            //but to make it better would involve recoding of the FormationTestRun and BuildupRun objects.  Not worth the effort.
            TestCurves curves = this.TestRun.TestCurves;

            Drawdown drawdown;
            string pName;
            int num;

            foreach(string key in curves.Keys)
            {
                //the TVD shouldn't be placed as a parameter but saved for GUI use.
                if (key != "TVDSS")
                {
                    // Keys without a trailing number go to the first drawdown.
                    drawdown = this.Drawdowns[0];

                    //Code to parse out any trailing numbers, to synthesize drawdowns should they not already exist.
                    if (EndsInDigit(key))
                    {
                        ParseString(key, out pName, out num);
                        //make sure that the drawdowns exist, add them if necessary
                        for (int i = this.Drawdowns.Count; i <= num; i++)
                        {
                            Drawdowns.Add(new DepthDrawdown(this));
                        }
                        drawdown = this.Drawdowns[num];
                    }
                    else
                    {
                        pName = key;
                    }

                    if (pName == "HydrostaticBefore")
                    {
                        (this.HydrostaticBefore as CurveParameter).Curve = curves[key];
                    }
                    else if (pName == "HydrostaticAfter")
                    {
                        (this.HydrostaticAfter as CurveParameter).Curve = curves[key];
                    }
                    else
                    {
                        (drawdown.Parameters[pName] as CurveParameter).Curve = curves[key];
                    }
                }
            }
        }
        /// <summary>
        /// Throws on an empty key, since the last character is read.
        /// </summary>
        private bool EndsInDigit(string str)
        {
            return char.IsDigit(str[str.Length - 1]);
        }

        /// <summary>
        /// Splits trailing digits from the name: "Volume12" gives "Volume" and 12. An empty string
        /// gives "" and 0, while a string with no trailing digits makes Convert.ToInt32("") throw.
        /// Digit runs beyond int range throw an OverflowException.
        /// </summary>
        public static void ParseString(string parameterString, out string parameterName, out int num)
        {
            parameterName = "";
            num = 0;
            if (parameterString.Length > 0)
            {
                string str = "";
                int index = parameterString.Length - 1;
                while ((index >= 0) && (char.IsDigit(parameterString[index])))
                {
                    str = parameterString[index] + str;
                    index--;
                }
                num = Convert.ToInt32(str);
                parameterName = parameterString.Substring(0, index + 1);
            }
        }
    }
}
