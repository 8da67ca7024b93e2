namespace FENVITEC.IP.Interpretation.Attributes
{

    #region Class Definitions

    #region Input Curve Attribute Types

    /// <summary>
    /// Origin of the units of a value.
    /// </summary>
    public enum UnitsOrigin
    {
        /// <summary>
        /// Specified means the unit is given directly, and CopyFromInputCurve means it is taken
        /// from an input curve.
        /// </summary>
        Specified = 0,

        CopyFromInputCurve = 1,
    }

    #endregion

    #endregion
}
