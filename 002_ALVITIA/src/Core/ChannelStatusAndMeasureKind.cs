namespace Core
{
    #region Constants and Enums

    internal enum ChannelStatus
    {
        /// <summary>
        /// Listed first, so a default-initialised ChannelStatus is Unknown.
        /// </summary>
        Unknown,
        Pending,
        Active,
        Closed
    }

    internal enum MeasureKind
    {
        /// <summary>
        /// Listed first, so a default MeasureKind is None.
        /// </summary>
        None,
        Depth,
        Time,
        Length,
        Pressure,
        Temperature,
        Velocity,
        Mass
    }
    #endregion
}
