using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Filter types.
    /// </summary>
    public enum FilterTypes
    {
        /// <summary>
        /// Square filter.
        /// </summary>
        [Description("Square")]
        Square,

        /// <summary>
        /// Bell filter.
        /// </summary>
        [Description("Bell")]
        Bell
    }
}
