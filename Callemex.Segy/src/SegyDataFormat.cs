namespace Callemex.Segy
{
    /// <summary>
    /// SegY data format
    /// </summary>
    public enum SegyDataFormat
    {
        /// <summary>
        /// Invalid SegyDataFormat
        /// </summary>
        Invalid,

        /// <summary>
        /// 4 Bytes per sample
        /// </summary>
        IbmFloat,

        /// <summary>
        /// 4 Bytes per sample
        /// </summary>
        Integer4Byte,

        /// <summary>
        /// 2 Bytes per sample
        /// </summary>
        Integer2Byte,

        /// <summary>
        /// 4 Bytes per sample
        /// </summary>
        IeeeFloat = 5
    }
}
