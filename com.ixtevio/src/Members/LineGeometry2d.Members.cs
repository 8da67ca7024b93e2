// Operations of LineGeometry2d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class LineGeometry2d
    {
        /// <summary>
        /// Static and marked new, so it hides the base version: a call through a variable of the
        /// base type gets the base result, not this one.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_LineGeometry2d_getRepositoryId();
        }

        /// <summary>
        /// Also hides the base static; which one runs depends on the type named at the call, not
        /// the runtime object.
        /// </summary>
        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_LineGeometry2d_getEntityType();
        }

        /// <summary>
        /// Returns the position count from native code; getAnnotations and getExtent take
        /// startPosition and endPosition as uint values, which by these types cannot be negative.
        /// </summary>
        public virtual unsafe uint getNumPositions()
        {
            return Module1.galrinia_LineGeometry2d_getNumPositions(unmanaged());
        }

        /// <summary>
        /// Returns the owning set, or null when native code gives a null pointer.
        /// </summary>
        public virtual unsafe LineGeometry2dSet getLineGeometry2dSet()
        {
            void* native = Module1.galrinia_LineGeometry2d_getLineGeometry2dSet(unmanaged());
            return native == null ? null : new LineGeometry2dSet((galrinia_LineGeometry2dSet*)native);
        }

        /// <summary>
        /// Each null reference argument is sent as a null pointer; tolerance is passed as a float
        /// with its Unit beside it, and a null native result becomes null rather than an empty
        /// coordinates object.
        /// </summary>
        public virtual unsafe Line2dAnnotationCoordinates getAnnotations(CoordSystem system, uint startPosition, uint endPosition, float tolerance, Unit toleranceUnit)
        {
            void* native = Module1.galrinia_LineGeometry2d_getAnnotations(unmanaged(), (system == null ? null : (void*)system.unmanaged()), startPosition, endPosition, tolerance, (toleranceUnit == null ? null : (void*)toleranceUnit.unmanaged()));
            return native == null ? null : new Line2dAnnotationCoordinates((galrinia_Line2dAnnotationCoordinates*)native);
        }

        /// <summary>
        /// Sends the coordinate system and the position range to native code; a null cs becomes a
        /// null pointer, and a null result becomes null.
        /// </summary>
        public virtual unsafe CoordinateArray getExtent(CoordSystem cs, uint startPosition, uint endPosition)
        {
            void* native = Module1.galrinia_LineGeometry2d_getExtent(unmanaged(), (cs == null ? null : (void*)cs.unmanaged()), startPosition, endPosition);
            return native == null ? null : new CoordinateArray((galrinia_CoordinateArray*)native);
        }

        /// <summary>
        /// Wraps each native pointer from the project query in a new LineGeometry2d; a null project
        /// is sent as a null pointer.
        /// </summary>
        public static unsafe LineGeometry2d[] getLineGeometry2dsInProject(Project aProject)
        {
            return NativeArray.Wrappers(Module1.galrinia_LineGeometry2d_getLineGeometry2dsInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new LineGeometry2d((galrinia_LineGeometry2d*)(void*)p));
        }

        /// <summary>
        /// Hides the base narrowEntity; an entity that native code will not narrow comes back as
        /// null.
        /// </summary>
        public new static unsafe LineGeometry2d narrowEntity(Entity entity)
        {
            void* native = Module1.galrinia_LineGeometry2d_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new LineGeometry2d((galrinia_LineGeometry2d*)native);
        }

        /// <summary>
        /// Converts the entities to native pointers through each element's unmanaged(), then wraps
        /// every returned pointer as a LineGeometry2d.
        /// </summary>
        public new static unsafe LineGeometry2d[] narrowEntityArray(Entity[] entities)
        {
            return NativeArray.Wrappers(Module1.galrinia_LineGeometry2d_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new LineGeometry2d((galrinia_LineGeometry2d*)(void*)p));
        }

        /// <summary>
        /// Null session, parent or navigation data are sent as null pointers; a null native result
        /// becomes null, so callers test the result before use.
        /// </summary>
        public static unsafe LineGeometry2d createLineGeometry2d(Session session, LineGeometry2dSet parent, string name, Line2dAnnotationCoordinates navigationData)
        {
            void* native = Module1.galrinia_LineGeometry2d_createLineGeometry2d((session == null ? null : (void*)session.unmanaged()), (parent == null ? null : (void*)parent.unmanaged()), name, (navigationData == null ? null : (void*)navigationData.unmanaged()));
            return native == null ? null : new LineGeometry2d((galrinia_LineGeometry2d*)native);
        }

        /// <summary>
        /// Deletes the native object and clears the field, so a second call skips the delete.
        /// </summary>
        private unsafe void releaseUnmanaged()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// The pointer is stored in the field typed as Entity, so the entity-level members and
        /// these members act on the same native object.
        /// </summary>
        public unsafe LineGeometry2d(galrinia_LineGeometry2d* native)
        {
            _unmanaged = (galrinia_Entity*)native;
        }

        public LineGeometry2d()
        {
        }
    }
}
