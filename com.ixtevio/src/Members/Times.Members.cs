// Operations of Times: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio.WellTypes
{
    public partial class Times
    {
        public virtual unsafe WellTypes.TimeType type
        {
            // The native type comes back as an int and is cast to TimeType. C# enum casts do not
            // check range, so an int with no matching member still becomes a TimeType value.
            get { return (WellTypes.TimeType)Module1.galrinia_Times_get_type(unmanaged()); }
            // Sends the enum's underlying int value.
            set { Module1.galrinia_Times_set_type(unmanaged(), (int)value); }
        }

        private unsafe void finalize()
        {
            // Deletes the held native Times once and clears the pointer; a later call finds null
            // and does nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe Times(galrinia_WellTypes.Times* native)
        {
            _unmanaged = (galrinia_WellTypes.Times*)native;
        }
    }
}
