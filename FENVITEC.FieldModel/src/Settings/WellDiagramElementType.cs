namespace FENVITEC.FieldModel.Settings
{
    /// <summary>
    /// Represents an element of a well diagram.
    /// </summary>
    public enum WellDiagramElementType
    {
        /// <summary>
        /// Represents no element type.
        /// </summary>
        None,

        /// <summary>
        /// Represents a pipe (with connections aka joints).
        /// </summary>
        Pipe,

        /// <summary>
        /// Represents a tubular string (tubing, casing or liner).
        /// </summary>
        Tube,

        /// <summary>
        /// Represents a perforation interval.
        /// </summary>
        Perforation,

        /// <summary>
        /// Represents an item of hardware on a pipe.
        /// </summary>
        HardwareItem,
        Hardware = HardwareItem,

        /// <summary>
        /// Lined and open-hole completions, the trajectory and the mudlog, as the 2D well diagram
        /// names them.
        /// </summary>
        LinedWell,
        PerforatedOpenHole,
        WellTrajectory,
        Mudlog
    }
}
