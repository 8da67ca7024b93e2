/*
 * Holds one reported output quantity for a sensitivity run, such as a curve average or a
 * thickness. It keeps one result object per distinct cutoff value in a value list, and a set of
 * percentiles derived from that list. GetCutoffOutputParameterValue finds or creates the result
 * for a cutoff, and callers feed data into it. Calculate then finalises every result and only
 * afterwards recomputes the percentiles from the finished values.
 */
using System;
using FENVITEC.IP.Services.Interfaces.CutoffSensitivity;
using FENVITEC.IP.Services.Interfaces.Cutoff;

namespace FENVITEC.IP.CutoffSensitivity
{
    /// <summary>
    /// Holds the pair of list entries that bracket a searched value; either side stays null when
    /// the search finds no bracket, and both can refer to the same entry when the list has one
    /// element.
    /// </summary>
    class ClosestValues
    {
        private ICutoffOutputParameterValue _lower;
        private ICutoffOutputParameterValue _higher;

        public ICutoffOutputParameterValue LowerValue
        {
            get
            {
                return _lower;
            }
            set
            {
                _lower = value;
            }
        }

        public ICutoffOutputParameterValue HigherValue
        {
            get
            {
                return _higher;
            }
            set
            {
                _higher = value;
            }
        }
    }

    /// <summary>
    /// Name, type and the report and curve indexes identify what is measured; the factory reads
    /// CutoffParamType and LongName to choose and label each per-cutoff result.
    /// </summary>
    [Serializable]
    public class CutoffOutputParameter : ICutoffOutputParameter
    {
        private string _longName;
        private string _shortName;
        private AppConstants.Cutoff.CutoffParameterType _type;
        private int _reportIndex;
        private int _curveIndex;
        private float _bottomScale;
        private float _topScale;
        private string _zoneName;
        private CutoffOutputParameterValueList _values;
        private CutoffOutputParameterPercentileList _percentiles;

        public CutoffOutputParameter()
        {
            // Both scale bounds start at the -999 marker, meaning no scale has been set.
            _bottomScale = -999;
            _topScale = -999;
            _values = new CutoffOutputParameterValueList();
            // The parameterless percentile list constructor adds the default 10, 50 and 90
            // percentiles.
            _percentiles = new CutoffOutputParameterPercentileList();
        }

        public CutoffOutputParameter(string shortName, string longName, AppConstants.Cutoff.CutoffParameterType cutoffType, int reportIndex, int curveIndex)
            : this()
        {
            _shortName = shortName;
            _longName = longName;
            _type = cutoffType;
            _reportIndex = reportIndex;
            _curveIndex = curveIndex;
        }

        public string LongName
        {
            get
            {
                return _longName;
            }
            set
            {
                _longName = value;
            }
        }

        public string ShortName
        {
            get
            {
                return _shortName;
            }
            set
            {
                _shortName = value;
            }
        }

        public int ReportIndex
        {
            get
            {
                return _reportIndex;
            }
            set
            {
                _reportIndex = value;
            }
        }

        public int CurveIndex
        {
            get
            {
                return _curveIndex;
            }
            set
            {
                _curveIndex = value;
            }
        }

        public float BottomScale
        {
            get
            {
                return _bottomScale;
            }
            set
            {
                _bottomScale = value;
            }
        }

        public float TopScale
        {
            get
            {
                return _topScale;
            }
            set
            {
                _topScale = value;
            }
        }

        public AppConstants.Cutoff.CutoffParameterType CutoffParamType
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public string ZoneName
        {
            get
            {
                return _zoneName;
            }
            set
            {
                _zoneName = value;
            }
        }

        public ICutoffOutputParameterValueList Values
        {
            get
            {
                return _values;
            }
            set
            {
                // The setter casts to the concrete list type, so any other
                // ICutoffOutputParameterValueList implementation throws InvalidCastException here.
                _values = (CutoffOutputParameterValueList)value;
            }
        }

        public ICutoffOutputParameterPercentileList PercentileList
        {
            get
            {
                return _percentiles;
            }
            set
            {
                // As with Values, only the concrete percentile list type can be assigned.
                _percentiles = (CutoffOutputParameterPercentileList)value;
            }
        }

        /// <summary>
        /// Matches on exact float equality of the cutoff, so 0.1f and a computed 0.1000001f create
        /// two separate entries. A new entry is appended, so the list keeps insertion order, which
        /// the cutoff-bracketing search treats as cutoff order.
        /// </summary>
        internal ICutoffOutputParameterValue GetCutoffOutputParameterValue(float cutoffValue)
        {
            ICutoffOutputParameterValue outputValue = _values.Find(CutoffOutputParameterValueList.FindByCutoffValue(cutoffValue));
            if (outputValue == null)
            {
                outputValue = CutoffOutputParameterValueFactory.GetCutoffOutputParameterValue(this, cutoffValue);
                _values.Add(outputValue);
            }
            return outputValue;
        }

        /// <summary>
        /// Values are calculated first because each percentile reads their Value fields; with the
        /// order reversed, percentiles would be derived from values that are still 0 or only partly
        /// summed.
        /// </summary>
        internal void Calculate()
        {
            foreach (ICutoffOutputParameterValue paramVal in _values)
            {
                paramVal.Calculate();
            }
            _percentiles.Calculate(_values);
        }
    }
}
