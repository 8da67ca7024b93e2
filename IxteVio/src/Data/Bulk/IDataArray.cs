using System;

namespace IxteVio.Data.Bulk
{
    /// <summary>
    /// An abstraction for access to N-dimensional bulk data.
    /// </summary>
    public interface IDataArray
    {
        #region Properties
        /// <summary>
        /// The class of data represented by this instance.
        /// </summary>
        /// <seealso cref="GalriniaBulkType"/>
        GalriniaBulkType DataType
        {
            // Only the accessors for this type apply. Others may fail or return nothing
            // meaningful.
            get;
        }

        /// <summary>
        /// The number of axes that describe this instance.
        /// </summary>
        int NumAxes
        {
            // 1 to 3 for the shown array interfaces. It equals AxisSizes.Length.
            get;
        }

        /// <summary>
        /// The number of values along each axis that describe this instance.
        /// </summary>
        int[] AxisSizes
        {
            // A 10 by 20 array gives {10, 20}.
            get;
        }
        
        /// <summary>
        /// The total number of values that describe this instance.
        /// </summary>
        Int64 TotalSize
        {
            // Product of AxisSizes, stored as Int64 because the product can exceed int. For
            // example 2000×2000×1000 is 4e9.
            get;
        }

        /// <summary>
        /// The data values of type GalriniaBulkType.GalriniaBulkByte.
        /// </summary>
        /// <remarks>
        /// Getting or setting this array is a high overhead operation.  Use the IDataArrayN
        /// element accessors whenever it is possible.
        /// </remarks>
        sbyte[] ByteValues
        {
            // The Values properties copy whole arrays in and out. Prefer element accessors in
            // loops.
            get;
            set;
        }

        /// <summary>
        /// Returns null or a reference to internal memory.
        /// <p>
        /// THIS IS NOT TO BE USED BY CLIENTS!
        /// </summary>
        sbyte[] ByteInternalMemory
        {
            // Internal memory can be null. When set, writes through it change this array directly.
            get;
        }

        /// <summary>
        /// The data values of type GalriniaBulkType.GalriniaBulkShort.
        /// </summary>
        /// <remarks>
        /// Getting or setting this array is a high overhead operation.  Use the IDataArrayN
        /// element accessors whenever it is possible.
        /// </remarks>
        Int16[] ShortValues
        {
            get;
            set;
        }

        /// <summary>
        /// Returns null or a reference to internal memory.
        /// <p>
        /// THIS IS NOT TO BE USED BY CLIENTS!
        /// </summary>
        Int16[] ShortInternalMemory
        {
            get;
        }

        /// <summary>
        /// The data values of type GalriniaBulkType.GalriniaBulkInteger.
        /// </summary>
        /// <remarks>
        /// Getting or setting this array is a high overhead operation.  Use the IDataArrayN
        /// element accessors whenever it is possible.
        /// </remarks>
        int[] IntegerValues
        {
            get;
            set;
        }

        /// <summary>
        /// Returns null or a reference to internal memory.
        /// <p>
        /// THIS IS NOT TO BE USED BY CLIENTS!
        /// </summary>
        int[] IntegerInternalMemory
        {
            get;
        }

        /// <summary>
        /// The data values of type GalriniaBulkType.GalriniaBulkFloat.
        /// </summary>
        /// <remarks>
        /// Getting or setting this array is a high overhead operation.  Use the IDataArrayN
        /// element accessors whenever it is possible.
        /// </remarks>
        float[] FloatValues
        {
            get;
            set;
        }

        /// <summary>
        /// Returns null or a reference to internal memory.
        /// <p>
        /// THIS IS NOT TO BE USED BY CLIENTS!
        /// </summary>
        float[] FloatInternalMemory
        {
            get;
        }
        #endregion

        #region General Methods

        /// <summary>
        /// Clears all the values of this IDataArray1d
        /// </summary>
        void Clear();

        /// <summary>
        /// Copies the given values into the values of this instance.
        /// </summary>
        /// <param name="inputData">The array of bytes to be copied.</param>
        void CopyByteValues(sbyte[] inputData);

        /// <summary>
        /// Shares the given values into the values of this instance.
        /// </summary>
        /// <param name="inputData">The array of bytes to be shared.</param>
        void ShareByteValues(sbyte[] inputData);

        /// <summary>
        /// Copies the given values into the values of this instance.
        /// </summary>
        /// <param name="inputData">The array of bytes to be copied.</param>
        void CopyShortValues(Int16[] inputData);

        /// <summary>
        /// Shares the given values into the values of this instance.
        /// </summary>
        /// <param name="inputData">The array of bytes to be shared.</param>
        void ShareShortValues(Int16[] inputData);

        /// <summary>
        /// Copies the given values into the values of this instance.
        /// </summary>
        /// <param name="inputData">The array of bytes to be copied.</param>
        void CopyIntegerValues(int[] inputData);

        /// <summary>
        /// Shares the given values into the values of this instance.
        /// </summary>
        /// <param name="inputData">The array of bytes to be shared.</param>
        void ShareIntegerValues(int[] inputData);

        /// <summary>
        /// Copies the given values into the values of this instance.
        /// </summary>
        /// <param name="inputData">The array of bytes to be copied.</param>
        void CopyFloatValues(float[] inputData);

        /// <summary>
        /// Shares the given values into the values of this instance.
        /// </summary>
        /// <param name="inputData">The array of bytes to be shared.</param>
        void ShareFloatValues(float[] inputData);
        #endregion
    }
}
