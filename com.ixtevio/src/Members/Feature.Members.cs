// Operations of Feature: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Feature
    {
        /// <summary>
        /// new static hides the inherited version; the call site's static type decides which one
        /// runs.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_Feature_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_Feature_getEntityType();
        }

        public virtual unsafe string getName()
        {
            return Module1.galrinia_Feature_getName(unmanaged());
        }

        public virtual unsafe void setName(string name)
        {
            Module1.galrinia_Feature_setName(unmanaged(), name);
        }

        public virtual unsafe Color getColor()
        {
            void* native = Module1.galrinia_Feature_getColor(unmanaged());
            // A null native colour gives null; otherwise a new Color wrapper is built each call.
            return native == null ? null : new Color((galrinia_Color*)native);
        }

        public virtual unsafe void setColor(Color color)
        {
            // A null Color is passed to native code as a null pointer.
            Module1.galrinia_Feature_setColor(unmanaged(), (color == null ? null : (void*)color.unmanaged()));
        }

        public virtual unsafe string getKind()
        {
            return Module1.galrinia_Feature_getKind(unmanaged());
        }

        public static unsafe Feature narrowEntity(Entity entity)
        {
            // Unlike FaultPolylineSet.narrowEntity, this is not declared new. A null native result
            // yields null.
            void* native = Module1.galrinia_Feature_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new Feature((galrinia_Feature*)native);
        }

        public static unsafe Feature[] narrowEntityArray(Entity[] entities)
        {
            // Converts the entities to pointers and wraps each returned pointer as a new Feature.
            return NativeArray.Wrappers(Module1.galrinia_Feature_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new Feature((galrinia_Feature*)(void*)p));
        }

        private unsafe void destroyFeature()
        {
            // Frees the native object and clears the field, so a repeated call skips the delete.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe Feature(galrinia_Feature* native)
        {
            // The pointer is stored after a cast to galrinia_Entity* rather than under the feature
            // type.
            _unmanaged = (galrinia_Entity*)native;
        }

        public Feature()
        {
        }
    }
}
