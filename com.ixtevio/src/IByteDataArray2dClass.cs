namespace com.ixtevio
{
    using System.ComponentModel;
		
    /// <summary>
    /// Narrow factory for ByteDataArray2ds.
    /// </summary>
    [Description("Provides methods pertaining to the ByteDataArray2d class.")]
    public interface IByteDataArray2dClass 
    {
        /// <summary>
        /// Narrows a DataArray2d to a ByteDataArray2d
        /// </summary>
        ByteDataArray2d narrow(DataArray2d value);
    }
}
