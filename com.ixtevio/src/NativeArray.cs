using System;

namespace com.ixtevio
{
    /// <summary>
    /// Passes arrays of wrappers to the native dev kit as arrays of their native pointers, and
    /// wraps the native pointers it hands back.
    /// </summary>
    internal static class NativeArray
    {
        internal static IntPtr[] Pointers<T>(T[] wrappers, Func<T, IntPtr> pointer) where T : class
        {
            return wrappers == null ? null : Array.ConvertAll(wrappers, w => w == null ? IntPtr.Zero : pointer(w));
        }

        internal static T[] Wrappers<T>(IntPtr[] pointers, Func<IntPtr, T> wrap) where T : class
        {
            return pointers == null ? null : Array.ConvertAll(pointers, p => p == IntPtr.Zero ? null : wrap(p));
        }
    }
}
