/*
 * Maps a role key such as pressure or time to a pair holding a curve's full name and the resolved
 * curve, for one test run. The named properties and the string indexer all go through GetTestCurve
 * and SetTestCurve. Those two keep the stored name in step with the curve and, on first read, find
 * a missing curve on the run's well by name. Serialization writes only the names, and the
 * protected constructor rebuilds the curves from the restored run's well. Static helpers check
 * that a time curve rises and starts at zero, and GenerateTimeCurve builds an evenly stepped one.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Security.Permissions;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.FormationTesting.Analysis.UI;
using FENVITEC.IP.FormationTesting.Helpers;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.FormationTesting.Analysis.Data.Time
{
    [Serializable]
    public class TestCurves : Dictionary<String, KeyValuePair<String, ICurve>>, ISerializable
    {
        /// <summary>
        /// Keys compare with the dictionary's default case-sensitive comparer, so this lowercase
        /// key and a capitalised "Pressure" would be separate entries.
        /// </summary>
        internal const String PRESSURE = "pressure";
        internal const String TEMPERATURE = "Temperature";
        internal const String TIME = "Time";
        internal const String VOLUME = "Volume";
        internal const String RATE = "Rate";
        internal const String POROSITY = "Porosity";
        internal const String TVDSS = "TVDSS";
        internal const String AUXILARY = "Auxilary";
        internal const String AUXILARY2 = "Auxilary2";

        /// <summary>
        /// Run whose well is searched to turn stored curve names back into curves; the
        /// PorosityCurve setter also passes its value on to it.
        /// </summary>
        private TestRun _testRun;

        /// <summary>
        /// Deserialization constructor paired with GetObjectData. It restores the run first,
        /// because curves can only be found through its well. It then reads each entry whose name
        /// starts with Crv as a pair of role key and curve name. If the run comes back null, no
        /// entries are restored at all.
        /// </summary>
        protected TestCurves(SerializationInfo info, StreamingContext context)
        {
            this._testRun = (TestRun)info.GetValue("TestRun", typeof(TestRun));
            if (_testRun != null)
            {
                SerializationInfoEnumerator enumerator = info.GetEnumerator();
                ICurve crv = null;
                while (enumerator.MoveNext())
                {
                    if (enumerator.Name.StartsWith("Crv"))
                    {
                        KeyValuePair<String, String> kvp = (KeyValuePair<String, String>)enumerator.Value;
                        // The name is only looked up when it is non-empty and the run has a well.
                        if (!String.IsNullOrEmpty(kvp.Value) && _testRun != null && _testRun.Well != null)
                        {
                            crv = _testRun.Well.FindCurve(kvp.Value);
                        }
                        // Add throws if two saved entries carry the same role key.
                        Add(kvp.Key, new KeyValuePair<String, ICurve>(kvp.Value, crv));
                    }
                }
            }
        }

        public TestCurves(TestRun testRun)
        {
            this._testRun = testRun;
        }

        /// <summary>
        /// Hides the dictionary's own indexer, which returns the name/curve pair. This one returns
        /// only the curve, and base[...] is used inside the class to reach the pair.
        /// </summary>
        public ICurve this[String crvKey]
        {
            get { return GetTestCurve(crvKey); }
            set { SetTestCurve(crvKey, value); }
        }
        public ICurve PressureCurve
        {
            get { return GetTestCurve(PRESSURE); }
            set { SetTestCurve(PRESSURE, value); }
        }
        public ICurve VolumeCurve
        {
            get { return GetTestCurve(VOLUME); }
            set { SetTestCurve(VOLUME, value); }
        }
        public ICurve RateCurve
        {
            get { return GetTestCurve(RATE); }
            set { SetTestCurve(RATE, value); }
        }
        public ICurve Temperature
        {
            get { return GetTestCurve(TEMPERATURE); }
            set { SetTestCurve(TEMPERATURE, value); }
        }
        public ICurve TimeCurve
        {
            get { return GetTestCurve(TIME); }
            set { SetTestCurve(TIME, value); }
        }
        public ICurve PorosityCurve
        {
            get { return GetTestCurve(POROSITY); }
            // The entry is updated first and the run is then told about the new curve; a null
            // value removes the entry and is still passed on to the run.
            set { SetTestCurve(POROSITY, value); _testRun.UpdatePorosityCurve(value); }
        }
        public ICurve AuxilaryCurve
        {
            get { return GetTestCurve(AUXILARY); }
            set { SetTestCurve(AUXILARY, value); }
        }
        public ICurve Auxilary2Curve
        {
            get { return GetTestCurve(AUXILARY2); }
            set { SetTestCurve(AUXILARY2, value); }
        }
        public ICurve TVDSSCurve
        {
            get { return GetTestCurve(TVDSS); }
            set { SetTestCurve(TVDSS, value); }
        }

        /// <summary>
        /// Lists the curves of entries whose key is none of the nine standard role keys, in
        /// dictionary enumeration order. Each one goes through GetTestCurve, so unresolved names
        /// are looked up, and an entry whose curve cannot be found adds null.
        /// </summary>
        public IList<ICurve> NonStandardTimeCurves
        {
            get
            {
                IList<ICurve> nonStandardCurves = new List<ICurve>();
                foreach (string key in this.Keys)
                {
                    if (!key.Equals(TIME) && !key.Equals(PRESSURE) && !key.Equals(TEMPERATURE) && !key.Equals(VOLUME) && !key.Equals(RATE) && !key.Equals(TVDSS) && !key.Equals(POROSITY) && !key.Equals(AUXILARY) && !key.Equals(AUXILARY2))
                    {
                        nonStandardCurves.Add(GetTestCurve(key));
                    }
                }
                return nonStandardCurves;
            }
        }

        /// <summary>
        /// Returns null for an unknown key, because TryGetValue leaves the default pair with a null
        /// name. When a name is stored but its curve is null, as after deserialization, the curve
        /// is searched on the well and written back so later reads skip the search. If it is still
        /// not found, null is written back and the search repeats on the next read. With no well,
        /// the stored curve, possibly null, is returned.
        /// </summary>
        private ICurve GetTestCurve(string crvKey)
        {
            ICurve crv = null;
            KeyValuePair<string, ICurve> crvKVP = new KeyValuePair<string, ICurve>();
            TryGetValue(crvKey, out crvKVP);
            if (crvKVP.Key != null && crvKVP.Value == null && _testRun.Well != null)
            {
                crv = _testRun.Well.FindCurve(crvKVP.Key);
                base[crvKey] = new KeyValuePair<string, ICurve>(crvKVP.Key, crv);
            }
            else
            {
                crv = crvKVP.Value;
            }
            return crv;
        }

        /// <summary>
        /// A non-null curve is stored under its FullName, which is the name GetObjectData later
        /// saves. Null clears the role instead of storing an empty pair.
        /// </summary>
        internal void SetTestCurve(string crvKey, ICurve crv)
        {
            if (crv != null)
            {
                base[crvKey] = new KeyValuePair<string, ICurve>(crv.FullName, crv);
            }
            else
            {
                if (this.ContainsKey(crvKey))
                {
                    this.Remove(crvKey);
                }
            }
        }

        /// <summary>
        /// Walks every reading of the curve and checks that its samples, indexed 1 to XArraySize,
        /// strictly rise. A first sample of -999 fails at once. A later -999 is not compared but
        /// becomes the value the next sample must exceed. timeStep ends as the last positive
        /// difference seen, passed through GetTimeStep: samples 0, 0.5, 1.0 give 0.5. It stays NaN
        /// if no two samples rise.
        /// </summary>
        internal static bool IsValidTimeCurve(ICurve crv, out double timeStep, Unit destUnit)
        {
            timeStep = Double.NaN;
            ILogReadings readings = crv.LogReadings;
            IWellbore wb = crv.CurveSet.Well as IWellbore;
            while (readings.MoveNext())
            {
                ICurve crvNext = crv;
                int log = readings.Index;
                int xSize = crvNext.XArraySize[log, 1];
                double prevValue = Double.MinValue;
                for (int idx = 1; idx <= xSize; idx++)
                {
                    double currentValue = crvNext.Value(log, idx, 1, -99);
                    if ((idx == 1 && currentValue == -999) || (idx > 1 && currentValue != -999 && currentValue <= prevValue))
                    {
                        return false;
                    }
                    if (prevValue > double.MinValue && currentValue > prevValue)
                    {
                        timeStep = GetTimeStep(currentValue - prevValue, crv.MeasurementUnit, destUnit);
                    }
                    prevValue = currentValue;
                }
            }
            return true;
        }

        /// <summary>
        /// Requires a TimeTestRun, otherwise throws InvalidOperationException. It looks for an
        /// existing curve named "&lt;input set short name&gt;:&lt;name&gt;". If none exists, a new
        /// array curve is made; otherwise the user is asked, with No as the default, whether to
        /// clear and reuse it. Declining returns null and writes nothing.
        /// </summary>
        internal ICurve GenerateTimeCurve(String name, double step, ICurve pressureCurve)
        {
            if (!(_testRun is TimeTestRun))
                throw new InvalidOperationException("Can only generate a time curve for test runs containing Time Data");

            TimeTestRun ttr = _testRun as TimeTestRun;
            ICurve pressCrv = pressureCurve;

            ICurve timeCrv = ttr.Well.FindCurve(ttr.InputCurveSet.ShortName + ":" + name);

            if (timeCrv == null)
            {
                // The new curve copies the pressure curve's X and Y dimensions, so each pressure
                // sample gets a matching time slot.
                timeCrv = ttr.InputCurveSet.NewArrayCurve(name, pressCrv.XDimension, pressCrv.YDimension, true);
                timeCrv.Units = AnalysisHelper.TimeBaseUnit.Symbol;
            }
            else //ask if you want to overwrite the existing curve
            {
                String message = "A Curve with name " + name + " already exists. Do you want to overwrite it?";
                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(message
                    , "Curve Already Exists", System.Windows.Forms.MessageBoxButtons.YesNo
                    , System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2))
                {
                    timeCrv.NullCurve();
                    timeCrv.Units = AnalysisHelper.TimeBaseUnit.Symbol;
                }
                else
                {
                    timeCrv = null;
                }
            }

            if (timeCrv != null)
            {
                // Each reading restarts at zero and adds step per sample, up to that reading's
                // pressure sample count: step 0.5 over 4 samples writes 0, 0.5, 1.0, 1.5.
                ILogReadings readings = pressureCurve.LogReadings;
                while (readings.MoveNext())
                {
                    double time = 0;
                    int xSize = pressCrv.XArraySize[readings.Index, 1];
                    for (int idx = 1; idx <= xSize; idx++)
                    {
                        (timeCrv as Curve).SetValue(time, readings.Index, idx, 1, -999);
                        time += step;
                    }
                }
            }

            if (timeCrv != null)
            {
                // Update is called, with the module name, only when a curve was created or cleared
                // and then filled.
                timeCrv.Update(Helper.FormationTestingModuleName);
            }
            return timeCrv;
        }

        /// <summary>
        /// Saves the run and then each entry as Crv0, Crv1 and so on, holding only the role key and
        /// the curve's full name. The curve objects are not written; they are found again by name
        /// on load.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("TestRun", this._testRun);
            int i = 0;
            foreach (KeyValuePair<string, KeyValuePair<string, ICurve>> k in this)
            {
                KeyValuePair<String, String> kvp = new KeyValuePair<String, String>(k.Key, k.Value.Key);
                info.AddValue("Crv" + i, kvp);
                i++;
            }
        }
        /// <summary>
        /// Returns false as soon as any reading's first sample is not exactly 0.0. timeStep is
        /// taken once, from the first two samples of the first reading that has more than two
        /// samples: 0 and 0.25 give 0.25. If no reading has more than two samples, it stays NaN.
        /// </summary>
        internal static bool TimeCurveStartsAtZero(ICurve crv, out double timeStep, Unit destUnit)
        {
            timeStep = Double.NaN;
            ILogReadings readings = crv.LogReadings;
            ICurve crvNext = crv;
            IWellbore wb = crv.CurveSet.Well as IWellbore;
            while (readings.MoveNext())
            {
                int log = readings.Index;
                double value = crvNext.Value(log, 1, 1, -1);
                if (Double.IsNaN(timeStep) && crvNext.XArraySize[log, 1] > 2)
                {
                    double nextValue = crvNext.Value(log, 2, 1, -99);
                    timeStep = GetTimeStep((nextValue - value), crv.MeasurementUnit, destUnit);
                }
                if (!0.0.Equals(value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Converts only when a source unit exists, its unit type differs from the target's, and it
        /// can convert; otherwise the difference is kept as is. The result is rounded to three
        /// decimals, so 0.12349 becomes 0.123.
        /// </summary>
        private static double GetTimeStep(double value, Unit srcUnits, Unit destUnits)
        {
            if (srcUnits != null && srcUnits.UnitType != destUnits.UnitType && srcUnits.CanConvert(destUnits))
            {
                value = srcUnits.ToUnit(destUnits, value);
            }

            return Math.Round(value, 3);
        }
    }
}
