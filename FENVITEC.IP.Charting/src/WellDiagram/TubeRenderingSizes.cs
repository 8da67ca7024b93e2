namespace FENVITEC.IP.Charting.WellDiagram
{
    /// <summary>
    /// This class provides access to parameters that can be set by the renderer that may effect how a tube is rendered. 
    /// If not set, the tube will use their internal logic for the given value.
    /// </summary>
    internal class TubeRenderingSizes
    {
        #region Constructor
        /// <summary>
        /// Default constructor providing default values.
        /// </summary>
        public TubeRenderingSizes()
        {
            // Zero gap and a factor of 1 leave tube sizes unchanged when the renderer sets
            // nothing.
            TubeGapWidth = 0;
            TubeScalingFactor = 1;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets a value that should be added when calculating the total width of 
        /// a tube when drawing it on the well diagram.
        /// </summary>
        public int TubeGapWidth { get; set; }

        /// <summary>
        /// Gets or sets a value that should be used to scale the drawing size of a tube.
        /// </summary>
        public double TubeScalingFactor { get; set; }
        #endregion
    }
}
