/*
 * Exposes the handle of a managed Well entity as a typed pointer to the unmanaged galrinia_Well
 * object, and controls how that entity is disposed. well() and op_Implicit() both return
 * unmanaged(), which is virtual, so an override changes what all three accessors return. When
 * disposing is true, itk() runs before base disposal. When it is false, only the base runs.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    [Description("Provides descriptive information about a well (for example names, aliases, and codes used for identifying a well, supplemented with other associated properties).\nThe attributes which enable user recognition of the well are primaryUwi and alternateUwis. Well is a container object for wellbores, which contain logs, picks, and well velocities. The main functionality (for example, processing, queries, sources/sinks, etc.) is contained in these lower level data objects. The main purpose of Well is to serve as the organizational tool for gathering and storing well information.\nWell can have:\n  - 0 or more wellbores\n  - 0 or more well logs\n  - 0 or more well markers (picks)\n  - 0 or more well velocities")]
    public partial class Well : Entity, IWell
    {
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Well object.")]
        public unsafe galrinia_Well* well()
        {
            return unmanaged();
        }

        /// <summary>
        /// The stored _unmanaged handle is cast to the galrinia_Well type, so it must really point to an
        /// galrinia_Well.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Well object.")]
        public virtual unsafe galrinia_Well* unmanaged()
        {
            // The inherited _unmanaged handle goes through IntPtr before the pointer cast, and
            // nothing checks for a zero handle here.
            return (galrinia_Well*)((IntPtr)_unmanaged);
        }

        [System.Runtime.CompilerServices.SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Well object.")]
        public unsafe galrinia_Well* op_Implicit()
        {
            // Gives the same pointer as well(), through the virtual unmanaged().
            return unmanaged();
        }

        /// <summary>
        /// MarshalAs U1 marshals the bool flag as a single byte for interop callers.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Runs only on the disposing path, and always before the base type disposes.
                    itk();
                }
                finally
                {
                    // Because this sits in finally, base disposal still runs if itk() throws,
                    // although the exception still propagates.
                    base.Dispose(true);
                }
            }
            else
            {
                // When disposing is false, itk() is skipped.
                base.Dispose(false);
            }
        }
    }
}
