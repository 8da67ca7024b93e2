// Operations of PointOfInterestEvent: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PointOfInterestEvent
    {
        /// <summary>
        /// The native int is cast to MouseButtonPressed without a range check, so an unnamed value
        /// passes through.
        /// </summary>
        public virtual unsafe MouseButtonPressed getMouseButtonPressed()
        {
            return (MouseButtonPressed)Module1.galrinia_PointOfInterestEvent_getMouseButtonPressed(unmanaged());
        }

        /// <summary>
        /// Returns a new Coordinate wrapper, or null when native code gives a null pointer.
        /// </summary>
        public virtual unsafe Coordinate getCursorLocation()
        {
            void* native = Module1.galrinia_PointOfInterestEvent_getCursorLocation(unmanaged());
            return native == null ? null : new Coordinate((galrinia_Coordinate*)native);
        }

        public virtual unsafe string[] getAxisLabels()
        {
            return Module1.galrinia_PointOfInterestEvent_getAxisLabels(unmanaged());
        }

        /// <summary>
        /// A null coordinate is sent as a null pointer.
        /// </summary>
        public virtual unsafe void setCursorLocation(Coordinate cursorLocation)
        {
            Module1.galrinia_PointOfInterestEvent_setCursorLocation(unmanaged(), (cursorLocation == null ? null : (void*)cursorLocation.unmanaged()));
        }

        /// <summary>
        /// Takes a ValueType rather than MouseButtonPressed, so an enum value is boxed and passed
        /// to native code as is; the getter returns the enum type.
        /// </summary>
        public virtual unsafe void setMouseButtonPressed(ValueType mouseButtonPressed)
        {
            Module1.galrinia_PointOfInterestEvent_setMouseButtonPressed(unmanaged(), mouseButtonPressed);
        }

        /// <summary>
        /// Passes the string array to native code unchanged.
        /// </summary>
        public virtual unsafe void setAxisLabels(string[] axisLabels)
        {
            Module1.galrinia_PointOfInterestEvent_setAxisLabels(unmanaged(), axisLabels);
        }

        /// <summary>
        /// Deletes the native event and clears the field, so a second call skips the delete.
        /// </summary>
        private unsafe void SWIGRelease()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
