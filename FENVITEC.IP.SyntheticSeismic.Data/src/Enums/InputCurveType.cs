namespace FENVITEC.IP.SyntheticSeismic.Data.Enums
{
    /// <summary>
    /// Models the kind of curve that is being used as one of several types of input
    /// </summary>
    /// <remarks>
    /// This is not an enum like angle range which (currently) only has two possibilities, since the enums are stored in the UI Model object
    /// to represent the state of the user on relaunching the form.
    /// </remarks>
    public enum InputCurveType
    {
        /// <summary>
        /// NotSet, value 0, is what unassigned fields in the saved form models hold.
        /// </summary>
        NotSet,
        Impedance,
        Sonic,
        Velocity,
        Density,
        /// <summary>A curve of a kind that no input takes; the panels leave it out of their lists.</summary>
        Unknown,

        /// <summary>The name that the logic (063) and the panels (064) use for NotSet.</summary>
        None = NotSet
    }
}
