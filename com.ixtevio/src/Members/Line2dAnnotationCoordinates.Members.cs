// Operations of Line2dAnnotationCoordinates: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Line2dAnnotationCoordinates
    {
        /// <summary>
        /// Each get builds a fresh wrapper array from the native pointer list, so replacing an
        /// entry in the returned array changes nothing natively until the whole array is assigned
        /// back through set, which sends each element's unmanaged() pointer.
        /// </summary>
        public virtual unsafe Line2dAnnotation[] annotations
        {
            get { return NativeArray.Wrappers(Module1.galrinia_Line2dAnnotationCoordinates_get_annotations(unmanaged()), p => new Line2dAnnotation((galrinia_Line2dAnnotation*)(void*)p)); }
            set { Module1.galrinia_Line2dAnnotationCoordinates_set_annotations(unmanaged(), NativeArray.Pointers(value, e => (IntPtr)e.unmanaged())); }
        }

        /// <summary>
        /// The getter returns null when native code returns a null pointer; the setter passes null
        /// through as a null pointer.
        /// </summary>
        public virtual unsafe CoordSystem coordSystem
        {
            get { void* native = Module1.galrinia_Line2dAnnotationCoordinates_get_coordSystem(unmanaged());
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native); }
            set { Module1.galrinia_Line2dAnnotationCoordinates_set_coordSystem(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Deletes the native object and clears the field, so a second call skips the delete.
        /// </summary>
        private unsafe void iji()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Stores the pointer without deleting or copying it; a wrapper built this way later owns
        /// it through the release method.
        /// </summary>
        public unsafe Line2dAnnotationCoordinates(galrinia_Line2dAnnotationCoordinates* native)
        {
            _unmanaged = (galrinia_Line2dAnnotationCoordinates*)native;
        }

        public Line2dAnnotationCoordinates()
        {
        }
    }
}
