/*
 * Wraps an unmanaged point-of-interest event pointer held in the inherited _unmanaged field.
 * Disposal runs SWIGRelease, and unmanaged(), pointOfInterestEvent() and an implicit conversion
 * all return that pointer cast to the point-of-interest type.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    [Description("Event class for point of interest events.")]
    public partial class PointOfInterestEvent : Event, IPointOfInterestEvent, System.IDisposable
    {
        #region IDisposable member
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
			if (disposing) {
                this.SWIGRelease();
        	}
        }

         /// <summary>
         /// `new` only hides the inherited Dispose(), so code holding a base-typed reference calls
         /// the base method instead of this one.
         /// </summary>
         public new void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PointOfInterestEvent object.")]
        public unsafe galrinia_PointOfInterestEvent* pointOfInterestEvent()
        {
            return unmanaged();
        }
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PointOfInterestEvent object.")]
        public virtual unsafe galrinia_PointOfInterestEvent* unmanaged()
        {
            // The cast is unchecked, so a null _unmanaged comes back as a null pointer.
            return (galrinia_PointOfInterestEvent*)_unmanaged;
        }
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PointOfInterestEvent object.")]
        public unsafe static implicit operator galrinia_PointOfInterestEvent* (PointOfInterestEvent arg)
        {
            // A null argument throws NullReferenceException here rather than yielding a null
            // pointer.
            return arg.unmanaged();
        }
    }
}
