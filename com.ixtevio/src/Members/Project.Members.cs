// Operations of Project: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Project
    {
        /// <summary>
        /// The `new` modifier hides an inherited static member of the same name, so the call is
        /// bound by the type written. Project.getRepositoryId() reaches the Project native entry
        /// point, not a base-class one.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_Project_getRepositoryId();
        }

        /// <summary>
        /// This hides the inherited static in the same way as getRepositoryId.
        /// ProjectClass.getEntityType forwards here.
        /// </summary>
        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_Project_getEntityType();
        }

        /// <summary>
        /// It passes the wrapped native object from unmanaged() and returns the string from Module1
        /// unchanged. No value is kept on the managed side.
        /// </summary>
        public virtual unsafe string getName()
        {
            return Module1.galrinia_Project_getName(unmanaged());
        }

        public virtual unsafe string getDescription()
        {
            return Module1.galrinia_Project_getDescription(unmanaged());
        }

        /// <summary>
        /// A null native result returns null. Any other pointer is wrapped in a fresh
        /// ProjectIdentifier, so two calls give two distinct wrapper objects even when the pointers
        /// match.
        /// </summary>
        public virtual unsafe ProjectIdentifier getIdentifier()
        {
            void* native = Module1.galrinia_Project_getIdentifier(unmanaged());
            return native == null ? null : new ProjectIdentifier((galrinia_ProjectIdentifier*)native);
        }

        public virtual unsafe void setDescription(string description)
        {
            Module1.galrinia_Project_setDescription(unmanaged(), description);
        }

        /// <summary>
        /// It uses the same null-or-wrap rule as getIdentifier and builds a new CoordSystem wrapper
        /// on each call.
        /// </summary>
        public virtual unsafe CoordSystem getCoordinateSystem()
        {
            void* native = Module1.galrinia_Project_getCoordinateSystem(unmanaged());
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public virtual unsafe CoordSystem getTimeCoordinateSystem()
        {
            void* native = Module1.galrinia_Project_getTimeCoordinateSystem(unmanaged());
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public virtual unsafe CoordSystem getDepthCoordinateSystem()
        {
            void* native = Module1.galrinia_Project_getDepthCoordinateSystem(unmanaged());
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        /// <summary>
        /// This form takes no coordinate system. Compare getSpatialExtent(CoordSystem), which
        /// passes the caller's system to the native call.
        /// </summary>
        public virtual unsafe SpatialExtent getSpatialExtentDefault()
        {
            void* native = Module1.galrinia_Project_getSpatialExtentDefault(unmanaged());
            return native == null ? null : new SpatialExtent((galrinia_SpatialExtent*)native);
        }

        /// <summary>
        /// A null returnCoord is passed on as a null native pointer rather than rejected. Otherwise
        /// its unmanaged() pointer goes through. The result follows the null-or-wrap rule.
        /// </summary>
        public virtual unsafe SpatialExtent getSpatialExtent(CoordSystem returnCoord)
        {
            void* native = Module1.galrinia_Project_getSpatialExtent(unmanaged(), (returnCoord == null ? null : (void*)returnCoord.unmanaged()));
            return native == null ? null : new SpatialExtent((galrinia_SpatialExtent*)native);
        }

        /// <summary>
        /// The native call returns the managed string array as is, with no wrapping step.
        /// </summary>
        public virtual unsafe string[] getInterpreters()
        {
            return Module1.galrinia_Project_getInterpreters(unmanaged());
        }

        public virtual unsafe string getPreferredInterpreter()
        {
            return Module1.galrinia_Project_getPreferredInterpreter(unmanaged());
        }

        public virtual unsafe string[] getSourcePriority()
        {
            return Module1.galrinia_Project_getSourcePriority(unmanaged());
        }

        /// <summary>
        /// A null session becomes a null native pointer. When the native call returns null, the
        /// caller gets null rather than an exception.
        /// </summary>
        public static unsafe Project getProjectByName(string name, Session session)
        {
            void* native = Module1.galrinia_Project_getProjectByName(name, (session == null ? null : (void*)session.unmanaged()));
            return native == null ? null : new Project((galrinia_Project*)native);
        }

        public static unsafe Project[] getProjects(Session session)
        {
            // NativeArray.Wrappers builds the result by applying the lambda to each native
            // pointer. The lambda casts each IntPtr to galrinia_Project* and wraps it in a new
            // Project.
            return NativeArray.Wrappers(Module1.galrinia_Project_getProjects((session == null ? null : (void*)session.unmanaged())), p => new Project((galrinia_Project*)(void*)p));
        }

        public static unsafe Project narrowEntity(Entity entity)
        {
            // The entity's native pointer is handed to the native narrowing call. A null result
            // comes back as null, so callers must check before using the Project.
            void* native = Module1.galrinia_Project_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new Project((galrinia_Project*)native);
        }

        public static unsafe Project[] narrowEntityArray(Entity[] entities)
        {
            // The lambda given to NativeArray.Pointers calls e.unmanaged() with no null check.
            // Unlike the single-entity overload, this means a null element is not turned into a
            // null pointer.
            return NativeArray.Wrappers(Module1.galrinia_Project_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new Project((galrinia_Project*)(void*)p));
        }

        public static unsafe Project getFromString(string stringifiedProject)
        {
            // The string is passed unchanged to the native parser. A null native result is
            // returned as null.
            void* native = Module1.galrinia_Project_getFromString(stringifiedProject);
            return native == null ? null : new Project((galrinia_Project*)native);
        }

        public static unsafe Project[] getProjectsByType(Session session, string entityType)
        {
            // A null session becomes a null pointer, and entityType is passed through unchanged.
            // Results are wrapped the same way as in getProjects.
            return NativeArray.Wrappers(Module1.galrinia_Project_getProjectsByType((session == null ? null : (void*)session.unmanaged()), entityType), p => new Project((galrinia_Project*)(void*)p));
        }

        /// <summary>
        /// This deletes the native object and then clears the pointer. Because of the null check
        /// and the reset, a second call does nothing instead of deleting twice.
        /// </summary>
        private unsafe void this_destructor()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// The pointer is stored in _unmanaged as galrinia_Entity*, which is the pointer type that
        /// field takes. This wrapper then works on the given native object.
        /// </summary>
        public unsafe Project(galrinia_Project* native)
        {
            _unmanaged = (galrinia_Entity*)native;
        }

        /// <summary>
        /// No native pointer is assigned here.
        /// </summary>
        public Project()
        {
        }
    }
}
