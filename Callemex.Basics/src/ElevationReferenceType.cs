namespace Callemex
{
    /// <summary>
    /// The elevation reference type.
    /// </summary>
    public enum ElevationReferenceType
    {
        /// <summary>
        /// The elevation reference kb.
        /// </summary>
        ElevationReferenceKB = 0,

        /// <summary>
        /// The elevation reference df.
        /// </summary>
        ElevationReferenceDF = 1,

        /// <summary>
        /// The elevation reference gl.
        /// </summary>
        ElevationReferenceGL = 2,

        /// <summary>
        /// The elevation reference not set.
        /// </summary>
        ElevationReferenceNotSet = 3,

        /// <summary>
        /// The default elevation reference, kb.
        /// </summary>
        Default = ElevationReferenceKB
    }
}
