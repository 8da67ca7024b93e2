namespace PRIRORA.Common.Geomechanics.Data.Interfaces
{
    /// <summary>
    /// Depth values for one point: TVD from the four reference datums plus the TVD chosen for
    /// output gradients. The four datum values are fully specified only when HasValidTVD is true.
    /// TvdDepthDirection takes -1, 0 or 1. Depth carries no unit in its name, TvdUnit holds a unit
    /// as text, and the Ft members are in feet.
    /// </summary>
    public interface IGeomechanicsDepthInfo
    {
        #region Fully-specified TVD from all four reference depths

        #region properties

        /// <summary>
        /// True if a valid TVD curve exists and so the 4 depths are fully specified. False, if the well has
        /// no valid TVD curve and so the 4 depths are not fully specified.
        /// </summary>
        bool HasValidTVD { get; set; }

        /// <summary>
        /// Gets or sets the TVD MSL in ft.
        /// </summary>
        double TvdSsFt { get; set; }
        
        /// <summary>
        /// Gets or sets the TVD KB in ft.
        /// </summary>
        double TvdKBFt { get; set; }
        
        /// <summary>
        /// Gets or sets the TVD Ground Level in ft.
        /// </summary>
        double TvdGLFt { get; set; }

        /// <summary>
        /// Gets or sets the TVD Seabed in ft.
        /// </summary>
        double TvdSBFt { get; set; }

        #endregion

        #region Computed quantity given current reference

        /// <summary>
        /// Gets or sets the tvd depth to use for output gradient calculations. It is relative to the 
        /// reference depth defined in the abstract bass class.
        /// </summary>
        double TvdForOutputGradientsFt { get; set; }

        /// <summary>
        /// Gets or sets the tvd unit
        /// </summary>
        string TvdUnit { get; set; }

        /// <summary>
        /// Gets or sets a value for direction to measure depth. 
        /// 0 for constant depth extrapolation
        /// -1 for decreasing depth extrapolation
        /// 1 for increasing depth extrapolation
        /// </summary>
        int TvdDepthDirection { get; set; }

        /// <summary>
        /// Gets or sets the depth
        /// </summary>
        double Depth { get; set; }

        /// <summary>
        /// Gets or sets the depth ft
        /// </summary>
        double DepthFt { get; set; }

        /// <summary>
        /// Gets or sets the tvd (from the well...could be same as TvdForOutputGradientsFt)
        /// </summary>
        double GeoWellTvdFt { get; set; }

        #endregion

        #endregion

    }
}
