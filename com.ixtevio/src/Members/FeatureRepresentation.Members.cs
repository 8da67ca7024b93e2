// Operations of FeatureRepresentation: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class FeatureRepresentation
    {
        /// <summary>
        /// Static and declared new: it hides the inherited method, so the compile-time type picks
        /// which one runs.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_FeatureRepresentation_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_FeatureRepresentation_getEntityType();
        }

        public virtual unsafe InterpretationDomain getPrimaryDomain()
        {
            // The native int becomes the enum by a plain cast, which accepts values with no named
            // member.
            return (InterpretationDomain)Module1.galrinia_FeatureRepresentation_getPrimaryDomain(unmanaged());
        }

        public virtual unsafe StringPair[] getOrigins()
        {
            // Each native pointer is wrapped in a new StringPair, so repeated calls build separate
            // wrappers.
            return NativeArray.Wrappers(Module1.galrinia_FeatureRepresentation_getOrigins(unmanaged()), p => new StringPair((galrinia_StringPair*)(void*)p));
        }

        public virtual unsafe Feature getFeature()
        {
            void* native = Module1.galrinia_FeatureRepresentation_getFeature(unmanaged());
            // Null from native gives null; otherwise a new Feature wraps the pointer.
            return native == null ? null : new Feature((galrinia_Feature*)native);
        }

        public virtual unsafe EarthModel getEarthModel()
        {
            void* native = Module1.galrinia_FeatureRepresentation_getEarthModel(unmanaged());
            // Null from native gives null; otherwise a new EarthModel wraps the pointer.
            return native == null ? null : new EarthModel((galrinia_EarthModel*)native);
        }

        public virtual unsafe ShapeProperty[] getRepresentationProperties()
        {
            // Each returned pointer becomes a new ShapeProperty.
            return NativeArray.Wrappers(Module1.galrinia_FeatureRepresentation_getRepresentationProperties(unmanaged()), p => new ShapeProperty((galrinia_ShapeProperty*)(void*)p));
        }

        public virtual unsafe string[] supportedShapePropertyTypes()
        {
            // The type names come straight back as a string array from the native call.
            return Module1.galrinia_FeatureRepresentation_supportedShapePropertyTypes(unmanaged());
        }

        public static unsafe FeatureRepresentation narrowEntity(Entity entity)
        {
            void* native = Module1.galrinia_FeatureRepresentation_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            // A null native result yields null rather than a wrapper.
            return native == null ? null : new FeatureRepresentation((galrinia_FeatureRepresentation*)native);
        }

        public static unsafe FeatureRepresentation[] narrowEntityArray(Entity[] entities)
        {
            // Converts the entities to pointers and wraps each result as a new
            // FeatureRepresentation.
            return NativeArray.Wrappers(Module1.galrinia_FeatureRepresentation_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new FeatureRepresentation((galrinia_FeatureRepresentation*)(void*)p));
        }

        private unsafe void destroyFeatureRepresentation()
        {
            // Frees the native object, then nulls the field so a second call does nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe FeatureRepresentation(galrinia_FeatureRepresentation* native)
        {
            // Casts to galrinia_Entity* before storing, so the field holds the entity pointer
            // type.
            _unmanaged = (galrinia_Entity*)native;
        }

        public FeatureRepresentation()
        {
        }
    }
}
