// Stand-in for the native half of FENVITEC.IP.Database.FileBased.Protection (the C++ Protector
// behind DataProtector, and the C++ runtime's exception_ptr helpers), which is not here. It makes
// no key and protects no data: it reports that protection is supported, so protection stays in
// force unless a valid signed token turns it off, and it refuses every buffer to protect.
using System;
using System.Runtime.InteropServices;

/// <summary>The 12-byte native protector; opaque here.</summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
public struct Protector
{
    private int state;
}

/// <summary>The native functions of the mixed-mode module that DataProtector calls.</summary>
public static unsafe class Module1
{
    /// <summary>operator new: a block of native memory.</summary>
    public static void* @new(ulong size)
    {
        return (void*)Marshal.AllocHGlobal((IntPtr)(long)size);
    }

    /// <summary>operator delete.</summary>
    public static void delete(void* block, ulong size)
    {
        Marshal.FreeHGlobal((IntPtr)block);
    }

    /// <summary>Protector's constructor.</summary>
    public static Protector* iq(Protector* protector)
    {
        *protector = default(Protector);
        return protector;
    }

    /// <summary>Protector's destructor.</summary>
    public static void ir(Protector* protector)
    {
    }

    /// <summary>Protector::Init: no key is made from the init vector.</summary>
    public static void it(Protector* protector, int initVector)
    {
    }

    /// <summary>Protector::SupportsProtection: always, so only a valid token disables protection.</summary>
    public static bool iv(Protector* protector)
    {
        return true;
    }

    /// <summary>Protector::CheckBufferLength: no length is accepted, as nothing can be protected here.</summary>
    public static bool iy(Protector* protector, int length)
    {
        return false;
    }

    /// <summary>Copies a 16-byte exception_ptr.</summary>
    public static void __ExceptionPtrCopy(void* target, void* source)
    {
        Buffer.MemoryCopy(source, target, 16, 16);
    }

    /// <summary>Clears a 16-byte exception_ptr.</summary>
    public static void __ExceptionPtrDestroy(void* target)
    {
        *(long*)target = 0;
        *((long*)target + 1) = 0;
    }
}
