/*
 * Holds the editable import view of one curve read from a logical file. Reload copies the name,
 * frame, set, units and dimensions from the source ILogicalCurve into local fields, and
 * ReloadDepths converts its index depths and spacing to internal units through ImportUtils.
 * Callers then change these copies, such as the load set, IP name, load flag and validity, without
 * touching the source curve. Assigning CurveSet registers the set with the owning LogicalFileData
 * under the current LoadSet, so LoadSet should hold its final value first. Clone copies every
 * field, so the copy shares the same source curve, set and curve references.
 */
using System;
using FENVITEC.IP.API;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
using FENVITEC.ExternalDB.DLIS.Reader.UI.Interfaces;
using FENVITEC.ExternalDB.DLIS.Writer;
using FENVITEC.IP.Database;
using FENVITEC.IP.Misc;
using Zalvirix;
using FENVITEC.IP.Project;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI {
    /// <summary>
    /// Summary description for CurveData
    /// </summary>
    public class CurveData : ICurveData
    {
        /// <summary>
        /// Source curve from the reader; Reload, ReloadDepths, DataType and CurveValueDataType all
        /// read it, so it must be assigned before any of them runs.
        /// </summary>
        private ILogicalCurve data;
        // The logical file that this curve belongs to
        private LogicalFileData fileData;

        // These are sort of copies & need to be updated with the originals
        private string frame="";
        private string frameID="";
        private string name="";
        private string ipName = "";
        private string description ="";
        /// <summary>
        /// Held in internal index units after ReloadDepths; zero marks the curve as irregular.
        /// </summary>
        private double spacing		= 0;
        private string vals			= "";
        private int xDimension		= 1;
        private int yDimension		= 1;
        private string indexUnits	="";
        private string units		="";
        private string type			="";
        /// <summary>
        /// After Reload this is never empty ("Default" is substituted), and the setter keeps it
        /// within ImportSession.MaxSetLength characters.
        /// </summary>
        private string loadSet		= "";

        // Depth info
        private double topDepth		= 0;
        /// <summary>
        /// The depth getters treat Double.MaxValue (top) and Double.MinValue (bottom) as "not
        /// loaded" and reload on read; the default of 0 does not trigger a reload.
        /// </summary>
        private double bottomDepth	= 0;

        // Current modifications that are happening
        private bool fillGaps		= false;
        private bool load			= true;

        // Anything that isn't valid in the data
        private bool valid			= true;
        private string reasonInvalid= "";

        // IP specifics
        private ICurveSet curveSet;
        private int samplesPerSpacing = 1;
        private ICurve curve;

        // Loaded from where?
        private string sourceName;

        /// <summary>
        /// Scales the fields directly, bypassing the Spacing setter's clamp: spacing 0.5 with
        /// multiplier 12 becomes 6 and is kept, so Irregular stays false.
        /// </summary>
        public void RecalcSpacingAndDepths(double multiplier) {
            spacing *= multiplier;
            topDepth *= multiplier;
            bottomDepth *= multiplier;
        }

        /// <summary>
        /// Constructor for the curvedata object
        /// </summary>
        /// <param name="fileData"></param>
        public CurveData( LogicalFileData fileData )
        {
            // Only the owner is stored; every other field keeps its default until Reload or a
            // setter runs.
            this.fileData		= fileData;
        }

        /// <summary>
        /// Reload the data, sometimes if the data changes out from underneath us, we need to refresh
        /// </summary>
        public void Reload() 
        {
            ReloadDepths();
            FrameName		= Data.FrameName;
            FrameID			= Data.FrameID;
            Description		= Data.Description;
            IPName			= Data.IPName;
            LoadSet			= Data.LoadSet;
            // An empty set name from the source becomes "Default" before the length cap is
            // applied.
            if(LoadSet == "")
                LoadSet = "Default";
            if(LoadSet.Length > ImportSession.MaxSetLength)
                LoadSet		= LoadSet.Substring(0, ImportSession.MaxSetLength);
            Name			= Data.Name;
            Type			= Data.Type;
            Units			= Data.Units;
            Vals			= Data.DimensionsAsString;
            XDimension		= Data.XDimension;
            YDimension		= Data.YDimension;
            sourceName		= Data.Source;
        }
        /// <summary>
        /// Just reload the depths
        /// </summary>
        public void ReloadDepths()
        {
            // The source unit is read once so all three conversions use it, even though IndexUnits
            // is replaced by the internal unit name first.
            string unit     = Data.IndexUnits;
            IndexUnits      = ImportUtils.InternalUnits( unit );
            TopDepth        = ImportUtils.ToInternal( Data.TopDepth, unit );
            BottomDepth     = ImportUtils.ToInternal( Data.BottomDepth, unit );
            // Goes through the Spacing setter, so a converted value of -0.5 becomes 0.5 and one of
            // 6 becomes 0 (irregular).
            Spacing         = ImportUtils.ToInternal( Data.Spacing, unit );
        }
        /// <summary>
        /// Clone the current object
        /// </summary>
        /// <returns></returns>
        public CurveData Clone() {
            // The initializer writes private fields directly, so the CurveSet setter's UpdateSets
            // call and the LoadSet and Spacing setter rules do not run for the copy.
            return new CurveData(this.FileData) {
                data = data,
                frame = frame,
                frameID = frameID,
                name = name,
                ipName = ipName,
                description = description,
                spacing = spacing,
                vals = vals,
                xDimension = xDimension,
                yDimension = yDimension,
                indexUnits = indexUnits,
                units = units,
                type = type,
                loadSet = loadSet,
                topDepth = topDepth,
                bottomDepth = bottomDepth,
                fillGaps = fillGaps,
                load = load,
                valid = valid,
                reasonInvalid = reasonInvalid,
                curveSet = curveSet,
                curve = curve,
                samplesPerSpacing = samplesPerSpacing,
                sourceName = sourceName
            };
        }

        #region Attributes

        public ILogicalCurve Data {
            get { return data; }
            set { data = value; }
        }

        public LogicalFileData FileData
		{
			get { return fileData;}
		}
        public ICurveSet CurveSet
		{
			get { return curveSet;}
			// Assigning the set already held does nothing; a new set is registered with the file
			// under the current LoadSet.
			set {
                // Update the file's sets with this set
                if(curveSet != value) {
                    curveSet = value;
                    FileData.UpdateSets(LoadSet, curveSet);
                }
			}
		}
        
        public ICurve Curve
		{
			get { return curve;}
			set { curve = value;}
		}
        
		public string FrameName {
			get { return frame; }
			set { frame			= value; }
        }
        public string FrameID {
			get { return frameID; }
			set { frameID		= value; }
        }
        public string Name {
			get { return name; }
			set { name			= value; }
        }
        public string IPName {
            get { 
                // Only the returned value changes; the stored name keeps its spaces, so "GR CORR"
                // reads as "GR_CORR" while the option is on. With no owning file, the name is
                // returned as stored.
                if(fileData != null && fileData.ReplaceSpacesWithUnderscoresInCurveNames) 
                    return ipName.Replace(" ", "_");
                return ipName; 
            }
			set { ipName		= value; }
        }
        public string Description {
			get { return description; }
			set { description	= value; }
        }
        public double Spacing {
			get { return spacing; }
			set { 
                // Any magnitude above 2 is treated as irregular: -0.1524 is stored as 0.1524, 2
                // stays 2, and 2.5 becomes 0.
                if(Math.Abs(value) > 2)
                    spacing = 0;
                else 
                    spacing = Math.Abs(value); 
            }
        }
        /// <summary>
        /// Return true if the curve is an irregular curve
        /// </summary>
        public bool Irregular {
            // This includes spacings that the Spacing setter reset to 0 because they were out of
            // range.
            get { return spacing == 0; }
        }
        public string Vals {
			get { return vals; }
			set { vals			= value; }
        }
		public int XDimension {
			get { return xDimension; }
			set { xDimension	= value; }
        }
		public int YDimension {
			get { return yDimension; }
			set { yDimension	= value; }
        }
        public string Units {
			get { return units; }
			set { units			= value; }
        }
        public string IndexUnits {
			get { return indexUnits; }
			set { indexUnits	= value; }
        }
        public string Type {
			get { return type; }
			set { type			= value; }
        }
        public string DataType {
            get {
                // A source that is not a Channel gives an empty string; otherwise UTF_8 gives
                // "Text" and every other representation code gives "Numeric".
                Channel chan = Data as Channel;
                if(chan == null) return "";

                if(chan.RepresentationCode == RepresentationCode.UTF_8)
                    return "Text";
                return "Numeric";
            }
        }
        public string ImageTool { get; set; }
        public DataType CurveValueDataType {
            get {
                Channel dlis = Data as Channel;
                if(dlis == null)
				{
					return FENVITEC.IP.API.DataType.UNKNOWN;
				}
				// The representation code is mapped to a DataType, which is returned only if the
				// project can save curves of that type; otherwise, and for non-Channel sources,
				// UNKNOWN is returned.
				DataType dlisDataType = DataTypeRepresentationCodeMapping.GetDataType(dlis.RepresentationCode);
				if(ProjectManager.Instance.SupportsSavingCurve(dlisDataType))
				{
					return dlisDataType;
				} else {
					return FENVITEC.IP.API.DataType.UNKNOWN;
				}
            }
        }
        public string LoadSet {
            get { return loadSet; }
            set {
                loadSet		= value;
                if(loadSet.Length > ImportSession.MaxSetLength)
                    loadSet = loadSet.Substring(0, ImportSession.MaxSetLength);
            }
        }

        public double TopDepth
		{
			get {
                // A sentinel value makes the getter call ReloadDepths, which re-reads the top and
                // bottom depths, spacing and index units from Data together.
                if(topDepth == Double.MaxValue)
                    ReloadDepths();
                return topDepth;
            }
			set { topDepth		= value;}
		}
        public double BottomDepth
		{
			get {
                // Same lazy reload as TopDepth, triggered by the Double.MinValue sentinel.
                if(bottomDepth == Double.MinValue)
                    ReloadDepths();
                return bottomDepth;
            }
			set { bottomDepth	= value;}
		}
        public bool Load {
			get { return load; }
			set { load			= value; }
        }

        public bool Valid {
            get { return valid; }
            set { valid			= value; }
        }
        public string ReasonInvalid {
            get { return reasonInvalid; }
            set { reasonInvalid	= value; }
        }

        public int SamplesPerSpacing {
            get { return samplesPerSpacing; }
            set { samplesPerSpacing = value; }
        }

        public bool FillGaps {
            get { return fillGaps; }
            set { fillGaps = value; }
        }

        public string Source {
            get { return sourceName; }
            set { sourceName = value; }
        }
		#endregion
    }
}
