// Operations of EventChannel: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class EventChannel
    {
        public virtual unsafe void send(Event @event)
        {
            Module1.galrinia_EventChannel_send(unmanaged(), (@event == null ? null : (void*)@event.unmanaged()));
        }

        public unsafe EventChannel(galrinia_EventChannel* native)
        {
            _unmanaged = (galrinia_EventChannel*)native;
        }

        public EventChannel()
        {
        }
    }
}
