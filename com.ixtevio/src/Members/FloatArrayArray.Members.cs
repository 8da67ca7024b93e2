// Operations of FloatArrayArray: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class FloatArrayArray
    {
        public virtual unsafe float[] getArray(int i)
        {
            // Returns the whole inner array at outer index i in one native call.
            return Module1.galrinia_FloatArrayArray_getArray(unmanaged(), i);
        }

        public virtual unsafe void setArray(int i, float[] floatArray)
        {
            // Replaces the inner array at index i with floatArray as a whole, while set changes a
            // single element.
            Module1.galrinia_FloatArrayArray_setArray(unmanaged(), i, floatArray);
        }

        public virtual unsafe void set(int i, int j, float value)
        {
            // i picks the inner array and j the element within it.
            Module1.galrinia_FloatArrayArray_set(unmanaged(), i, j, value);
        }

        public virtual unsafe int size()
        {
            // Gives the outer count; innerSize gives the length of one inner array.
            return Module1.galrinia_FloatArrayArray_size(unmanaged());
        }

        public virtual unsafe int innerSize(int i)
        {
            return Module1.galrinia_FloatArrayArray_innerSize(unmanaged(), i);
        }

        public virtual unsafe void resize(int newOuterSize, int newInnerSize)
        {
            // Takes one inner size together with the new outer size.
            Module1.galrinia_FloatArrayArray_resize(unmanaged(), newOuterSize, newInnerSize);
        }

        public unsafe FloatArrayArray(NativeFloatArrayArray* native)
        {
            // Stores the NativeFloatArrayArray pointer as given.
            _unmanaged = (NativeFloatArrayArray*)native;
        }

        public FloatArrayArray()
        {
        }
    }
}
