// Operations of EarthModel: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class EarthModel
    {
        /// <summary>
        /// Being static and declared new, this hides the Entity method of the same name: the call
        /// is bound at compile time, so through a variable typed Entity the Entity version runs.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_EarthModel_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_EarthModel_getEntityType();
        }

        public virtual unsafe string getName()
        {
            return Module1.galrinia_EarthModel_getName(unmanaged());
        }

        /// <summary>
        /// A null native result gives null; otherwise a new Project wrapper is built on every call.
        /// </summary>
        public virtual unsafe Project getProject()
        {
            void* native = Module1.galrinia_EarthModel_getProject(unmanaged());
            return native == null ? null : new Project((galrinia_Project*)native);
        }

        public virtual unsafe string getDescription()
        {
            return Module1.galrinia_EarthModel_getDescription(unmanaged());
        }

        /// <summary>
        /// The native int is cast straight to the enum; a C# enum cast does no range check, so a
        /// value with no named member passes through unchanged.
        /// </summary>
        public virtual unsafe InterpretationDomain getPrimaryDomain()
        {
            return (InterpretationDomain)Module1.galrinia_EarthModel_getPrimaryDomain(unmanaged());
        }

        /// <summary>
        /// The kind string goes to the native call as given, and each pointer in the native result
        /// is wrapped as a new Feature.
        /// </summary>
        public virtual unsafe Feature[] getFeatures(string featurekind)
        {
            return NativeArray.Wrappers(Module1.galrinia_EarthModel_getFeatures(unmanaged(), featurekind), p => new Feature((galrinia_Feature*)(void*)p));
        }

        public virtual unsafe FeatureRepresentation[] getFeatureRepresentations(string featureKind)
        {
            return NativeArray.Wrappers(Module1.galrinia_EarthModel_getFeatureRepresentations(unmanaged(), featureKind), p => new FeatureRepresentation((galrinia_FeatureRepresentation*)(void*)p));
        }

        /// <summary>
        /// A null Feature is sent as a null pointer; each result pointer becomes a new
        /// FeatureRepresentation.
        /// </summary>
        public virtual unsafe FeatureRepresentation[] getRepresentationsByFeature(Feature feature)
        {
            return NativeArray.Wrappers(Module1.galrinia_EarthModel_getRepresentationsByFeature(unmanaged(), (feature == null ? null : (void*)feature.unmanaged())), p => new FeatureRepresentation((galrinia_FeatureRepresentation*)(void*)p));
        }

        public virtual unsafe FeatureRepresentation[] getAllRepresentations()
        {
            return NativeArray.Wrappers(Module1.galrinia_EarthModel_getAllRepresentations(unmanaged()), p => new FeatureRepresentation((galrinia_FeatureRepresentation*)(void*)p));
        }

        public virtual unsafe FeatureRepresentation[] getRepresentationsByOrigin(string featureKind, StringPair[] origin)
        {
            // The origin array is turned into native pointers with e.unmanaged(), which has no
            // null test for elements, unlike the single-object arguments elsewhere in this class.
            return NativeArray.Wrappers(Module1.galrinia_EarthModel_getRepresentationsByOrigin(unmanaged(), featureKind, NativeArray.Pointers(origin, e => (IntPtr)e.unmanaged())), p => new FeatureRepresentation((galrinia_FeatureRepresentation*)(void*)p));
        }

        public static unsafe EarthModel[] getEarthModelsInProject(Project aProject)
        {
            // Static: it works from the project alone, with no EarthModel instance; a null project
            // is sent as a null pointer.
            return NativeArray.Wrappers(Module1.galrinia_EarthModel_getEarthModelsInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new EarthModel((galrinia_EarthModel*)(void*)p));
        }

        public static unsafe EarthModel narrowEntity(Entity entity)
        {
            // The entity is handed to the native narrowing call, and a null result yields null
            // instead of a wrapper.
            void* native = Module1.galrinia_EarthModel_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new EarthModel((galrinia_EarthModel*)native);
        }

        public static unsafe EarthModel[] narrowEntityArray(Entity[] entities)
        {
            // Converts the Entity array to native pointers, then wraps each returned pointer as a
            // new EarthModel.
            return NativeArray.Wrappers(Module1.galrinia_EarthModel_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new EarthModel((galrinia_EarthModel*)(void*)p));
        }

        /// <summary>
        /// Deletes the native object and nulls the field, so a second call does nothing.
        /// </summary>
        private unsafe void destroyEarthModel()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe EarthModel(galrinia_EarthModel* native)
        {
            // The pointer is cast to galrinia_Entity* before it is stored, so the field holds it
            // under the entity pointer type, not the model type.
            _unmanaged = (galrinia_Entity*)native;
        }

        public EarthModel()
        {
        }
    }
}
