namespace Callemex
{
    /// <summary>
    /// Enumeration for response status values after a kingdom service method call.
    /// </summary>
    public enum ResponseStatus
    {
        /// <summary>
        /// Failure status.
        /// </summary>
        Failure = 1,

        /// <summary>
        /// Partial success status.
        /// </summary>
        PartialSuccess,

        /// <summary>
        /// Success status.
        /// </summary>
        Success
    }
}
