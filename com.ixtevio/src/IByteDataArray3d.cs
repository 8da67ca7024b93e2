namespace com.ixtevio
{
    /// <summary>
    /// <para>The ByteDataArray3d interface presents a 3 dimensional
    /// array of bytes.
    /// The interface provides methods for size (in each dimension) and for
    /// get and set which index the array in each dimension from 0..n-1.
    /// </para>
    /// </summary>
    public interface IByteDataArray3d : IDataArray3d
    {
        /// <summary>
        /// Retrieves the byte at position i1,i2,i3
        /// @param i1 the position to get from for ist dimension
        /// @param i2 the position to get from for 2nd dimension
        /// @param i3 the position to get from for 3rd dimension
        /// </summary>
        sbyte get(uint i1, uint i2, uint i3);
		
        /// <summary>
        /// Retrieves the byte at position i1,i2,i3
        /// @param i1 the position to get from for 1st dimension
        /// @param i2 the position to get from for 2nd dimension
        /// @param i3 the position to get from for 3rd dimension
        /// @throws galrinia_DataArrayUserException if i1, i2 or i3 is out of bounds
        /// </summary>
        sbyte getSafe(uint i1, uint i2, uint i3);       

        /// <summary>
        /// Sets the byte to the specified value at position i1,i2,i3
        /// @param i1 the position to set for 1st dimension
        /// @param i2 the position to set for 2nd dimension
        /// @param i3 the position to set for 3rd dimension
        /// @param value the value to set
        /// </summary>
        void set(uint i1, uint i2, uint i3, sbyte value);

        /// <summary>
        /// Sets the byte to the specified value at position i1,i2,i3
        /// @param i1 the position to set for ist dimension
        /// @param i2 the position to set for 2nd dimension
        /// @param i3 the position to set for 3rd dimension
        /// @param value the value to set
        /// @throws galrinia_DataArrayUserException if i1, i2 or i3 is out of bounds
        /// </summary>
        void setSafe(uint i1, uint i2, uint i3, sbyte value);

        /// <summary>
        /// Sets all the byte(s) to the specified value
        /// @param value the value to set
        /// </summary>
        void setAll(sbyte value);
    }
}
