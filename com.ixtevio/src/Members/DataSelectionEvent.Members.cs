// Operations of DataSelectionEvent: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class DataSelectionEvent
    {
        public virtual unsafe string[] getDataKeys()
        {
            return Module1.galrinia_DataSelectionEvent_getDataKeys(unmanaged());
        }

        public virtual unsafe void setDataKeys(string[] dataKeys)
        {
            Module1.galrinia_DataSelectionEvent_setDataKeys(unmanaged(), dataKeys);
        }
    }
}
