/*
 * Exposes GeologicFault's static lookup, narrowing and creation operations as instance methods
 * behind IGeologicFaultClass. Each method keeps no state and forwards its arguments unchanged to
 * the GeologicFault static method of the same name, returning its result, so validation, errors
 * and empty results all come from there. With ClassInterfaceType.None, COM clients see only the
 * IGeologicFaultClass members.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
  [ClassInterface(ClassInterfaceType.None)]
  public partial class GeologicFaultClass : IGeologicFaultClass
  {
    #region Public Methods

    /// <summary>
    /// The Description text is reflection metadata only and has no effect on the call.
    /// </summary>
    [Description("Return a list of all the galrinia_GeologicFault " +
              "objects associated with the given" +
              "galrinia_Project object. An empty array " +
              "(size = 0)  will be returned if " +
              "there are none associated with the " +
              "given galrinia_Project.\n" +
              " @param project the provided project.\n" +
              " @return array of GeologicFault objects")]
    public virtual GeologicFault[] getGeologicFaultsInProject(Project aProject)
    {
      // Whether a null project or a project without faults yields an empty array or an error is
      // settled by GeologicFault.getGeologicFaultsInProject.
      return GeologicFault.getGeologicFaultsInProject(aProject);
    }

    [Description("Narrow an galrinia_Entity object to an galrinia_GeologicFault " +
              "object.\n@param entity the entity to be narrowed to an " +
              "galrinia_GeologicFault object.\n @param onlyAllowGeologicFault a flag, " +
              "telling if the user wants an exception to be thrown or not " +
              "when the entity can't be narrowed to an galrinia_GeologicFault " +
              "object. For example: onlyAllowGeologicFault = true ==> An " +
              "exception will be thrown if the entity can't be narrowed to " +
              "an galrinia_GeologicFault object. onlyAllowGeologicFault = false ==> " +
              "An exception will not be thrown if the entity can't be " +
              "narrowed to an galrinia_GeologicFault object. A non-initialized " +
              "galrinia_GeologicFault object (i.e. isNil() = true) will be " +
              "received.")]
    public virtual GeologicFault narrowEntity(Entity entity) 
    {
      // Only the entity is passed, so how an entity that is not a fault is treated is up to
      // GeologicFault.narrowEntity.
      return GeologicFault.narrowEntity(entity);
    }

    [Description("Narrow an galrinia_EntityArray object to an " +
              "galrinia_GeologicFaultArray object.\n@param entityArray the entity " +
              "array to be narrowed to an galrinia_GeologicFaultArray object.\n " +
              "@param onlyAllowGeologicFaults a flag, telling if the user " +
              "wants an exception to be thrown or not when entity " +
              "types other than galrinia_GeologicFault exist in the " +
              "galrinia_EntityArray to be narrowed. For example: " +
              "onlyAllowGeologicFaults = true ==> An exception will be " +
              "thrown if there are entity types other than galrinia_GeologicFault " +
              "in the input galrinia_EntityArray. The size of the " +
              "galrinia_GeologicFaultArray will be the same as " +
              "the input array if the narrow call succeded. " +
              "onlyAllowGeologicFaults = false ==> An exception " +
              "will not be thrown if there are entity types other than " +
              "galrinia_GeologicFault in the input galrinia_EntityArray. " +
              "The size of the galrinia_GeologicFaultArray will be less or " +
              "equal than the input array.")]
    public virtual GeologicFault[] narrowEntityArray(Entity[] entities) 
    {
      // The returned array's length relative to the input, for example fewer entries when some are
      // not faults, is decided by GeologicFault.narrowEntityArray.
      return GeologicFault.narrowEntityArray(entities);
    }

    [Description("Creates a geologic fault with the specified name.\n" +
              "@param session owner of the object for lifecycle management\n" +
              " @param name is the name of the geologic fault.\n" +
              " @return the GeologicFault\n" +
              " @throws Exception if invalid input arguments or the fault could not be " +
              "created")]
    public virtual GeologicFault create(Project project, string name) 
    {
      // Project and name are passed on as given; any checks on either, and any report of a failed
      // creation, come from GeologicFault.create.
      return GeologicFault.create(project, name);
    }
    #endregion
  }
}
