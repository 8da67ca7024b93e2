/*
 * Wraps a native galrinia_Feature pointer in Feature, and pairs it with FeatureClass, whose
 * instance methods forward narrowing calls to static members of Feature. feature() and
 * op_Implicit() both delegate to the virtual unmanaged(), which reinterprets the inherited
 * _unmanaged field, so overriding it redirects all three. Disposal destroys the native feature
 * before the base cleanup on the explicit path and never touches it on the finalizer path.
 */
namespace com.ixtevio
{
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    /// <summary>
    ///A feature entity.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public partial class Feature : Entity, IFeature
    {

        /// <summary>
        /// As a const, this value is copied into each calling assembly at compile time, so changing
        /// it needs those callers rebuilt.
        /// </summary>
        [Description("Constant for the feature kind attribute (i.e. \"Feature\").")]
        public const string FEATURE_KIND = "Feature";

        /// <summary>
        /// This is a typed alias for unmanaged(): it adds no check of its own and returns whatever
        /// that virtual method yields.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Feature object.")]
        public unsafe new galrinia_Feature* feature()
        {
            return this.unmanaged();
        }

        /// <summary>
        /// The new modifier hides the inherited unmanaged(). A call made through a reference typed
        /// as Entity reaches the base member, not this one.
        /// </summary>
        [Description("Returns the pointer to the (un" +
            "managed) wrapped galrinia_Feature object.")]
        public virtual unsafe new galrinia_Feature* unmanaged()
        {
            // This cast is unchecked. It is only valid while _unmanaged really points at an
            // galrinia_Feature, and the pointer is not owned by the caller.
            return ((galrinia_Feature*)(this._unmanaged));
        }
        
        [Description("Returns the pointer to the (un" +
            "managed) wrapped galrinia_Feature object.")]
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe galrinia_Feature* op_Implicit()
        {
            return this.unmanaged();
        }
        
        /// <summary>
        /// Order matters here: the native feature goes first and the base class second. The finally
        /// still runs base.Dispose(true) if destroyFeature throws, after which that exception
        /// continues upward.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if ((disposing == true))
            {
                try
                {
                    destroyFeature();
                }
                finally
                {
                    base.Dispose(true);
                };
            }
            else
            {
                // When disposing is false, destroyFeature is not called, so native teardown on the
                // finalizer path depends only on what the base class does.
                base.Dispose(false);
            };
        }
    }
    
    
    /// <summary>
    ///A class to hold static methods from the galrinia_Feature class.
    ///</summary>
    [ClassInterface(ClassInterfaceType.None)]
    public partial class FeatureClass : IFeatureClass
    {
        /// <summary>
        /// Takes only the entity and passes it unchanged to the static Feature.narrowEntity. Any
        /// type check, exception or nil result comes from that call.
        /// </summary>
        [Description("Narrow an galrinia_Entity object to an galrinia_Feature object.\n" +
            "@param entity the entity to be narrowed to an galrinia_Feature object.\n" +
            " @param onlyAllowFeature a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_Feature object. For example: " +
            "onlyAllowFeature = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_Feature object. " +
            "onlyAllowFeature = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_Feature object. A non-initialized galrinia_Feature object (i.e. isNil() = true) will be received.")]
        public virtual Feature narrowEntity(Entity entity)
        {
            return Feature.narrowEntity(entity);
        }
        
        /// <summary>
        /// Passes the whole array through to Feature.narrowEntityArray, which decides the length of
        /// the result and what happens to non-feature entries.
        /// </summary>
        [Description("Narrow an galrinia_EntityArray object to an galrinia_FeatureArray object.\n" +
            "@param entityArray the entity array to be narrowed to an galrinia_FeatureArray object.\n" +
            " @param onlyAllowFeatures a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_Feature exist in the galrinia_EntityArray to be narrowed. For example: " +
            "onlyAllowFeatures = true ==> An exception will be thrown if there are entity types other than galrinia_Feature in the input galrinia_EntityArray. The size of the galrinia_FeatureArray will be the same as the input array if the narrow call succeded. " +
            "onlyAllowFeatures = false ==> An exception will not be thrown if there are entity types other than galrinia_Feature in the input galrinia_EntityArray. The size of the galrinia_FeatureArray will be less or equal than the input array.")]
        public virtual Feature[] narrowEntityArray(Entity[] entities)
        {
            return Feature.narrowEntityArray(entities);
        }
    }
}
