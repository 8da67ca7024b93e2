namespace Callemex.Segy
{
    public enum FileDataType
    {
        /// <summary>
        /// Any data type
        /// </summary>
        Any,

        /// <summary>
        /// Templates for 2D and 3D data. GetTemplates filters on these values.
        /// </summary>
        SegyTemplate2D,

        SegyTemplate3D,

        /// <summary>
        /// This is the actual SEG-Y Survey file.
        /// </summary>
        SegySurvey,

        /// <summary>
        /// This is a navigation file containing the navigation headers.
        /// </summary>
        SegyNavigation,

        SegyLine,

        SegyFile,

        /// <summary>
        /// Geometry stored for a version or for a data type.
        /// </summary>
        SegyVersionGeometry,

        SegyDataTypeGeometry,
    }
}
