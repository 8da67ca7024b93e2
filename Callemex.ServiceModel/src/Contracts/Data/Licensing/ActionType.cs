namespace Callemex.ServiceModel.Contracts.Data.Licensing
{
    /// <summary>
    /// The persistence Action Type for the Unordered List value
    /// used to Save and Update 
    /// </summary>
    public enum ActionType
    {
        /// <summary>
        /// Action Type is undefined
        /// </summary>
        Undefined = -1,

        /// <summary>
        /// Action Type is [V] in the Permission bit
        /// </summary>
        View = 0,

        /// <summary>
        /// Action Type is [E] in the Permission bit
        /// </summary>
        Edit = 1,

        /// <summary>
        /// Action Type is [I/O] in the Permission bit
        /// </summary>
        Io = 2,

        /// <summary>
        /// Action Type is [P] in the Permission bit
        /// </summary>
        Process = 4
    }
}
