// Operations of CursorLocationEvent: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class CursorLocationEvent
    {
        public virtual unsafe Coordinate getCursorLocation()
        {
            // A null pointer from native code becomes null. Any other pointer gets a new
            // Coordinate wrapper on every call.
            void* native = Module1.galrinia_CursorLocationEvent_getCursorLocation(unmanaged());
            return native == null ? null : new Coordinate((galrinia_Coordinate*)native);
        }

        public virtual unsafe void setCursorLocation(Coordinate cursorLocation)
        {
            // A null cursorLocation is passed as a null pointer rather than throwing. Otherwise
            // the Coordinate's own handle is passed.
            Module1.galrinia_CursorLocationEvent_setCursorLocation(unmanaged(), (cursorLocation == null ? null : (void*)cursorLocation.unmanaged()));
        }

        public virtual unsafe string[] getAxisLabels()
        {
            // Returns the array exactly as the native binding gives it back.
            return Module1.galrinia_CursorLocationEvent_getAxisLabels(unmanaged());
        }

        public virtual unsafe void setAxisLabels(string[] axisLabels)
        {
            // The labels are forwarded unchanged, with no length or null check here.
            Module1.galrinia_CursorLocationEvent_setAxisLabels(unmanaged(), axisLabels);
        }
    }
}
