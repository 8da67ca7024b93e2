using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// The source for the constants to compute TWC Generic.
    /// </summary>
    public enum GenericTwcParamSource
    {
        /// <summary>
        /// Default values.
        /// </summary>
        [Description("Default")]
        Default,

        /// <summary>
        /// User specifed values.
        /// </summary>
        [Description("User")]
        User
    }
}
