namespace Callemex.Entities.Files
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// FaultHeader provides access fault surface header.
    /// </summary>
    public class FaultHeader
    {
        #region Fields
        /// <summary>
        /// Only ColorBar gets a default here. LabelParametersExtra, FaultCutIds and ControlPointIds
        /// stay null until they are assigned.
        /// </summary>
        private char[] _colorBar;
        #endregion Fields

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="FaultHeader" /> class.</summary>
        public FaultHeader()
        {
        }

        #endregion Constructors

        #region Properties

        internal static readonly int MaxPathSize = 260;
        /// <summary>
        /// This is the same value as ContourHeader: 32 bytes of eight four-byte fields plus 260
        /// color bar chars at one byte each.
        /// </summary>
        internal static readonly int ContourHeaderLength = 292;

        /// <summary>Gets or sets the color bar.</summary>
        /// <value>The color bar.</value>
        internal char[] ColorBar
        {
            get
            {
                // The default is 260 '\0' chars, matching the fixed color bar size.
                if (_colorBar == null)
                {
                    _colorBar = new char[MaxPathSize];
                }

                return _colorBar;
            }
            
            set
            {
                // Any length is accepted. Setting null makes the next read return a fresh zeroed
                // array of MaxPathSize chars.
                _colorBar = value;
            }
        }

        /// <summary>Gets or sets the cookie.</summary>
        /// <value>The cookie.</value>
        internal int Cookie { get; set; }
        
        /// <summary>Gets or sets the version.</summary>
        /// <value>The version.</value>
        internal int Version { get; set; }

        /// <summary>Gets or sets the color bar data min.</summary>
        /// <value>The color bar data min.</value>
        internal float ColorBarDataMin { get; set; }

        /// <summary>Gets or sets the color bar data max.</summary>
        /// <value>The color bar data max.</value>
        internal float ColorBarDataMax { get; set; }

        /// <summary>Gets or sets the type of the map.</summary>
        /// <value>The type of the map.</value>
        internal int MapType { get; set; }

        /// <summary>Gets or sets the type of the seismic.</summary>
        /// <value>The type of the seismic.</value>
        internal int SeismicType { get; set; }

        /// <summary>Gets or sets the flag.</summary>
        /// <value>The flag.</value>
        internal int Flag { get; set; }

        /// <summary>Gets or sets the visible.</summary>
        /// <value>The visible.</value>
        internal int Visible { get; set; }

        /// <summary>Gets or sets the color bar path.</summary>
        /// <value>The color bar path.</value>
        internal string ColorBarPath { get; set; }

        /// <summary>Gets or sets the label parameters extra.</summary>
        /// <value>The label parameters extra.</value>
        internal LabelParametersExtra LabelParametersExtra { get; set; }
        
        /// <summary>Gets or sets the fault cut ids.</summary>
        /// <value>The fault cut ids.</value>
        internal Collection<int> FaultCutIds { get; set; }
        
        /// <summary>Gets or sets the control point ids.</summary>
        /// <value>The control point ids.</value>
        internal Collection<int> ControlPointIds { get; set; }
        
        /// <summary>Gets or sets the well subset id for fault cut.</summary>
        /// <value>The well subset id for fault cut.</value>
        internal int WellSubsetIdForFaultCut { get; set; }

        /// <summary>Gets or sets the convex hull option.</summary>
        /// <value>The convex hull option.</value>
        internal ConvexHullOption ConvexHullOption { get; set; }

        /// <summary>Gets or sets the limit distance.</summary>
        /// <value>The limit distance.</value>
        internal double LimitDistance { get; set; }

        /// <summary>Gets or sets the creator author id.</summary>
        /// <value>The creator author id.</value>
        internal int CreatorAuthorId { get; set; }
        
        /// <summary>Gets or sets the type of the fault data.</summary>
        /// <value>The type of the fault data.</value>
        internal int FaultDataType { get; set; }

        /// <summary>Gets or sets the type of the vs fault data.</summary>
        /// <value>The type of the vs fault data.</value>
        internal int VsFaultDataType { get; set; }

        #endregion Properties
    }
}
