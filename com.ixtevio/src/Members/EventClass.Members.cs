// Operations of EventClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class EventClass
    {
        /// <summary>
        /// No instance pointer is passed, so these properties read and write one native value
        /// shared by every EventClass instance.
        /// </summary>
        public virtual unsafe string defaultSenderName
        {
            get { return Module1.galrinia_EventClass_get_defaultSenderName(); }
            set { Module1.galrinia_EventClass_set_defaultSenderName(value); }
        }

        public virtual unsafe string thisSenderId
        {
            // Read-only: there is only a getter, which queries native code on each access.
            get { return Module1.galrinia_EventClass_get_thisSenderId(); }
        }

        public virtual unsafe string uniqueEventId
        {
            // Each read is a new native call; the result is not stored on the managed side.
            get { return Module1.galrinia_EventClass_get_uniqueEventId(); }
        }
    }
}
