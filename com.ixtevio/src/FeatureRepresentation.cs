/*
 * Holds FeatureRepresentation, a wrapper that exposes a native galrinia_FeatureRepresentation
 * through typed pointer accessors over the inherited _unmanaged field. It is paired with
 * FeatureRepresentationClass, an instance-level front for the static narrowing members. Every
 * accessor routes through the virtual unmanaged(), so there is one place that reinterprets the
 * stored pointer. Dispose releases the native representation on the explicit path and then always
 * defers to the base class, which also receives the finalizer path untouched.
 */
namespace com.ixtevio
{
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    /// <summary>
    ///The representation of a Feature entity.
    ///</summary>
    [ClassInterface(ClassInterfaceType.None)]
    public partial class FeatureRepresentation : Entity, IFeatureRepresentation
    {
        /// <summary>
        /// Returns the same pointer as unmanaged(). Because it goes through the virtual call, a
        /// subclass override also changes what this returns.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_FeatureRepresentation object.")]
        public unsafe new galrinia_FeatureRepresentation* featureRepresentation()
        {
            return this.unmanaged();
        }
        
        /// <summary>
        /// Being new virtual, this begins its own override chain, separate from any unmanaged()
        /// inherited from Entity. Subclasses that override it affect only callers that see a
        /// FeatureRepresentation type.
        /// </summary>
        [Description("Returns the pointer to the (u" +
            "nmanaged) wrapped galrinia_FeatureRepresentation object.")]
        public virtual unsafe new galrinia_FeatureRepresentation* unmanaged()
        {
            // The cast is unchecked. It relies on _unmanaged holding an galrinia_FeatureRepresentation
            // pointer, which the caller does not own.
            return ((galrinia_FeatureRepresentation*)(this._unmanaged));
        }
        
        /// <summary>
        /// This is a named instance method that calls unmanaged(), so it returns the same pointer
        /// as the other two accessors and adds no conversion logic of its own.
        /// </summary>
        [Description("Returns the pointer to the (u" +
            "nmanaged) wrapped galrinia_FeatureRepresentation object.")]
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe galrinia_FeatureRepresentation* op_Implicit()
        {
            return this.unmanaged();
        }
        
        /// <summary>
        /// The try/finally ties the two cleanups together: destroyFeatureRepresentation runs first,
        /// and base.Dispose(true) runs whether or not that call throws. On the false branch, only
        /// the base class is asked to clean up.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if ((disposing == true))
            {
                try
                {
                    destroyFeatureRepresentation();
                }
                finally
                {
                    base.Dispose(true);
                };
            }
            else
            {
                base.Dispose(false);
            };
        }
    }
    
    /// <summary>
    ///A class to hold static methods from the galrinia_FeatureRepresentation class.
    ///</summary>
    [ClassInterface(ClassInterfaceType.None)]
    public partial class FeatureRepresentationClass : IFeatureRepresentationClass {
        /// <summary>
        /// Delegates directly to the static FeatureRepresentation.narrowEntity with the caller's
        /// entity. This method adds no filtering, null handling or exception handling of its own.
        /// </summary>
        [Description("Narrow an galrinia_Entity object to an galrinia_FeatureRepresentation object.\n" +
            "@param entity the entity to be narrowed to an galrinia_FeatureRepresentation object.\n" +
            " @param onlyAllowFeatureRepresentation a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_FeatureRepresentation object. For example: " +
            "onlyAllowFeatureRepresentation = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_FeatureRepresentation object. " +
            "onlyAllowFeatureRepresentation = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_FeatureRepresentation object. A non-initialized galrinia_FeatureRepresentation object (i.e. isNil() = true) will be received.")]
        public virtual FeatureRepresentation narrowEntity(Entity entity)
        {
            return FeatureRepresentation.narrowEntity(entity);
        }
        
        /// <summary>
        /// Forwards the array as given to FeatureRepresentation.narrowEntityArray. Empty, null or
        /// mixed-type input is handled entirely by that static method.
        /// </summary>
        [Description("Narrow an galrinia_EntityArray object to an galrinia_FeatureRepresentationArray object.\n" +
            "@param entityArray the entity array to be narrowed to an galrinia_FeatureRepresentationArray object.\n" +
            " @param onlyAllowFeatureRepresentations a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_FeatureRepresentation exist in the galrinia_EntityArray to be narrowed. For example: " +
            "onlyAllowFeatureRepresentations = true ==> An exception will be thrown if there are entity types other than galrinia_FeatureRepresentation in the input galrinia_EntityArray. The size of the galrinia_FeatureRepresentationArray will be the same as the input array if the narrow call succeded. " +
            "onlyAllowFeatureRepresentations = false ==> An exception will not be thrown if there are entity types other than galrinia_FeatureRepresentation in the input galrinia_EntityArray. The size of the galrinia_FeatureRepresentationArray will be less or equal than the input array.")]
        public virtual FeatureRepresentation[] narrowEntityArray(Entity[] entities)
        {
            return FeatureRepresentation.narrowEntityArray(entities);
        }
    }
}
