/*
 * Gathers the class-level operations for horizons: type identifiers, listing every horizon in a
 * project, narrowing general entities to horizons singly or as an array, and creating a new
 * horizon. Listing and creation both take a Project, while narrowing works from Entity values
 * alone.
 */
namespace com.ixtevio
{

using System;

public interface IHorizonClass
{
	/// <summary>
	/// Both identifiers are plain strings from methods without arguments, so they describe the
	/// Horizon type as a whole rather than any one horizon.
	/// </summary>
	[System.ComponentModel.Description("Return the Horizon's repository id.")]
string getRepositoryId();
	[System.ComponentModel.Description("Return the Horizon's type id (to be used when querying for entity objects)")]
string getEntityType();
	/// <summary>
	/// The result is an array, so every horizon of the project is gathered before the call returns.
	/// </summary>
	[System.ComponentModel.Description("Return a list of all the Horizon objects associated with the givenProject object. An empty array (size = 0)  will be returned if there are none associated with the given Project.\n @param project the provided project.\n @return array of Horizon objects")]
Horizon[] getHorizonsInProject(Project aProject);
	/// <summary>
	/// The returned Horizon exposes isNil, so a caller can test it for an uninitialized object
	/// before using its other members.
	/// </summary>
	[System.ComponentModel.Description("Narrow an galrinia_Entity object to an galrinia_Horizon object.\n@param entity the entity to be narrowed to an galrinia_Horizon object.\n @param onlyAllowHorizon a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_Horizon object. For example: onlyAllowHorizon = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_Horizon object. onlyAllowHorizon = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_Horizon object. A non-initialized galrinia_Horizon object (i.e. isNil() = true) will be received.")]
Horizon narrowEntity(Entity entity);
	/// <summary>
	/// The result can be shorter than the input, so position i in the result need not hold the
	/// entity from position i; three entities holding two horizons can narrow to a two-element
	/// array.
	/// </summary>
	[System.ComponentModel.Description("Narrow an galrinia_EntityArray object to an galrinia_HorizonArray object.\n@param entityArray the entity array to be narrowed to an galrinia_HorizonArray object.\n @param onlyAllowHorizons a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_Horizon exist in the galrinia_EntityArray to be narrowed. For example: onlyAllowHorizons = true ==> An exception will be thrown if there are entity types other than galrinia_Horizon in the input galrinia_EntityArray. The size of the galrinia_HorizonArray will be the same as the input array if the narrow call succeded. onlyAllowHorizons = false ==> An exception will not be thrown if there are entity types other than galrinia_Horizon in the input galrinia_EntityArray. The size of the galrinia_HorizonArray will be less or equal than the input array.")]
Horizon[] narrowEntityArray(Entity[] entities);
	/// <summary>
	/// The new Horizon is returned directly, so no follow-up query is needed to find it.
	/// </summary>
	[System.ComponentModel.Description("Creates a new horizon with the specified name.\n@param session owner of the object for lifecycle management\n @param name the horizon name\n @return the Horizon\n @throws Exception if invalid input arguments or the horizon could not be created")]
Horizon createHorizon(Project project, string name);
}
}
