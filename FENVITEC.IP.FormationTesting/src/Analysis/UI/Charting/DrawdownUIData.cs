/*
 * Holds the serializable chart UI state for drawdown analysis: axis ranges, polygon points,
 * strip-line switches and line geometry that a chart view stores and restores. DrawdownUIData
 * keeps three UIData entries in a dictionary under fixed string keys, two UIBuildupData and one
 * UIDerivativeData, and exposes each through a typed property. UIBuildupData converts chart
 * DataPoints to XYPoint pairs for storage and back on read. Newer fields carry OptionalField so
 * that older serialized data still deserializes, with those fields left at their type defaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms.DataVisualization.Charting;

using FENVITEC.IP.Utils;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
	[Serializable]
    public class DrawdownUIData
	{
        #region Constants

        /// <summary>
        /// These IDs are the dictionary keys, both when the constructor adds entries and when the
        /// properties look them up. Changing one stops lookups from finding entries stored under
        /// the old key.
        /// </summary>
        internal const string SphericalBuildUpID = "SphericalBuildUp";
        internal const string RadialBuildUpID = "RadialBuildUp";
        internal const string DerivativeID = "Derivative";

        #endregion Constants

        #region Attributes

        /// <summary>
        /// The typed properties index this dictionary directly. A missing key throws
        /// KeyNotFoundException, and SphericalBuildUp or RadialBuildUp throw InvalidCastException
        /// if their entry holds another UIData type.
        /// </summary>
        private Dictionary<string, UIData> _uiData = new Dictionary<string, UIData>();

        #endregion Attributes

        #region Constructors

        public DrawdownUIData()
		{
            _uiData.Add(SphericalBuildUpID, new UIBuildupData());
            _uiData.Add(RadialBuildUpID, new UIBuildupData());
            // Each entry derives from UIData, so all three carry their own scale and zoom axes.
            _uiData.Add(DerivativeID, new UIDerivativeData());
		}

        #endregion Constructors

        #region Properties
        public UIBuildupData SphericalBuildUp
        {
            get { return (UIBuildupData)_uiData[SphericalBuildUpID]; }
        }
        public UIBuildupData RadialBuildUp
        {
            get { return (UIBuildupData)_uiData[RadialBuildUpID]; }
        }
        public UIDerivativeData Derivative
        {
            get
            {
                // Uses as rather than a cast, so an entry of the wrong type gives null instead of
                // throwing.
                UIDerivativeData derivative = _uiData[DerivativeID] as UIDerivativeData;
                if (derivative == null)
                {
                    // If there is legacy data in the storage table that doesn't have a dervative object,
                    // it will be deserialized as UIBuildupData rather than UIDerivativeData.  Provide
                    // the needed conversion code here.
                    derivative = new UIDerivativeData();
                    // The replacement is written back so later calls return the same object. Any
                    // axes stored on the old entry are dropped.
                    _uiData[DerivativeID] = derivative;
                }
                return derivative;
            }
        }
        #endregion Properties
    }

    [Serializable]
    public class UIData
    {
        #region ~PropertyStore

        /// <summary>
        /// _scaleChartAxes starts as null; only the zoom axes get a new object in the constructor,
        /// so callers must check ScaleChartAxes before use.
        /// </summary>
        private ChartAxes _scaleChartAxes;
        private ChartAxes _zoomChartAxes;

        #endregion ~PropertyStore

        #region Constructors

        public UIData()
        {
            _zoomChartAxes = new ChartAxes();
        }
        #endregion Constructors

        #region Properties

        public ChartAxes ScaleChartAxes
        {
            get { return _scaleChartAxes; }
            set { _scaleChartAxes = value; }
        }

        public ChartAxes ZoomChartAxes
        {
            get { return _zoomChartAxes; }
            set { _zoomChartAxes = value; }
        }

        #endregion Properties
    }

    [Serializable]
    public class UIBuildupData : UIData
    {
        #region ~PropertyStore

        // Strip lines used to indicate boundary activation times on buildup data
        // NOTE: Since the Derivative serialization includes this buildup class,
        //       these must be marked as optional to avoid de-serialization problems
        private List<XYPoint> _polygonPoints = null;
        /// <summary>
        /// Lets data serialized before this flag existed deserialize, with the flag read as false.
        /// </summary>
        [OptionalFieldAttribute(VersionAdded = 1)]
        private bool _zeroGradStripLineOn = false;
        [OptionalFieldAttribute(VersionAdded = 1)]
        private bool _negGradStripLineOn = false;
        [OptionalFieldAttribute(VersionAdded = 1)]
        private bool _userGradStripLineOn = false;

        #endregion ~PropertyStore

        #region Constructors
        
        public UIBuildupData()
        {

        }

        #endregion Constructors
        #region Properties

        /// <summary>
        /// The getter builds a new list on each call, so edits to the returned list are not stored;
        /// assign the property again to keep them. A null store reads back as null, but the setter
        /// calls ConvertAll on value directly, so assigning null throws.
        /// </summary>
        public List<DataPoint> PolygonPoints
        {
            get
            {
                if (_polygonPoints == null)
                {
                    return null;
                }
                return _polygonPoints.ConvertAll<DataPoint>(XYToDataPointPoint);
            }
            set
            {
                _polygonPoints = value.ConvertAll<XYPoint>(DataPointToXY);
            }
        }
        public bool ZeroGradStripLineOn
        {
            get { return _zeroGradStripLineOn; }
            set { _zeroGradStripLineOn = value; }
        }
        public bool NegGradStripLineOn
        {
            get { return _negGradStripLineOn; }
            set { _negGradStripLineOn = value; }
        }
        public bool UserGradStripLineOn
        {
            get { return _userGradStripLineOn; }
            set { _userGradStripLineOn = value; }
        }
        private static DataPoint XYToDataPointPoint(XYPoint xy)
        {
            return new DataPoint(xy.X, xy.Y);
        }
        private static XYPoint DataPointToXY(DataPoint dataPoint)
        {
            // Only the first Y value of each DataPoint is kept, so any further Y values are lost
            // on the round trip.
            return new XYPoint(dataPoint.XValue, dataPoint.YValues[0]);
        }

        #endregion Properties
    }

    [Serializable]
    public class UIDerivativeData : UIData
	{
        #region ~PropertyStore

        #region User Line
        // NOTE: Create a separate field for x2 because this class will have
        //       its backing fields deserialized to null even if they are 
        //       initialized to non-null values upon construction
        [OptionalFieldAttribute(VersionAdded = 1)]
        private double _userLineX2 = 0.0;

        #endregion User Line

        #region Neg Half Grad Line
        /// <summary>
        /// Like _userLineX2, this reads as 0.0 from data that lacks it.
        /// </summary>
        [OptionalFieldAttribute(VersionAdded = 1)]
        private double _negHalfGradLineX2 = 0.0;

        #endregion Neg Half Grad Line

        #region Zero Grad Line
        [OptionalFieldAttribute(VersionAdded = 1)]
        private double _zeroGradLineX2 = 0.0;

        #endregion Zero Grad Line

        #endregion ~PropertyStore

        #region Properties

        #region User Line
        public double UserLineX2
        {
            get { return _userLineX2; }
            set { _userLineX2 = value; }
        }

        /// <summary>
        /// Unlike the X2 fields, the backing fields of these auto-properties carry no OptionalField
        /// attribute.
        /// </summary>
        public bool UserLineOn { get; set; }
        public double UserLineX { get; set; }
        public double UserLineY { get; set; }
        public double UserLineWidth { get; set; }
        public double UserLineHeight { get; set; }
        #endregion User Line

        #region Neg Half Grad Line
        public double NegHalfGradLineX2
        {
            get { return _negHalfGradLineX2; }
            set { _negHalfGradLineX2 = value; }
        }
        public bool NegHalfGradLineOn { get; set; }
        public double NegHalfGradLineX { get; set; }
        public double NegHalfGradLineY { get; set; }
        public double NegHalfGradLineWidth { get; set; }
        public double NegHalfGradLineHeight { get; set; }
        #endregion Neg Half Grad Line

        #region Zero Grad Line
        public double ZeroGradLineX2
        {
            get { return _zeroGradLineX2; }
            set { _zeroGradLineX2 = value; }
        }
        public bool ZeroGradLineOn { get; set; }
        public double ZeroGradLineX { get; set; }
        public double ZeroGradLineY { get; set; }
        public double ZeroGradLineWidth { get; set; }
        public double ZeroGradLineHeight { get; set; }
        #endregion Zero Grad Line

        /// <summary>
        /// Kept as plain strings; nothing here parses or validates them.
        /// </summary>
        public string BuildUpFilterData { get; set; }

        public string DerivativeFilterData { get; set; }

        public bool DerivativeFromFilteredBuildUp { get; set; }

        #endregion Properties
    }
}
