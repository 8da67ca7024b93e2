/*
 * Mirrors the 16-byte C++ std::exception_ptr as an opaque value type whose copy and destroy
 * operations pass raw pointers to Module1 helpers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
   [StructLayout(LayoutKind.Sequential, Size = 16)]
   [NativeCppClass]
   internal struct exception_ptr
   {
      private long storage;

      [SpecialName]
      public static unsafe void CopyFrom(std.exception_ptr* target, std.exception_ptr* source)
      {
         // A null target turns the copy into a no-op.
         if (target == (std.exception_ptr*) null)
            return;
         Module1.__ExceptionPtrCopy((void*) target, (void*) source);
      }

      [SpecialName]
      public static unsafe void Destroy(std.exception_ptr* target)
      {
         Module1.__ExceptionPtrDestroy((void*) target);
      }
   }
}
