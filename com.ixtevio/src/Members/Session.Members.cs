// Operations of Session: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Session
    {
        public virtual unsafe bool isNil()
        {
            // The check is made by the native call on this wrapper's pointer, not by testing the
            // managed object or its field here.
            return Module1.galrinia_Session_isNil(unmanaged());
        }

        public virtual unsafe string getName()
        {
            // Strings come straight back from the native call, with no trimming or null
            // substitution.
            return Module1.galrinia_Session_getName(unmanaged());
        }

        public virtual unsafe string getDescription()
        {
            return Module1.galrinia_Session_getDescription(unmanaged());
        }

        public virtual unsafe void setDescription(string description)
        {
            // description is forwarded unchanged, null included. No length or content check is
            // made here.
            Module1.galrinia_Session_setDescription(unmanaged(), description);
        }

        public virtual unsafe string getCreatedDate()
        {
            // The date is returned as a raw string and is not parsed here, so its format is
            // whatever the native layer produces.
            return Module1.galrinia_Session_getCreatedDate(unmanaged());
        }

        public virtual unsafe string getModifiedDate()
        {
            return Module1.galrinia_Session_getModifiedDate(unmanaged());
        }

        public virtual unsafe ProjectSet getProjectSet()
        {
            // A null result becomes null. Otherwise a new ProjectSet wrapper is made on each call,
            // so comparing two results by reference does not show whether they share a native
            // object.
            void* native = Module1.galrinia_Session_getProjectSet(unmanaged());
            return native == null ? null : new ProjectSet((galrinia_ProjectSet*)native);
        }

        public virtual unsafe void setProjectSet(ProjectSet projectSet)
        {
            // A null projectSet sends a null pointer to the native setter instead of throwing
            // here.
            Module1.galrinia_Session_setProjectSet(unmanaged(), (projectSet == null ? null : (void*)projectSet.unmanaged()));
        }

        public virtual unsafe User getOwner()
        {
            void* native = Module1.galrinia_Session_getOwner(unmanaged());
            // The owner is looked up natively on each call and wrapped afresh, or null when the
            // native call returns null.
            return native == null ? null : new User((galrinia_User*)native);
        }

        public virtual unsafe string getId()
        {
            return Module1.galrinia_Session_getId(unmanaged());
        }

        public virtual unsafe UnitMeasureSet getPreferredUnits()
        {
            void* native = Module1.galrinia_Session_getPreferredUnits(unmanaged());
            return native == null ? null : new UnitMeasureSet((galrinia_UnitMeasureSet*)native);
        }

        public virtual unsafe void setPreferredUnits(UnitMeasureSet measureSet)
        {
            // Setting null passes a null pointer through. Nothing is stored on the managed side.
            Module1.galrinia_Session_setPreferredUnits(unmanaged(), (measureSet == null ? null : (void*)measureSet.unmanaged()));
        }

        public virtual unsafe CoordSystem getPreferredDepthSystem()
        {
            void* native = Module1.galrinia_Session_getPreferredDepthSystem(unmanaged());
            // Returns a new CoordSystem wrapper per call, or null. The time system below is
            // fetched the same way through its own entry point.
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public virtual unsafe void setPreferredDepthSystem(CoordSystem preferredDepthSystem)
        {
            Module1.galrinia_Session_setPreferredDepthSystem(unmanaged(), (preferredDepthSystem == null ? null : (void*)preferredDepthSystem.unmanaged()));
        }

        public virtual unsafe CoordSystem getPreferredTimeSystem()
        {
            void* native = Module1.galrinia_Session_getPreferredTimeSystem(unmanaged());
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public virtual unsafe void setPreferredTimeSystem(CoordSystem preferredTimeSystem)
        {
            Module1.galrinia_Session_setPreferredTimeSystem(unmanaged(), (preferredTimeSystem == null ? null : (void*)preferredTimeSystem.unmanaged()));
        }

        public virtual unsafe Project[] getProjects()
        {
            // Each native pointer in the result is wrapped in a new Project.
            return NativeArray.Wrappers(Module1.galrinia_Session_getProjects(unmanaged()), p => new Project((galrinia_Project*)(void*)p));
        }

        public virtual unsafe EventChannel getEventChannel()
        {
            void* native = Module1.galrinia_Session_getEventChannel(unmanaged());
            // The cursor channel below is fetched through a separate native entry point, so the
            // two channels are obtained independently.
            return native == null ? null : new EventChannel((galrinia_EventChannel*)native);
        }

        public virtual unsafe EventChannel getCursorEventChannel()
        {
            void* native = Module1.galrinia_Session_getCursorEventChannel(unmanaged());
            return native == null ? null : new EventChannel((galrinia_EventChannel*)native);
        }

        public virtual unsafe string[] getPreferredInterpreters(ProjectIdentifier[] projects)
        {
            // Every ProjectIdentifier in projects must be non-null, since the selector calls
            // e.unmanaged() on each without a check.
            return Module1.galrinia_Session_getPreferredInterpreters(unmanaged(), NativeArray.Pointers(projects, e => (IntPtr)e.unmanaged()));
        }

        public virtual unsafe string[] getSourcePriority(ProjectIdentifier project)
        {
            // A null project becomes a null pointer for the native call, and the string array
            // comes back unwrapped.
            return Module1.galrinia_Session_getSourcePriority(unmanaged(), (project == null ? null : (void*)project.unmanaged()));
        }

        public virtual unsafe void remove()
        {
            // Only the native remove is invoked. This wrapper's pointer field is left as it was,
            // and later calls on this object still pass that pointer.
            Module1.galrinia_Session_remove(unmanaged());
        }

        public unsafe Session(galrinia_Session* native)
        {
            // The pointer is upcast to galrinia_PropertyObject* for the stored field, so base
            // members use the same native object.
            _unmanaged = (galrinia_PropertyObject*)native;
        }

        /// <summary>
        /// The pointer field is left at its default value.
        /// </summary>
        public Session()
        {
        }
    }
}
