/*
 * Carries the state of a curve read and the settings for a load. ReadProgressData fixes its load
 * action, curve data, depth curve and index flag at construction; its row, sub-index, split, depth
 * and counter values are left for read code to change between steps. SequenceOptions is a set of
 * public fields whose initializers supply the defaults for frame, logical file, source, parameter,
 * curve and run number handling. SetInfo describes a depth range with a step and units, and treats
 * a zero step as irregular. The three types share no state.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.ExternalDB.DLIS.Reader;

using System;
using System.Collections.Generic;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
    /// <summary>
    /// Implements IReadProgressData, which exposes the curve data, depth curve and target curve as
    /// plain objects and the action as an int.
    /// </summary>
    public class ReadProgressData : IReadProgressData
    {
        private LoadAction action;

        private CurveData curveData;

        private FENVITEC.IP.API.ICurve depthCurve;

        /// <summary>
        /// Starts empty and the constructor adds at most one curve. The IPCurves getter hands out
        /// this same list, so callers can add more targets without going through this class.
        /// </summary>
        private List<FENVITEC.IP.API.ICurve> ipCurves = new List<FENVITEC.IP.API.ICurve>();

        private double depthMultiplier;

        private int rowIndex;

        private double mdTop;

        private double mdBottom;

        private int nonIndexCurveCurrentIndex;

        private int updateCounter;

        private double curveFraction;

        private int rowSubIndex;

        private bool split;

        private int ySplitIndex;

        private int zSplitIndex;

        private bool hasIndex = true;

        private bool generatedByIP;

        /// <summary>
        /// A null ipCurve leaves the list empty, so IPCurve then returns null rather than a list
        /// holding null.
        /// </summary>
        public ReadProgressData(LoadAction action, CurveData curveData, FENVITEC.IP.API.ICurve depthCurve, FENVITEC.IP.API.ICurve ipCurve, bool hasIndex) : base() {
            this.action = action;
            this.curveData = curveData;
            this.depthCurve = depthCurve;

            if (ipCurve != null)
            {
                this.ipCurves.Add(ipCurve);
            }

            this.hasIndex = hasIndex;
            // The dictionary is created here because its property has no initializer. Both
            // constructors reach this line, since the object overload chains to this one.
            this.SetAsAveragesLastNonNullStringValue = new System.Collections.Generic.Dictionary<int, string>();
        }

        /// <summary>
        /// Each argument is cast straight to ICurve. A null passes the cast unchanged, but a
        /// non-null object that does not implement ICurve throws InvalidCastException before any
        /// field is set.
        /// </summary>
        public ReadProgressData(LoadAction action, CurveData curveData, object depthCurve, object ipCurve, bool hasIndex)
            : this(action, curveData, (FENVITEC.IP.API.ICurve)depthCurve, (FENVITEC.IP.API.ICurve)ipCurve, hasIndex)
        {
        }

        /// <summary>
        /// Returns the underlying numeric value of the enum, not its name.
        /// </summary>
        public int Action
        {
            get
            {
                return (int)this.action;
            }
        }

        public object CurveData
        {
            get
            {
                return this.curveData;
            }
        }

        public object DepthCurve
        {
            get
            {
                return this.depthCurve;
            }
        }

        /// <summary>
        /// Returns only the first target curve. Curves added later through IPCurves are not seen
        /// here while an earlier one exists.
        /// </summary>
        public object IPCurve
        {
            get
            {
                if (this.ipCurves.Count > 0)
                {
                    return this.ipCurves[0];
                }

                return null;
            }
        }

        public bool HasIndex
        {
            get
            {
                return this.hasIndex;
            }
        }

        public double DepthMultiplier
        {
            get
            {
                return this.depthMultiplier;
            }
            set
            {
                this.depthMultiplier = value;
            }
        }

        public int RowIndex
        {
            get
            {
                return this.rowIndex;
            }
            set
            {
                this.rowIndex = value;
            }
        }

        public int RowSubIndex
        {
            get
            {
                return this.rowSubIndex;
            }
            set
            {
                this.rowSubIndex = value;
            }
        }

        /// <summary>
        /// Created empty by its initializer, so it exists whichever constructor runs. The setter
        /// can replace it, null included.
        /// </summary>
        public System.Collections.Generic.List<int> SetAsAveragesNonNullValueCount { get; set; } = new List<int>();

        public System.Collections.Generic.List<double> SetAsAveragesTotalValue { get; set; } = new List<double>();

        /// <summary>
        /// Has no initializer and relies on the constructor. A later set can replace it with null.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, string> SetAsAveragesLastNonNullStringValue { get; set; }

        public double MDTop
        {
            get
            {
                return this.mdTop;
            }
            set
            {
                this.mdTop = value;
            }
        }

        public double MDBottom
        {
            get
            {
                return this.mdBottom;
            }
            set
            {
                this.mdBottom = value;
            }
        }

        public int NonIndexCurveCurrentIndex
        {
            get
            {
                return this.nonIndexCurveCurrentIndex;
            }
            set
            {
                this.nonIndexCurveCurrentIndex = value;
            }
        }

        public int UpdateCounter
        {
            get
            {
                return this.updateCounter;
            }
            set
            {
                this.updateCounter = value;
            }
        }

        public bool Split
        {
            get
            {
                return this.split;
            }
            set
            {
                this.split = value;
            }
        }

        public int YSplitIndex
        {
            get
            {
                return this.ySplitIndex;
            }
            set
            {
                this.ySplitIndex = value;
            }
        }

        public int ZSplitIndex
        {
            get
            {
                return this.zSplitIndex;
            }
            set
            {
                this.zSplitIndex = value;
            }
        }

        public bool GeneratedByIP
        {
            get
            {
                return this.generatedByIP;
            }
            set
            {
                this.generatedByIP = value;
            }
        }

        public double CurveFraction
        {
            get
            {
                return this.curveFraction;
            }
            set
            {
                this.curveFraction = value;
            }
        }

        public List<FENVITEC.IP.API.ICurve> IPCurves
        {
            get
            {
                return this.ipCurves;
            }
        }
    }

    public class SequenceOptions
    {
        #region Fields

        /// <summary>
        /// Every flag that has no initializer starts false, while those that do (ExtendWell,
        /// ExtendSet, LoadAsArray, RenameCurve, LoadParameters, RunNumberFromFile) start true.
        /// </summary>
        public bool AutoCreateFrames;

        public bool AutoUseLogicalfile;

        public bool AutoCreateSource;

        public bool AutoCreateRecallLogKeys;

        public bool AutoCreateParameters;

        public string FramePrefix = "DLIS";

        public string LogicalfilePrefix = "LFN";

        public bool ExtendWell = true;

        public bool ExtendSet = true;

        public bool OverwriteCurve;

        public bool LoadAllCurves;

        public bool LoadAsArray = true;

        public bool RenameCurve = true;

        public bool LoadParameters = true;

        public AppConstants.DataLoading.LoadHeaderParameters LoadHeaderParameters = AppConstants.DataLoading.LoadHeaderParameters.Set;

        public bool RunNumberFromFile = true;

        /// <summary>
        /// Starts counting at 1, unlike the int fields above it, which default to 0.
        /// </summary>
        public int RunNumberStart = 1;

        /// <summary>
        /// Keys are doubles compared exactly, so a step of 0.5 and one of 0.5000001 are separate
        /// entries.
        /// </summary>
        public System.Collections.Generic.Dictionary<double, string> StepSets = new System.Collections.Generic.Dictionary<double, string>();

        #endregion Fields
    }

    public class SetInfo
    {
        #region Fields

        public double TopDepth;

        public double BottomDepth;

        public double Step;

        public bool Validated;

        /// <summary>
        /// True only for a step of exactly 0. For example, 0.5 and -0.5 both count as regular, and
        /// a tiny non-zero step such as 1e-12 is also regular.
        /// </summary>
        public bool Irregular
        {
            get
            {
                return this.Step == 0;
            }
        }

        /// <summary>
        /// The constructor always overwrites this default with its units argument, so "feet" holds
        /// only if "feet" is passed. Passing null leaves Units null.
        /// </summary>
        public string Units = "feet";

        public List<string> Curves = new List<string>();

        public List<string> LockedCurves = new List<string>();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Values are stored as given, with no check that top is above bottom or that the step is
        /// positive. Validated starts false, and Curves and LockedCurves start empty.
        /// </summary>
        public SetInfo(double topDepth, double bottomDepth, double step, string units)
        {
            this.TopDepth = topDepth;
            this.BottomDepth = bottomDepth;
            this.Step = step;
            this.Units = units;
        }

        #endregion Constructors
    }
}
