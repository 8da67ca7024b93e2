// Operations of HorizonGrid2d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class HorizonGrid2d
    {
        /// <summary>
        /// Hides the base static of the same name; a call through the base type still reaches the
        /// base version.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_HorizonGrid2d_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_HorizonGrid2d_getEntityType();
        }

        /// <summary>
        /// Each call asks the native grid for its shape, which is where row, column and value
        /// access for this horizon grid lives.
        /// </summary>
        public virtual unsafe Grid2dShape getGrid2dShape()
        {
            void* native = Module1.galrinia_HorizonGrid2d_getGrid2dShape(unmanaged());
            // A null shape pointer is returned as null. Otherwise each call wraps it in a new
            // Grid2dShape.
            return native == null ? null : new Grid2dShape((galrinia_Grid2dShape*)native);
        }

        public virtual unsafe HorizonPickReference getPickReference(string propertyName)
        {
            // The native int is cast straight to HorizonPickReference. C# does not check enum
            // casts, so a number with no named member still comes back as an enum value.
            return (HorizonPickReference)Module1.galrinia_HorizonGrid2d_getPickReference(unmanaged(), propertyName);
        }

        public virtual unsafe void setPickReference(string propertyName, HorizonPickReference pickRef)
        {
            // The enum is passed as its int value, the reverse of the cast in getPickReference.
            Module1.galrinia_HorizonGrid2d_setPickReference(unmanaged(), propertyName, (int)pickRef);
        }

        public virtual unsafe string getPatchName()
        {
            // The patch name is read from the native grid on each call; nothing is cached here.
            return Module1.galrinia_HorizonGrid2d_getPatchName(unmanaged());
        }

        public virtual unsafe void setPatchName(string name)
        {
            Module1.galrinia_HorizonGrid2d_setPatchName(unmanaged(), name);
        }

        public virtual unsafe bool convertZsToMapDepth(AbstractDataArray zArray, string propertyName)
        {
            // Returns the native call's bool result as is. A null zArray is passed as a null
            // pointer.
            return Module1.galrinia_HorizonGrid2d_convertZsToMapDepth(unmanaged(), (zArray == null ? null : (void*)zArray.unmanaged()), propertyName);
        }

        public virtual unsafe bool convertMapDepthToZs(AbstractDataArray depthArray, string propertyName)
        {
            // The reverse of convertZsToMapDepth: a depth array goes in, the same property-name
            // argument follows, and the native bool result is returned unchanged.
            return Module1.galrinia_HorizonGrid2d_convertMapDepthToZs(unmanaged(), (depthArray == null ? null : (void*)depthArray.unmanaged()), propertyName);
        }

        public static unsafe HorizonGrid2d[] getHorizonGrid2dsInProject(Project aProject)
        {
            // A null project is sent as a null pointer, and each returned pointer becomes a new
            // HorizonGrid2d.
            return NativeArray.Wrappers(Module1.galrinia_HorizonGrid2d_getHorizonGrid2dsInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new HorizonGrid2d((galrinia_HorizonGrid2d*)(void*)p));
        }

        public new static unsafe HorizonGrid2d narrowEntity(Entity entity)
        {
            // Narrowing is decided natively; a null entity is sent as a null pointer.
            void* native = Module1.galrinia_HorizonGrid2d_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            // A null native result is returned as null rather than being wrapped.
            return native == null ? null : new HorizonGrid2d((galrinia_HorizonGrid2d*)native);
        }

        public new static unsafe HorizonGrid2d[] narrowEntityArray(Entity[] entities)
        {
            // Converts each entity to its native pointer, narrows them in one call, and wraps
            // every result as a HorizonGrid2d.
            return NativeArray.Wrappers(Module1.galrinia_HorizonGrid2d_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new HorizonGrid2d((galrinia_HorizonGrid2d*)(void*)p));
        }

        public static unsafe HorizonGrid2d createOnSeismicGeometry3d(EarthModel model, Horizon horizon, SeismicGeometry3d survey, ShapeProperty inProperty, ShapeProperty outProperty)
        {
            // Each of the five arguments is mapped separately, so any one of them can be null and
            // is passed as a null native pointer without a managed exception.
            void* native = Module1.galrinia_HorizonGrid2d_createOnSeismicGeometry3d((model == null ? null : (void*)model.unmanaged()), (horizon == null ? null : (void*)horizon.unmanaged()), (survey == null ? null : (void*)survey.unmanaged()), (inProperty == null ? null : (void*)inProperty.unmanaged()), (outProperty == null ? null : (void*)outProperty.unmanaged()));
            // A null native result is returned as null; otherwise the new grid is wrapped.
            return native == null ? null : new HorizonGrid2d((galrinia_HorizonGrid2d*)native);
        }

        private unsafe void releaseUnmanaged()
        {
            // The null check and the reset after delete keep repeated calls from freeing the
            // native grid twice.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe HorizonGrid2d(galrinia_HorizonGrid2d* native)
        {
            // The grid pointer is stored through the entity-typed field, so members inherited from
            // Entity work on the same native object.
            _unmanaged = (galrinia_Entity*)native;
        }

        public HorizonGrid2d()
        {
        }
    }
}
