// Operations of Line2dAnnotation: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Line2dAnnotation
    {
        /// <summary>
        /// Coordinates x and y are doubles, while cdp is a float; each access calls native code and
        /// nothing is cached in the wrapper.
        /// </summary>
        public virtual unsafe double x
        {
            get { return Module1.galrinia_Line2dAnnotation_get_x(unmanaged()); }
            set { Module1.galrinia_Line2dAnnotation_set_x(unmanaged(), value); }
        }

        public virtual unsafe double y
        {
            get { return Module1.galrinia_Line2dAnnotation_get_y(unmanaged()); }
            set { Module1.galrinia_Line2dAnnotation_set_y(unmanaged(), value); }
        }

        /// <summary>
        /// Stored as float, so a value assigned from a double must be narrowed by the caller first.
        /// </summary>
        public virtual unsafe float cdp
        {
            get { return Module1.galrinia_Line2dAnnotation_get_cdp(unmanaged()); }
            set { Module1.galrinia_Line2dAnnotation_set_cdp(unmanaged(), value); }
        }

        /// <summary>
        /// The shot point is text, not a number; get and set pass the string to and from native
        /// code as is.
        /// </summary>
        public virtual unsafe string shotPoint
        {
            get { return Module1.galrinia_Line2dAnnotation_get_shotPoint(unmanaged()); }
            set { Module1.galrinia_Line2dAnnotation_set_shotPoint(unmanaged(), value); }
        }

        /// <summary>
        /// Deletes the native annotation and clears the field, so a second call skips the delete.
        /// </summary>
        private unsafe void ijh()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Stores the pointer without deleting or copying it; this wrapper then releases it through
        /// the release method above.
        /// </summary>
        public unsafe Line2dAnnotation(galrinia_Line2dAnnotation* native)
        {
            _unmanaged = (galrinia_Line2dAnnotation*)native;
        }

        public Line2dAnnotation()
        {
        }
    }
}
