// Operations of MTEventHandler: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class MTEventHandler
    {
        public virtual unsafe void start()
        {
            Module1.galrinia_MTEventHandler_start(_unmanaged);
        }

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
