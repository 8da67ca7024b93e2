// Operations of StringPairArrayArray: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class StringPairArrayArray
    {
        public virtual unsafe StringPair[] getArray(int i)
        {
            // NativeArray.Wrappers applies the lambda to each IntPtr from the native call, turning
            // every pointer of the inner array at index i into a new StringPair.
            return NativeArray.Wrappers(Module1.galrinia_StringPairArrayArray_getArray(unmanaged(), i), p => new StringPair((galrinia_StringPair*)(void*)p));
        }

        public virtual unsafe void setArray(int i, StringPair[] stringPairArray)
        {
            // Builds a pointer array from each element's unmanaged(). The lambda calls unmanaged()
            // on every element it is given, so elements must be non-null. The result is then
            // stored at outer index i.
            Module1.galrinia_StringPairArrayArray_setArray(unmanaged(), i, NativeArray.Pointers(stringPairArray, e => (IntPtr)e.unmanaged()));
        }

        public virtual unsafe int size()
        {
            return Module1.galrinia_StringPairArrayArray_size(unmanaged());
        }

        public virtual unsafe int innerSize(int i)
        {
            // Takes an outer index i, unlike size(), which takes no argument.
            return Module1.galrinia_StringPairArrayArray_innerSize(unmanaged(), i);
        }

        public virtual unsafe void resize(int newOuterSize, int newInnerSize)
        {
            // Outer and inner sizes are passed together in one native call.
            Module1.galrinia_StringPairArrayArray_resize(unmanaged(), newOuterSize, newInnerSize);
        }

        public unsafe StringPairArrayArray(bn* native)
        {
            // Stores the pointer as given.
            _unmanaged = (bn*)native;
        }

        public StringPairArrayArray()
        {
        }
    }
}
