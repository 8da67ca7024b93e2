namespace Callemex
{
    /// <summary>
    /// <para>SurveyType enumeration enlists the seismic survey types.</para>
    /// <para>The following are the various survey types: Undefined, 2D and 3D.</para>
    /// </summary>
    public enum SurveyType
    {
        /// <summary>
        /// The type is not defined.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 2D survey type.
        /// </summary>
        Survey2D = 2,

        /// <summary>
        /// 3D survey type.
        /// </summary>
        Survey3D = 3
    }
}
