using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{

  [ClassInterface(ClassInterfaceType.None)]
  public partial class FaultPolylineSet : FeatureRepresentation, IFaultPolylineSet
  {
    #region C++ exports

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_FaultPolylineSet object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_FaultPolylineSet pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_FaultPolylineSet object.")]
    public unsafe new galrinia_FaultPolylineSet* faultPolylineSet() {
      // Same pointer as unmanaged(). Because that method is virtual, an override there changes
      // this result too.
      return unmanaged();
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_FaultPolylineSet object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_FaultPolylineSet pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_FaultPolylineSet object.")]
    public unsafe new virtual galrinia_FaultPolylineSet* unmanaged() {
      // The new modifier hides the base unmanaged(), so a call through a FeatureRepresentation
      // reference reaches the base version, not this one. The cast assumes the stored pointer
      // refers to an galrinia_FaultPolylineSet and does not check it.
      return (galrinia_FaultPolylineSet*) _unmanaged;
    }

    /// <summary>
    /// Implicit conversion operator overload to return the pointer 
    /// to the (unmanaged) wrapped galrinia_FaultPolylineSet object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_FaultPolylineSet pointer.</returns>
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_FaultPolylineSet object.")]
    public unsafe galrinia_FaultPolylineSet* op_Implicit() {
      // Returns the same pointer as unmanaged(), including any override of it.
      return unmanaged();
    }

    /// <summary>
    /// Destructor
    /// </summary>
    /// <param name="disposing">bool value for C++ code</param>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing){
      // This subclass's native object is destroyed before base cleanup runs. The finally block
      // calls base.Dispose(true) even if destruct throws, so base resources are still released.
      // With disposing false only the base is called, so the finalizer path never reaches
      // destruct.
      if(disposing) {
        // dispose managed code
        // call unmanaged destructor
        try
        {
          destruct();
        }
        finally
        {
          // Call base class destructor.
          base.Dispose(true);
        }
      }
      else
        // Call base class destructor.
        base.Dispose(false);
    }
    #endregion
  } // End of FaultPolylineSet

  /// <summary>
  /// With ClassInterfaceType.None, COM clients reach this class only through
  /// IFaultPolylineSetClass. Each member forwards to a static member of FaultPolylineSet, which
  /// gives COM callers an instance through which to reach the static API.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  public partial class FaultPolylineSetClass : IFaultPolylineSetClass
  {
    #region C++ exports

    /// <summary>
    /// Return a list of all the FaultPolylineSet objects associated with the given
    /// Project object. 
    /// An empty array (size = 0)  will be returned if there are none associated with the
    /// given Project.
    /// @param project the provided project.
    /// @return array of FaultPolylineSet objects
    /// </summary>
    [Description("Return a list of all the FaultPolylineSet objects associated with the givenProject object. An empty array (size = 0)  will be returned if there are none associated with the given Project.\n @param project the provided project.\n @return array of FaultPolylineSet objects")]
    public virtual FaultPolylineSet[] getFaultPolylineSetsInProject(Project aProject) {
      // Forwards the project unchanged, so a null project goes to the static call as is.
      return FaultPolylineSet.getFaultPolylineSetsInProject(aProject);
    }

    /// <summary>
    /// Narrow an galrinia_Entity object to an galrinia_FaultPolylineSet object.
    ///@param entity the entity to be narrowed to an galrinia_FaultPolylineSet object.
    /// @param onlyAllowFaultPolylineSet a flag, telling if the user wants an exception
    /// to be thrown or not when the entity can't be narrowed to an
    /// galrinia_FaultPolylineSet object.
    /// For example:
    /// onlyAllowFaultPolylineSet = true ==>
    /// An exception will be thrown if the entity can't be narrowed to an galrinia_FaultPolylineSet object.
    /// onlyAllowFaultPolylineSet = false ==> An exception will not be thrown if the entity
    /// can't be narrowed to an galrinia_FaultPolylineSet object. A non-initialized galrinia_FaultPolylineSet object
    /// (i.e. isNil() = true) will be received.
    /// </summary>
    [Description("Narrow an galrinia_Entity object to an galrinia_FaultPolylineSet object.\n@param entity the entity to be narrowed to an galrinia_FaultPolylineSet object.\n @param onlyAllowFaultPolylineSet a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_FaultPolylineSet object. For example: onlyAllowFaultPolylineSet = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_FaultPolylineSet object. onlyAllowFaultPolylineSet = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_FaultPolylineSet object. A non-initialized galrinia_FaultPolylineSet object (i.e. isNil() = true) will be received.")]
    public virtual FaultPolylineSet narrowEntity(Entity entity) {
      // Takes only the entity. Whether a type mismatch throws or yields a nil object is decided by
      // the static overload.
      return FaultPolylineSet.narrowEntity(entity);
    }

    /// <summary>
    /// Narrow an galrinia_EntityArray object to an galrinia_FaultPolylineSetArray object.
    /// @param entityArray the entity array to be narrowed to an
    /// galrinia_FaultPolylineSetArray object.
    /// @param onlyAllowFaultPolylineSets a flag, telling if the user wants an exception
    /// to be thrown or not when entity types other than galrinia_FaultPolylineSet exist
    /// in the galrinia_EntityArray to be narrowed. For example:
    /// onlyAllowFaultPolylineSets = true ==> An exception will be thrown
    /// if there are entity types other than galrinia_FaultPolylineSet in the input
    /// galrinia_EntityArray.
    /// The size of the galrinia_FaultPolylineSetArray will be the same as the input array
    /// if the narrow call succeded.
    /// onlyAllowFaultPolylineSets = false ==> An exception will not be thrown if
    /// there are entity types other than galrinia_FaultPolylineSet in the
    /// input galrinia_EntityArray.
    /// The size of the galrinia_FaultPolylineSetArray will be less or equal than the input array.
    /// </summary>
    [Description("Narrow an galrinia_EntityArray object to an galrinia_FaultPolylineSetArray object.\n@param entityArray the entity array to be narrowed to an galrinia_FaultPolylineSetArray object.\n @param onlyAllowFaultPolylineSets a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_FaultPolylineSet exist in the galrinia_EntityArray to be narrowed. For example: onlyAllowFaultPolylineSets = true ==> An exception will be thrown if there are entity types other than galrinia_FaultPolylineSet in the input galrinia_EntityArray. The size of the galrinia_FaultPolylineSetArray will be the same as the input array if the narrow call succeded. onlyAllowFaultPolylineSets = false ==> An exception will not be thrown if there are entity types other than galrinia_FaultPolylineSet in the input galrinia_EntityArray. The size of the galrinia_FaultPolylineSetArray will be less or equal than the input array.")]
    public virtual FaultPolylineSet[] narrowEntityArray(Entity[] entities) {
      // Forwards the array unchanged. The result size and any exception come from the static
      // narrowEntityArray.
      return FaultPolylineSet.narrowEntityArray(entities);
    }

    /// <summary>
    /// Creates a FaultPolylineSet representation.
    /// @param model identifies the earth model
    /// @param fault identies the fault
    /// @return the newly created FaultPolylineSet object
    /// @throws Exception if invalid input arguments or the update failed
    /// </summary>
    [Description("Creates a FaultPolylineSet representation.\n@param model identifies the earth model\n @param fault identies the fault\n @return the newly created FaultPolylineSet object\n @throws Exception if invalid input arguments or the update failed")]
    public virtual FaultPolylineSet createFaultPolylineSet(EarthModel model, GeologicFault fault) {
      // Exceptions for invalid arguments or a failed update come from the static call and pass
      // through unchanged.
      return FaultPolylineSet.createFaultPolylineSet(model,fault);
    }

    #endregion
  } //End of FaultPolylineSetClass
} //End of namespace com.ixtevio
