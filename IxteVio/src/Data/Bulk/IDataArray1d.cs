using System;

namespace IxteVio.Data.Bulk
{
 	/// <summary>
    /// An abstraction for access to 1-dimensional bulk data.
    ///
    /// See <see cref="IDataArray"/>
    /// </summary>
    public interface IDataArray1d :
        IDataArray
    {
        #region Properties
        /// <summary>
        ///  The number of values along the first axis.
        /// </summary>
        /// <returns>The number of values along the first axis.</returns>
        int NumAxis1
        {
            // Number of values. Valid indices run from 0 to NumAxis1 minus 1.
            get;
        }
        #endregion

        #region Methods

        #region Resizing
        /// <summary>
        /// Determines if this array can be resized to the given value.
        /// </summary>
        /// <param name="newAxis1Size">The size of the first dimension
        /// of the resized array.</param>
        /// <returns>true if this array can be resized, false otherwise.</returns>
        bool CanResize(int newAxis1Size);

        /// <summary>
        /// Resizes this array to the given new size.
        /// </summary>
        /// <param name="newSize">The new size of the first dimension of
        /// this array.</param>
        /// <exception cref="GalriniaException">If resizing is not supported by
        /// this IDataArray.</exception>
        /// <see cref="CanResize"/>
        void Resize(int newSize);
        #endregion

        #region ByteAccessor IDataArray.getByteValue
        /// <summary>
        /// Returns the value of data at the given index for GalriniaBulkType.GalriniaBulkByte.
        /// </summary>
        /// <param name="index">The index of the value.</param>
        /// <returns>The value at the specified index.</returns>
        sbyte GetByteValue(int index);

        /// <summary>
        /// Sets the value of data at the given index for GalriniaBulkType.GalriniaBulkByte.
        /// </summary>
        /// <param name="index">The index of the value.</param>
        /// <param name="aValue">The value to be set.</param>
        void SetByteValue(int index, sbyte aValue);
        #endregion

        #region ShortAccessor IDataArray.getShortValue
        /// <summary>
        /// Returns the value of data at the given index for GalriniaBulkType.GalriniaBulkShort.
        /// </summary>
        /// <param name="index">The index of the value.</param>
        /// <returns>The value at the specified index.</returns>
        Int16 GetShortValue(int index);

        /// <summary>
        /// Sets the value of data at the given index for GalriniaBulkType.GalriniaBulkShort.
        /// </summary>
        /// <param name="index">The index of the value.</param>
        /// <param name="aValue">The value to be set.</param>
        void SetShortValue(int index, Int16 aValue);
        #endregion

        #region IntegerAccessor IDataArray.getIntegerValue
        /// <summary>
        /// Returns the value of data at the given index for GalriniaBulkType.GalriniaBulkInteger.
        /// </summary>
        /// <param name="index">The index of the value.</param>
        /// <returns>The value at the specified index.</returns>
        int GetIntegerValue(int index);

        /// <summary>
        /// Sets the value of data at the given index for GalriniaBulkType.GalriniaBulkInteger.
        /// </summary>
        /// <param name="index">The index of the value.</param>
        /// <param name="aValue">The value to be set.</param>
        void SetIntegerValue(int index, int aValue);
        #endregion

        #region FloatAccessor IDataArray.getFloatValue
        /// <summary>
        /// Returns the value of data at the given index for GalriniaBulkType.GalriniaBulkFloat.
        /// </summary>
        /// <param name="index">The index of the value.</param>
        /// <returns>The value at the specified index.</returns>
        float GetFloatValue(int index);

        /// <summary>
        /// Sets the value of data at the given index for GalriniaBulkType.GalriniaBulkFloat.
        /// </summary>
        /// <param name="index">The index of the value.</param>
        /// <param name="aValue">The value to be set.</param>
        void SetFloatValue(int index, float aValue);
        #endregion

        #endregion
   }
}
