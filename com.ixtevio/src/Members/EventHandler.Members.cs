// Operations of EventHandler: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class EventHandler
    {
        public virtual unsafe void start()
        {
            Module1.galrinia_EventHandler_start(_unmanaged);
        }
    }
}
