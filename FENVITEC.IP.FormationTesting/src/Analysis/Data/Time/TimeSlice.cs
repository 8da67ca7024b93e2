/*
 * Collects the samples of a time-array test at one depth into a dictionary keyed by the time
 * curve's raw value. The constructor finds the depth row, optionally narrows the sample range to
 * the indices nearest to a minimum and maximum time, and then builds one TimeData per sample.
 * TimeData keeps only row and column indices, so each query reads the named test curve again and
 * converts it to the requested unit. The range queries first snap their start and end times to
 * existing keys through GetNearestTimeData, then scan the keys between them to compute a maximum,
 * minimum, average, largest step, or list of values. FilterBy is a separate helper that copies the
 * dictionary entries that pass a filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.FormationTesting.Analysis.UI;
using FENVITEC.IP.FormationTesting.Helpers;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.FormationTesting.Analysis.Data.Time
{
    #region TimeSlice
    [Serializable]
    public class TimeSlice
    {
        TimeFormationTest _test;
       
        int _depthIndex;
        int _minTimeIndex;
        int _maxTimeIndex;

        /// <summary>
        /// Keys are time-curve values as read, not converted to any unit; values point to the
        /// sample at that time.
        /// </summary>
        Dictionary<double, TimeData> _data;

        public TimeSlice(TimeFormationTest test, Scalar depth) : this(test, depth, double.NaN, double.NaN)
        {
        }

        /// <summary>
        /// If either bound is NaN, the whole row is used, from column 1 to the row's array size.
        /// </summary>
        public TimeSlice(TimeFormationTest test, Scalar depth, double minTime, double maxTime)
        {
            _test = test;

            ICurve curve = _test.TestRun.TestCurves.TimeCurve;

            if (curve != null)
            {
                _depthIndex = GetDepthIndex(curve, depth);
                ICurve datum = curve;

                _minTimeIndex = 1;
                // The row's array size is taken here, before GetNearestIndex runs, because
                // GetNearestIndex uses _maxTimeIndex as the upper limit of its search.
                _maxTimeIndex = datum.XArraySize[_depthIndex, 1];

                if (!double.IsNaN(maxTime) && !double.IsNaN(minTime))
                {
                    _minTimeIndex = GetNearestIndex(minTime, datum);
                    _maxTimeIndex = GetNearestIndex(maxTime, datum);
                }

                InitialiseTimeData(datum);
            }
        }

        internal TimeFormationTest Test
        {
            get { return _test; }
        }

        /// <summary>
        /// Linear scan over columns 1 to _maxTimeIndex for the sample closest to value. gap holds
        /// the best sample so far, not a distance, and starts at double.MaxValue so the first
        /// column always wins. For samples 0, 5, 10 and value 6, column 2 replaces column 1
        /// (distance 1 &lt; 6) and column 3 does not (4 &gt; 1), so 2 is returned. On a tie the
        /// earlier column is kept.
        /// </summary>
        internal int GetNearestIndex(double value, ICurve crv)
        {
            double gap = double.MaxValue;
            int depthindex = 1;

            for (int index = 1; index <= _maxTimeIndex; index++)
            {
                double cvalue = crv.Value(_depthIndex, index, 1, -1);

                if (Math.Max(gap, value) - Math.Min(gap, value) > Math.Max(cvalue, value) - Math.Min(cvalue, value))
                {
                    gap = cvalue;
                    depthindex = index;
                }
            }

            return depthindex;
        }
        private int GetDepthIndex(ICurve crv, Scalar depth)
        {
            ILogReadings tip = crv.LogReadings;
            tip.MoveToDepth(depth.Value);
            return tip.Index;
        }

        private void InitialiseTimeData(ICurve timeArrCrv)
        {
            // Samples reading -999 are skipped; two columns with the same time value make
            // Dictionary.Add throw ArgumentException.
            _data = new Dictionary<double, TimeData>();
            for (int i = _minTimeIndex; i <= _maxTimeIndex; i++)
            {
                if (timeArrCrv.Value(_depthIndex, i, 1, -1) != -999)
                {
                    _data.Add(timeArrCrv.Value(_depthIndex, i, 1, -1), new TimeData(Test, _depthIndex, i));
                }
            }
        }

        internal double GetValue(double time, string curve, Unit unit)
        {
            return _data[time].GetValue(curve, unit);
        }

        /// <summary>
        /// Starts at -999, so it returns -999 when no sample exceeds that.
        /// </summary>
        private double GetMaxValue(string curve, Unit unit)
        {
            double max = -999d;

            foreach (TimeData timedata in _data.Values)
            {
                if (timedata.GetValue(curve, unit) > max)
                {
                    max = timedata.GetValue(curve, unit);
                }
            }

            return max;
        }
        /// <summary>
        /// Snaps the start time to a key with NextSmallest and the end time to a key with
        /// NextLargest, then scans the key list between their positions. The per-key bounds check
        /// limits the result to keys inside the snapped range. Samples at -999 are ignored, and the
        /// result stays -999 if nothing qualifies.
        /// </summary>
        internal double GetMaxValue(string curve, double startTime, double endTime, Unit unit)
        {
            double max = -999d;

            double startTimeIdx = GetNearestTimeData(startTime,FindOption.NextSmallest).GetInternalValue("Time");
            double endTimeIdx = GetNearestTimeData(endTime,FindOption.NextLargest).GetInternalValue("Time");
            var keys = _data.Keys.ToList();
            int startIndex = keys.IndexOf(startTimeIdx);
            int endIndex = keys.IndexOf(endTimeIdx);

            for (int i = startIndex; i <= endIndex; i++)
            {
                if (keys[i] >= startTimeIdx && keys[i] <= endTimeIdx 
                    && _data[keys[i]].GetValue(curve, unit) != -999d && _data[keys[i]].GetValue(curve, unit) > max)
                {
                    max = _data[keys[i]].GetValue(curve, unit);
                }
            }

            return max;
        }


        /// <summary>
        /// Same scan as the range GetMaxValue, keeping the smallest value other than -999.
        /// </summary>
        internal double GetMinValue(string curve, double startTime, double endTime, Unit unit)
        {
            double min = double.MaxValue;

            double startTimeIdx = GetNearestTimeData(startTime, FindOption.NextSmallest).GetInternalValue("Time");
            double endTimeIdx = GetNearestTimeData(endTime, FindOption.NextLargest).GetInternalValue("Time");
            var keys = _data.Keys.ToList();
            int startIndex = keys.IndexOf(startTimeIdx);
            int endIndex = keys.IndexOf(endTimeIdx);

            for (int i = startIndex; i <= endIndex; i++)
            {
                if (keys[i] >= startTimeIdx && keys[i] <= endTimeIdx && _data[keys[i]].GetValue(curve, unit) != -999d
                    && _data[keys[i]].GetValue(curve, unit) < min )
                {
                    min = _data[keys[i]].GetValue(curve, unit);
                }
            }

            // With no qualifying sample the result is -999 rather than double.MaxValue.
            if (min.Equals(double.MaxValue))
            {
                min = -999;
            }
            return min;
        }



        /// <summary>
        /// Callers pass time in AnalysisHelper.TimeBaseUnit; it is converted to the time curve's
        /// unit so that it can be compared with the raw keys. With no unit on the time curve it is
        /// used as given.
        /// </summary>
        private TimeData GetNearestTimeData(double time, FindOption findOption)
        {
            if(_test.TimeCurve.MeasurementUnit != null)
                time = AnalysisHelper.TimeBaseUnit.ToUnit(_test.TimeCurve.MeasurementUnit, time);
            double near = _data.Keys.ToList().GetClosestValue(time, (d1, d2) => { return d2 - d1; }, findOption);
            return _data[near];
        }
        /// <summary>
        /// Returns NaN when no sample in the range qualifies, for example when a snapped bound
        /// reads -999, so that count stays 0.
        /// </summary>
        internal double GetAverageValue(string curve, double startTime, double endTime, Unit unit)
        {
            double sum = 0;
            int count = 0;

            double startTimeIdx = GetNearestTimeData(startTime, FindOption.NextSmallest).GetInternalValue("Time");
            double endTimeIdx = GetNearestTimeData(endTime, FindOption.NextLargest).GetInternalValue("Time");
            if (startTimeIdx != -999)
            {
                if (endTimeIdx != -999)
                {
                    var keys = _data.Keys.ToList();
                    int startIndex = keys.IndexOf(startTimeIdx);
                    int endIndex = keys.IndexOf(endTimeIdx);

                    for (int i = startIndex; i <= endIndex; i++)
                    {
                        if (keys[i] >= startTimeIdx && keys[i] <= endTimeIdx && _data[keys[i]].GetValue(curve, unit) != -999d)
                        {
                            sum += _data[keys[i]].GetValue(curve, unit);
                            count++;
                        }
                    }
                }
            }

            double avg = double.NaN;
            if (count > 0)
            {
                avg = sum / count;
            }

            return avg;
        }

        /// <summary>
        /// Finds the largest absolute change between consecutive accepted samples in the range.
        /// timeStep is the gap between those two samples in TimeBaseUnit. For volumes 0, 2, 7 at
        /// times 0, 10, 20 the changes are 2 and then 5, giving 5 with a timeStep of 10. With fewer
        /// than two accepted samples the result is NaN and timeStep stays NaN.
        /// </summary>
        private double GetMaxDifferential(string curve, double startTime, double endTime, Unit unit, out double timeStep)
        {
            
            double maxdiff = double.MinValue;
            double prevdata = double.NaN;
            double prevTime = double.NaN;
            timeStep = double.NaN;
            double diff;

            double startTimeIdx = GetNearestTimeData(startTime, FindOption.NextSmallest).GetInternalValue("Time");
            double endTimeIdx = GetNearestTimeData(endTime, FindOption.NextLargest).GetInternalValue("Time");
            var keys = _data.Keys.ToList();
            int startIndex = keys.IndexOf(startTimeIdx);
            int endIndex = keys.IndexOf(endTimeIdx);

            for (int i = startIndex; i <= endIndex; i++)
            {
                double currentdata = _data[keys[i]].GetValue(curve, unit);

                if (keys[i] >= startTimeIdx && keys[i] <= endTimeIdx && currentdata != -999d)
                {
                    if (currentdata != -999d && !double.IsNaN(prevdata))
                    {
                        diff = Math.Abs(currentdata - prevdata);
                        if (diff > maxdiff)
                        {
                            maxdiff = diff;
                            timeStep = _data[keys[i]].GetValue("Time", AnalysisHelper.TimeBaseUnit) - prevTime;
                        }
                    }
                    // prevdata and prevTime advance only on accepted samples, so a -999 sample is
                    // bridged over rather than treated as a step.
                    prevdata = currentdata;
                    prevTime = _data[keys[i]].GetValue("Time", AnalysisHelper.TimeBaseUnit);
                }
            }
            if (maxdiff == double.MinValue)
            {
                maxdiff = double.NaN;
            }
            return maxdiff;
        }
        
        public double GetMaxPressure(double startTime, double endTime, Unit baseUnit)
        {
            return this.GetMaxValue("pressure", startTime, endTime, baseUnit);
        }

        public double GetMaxFlowrate(double startTime, double endTime, Unit baseUnit)
        {
            return this.GetMaxValue("Rate", startTime, endTime, baseUnit);
        }

        public double GetMaxVolume(double startTime, double endTime, Unit baseUnit)
        {
            return this.GetMaxValue("Volume", startTime, endTime, baseUnit);
        }

        public double GetMinVolume(double startTime, double endTime, Unit baseUnit)
        {
            return this.GetMinValue("Volume", startTime, endTime, baseUnit);
        }

        public double GetAveragePressure(double startTime, double endTime, Unit baseUnit)
        {
            return this.GetAverageValue("pressure", startTime, endTime, baseUnit);
        }

        public double GetAverageFlowrate(double startTime, double endTime, Unit baseUnit)
        {
            return this.GetAverageValue("Rate", startTime, endTime, baseUnit);
        }

        /// <summary>
        /// End volume minus start volume in VolumeBaseUnit, using the samples nearest each time.
        /// Nothing is skipped for -999 readings here.
        /// </summary>
        public double GetTotalVolume(double startTime, double endTime)
        {
            return GetNearestTimeData(endTime, FindOption.Nearest).GetValue("Volume",AnalysisHelper.VolumeBaseUnit) - GetNearestTimeData(startTime,FindOption.Nearest).GetValue("Volume",AnalysisHelper.VolumeBaseUnit);
        }
        
        internal double GetMaxDifferentialVolume(double startTime, double endTime, Unit baseUnit, out double timeStep)
        {
            return this.GetMaxDifferential("Volume", startTime, endTime, baseUnit, out timeStep);
        }
        internal IList<double> GetValues(string name, Unit unit)
        {
            IList<double> values = new List<double>();
            // For "Time", the raw keys are converted from the unit of the test curve named "Time";
            // other names read each sample through TimeData.
            if (name.Equals("Time"))
			{
			    Unit unitTo = Test.TestRun.TestCurves[name].MeasurementUnit;
                foreach(double time in _data.Keys)
                {
                    double value = time;
                    values.Add(TimeData.ValueToUnit(value, unitTo, unit));
                }
                
			}
            else{
                foreach (TimeData dt in _data.Values)
                {
                    values.Add(dt.GetValue(name, unit));
                }
            }
            return values;
        }

        /// <summary>
        /// The bound options are reversed compared with the aggregate methods: NextLargest for the
        /// start and NextSmallest for the end. There is also no per-key bounds check, so the result
        /// holds every key between the two positions.
        /// </summary>
        internal IList<double> GetValues(string name, Unit unit,double startTime,double endTime)
        {
            IList<double> values = new List<double>();
            double startTimeIdx = GetNearestTimeData(startTime, FindOption.NextLargest).GetInternalValue("Time");
            double endTimeIdx = GetNearestTimeData(endTime, FindOption.NextSmallest).GetInternalValue("Time");
            var keys = _data.Keys.ToList();
            int startIndex = keys.IndexOf(startTimeIdx);
            int endIndex = keys.IndexOf(endTimeIdx);
            // The source unit is looked up for every name, but it is only used when name is
            // "Time".
            Unit unitTo = Test.TestRun.TestCurves[name].MeasurementUnit;
            for (int i = startIndex; i <= endIndex; i++)
            {
                if (name.Equals("Time"))
                {
                    values.Add(TimeData.ValueToUnit(keys[i], unitTo, unit));
                }
                else
                {
                    values.Add(_data[keys[i]].GetValue(name, unit));
                }
            }
            return values;
        }

        /// <summary>
        /// Reference to one sample, given by depth row and array column; values are read from the
        /// test curves on each call rather than stored.
        /// </summary>
        [Serializable]
        class TimeData
        {
            FormationTest _test;
            int _depthIndex;
            int _xIndex;
            internal TimeData(FormationTest test, int depthIndex, int xIndex)
            {
                _test = test;
                _depthIndex = depthIndex;
                _xIndex = xIndex;
            }

            internal double GetInternalValue(string crvName)
            {
                // Reads with -99 as the last argument, where the other reads in this file pass -1.
                return (_test.TestRun.TestCurves[crvName] as Curve).Value(_depthIndex, _xIndex, 1, -99);
            }
            internal double GetValue(string crvName, Unit unit)
            {
                double value = GetInternalValue(crvName);
                 
                    Unit fromUnit = _test.TestRun.TestCurves[crvName].MeasurementUnit;
                    return ValueToUnit(value, fromUnit, unit);
                
            }

            /// <summary>
            /// Converts only when both units exist, are convertible and differ, and the value is
            /// not -999; otherwise the value passes through unchanged.
            /// </summary>
            internal static double ValueToUnit(double value, Unit fromUnit, Unit toUnit)
            {
                double convertedValue;
                if (fromUnit != null && toUnit != null && fromUnit.CanConvert(toUnit) && fromUnit != toUnit && value != -999d)
                {
                    convertedValue = fromUnit.ToUnit(toUnit, value);
                }
                else
                {
                    convertedValue = value;
                }
                return convertedValue;
            }
        }
    }
    #endregion

    public static class Extensions
    {
        /// <summary>
        /// Returns a new dictionary holding the pairs for which filter returns true; the source
        /// dictionary is left unchanged.
        /// </summary>
        public static Dictionary<K, V> FilterBy<K, V>(this Dictionary<K, V> items, KeyValueFilter<K, V> filter)
        {
            Dictionary<K, V> filteredItems = new Dictionary<K, V>();
            foreach (KeyValuePair<K, V> item in items)
            {
                if (filter(item.Key, item.Value))
                {
                    filteredItems.Add(item.Key, item.Value);
                }
            }
            return filteredItems;
        }
    }
}
