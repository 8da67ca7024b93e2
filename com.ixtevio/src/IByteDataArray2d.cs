namespace com.ixtevio
{
    /// <summary>
    /// <para>The ByteDataArray2d interface presents a 2 dimensional
    /// array of bytes.
    /// The interface provides methods for size (in each dimension) and for
    /// get and set which index the array in each dimension from 0..n-1.
    /// </para>
    /// </summary>
    public interface IByteDataArray2d : IDataArray2d
    {     
        /// <summary>
        /// Retrieves the byte at position i1,i2
        /// @param i1 the position to get from for ist dimension
        /// @param i2 the position to get from for 2nd dimension
        /// </summary>
        sbyte get(uint i1, uint i2); 
		
        /// <summary>
        /// Retrieves the byte at position i1,i2
        /// @param i1 the position to get from for ist dimension
        /// @param i2 the position to get from for 2nd dimension
        /// @throws galrinia_DataArrayUserException if i1 or i2 is out of bounds
        /// </summary>
        sbyte getSafe(uint i1, uint i2);       

        /// <summary>
        /// Sets the byte to the specified value at position i1,i2
        /// @param i1 the position to set for ist dimension
        /// @param i2 the position to set for 2nd dimension
        /// @param value the value to set
        /// </summary>
        void set(uint i1, uint i2, sbyte value);

        /// <summary>
        /// Sets the byte(s) to the specified value at position i1,i2
        /// @param i1 the position to set for ist dimension
        /// @param i2 the position to set for 2nd dimension
        /// @param value the value to set
        /// @throws galrinia_DataArrayUserException if i1 or i2 is out of bounds
        /// </summary>
        void setSafe(uint i1, uint i2, sbyte value);

        /// <summary>
        /// Sets all the byte(s) to the specified value
        /// @param value the value to set
        /// </summary>
        void setAll(sbyte value);
    }
}
