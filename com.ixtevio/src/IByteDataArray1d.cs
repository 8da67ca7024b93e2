namespace com.ixtevio
{
    /// <summary>
    /// <para>The ByteDataArray1d interface presents a 1 dimensional
    /// array of bytes.
    /// The interface provides methods for size (in each dimension) and for
    /// get and set which index the array in each dimension from 0..n-1.</para>
    /// </summary>
    public interface IByteDataArray1d : IDataArray1d  
    {
        /// <summary>
        /// Retrieves the byte at position i1
        /// @param i1 the position to get from
        /// </summary>
        sbyte get(uint i1); 
				    
        /// <summary>
        /// Retrieves the byte at position i1
        /// @param i1 the position to get from
        /// @throws galrinia_DataArrayUserException if i1 is out of bounds
        /// </summary>
        sbyte getSafe(uint i1);       

        /// <summary>
        /// Sets the byte to the specified value at position i1
        /// @param i1 the position to set
        /// @param value the value to set
        /// </summary>
        void set(uint i1, sbyte value);

        /// <summary>
        /// Sets the byte(s) to the specified value at position i1
        /// @param i1 the position to set
        /// @param value the value to set
        /// @throws galrinia_DataArrayUserException if i1 is out of bounds
        /// </summary>
        void setSafe(uint i1, sbyte value);

        /// <summary>
        /// Sets all the byte(s) to the specified value
        /// @param value the value to set
        /// </summary>
        void setAll(sbyte value);
    }
}
