namespace Callemex.ServiceModel.Contracts.Data.Licensing
{
    /// <summary>
    /// The persistence Object Type for the Unordered List value
    /// </summary>
    public enum ObjectType
    {
        /// <summary>
        /// Object Type is undefined
        /// </summary>
        Undefined = -1,

        /// <summary>
        /// Object Type of Survey
        /// </summary>
        Survey = 0,

        /// <summary>
        /// Object Type of Horizon
        /// </summary>
        Horizon = 1,

        /// <summary>
        /// Object Type of Grid
        /// </summary>
        Grid = 2,

        /// <summary>
        /// Object Type of Fault
        /// </summary>
        Fault = 3,

        /// <summary>
        /// Object Type of RasterLog
        /// </summary>
        RasterLog = 4,

        /// <summary>
        /// Object Type of PickedInterval
        /// </summary>
        PickedInterval = 5
    }
}
