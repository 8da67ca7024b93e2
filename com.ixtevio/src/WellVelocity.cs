/*
 * Wraps an unmanaged galrinia_WellVelocity object in the managed WellVelocity entity, following
 * the same pattern as Well. wellVelocity() and op_Implicit() both return the virtual unmanaged(),
 * which casts the inherited _unmanaged handle. When disposing is true, itw() runs before base
 * disposal. WellVelocityHelper is hidden from COM and declares no members.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    /// <summary>
    /// ComVisible(false) keeps this class out of COM exposure, unlike the ClassInterface-attributed
    /// types here.
    /// </summary>
    [Description("Helper class to provide methods to convert velocity types.")]
    [ComVisible(false)]
    public class WellVelocityHelper
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [Description("Defines sets of time/depth values used to convert time-to-depth or depth-to-time.")]
    public partial class WellVelocity : Entity, IWellVelocity
    {
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellVelocity object.")]
        public unsafe galrinia_WellVelocity* wellVelocity()
        {
            return unmanaged();
        }

        /// <summary>
        /// The stored _unmanaged handle is cast to galrinia_WellVelocity, so it must point to that type.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellVelocity object.")]
        public virtual unsafe galrinia_WellVelocity* unmanaged()
        {
            return (galrinia_WellVelocity*)((IntPtr)_unmanaged);
        }

        [System.Runtime.CompilerServices.SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellVelocity object.")]
        public unsafe galrinia_WellVelocity* op_Implicit()
        {
            return unmanaged();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Runs only when disposing is true, before the base type disposes.
                    itw();
                }
                finally
                {
                    // Because this sits in finally, base disposal still happens if itw() throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // When disposing is false, itw() is skipped and only the base runs.
                base.Dispose(false);
            }
        }
    }
}
