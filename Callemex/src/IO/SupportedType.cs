namespace Callemex.IO
{
    using System;

    /// <summary>
    /// Indicates a supported type for reading.
    /// </summary>
    public enum SupportedType
    {
        /// <summary>
        /// Represents a <see cref="Boolean"/> type.
        /// </summary>
        Boolean,

        /// <summary>
        /// Represents a <see cref="String"/> type.
        /// </summary>
        String
    }
}
