using System;

namespace IxteVio.Data.Bulk
{
    /// <summary>
    /// A three-axis bulk array whose cells can be read or written as any of the four bulk value
    /// types.
    /// </summary>
    public interface IDataArray3d : IDataArray
    {
        int NumAxis1 { get; }
        int NumAxis2 { get; }
        int NumAxis3 { get; }
        /// <summary>
        /// Each typed getter and setter takes indexes along axis 1, 2 and 3, in that order,
        /// matching NumAxis1, NumAxis2 and NumAxis3.
        /// </summary>
        SByte GetByteValue(int index1, int index2, int index3);
        void SetByteValue(int index1, int index2, int index3, SByte aValue);
        Int16 GetShortValue(int index1, int index2, int index3);
        void SetShortValue(int index1, int index2, int index3, Int16 aValue);
        Int32 GetIntegerValue(int index1, int index2, int index3);
        void SetIntegerValue(int index1, int index2, int index3, Int32 aValue);
        Single GetFloatValue(int index1, int index2, int index3);
        void SetFloatValue(int index1, int index2, int index3, Single aValue);

        DataArray3dOrientation Orientation { get; set; }
        /// <summary>
        /// The transposeData flag selects whether the stored values are rearranged to suit the new
        /// orientation or left as they are.
        /// </summary>
        void SetOrientation(DataArray3dOrientation orientation, bool transposeData);

        /// <summary>
        /// Determines whether the underlying data structures can be resized.
        /// <para>
        /// Returns false when the new size exceeds the current allocated size.
        /// </para>
        /// </summary>
        /// <param name="newAxis1Size">the new size of the first axis.</param>
        /// <param name="newAxis2Size">the new size of the second axis.</param>
        /// <param name="newAxis3Size">the new size of the third axis.</param>
        /// <returns>true if it is possible to succesfully resize.</returns>
        bool CanResize(int newAxis1Size, int newAxis2Size, int newAxis3Size);

        /// <summary>
        /// Instructs the containing structure to allocate a different,
        /// but smaller, amount of memory.
        /// </summary>
        /// <param name="newAxis1Size">the new size of the first axis.</param>
        /// <param name="newAxis2Size">the new size of the second axis.</param>
        /// <param name="newAxis3Size">the new size of the third axis.</param>
        void Resize(int newAxis1Size, int newAxis2Size, int newAxis3Size);
    }
}
