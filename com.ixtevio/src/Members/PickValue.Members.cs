// Operations of PickValue: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PickValue
    {
        /// <summary>
        /// The native int is cast to PickReference; a C# enum cast does not check the value, so an
        /// int with no named member passes through unchanged.
        /// </summary>
        public virtual unsafe PickReference reference
        {
            get { return (PickReference)Module1.galrinia_PickValue_get_reference(unmanaged()); }
            set { Module1.galrinia_PickValue_set_reference(unmanaged(), (int)value); }
        }

        /// <summary>
        /// Deletes the native object and clears the field, so a second call skips the delete.
        /// </summary>
        private unsafe void itz()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe PickValue(galrinia_WellPick.PickValue* native)
        {
            _unmanaged = (galrinia_WellPick.PickValue*)native;
        }
    }
}
