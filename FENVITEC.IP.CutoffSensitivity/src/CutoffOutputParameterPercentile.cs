/*
 * Keeps a percentile, a parameter value and a cutoff value in step for one output parameter. The
 * three are linked through the parameter's value list. A percentile maps linearly onto the span
 * between the list's minimum and maximum values, and a parameter value maps to a cutoff by
 * interpolating between the two bracketing list entries. Setting any one of the three recomputes
 * the other two, and Calculate rebinds the list and rederives everything from the stored
 * percentile. -999 marks a result that cannot be found.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.Services.Interfaces.CutoffSensitivity;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.CutoffSensitivity
{
    [Serializable]
    class CutoffOutputParameterPercentile : ICutoffOutputParameterPercentile
    {
        private float _percentile;
        private float _cutoffValue;
        private float _paramValue;
        private bool _show;
        CutoffOutputParameterValueList _paramValueList;

        public CutoffOutputParameterPercentile(float percentile)
        {
            _percentile = percentile;
            _paramValueList = new CutoffOutputParameterValueList();
            _paramValue = -999;
            _cutoffValue = -999;
            _show = false;
        }

        public float Percentile
        {
            get
            {
                return _percentile;
            }
            set
            {
                _percentile = value;
                // The parameter value is derived first because the cutoff is interpolated from it
                // rather than from the percentile.
                _paramValue = GetParameterValueFromPercentile(_percentile);
                _cutoffValue = GetCutoffValueFromParamValue(_paramValue);
            }
        }

        public float CutoffValue
        {
            get
            {
                return _cutoffValue;
            }
            set
            {
                _cutoffValue = value;
                // The cutoff path goes through GetParameterValueFromCutoff, which brackets on
                // cutoffs rather than on values.
                _paramValue = GetParameterValueFromCutoff(_cutoffValue);
                _percentile = GetPercentileFromParamValue(_paramValue);
            }
        }

        public float ParameterValue
        {
            get
            {
                return _paramValue;
            }
            set
            {
                _paramValue = value;
                _percentile = GetPercentileFromParamValue(_paramValue);
                _cutoffValue = GetCutoffValueFromParamValue(_paramValue);
            }
        }

        public bool Show
        {
            get
            {
                return _show;
            }
            set
            {
                _show = value;
            }
        }

        public CutoffOutputParameterValueList ParameterValueList
        {
            get
            {
                return _paramValueList;
            }
            set
            {
                _paramValueList = value;
            }
        }

        public void Calculate(ICutoffOutputParameterValueList paramValueList)
        {
            // The list is stored by reference, so later setters interpolate against whatever the
            // list holds at that time.
            _paramValueList = (CutoffOutputParameterValueList)paramValueList;
            _paramValue = GetParameterValueFromPercentile(_percentile);
            _cutoffValue = GetCutoffValueFromParamValue(_paramValue);
        }

        /// <summary>
        /// Linear mapping over the value range: with min 2, max 12 and percentile 90, (12 - 2) *
        /// 0.9 + 2 = 11. With no usable values both bounds are -999, and every percentile then
        /// yields -999.
        /// </summary>
        private float GetParameterValueFromPercentile(float percentile)
        {
            float returnVal;
            float maxValue = _paramValueList.GetMaxParameterValue();
            float minValue = _paramValueList.GetMinParameterValue();
            if (percentile == 0)
                returnVal = minValue;
            else
                returnVal = (maxValue - minValue)
                    * (percentile / 100f) + minValue;
            return returnVal;
        }

        /// <summary>
        /// The slope is cutoff change per unit of value, so dividing the cutoff offset by it gives
        /// the value offset. For example, with lower (cutoff 5, value 10) and higher (cutoff 10,
        /// value 20) the slope is 0.5, and cutoff 7 gives (7 - 5) / 0.5 + 10 = 14. The bracket
        /// search here does not drop -999 entries.
        /// </summary>
        private float GetParameterValueFromCutoff(float cutoffValue)
        {
            ClosestValues closestVals = _paramValueList.GetClosestCutoffValues(cutoffValue);
            if (closestVals.HigherValue == null || closestVals.LowerValue == null)
            {
                return -999;
            }
            else if (closestVals.HigherValue.Value == closestVals.LowerValue.Value)
            {
                return closestVals.LowerValue.Value;
            }
            else
            {
                float slope = (closestVals.HigherValue.CutoffValue - closestVals.LowerValue.CutoffValue) / (closestVals.HigherValue.Value - closestVals.LowerValue.Value);
                if (slope == 0)
                {
                    return closestVals.LowerValue.Value;
                }
                else
                {
                    return (((float)cutoffValue - (float)closestVals.LowerValue.CutoffValue) / (float)slope) + (float)closestVals.LowerValue.Value;
                }
            }
        }

        /// <summary>
        /// Interpolates the cutoff between the bracketing entries: with lower (value 10, cutoff 5),
        /// higher (value 20, cutoff 10) and value 14, it gives 5 + 4 / 10 * 5 = 7. When no bracket
        /// is found, for example because the value is outside the list's range, the result is -999.
        /// </summary>
        private float GetCutoffValueFromParamValue(float paramValue)
        {
            ClosestValues closestVals = _paramValueList.GetClosestParamValues(paramValue);
            if (closestVals.HigherValue == null || closestVals.LowerValue == null)
            {
                return -999;
            }
            else if (closestVals.HigherValue.Value == closestVals.LowerValue.Value)
            {
                return closestVals.LowerValue.CutoffValue;
            }
            else
            {
                return closestVals.LowerValue.CutoffValue + (paramValue - closestVals.LowerValue.Value)
                    / (closestVals.HigherValue.Value - closestVals.LowerValue.Value)
                    * (closestVals.HigherValue.CutoffValue - closestVals.LowerValue.CutoffValue);
            }
        }

        /// <summary>
        /// A missing value stays -999, and a flat range gives 0 to avoid dividing by zero;
        /// otherwise, for example, min 2, max 12 and value 7 give 50.
        /// </summary>
        private float GetPercentileFromParamValue(float paramValue)
        {
            float maxValue = _paramValueList.GetMaxParameterValue();
            float minValue = _paramValueList.GetMinParameterValue();
            {
                if (paramValue == -999)
                {
                    return -999;
                }
                else if (minValue == maxValue)
                {
                    return 0;
                }
                else
                {
                    return (float)(paramValue - minValue) / (maxValue - minValue) * 100;
                }
            }
        }
    }

    /// <summary>
    /// Percentiles are shared per output parameter, so Calculate and Show apply to every entry in
    /// the list.
    /// </summary>
    [Serializable]
    class CutoffOutputParameterPercentileList : List<ICutoffOutputParameterPercentile>, ICutoffOutputParameterPercentileList
    {
        internal const float DefaultPercentile1 = 10;
        internal const float DefaultPercentile2 = 50;
        internal const float DefaultPercentile3 = 90;

        /// <summary>
        /// Passing false gives an empty list, for example one to be filled with user-chosen
        /// percentiles.
        /// </summary>
        internal CutoffOutputParameterPercentileList(bool addDefaultPercentiles)
        {
            if (addDefaultPercentiles)
            {
                this.Add(new CutoffOutputParameterPercentile(DefaultPercentile1));
                this.Add(new CutoffOutputParameterPercentile(DefaultPercentile2));
                this.Add(new CutoffOutputParameterPercentile(DefaultPercentile3));
            }
        }

        public CutoffOutputParameterPercentileList()
            : this(true)
        {
        }

        /// <summary>
        /// Write-only; it sets the same flag on every percentile and does nothing on an empty list.
        /// </summary>
        public bool Show
        {
            set
            {
                foreach (ICutoffOutputParameterPercentile percentile in this)
                {
                    percentile.Show = value;
                }
            }
        }

        internal void Calculate(CutoffOutputParameterValueList values)
        {
            foreach (ICutoffOutputParameterPercentile percentile in this)
            {
                percentile.Calculate(values);
            }
        }
    }
}
