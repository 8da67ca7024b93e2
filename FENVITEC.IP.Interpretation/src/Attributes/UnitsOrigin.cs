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

        /// <summary>Set by the interpretation from its UI settings before the curve is used.</summary>
        FromUIConfig = 2,

        SpecifiedHardcoded = Specified,
    }

    #endregion

    #endregion
}
