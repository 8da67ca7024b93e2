namespace com.ixtevio
{
    using System.ComponentModel;
           
    /// <summary>
    /// Narrow factory for ByteDataArray1ds.
    /// </summary>
    [Description("Provides methods pertaining to the ByteDataArray1d class.")]
    public interface IByteDataArray1dClass 
    {
        /// <summary>
        /// Narrows a DataArray1d to a ByteDataArray1d
        /// </summary>
        ByteDataArray1d narrow(DataArray1d aDataArray1d);
    }

}
