using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    /// <summary>
    /// Flat exports for curve attributes. Handles come from ICurve_get_Attributes1 or similar. It
    /// repeats its own copy of the handle helpers with identical zero and null rules.
    /// </summary>
    public class ICurveAttribute
    {
        #region Flattened Functions

        /// <summary>
        /// Zero gives null, so the export that uses it throws NullReferenceException. A handle to
        /// another type fails the cast.
        /// </summary>
        private static FENVITEC.IP.API.ICurveAttribute InternalGetInstance(long instance)
        {
            if (instance == 0)
                return null;

            return (FENVITEC.IP.API.ICurveAttribute)InternalGetObjectFromHandle(instance);
        }

        /// <summary>
        /// Allocates a separate handle on every call. Each nonzero result must be freed by the
        /// caller.
        /// </summary>
        private static long InternalGetHandle(Object obj)
        {
            if (obj == null)
                return 0;

            return (long)(IntPtr)GCHandle.Alloc(obj);
        }

        /// <summary>
        /// Zero gives null. Any other value must be a live handle from InternalGetHandle.
        /// </summary>
        private static Object InternalGetObjectFromHandle(long handle)
        {
            IntPtr obj = (IntPtr)handle;
            
            if (obj == IntPtr.Zero)
                return null;
            
            var target = GCHandle.FromIntPtr(obj);
            return target.Target;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the name of the attribute.
        /// </summary>
        public static String ICurveAttribute_get_Name(ref long instance)
        {
            return InternalGetInstance(instance).Name;
        }

        /// <summary>
        /// Gets the display name of the attribute.
        /// </summary>
        public static String ICurveAttribute_get_DisplayAlias(ref long instance)
        {
            return InternalGetInstance(instance).DisplayAlias;
        }

        /// <summary>
        /// Gets or sets the attribute value.
        /// </summary>
        public static String ICurveAttribute_get_Value(ref long instance)
        {
            return InternalGetInstance(instance).Value;
        }

        /// <summary>
        /// Gets or sets the attribute value.
        /// </summary>
        public static void ICurveAttribute_set_Value(ref long instance, ref String value)
        {
            // The only setter in this class. Every other attribute property is exported read-only.
            InternalGetInstance(instance).Value = value;
        }

        /// <summary>
        /// Gets or sets the mnemonic to use when writing a LAS file.
        /// </summary>
        public static String ICurveAttribute_get_LASOutput(ref long instance)
        {
            return InternalGetInstance(instance).LASOutput;
        }

        /// <summary>
        /// Gets or sets the mnemonic to use when writing a LIS file.
        /// </summary>
        public static String ICurveAttribute_get_LISOutput(ref long instance)
        {
            return InternalGetInstance(instance).LISOutput;
        }
        
        /// <summary>
        /// Gets the variable to use for writing an axis in a DLIS curve.
        /// </summary>
        public static String ICurveAttribute_get_DlisAxisIDExport(ref long instance)
        {
            return InternalGetInstance(instance).DlisAxisIDExport;
        }

        /// <summary>
        /// Gets the value to use when outputting the Axis Identifier in a DLIS Curve.
        /// </summary>
        public static String ICurveAttribute_get_DlisAxisExportValue(ref long instance)
        {
            return InternalGetInstance(instance).DlisAxisExportValue;
        }

        /// <summary>
        /// Gets the parent curve.
        /// </summary>
        public static long ICurveAttribute_get_Curve(ref long instance)
        {
            // Returns a new handle to the owning curve each time. It is not the handle the caller
            // may already hold for that curve, so both must be freed.
            return InternalGetHandle(InternalGetInstance(instance).Curve);
        }
        #endregion
    }
}
