// Operations of SessionInfo: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class SessionInfo
    {
        public virtual unsafe string name
        {
            // Every get and set goes directly to the native object and nothing is cached, so a
            // read after a set returns what the native side now holds.
            get { return Module1.galrinia_SessionInfo_get_name(unmanaged()); }
            set { Module1.galrinia_SessionInfo_set_name(unmanaged(), value); }
        }

        public virtual unsafe string description
        {
            get { return Module1.galrinia_SessionInfo_get_description(unmanaged()); }
            // The value, null included, is forwarded unchanged with no length check here.
            set { Module1.galrinia_SessionInfo_set_description(unmanaged(), value); }
        }

        public virtual unsafe string projectSetName
        {
            get { return Module1.galrinia_SessionInfo_get_projectSetName(unmanaged()); }
            // projectSetName is a plain string, not a ProjectSet wrapper, so no native object is
            // looked up.
            set { Module1.galrinia_SessionInfo_set_projectSetName(unmanaged(), value); }
        }

        public virtual unsafe string creationDate
        {
            get { return Module1.galrinia_SessionInfo_get_creationDate(unmanaged()); }
            // The creation date is writable as a plain string. No format or ordering check against
            // lastModifiedDate happens here.
            set { Module1.galrinia_SessionInfo_set_creationDate(unmanaged(), value); }
        }

        public virtual unsafe string lastModifiedDate
        {
            get { return Module1.galrinia_SessionInfo_get_lastModifiedDate(unmanaged()); }
            set { Module1.galrinia_SessionInfo_set_lastModifiedDate(unmanaged(), value); }
        }

        public unsafe SessionInfo(galrinia_SessionInfo* native)
        {
            // The pointer is stored as given, and the cast is to the type it already has.
            _unmanaged = (galrinia_SessionInfo*)native;
        }

        public SessionInfo()
        {
        }
    }
}
