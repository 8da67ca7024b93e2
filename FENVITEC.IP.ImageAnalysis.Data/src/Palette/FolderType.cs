namespace FENVITEC.IP.ImageAnalysis.Data.Palette
{
    /// <summary>
    /// Possible folder types.
    /// </summary>
    public enum FolderType
    {
        /// <summary>
        /// The folder type is not yet defined.
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Within given folder the symbols are arranged as vector tools.
        /// </summary>
        Vector,
        /// <summary>
        /// Within given folder the symbols are arranged as axis tools.
        /// </summary>
        Axis,
        /// <summary>
        /// Within given folder the symbols are arranged as key seat tools.
        /// </summary>
        KeySeat,
        /// <summary>
        /// Within given folder the symbols are arranged as bed tools.
        /// </summary>
        Bed,
        /// <summary>
        /// Within given folder the symbols are arranged as zone tools.
        /// </summary>
        Zone,
        /// <summary>
        /// Within given folder the symbols are arranged as surface tools.
        /// </summary>
        Surface
    }
}
