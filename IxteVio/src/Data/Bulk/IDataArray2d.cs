using System;

namespace IxteVio.Data.Bulk
{
    /// <summary>
    /// 2D array. Its element accessors always take axis-1 and axis-2 indices, whatever the storage
    /// orientation.
    /// </summary>
    public interface IDataArray2d :
        IDataArray
    {
        #region Properties

        /// <summary>
        /// The orientation of this 2 dimensional array.
        /// </summary>
        DataArray2dOrientation Orientation
        {
            get;
            // Setting this property gives no choice over moving data. Use SetOrientation to state
            // that.
            set;
        }

        /// <summary>
        ///  The number of values along the first axis.
        /// </summary>
        /// <returns>The number of values along the first axis.</returns>
        int NumAxis1
        {
            get;
        }

        /// <summary>
        ///  The number of values along the second axis.
        /// </summary>
        /// <returns>The number of values along the second axis.</returns>
        int NumAxis2
        {
            get;
        }
        #endregion


        #region Methods
        #region ByteAccessor IDataArray.getByteValue
        /// <summary>
        /// Returns the value of data at the given index for GalriniaBulkType.GalriniaBulkByte.
        /// </summary>
        /// <param name="index1">The index of the value along axis 1.</param>
        /// <param name="index2">The index of the value along axis 2.</param>
        /// <returns>The value at the specified index.</returns>
        sbyte GetByteValue(int index1, int index2);

        /// <summary>
        /// Sets the value of data at the given index for GalriniaBulkType.GalriniaBulkByte.
        /// </summary>
        /// <param name="index1">The index of the value along axis 1.</param>
        /// <param name="index2">The index of the value along axis 2.</param>
        /// <param name="aValue">The value to be set.</param>
        void SetByteValue(int index1, int index2, sbyte aValue);
        #endregion

        #region ShortAccessor IDataArray.getShortValue
        /// <summary>
        /// Returns the value of data at the given index for GalriniaBulkType.GalriniaBulkShort.
        /// </summary>
        /// <param name="index1">The index of the value along axis 1.</param>
        /// <param name="index2">The index of the value along axis 2.</param>
        /// <returns>The value at the specified index.</returns>
        Int16 GetShortValue(int index1, int index2);

        /// <summary>
        /// Sets the value of data at the given index for GalriniaBulkType.GalriniaBulkShort.
        /// </summary>
        /// <param name="index1">The index of the value along axis 1.</param>
        /// <param name="index2">The index of the value along axis 2.</param>
        /// <param name="aValue">The value to be set.</param>
        void SetShortValue(int index1, int index2, Int16 aValue);
        #endregion

        #region IntegerAccessor IDataArray.getIntegerValue
        /// <summary>
        /// Returns the value of data at the given index for GalriniaBulkType.GalriniaBulkInteger.
        /// </summary>
        /// <param name="index1">The index of the value along axis 1.</param>
        /// <param name="index2">The index of the value along axis 2.</param>
        /// <returns>The value at the specified index.</returns>
        int GetIntegerValue(int index1, int index2);

        /// <summary>
        /// Sets the value of data at the given index for GalriniaBulkType.GalriniaBulkInteger.
        /// </summary>
        /// <param name="index1">The index of the value along axis 1.</param>
        /// <param name="index2">The index of the value along axis 2.</param>
        /// <param name="aValue">The value to be set.</param>
        void SetIntegerValue(int index1, int index2, int aValue);
        #endregion

        #region FloatAccessor IDataArray.getFloatValue
        /// <summary>
        /// Returns the value of data at the given index for GalriniaBulkType.GalriniaBulkFloat.
        /// </summary>
        /// <param name="index1">The index of the value along axis 1.</param>
        /// <param name="index2">The index of the value along axis 2.</param>
        /// <returns>The value at the specified index.</returns>
        float GetFloatValue(int index1, int index2);

        /// <summary>
        /// Sets the value of data at the given index for GalriniaBulkType.GalriniaBulkFloat.
        /// </summary>
        /// <param name="index1">The index of the value along axis 1.</param>
        /// <param name="index2">The index of the value along axis 2.</param>
        /// <param name="aValue">The value to be set.</param>
        void SetFloatValue(int index1, int index2, float aValue);
        #endregion
        
        #region Orientation
	            
        /// <summary>
        /// With transposeData true, elements are moved so each (index1, index2) keeps its value.
        /// With false, only the interpretation of memory changes.
        /// </summary>
        void SetOrientation(DataArray2dOrientation orientation, bool transposeData);

        #endregion

        #region Resizing
        
        /// <summary>
        /// Determines if this array can be resized to the given value.
        /// </summary>
        /// <param name="newAxis1Size">The size of the first dimension
        /// of the resized array.</param>
        /// <param name="newAxis2Size">The size of the second dimension
        /// of the resized array.</param>
        /// <returns>true if this array can be resized, false otherwise.</returns>
        bool CanResize(int newAxis1Size, int newAxis2Size);

        /// <summary>
        /// Resizes this array to the given new size.
        /// </summary>
        /// <param name="newAxis1Size">The new size of the first dimension of
        /// this array.</param>
        /// <param name="newAxis2Size">The new size of the second dimension of
        /// this array.</param>
        /// <exception cref="GalriniaException">If resizing is not supported by
        /// this IDataArray.</exception>
        /// <see cref="CanResize"/>
        void Resize(int newAxis1Size, int newAxis2Size);
        #endregion
        #endregion
    }  
}
