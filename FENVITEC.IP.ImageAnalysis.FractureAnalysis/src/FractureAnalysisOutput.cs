/*
 * Holds the result of a fracture analysis: the well, the depth range, the curve set name, and the
 * fracture types keyed by name, with each type's statistic curve names and drawing style. The full
 * constructor marks the result as a success and stores curve full names instead of the curve
 * objects. The parameterless constructor gives a failed, empty result. The lookup methods walk the
 * type dictionary in enumeration order and use each entry's position as the index into the
 * parallel arrays.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Palette;
using FENVITEC.IP.ImageAnalysis.Data.PickSets;
using FENVITEC.Utils;

namespace FENVITEC.IP.ImageAnalysis.FractureAnalysis
{
    public class FractureAnalysisOutput 
    {
        private bool _Success;
        private IWell _Well;
		private double _AnalysisTopDepth;
		private double _AnalysisBottomDepth;
        private string _OutputCurveSetName;

        private Dictionary<string, DataTypes> _FractureTypes;
        private PaletteItemStyle[] _FratureTypeDrawingAttributes;
        /// <summary>
        /// There is one dictionary per entry of _FractureTypes, in the same enumeration order. It
        /// stays null unless the constructor was given fractureData true.
        /// </summary>
        private Dictionary<StatisticType, string>[] _FractureCurveNames;
        private Dictionary<StatisticType, string> _CombinedCurveNames;

        /// <summary>
        /// Every field except _Success stays null or zero. FractureTypes and the lookup methods
        /// throw NullReferenceException on this instance, because the type dictionary is null.
        /// </summary>
        public FractureAnalysisOutput()
        {
            _Success = false;
        }
        public FractureAnalysisOutput(
            IWell well,
            double topDepth,
            double bottomDepth,
            string curveSetName,
            Dictionary<string, DataTypes> fTypes,
            bool fractureData,
            Dictionary<StatisticType, ICurve>[] fractureCurves,
            bool combinedData,
            Dictionary<StatisticType, ICurve> combinedCurves,
            Dictionary<string, PaletteItemStyle> drawingAttributes
            )
        {
            _Success = true;
            _Well = well;
            _AnalysisTopDepth = topDepth;
            _AnalysisBottomDepth = bottomDepth;
            _OutputCurveSetName = curveSetName;
            _FractureTypes = fTypes;
            // This array is sized to every fracture type but is filled only in the fractureData
            // branch. Without that branch, every entry stays null.
            _FratureTypeDrawingAttributes = new PaletteItemStyle[fTypes.Count];

            // Position n in fTypes is paired with fractureCurves[n], so fractureCurves needs at
            // least fTypes.Count entries in the same order. drawingAttributes must hold every
            // fTypes key, or its indexer throws KeyNotFoundException.
            if (fractureData)
            {
                _FractureCurveNames = new Dictionary<StatisticType, string>[fTypes.Count];
                int n = 0;
                foreach (KeyValuePair<string, DataTypes> pair in fTypes)
                {
                    _FractureCurveNames[n] = new Dictionary<StatisticType, string>();
                    foreach (StatisticType st in fractureCurves[n].Keys)
                    {
                        _FractureCurveNames[n].Add(st, fractureCurves[n][st].FullName);
                    }
                    _FratureTypeDrawingAttributes[n] = drawingAttributes[pair.Key];
                    n++;
                }
            }
            // When combinedData is false, _CombinedCurveNames stays null.
            if (combinedData)
            {
                _CombinedCurveNames = new Dictionary<StatisticType, string>();
                foreach (StatisticType st in combinedCurves.Keys)
                {
                    _CombinedCurveNames.Add(st, combinedCurves[st].FullName);
                }
            }
        }
        public bool Success
        {
            get { return _Success; }
        }
        public IWell Well
        {
            get { return _Well; }
        }
        public double AnalysisTopDepth
        {
            get { return _AnalysisTopDepth; }
        }
        public double AnalysisBottomDepth
        {
            get { return _AnalysisBottomDepth; }
        }
        /// <summary>
        /// Returns the distinct type values in first-seen order. For example, {"A": t1, "B": t1,
        /// "C": t2} gives [t1, t2]. A new array is built on each read.
        /// </summary>
        public DataTypes[] FractureTypes
        {
            get
            {
                List<DataTypes> retVal = new List<DataTypes>();
                foreach (KeyValuePair<string, DataTypes> pair in _FractureTypes)
                {
                    if (!retVal.Contains(pair.Value))
                    {
                        retVal.Add(pair.Value);
                    }
                }

                return retVal.ToArray();
            }
        }
        public Dictionary<string, DataTypes> FractureTypeDict
        {
            get { return _FractureTypes; }
        }
        public Dictionary<StatisticType, string>[] FractureCurveNames
        {
            get { return _FractureCurveNames; }
        }
        public Dictionary<StatisticType, string> CombinedCurveNames
        {
            get { return _CombinedCurveNames; }
        }
        /// <summary>
        /// The first entry whose value equals fractureType wins, so when two names share a type,
        /// only the first name's curves are reachable here. A statsType that is not stored throws
        /// KeyNotFoundException.
        /// </summary>
        public string GetCurveName(DataTypes fractureType, StatisticType statsType)
        {
            int n = 0;
            foreach (KeyValuePair<string, DataTypes> pair in _FractureTypes)
            {
                if (pair.Value == fractureType)
                {
                    return _FractureCurveNames[n][statsType];
                }
                n++;
            }
            throw new ArgumentException(string.Format("Fracture type '{0}' not found", fractureType));
        }
        /// <summary>
        /// Dictionary keys are unique, so at most one entry can match both the type and the name.
        /// The exception text reports only the type.
        /// </summary>
        public string GetCurveName(DataTypes fractureType, string fractureName, StatisticType statsType)
        {
            int n = 0;
            foreach (KeyValuePair<string, DataTypes> pair in _FractureTypes)
            {
                if ((pair.Value == fractureType) && (pair.Key == fractureName))
                {
                    return _FractureCurveNames[n][statsType];
                }
                n++;
            }
            throw new ArgumentException(string.Format("Fracture type '{0}' not found", fractureType));
        }
        /// <summary>
        /// This uses the same positional lookup as GetCurveName, returning the style of the first
        /// entry with this type. The result is null if the output was built with fractureData
        /// false.
        /// </summary>
        public PaletteItemStyle GetDrawingAttributes(DataTypes fractureType)
        {
            int n = 0;
            foreach (KeyValuePair<string, DataTypes> pair in _FractureTypes)
            {
                if (pair.Value == fractureType)
                {
                    return _FratureTypeDrawingAttributes[n];
                }
                n++;
            }
            throw new ArgumentException(string.Format("Fracture type '{0}' not found", fractureType));
        }
        /// <summary>
        /// An entry matches only if both its type and its name agree. No match throws
        /// ArgumentException.
        /// </summary>
        public PaletteItemStyle GetDrawingAttributes(DataTypes fractureType, string fractureName)
        {
            int n = 0;
            foreach (KeyValuePair<string, DataTypes> pair in _FractureTypes)
            {
                if ((pair.Value == fractureType) && (pair.Key == fractureName))
                {
                    return _FratureTypeDrawingAttributes[n];
                }
                n++;
            }
            throw new ArgumentException(string.Format("Fracture type '{0}' not found", fractureType));
        }
    }
}
