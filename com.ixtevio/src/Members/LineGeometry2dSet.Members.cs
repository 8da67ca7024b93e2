// Operations of LineGeometry2dSet: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class LineGeometry2dSet
    {
        /// <summary>
        /// Static and marked new, hiding the base version, so the call resolves by the type named
        /// at the call site.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_LineGeometry2dSet_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_LineGeometry2dSet_getEntityType();
        }

        /// <summary>
        /// Returns the owning project, or null when native code gives a null pointer.
        /// </summary>
        public virtual unsafe Project getProject()
        {
            void* native = Module1.galrinia_LineGeometry2dSet_getProject(unmanaged());
            return native == null ? null : new Project((galrinia_Project*)native);
        }

        /// <summary>
        /// Name and comments are read from native code on each call; only comments have a setter
        /// here.
        /// </summary>
        public virtual unsafe string getName()
        {
            return Module1.galrinia_LineGeometry2dSet_getName(unmanaged());
        }

        public virtual unsafe string getComments()
        {
            return Module1.galrinia_LineGeometry2dSet_getComments(unmanaged());
        }

        /// <summary>
        /// Passes the text to native code as is; nothing is kept in the wrapper.
        /// </summary>
        public virtual unsafe void setComments(string comments)
        {
            Module1.galrinia_LineGeometry2dSet_setComments(unmanaged(), comments);
        }

        /// <summary>
        /// Each call builds a new wrapper array over the native list of geometries, so two calls
        /// give distinct wrapper objects.
        /// </summary>
        public virtual unsafe LineGeometry2d[] getLineGeometry2ds()
        {
            return NativeArray.Wrappers(Module1.galrinia_LineGeometry2dSet_getLineGeometry2ds(unmanaged()), p => new LineGeometry2d((galrinia_LineGeometry2d*)(void*)p));
        }

        /// <summary>
        /// Wraps each pointer returned for the project in a new LineGeometry2dSet; a null project
        /// is sent as a null pointer.
        /// </summary>
        public static unsafe LineGeometry2dSet[] getLineGeometry2dSetsInProject(Project aProject)
        {
            return NativeArray.Wrappers(Module1.galrinia_LineGeometry2dSet_getLineGeometry2dSetsInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new LineGeometry2dSet((galrinia_LineGeometry2dSet*)(void*)p));
        }

        /// <summary>
        /// An entity that native code does not narrow to a set comes back as null.
        /// </summary>
        public static unsafe LineGeometry2dSet narrowEntity(Entity entity)
        {
            void* native = Module1.galrinia_LineGeometry2dSet_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new LineGeometry2dSet((galrinia_LineGeometry2dSet*)native);
        }

        /// <summary>
        /// Converts each entity through its unmanaged() pointer, then wraps each returned pointer
        /// as a set.
        /// </summary>
        public static unsafe LineGeometry2dSet[] narrowEntityArray(Entity[] entities)
        {
            return NativeArray.Wrappers(Module1.galrinia_LineGeometry2dSet_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new LineGeometry2dSet((galrinia_LineGeometry2dSet*)(void*)p));
        }

        /// <summary>
        /// Creates the set under the given project with one native call; null arguments become null
        /// pointers and a null result becomes null.
        /// </summary>
        public static unsafe LineGeometry2dSet createNewLineGeometry2dSet(Session session, Project project, string name)
        {
            void* native = Module1.galrinia_LineGeometry2dSet_createNewLineGeometry2dSet((session == null ? null : (void*)session.unmanaged()), (project == null ? null : (void*)project.unmanaged()), name);
            return native == null ? null : new LineGeometry2dSet((galrinia_LineGeometry2dSet*)native);
        }

        /// <summary>
        /// Deletes the native object and clears the field, so a second call skips the delete.
        /// </summary>
        private unsafe void LineGeometry2dSet_Destructor()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Stores the pointer in the field typed as Entity, so entity-level members act on the same
        /// native set.
        /// </summary>
        public unsafe LineGeometry2dSet(galrinia_LineGeometry2dSet* native)
        {
            _unmanaged = (galrinia_Entity*)native;
        }

        public LineGeometry2dSet()
        {
        }
    }
}
