namespace Callemex
{
    /// <summary>
    /// Default values for parameters for Kingdom.
    /// </summary>
    public static class DefaultValueForKingdom
    {
        /// <summary>
        /// Default color value.
        /// </summary>
        public const int DefaultColor = 0;

        /// <summary>
        /// Default visibility value.
        /// </summary>
        public const int DefaultVisibility = 107;
    }
}
