namespace com.ixtevio
{
    using System.ComponentModel;
		
    /// <summary>
    /// Narrow factory for ByteDataArray3ds.
    /// </summary>
    [Description("Provides methods pertaining to the ByteDataArray3d class.")]
    public interface IByteDataArray3dClass 
    {
        /// <summary>
        /// Narrows a DataArray3d to a ByteDataArray3d
        /// </summary>
        ByteDataArray3d narrow(DataArray3d value);
    }
}
