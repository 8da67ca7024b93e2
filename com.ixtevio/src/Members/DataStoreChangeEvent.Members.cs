// Operations of DataStoreChangeEvent: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class DataStoreChangeEvent
    {
        public virtual unsafe string getInstallationName()
        {
            // This getter and the ones after it read from native code on every call and keep
            // nothing in the wrapper.
            return Module1.galrinia_DataStoreChangeEvent_getInstallationName(unmanaged());
        }

        public virtual unsafe string getProjectName()
        {
            return Module1.galrinia_DataStoreChangeEvent_getProjectName(unmanaged());
        }

        public virtual unsafe string getTableName()
        {
            return Module1.galrinia_DataStoreChangeEvent_getTableName(unmanaged());
        }

        public virtual unsafe string[] getKeyStrings()
        {
            // Returns the string array as the native binding hands it back.
            return Module1.galrinia_DataStoreChangeEvent_getKeyStrings(unmanaged());
        }

        public virtual unsafe string[] getColumnNames()
        {
            return Module1.galrinia_DataStoreChangeEvent_getColumnNames(unmanaged());
        }

        /// <summary>
        /// Deletes the native object once, then clears _unmanaged so a repeat call does nothing.
        /// </summary>
        private unsafe void DataStoreChangeEvent_Dtor()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
