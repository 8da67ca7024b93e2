// Operations of GeologicFeature: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class GeologicFeature
    {
        /// <summary>
        /// Hides the base static of the same name. A call through the base type's name still
        /// reaches the base version.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_GeologicFeature_getRepositoryId();
        }

        /// <summary>
        /// Also a hiding static, so the entity type returned depends on which class name the caller
        /// uses.
        /// </summary>
        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_GeologicFeature_getEntityType();
        }

        /// <summary>
        /// The classification string comes from the native feature on every call; nothing is cached
        /// in this wrapper.
        /// </summary>
        public virtual unsafe string getClassification()
        {
            return Module1.galrinia_GeologicFeature_getClassification(unmanaged());
        }

        public virtual unsafe void setClassification(string classification)
        {
            Module1.galrinia_GeologicFeature_setClassification(unmanaged(), classification);
        }

        /// <summary>
        /// The age is read from the native feature each time.
        /// </summary>
        public virtual unsafe FloatQuantity getGeologicalAge()
        {
            void* native = Module1.galrinia_GeologicFeature_getGeologicalAge(unmanaged());
            // A null age pointer yields null. Otherwise a new FloatQuantity wrapper is made on
            // every call, so two calls return distinct managed objects.
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe void setGeologicalAge(FloatQuantity age)
        {
            // A null age is passed as a null native pointer. Otherwise the native pointer wrapped
            // by the given FloatQuantity is passed.
            Module1.galrinia_GeologicFeature_setGeologicalAge(unmanaged(), (age == null ? null : (void*)age.unmanaged()));
        }

        public new static unsafe GeologicFeature narrowEntity(Entity entity)
        {
            // Whether the entity is a geologic feature is decided natively. A null entity goes
            // across as a null pointer.
            void* native = Module1.galrinia_GeologicFeature_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            // A null native result maps to null rather than to a wrapper around a null pointer.
            return native == null ? null : new GeologicFeature((galrinia_GeologicFeature*)native);
        }

        public new static unsafe GeologicFeature[] narrowEntityArray(Entity[] entities)
        {
            // Entities become native pointers, are narrowed in one native call, and each returned
            // pointer is wrapped as a GeologicFeature.
            return NativeArray.Wrappers(Module1.galrinia_GeologicFeature_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new GeologicFeature((galrinia_GeologicFeature*)(void*)p));
        }

        private unsafe void releaseGeologicFeature()
        {
            // Deleting and then clearing the field means a second call does nothing, so the native
            // feature is not freed twice.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe GeologicFeature(galrinia_GeologicFeature* native)
        {
            // Stores the feature pointer in the entity-typed field shared with the Entity members
            // this class inherits.
            _unmanaged = (galrinia_Entity*)native;
        }

        public GeologicFeature()
        {
        }
    }
}
