namespace Callemex
{
    /// <summary>
    /// the Type of Attribute.
    /// </summary>
    public enum AttributeType
    {
        /// <summary>
        /// Not defined.
        /// </summary>
        Undefined = -1,

        /// <summary>
        /// The numeric.
        /// </summary>
        Numeric = 5,

        /// <summary>
        /// The date.
        /// </summary>
        Date = 7,

        /// <summary>
        /// The text.
        /// </summary>
        Text = 8,

        /// <summary>
        /// The Time.
        /// </summary>
        Time = 9
    }
}
