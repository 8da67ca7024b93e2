/*
 * Supplies the class-level operations for horizon grid representations: type identifiers, listing
 * by project, narrowing from entities, and creation on a 3D seismic geometry. Creation joins an
 * existing EarthModel, Horizon and SeismicGeometry3d, takes property attributes in one
 * ShapeProperty and reports the stored attributes through a second. The created object is then
 * worked through IHorizonGrid2d and its Grid2dShape.
 */
namespace com.ixtevio
{

using System;

public interface IHorizonGrid2dClass
{
	[System.ComponentModel.Description("Return the HorizonGrid2d's repository id.")]
string getRepositoryId();
	[System.ComponentModel.Description("Return the HorizonGrid2d's type id (to be used when querying for entity objects)")]
string getEntityType();
	/// <summary>
	/// Takes no horizon, so the result spans all horizons in the project and a caller wanting one
	/// horizon's grids filters it itself.
	/// </summary>
	[System.ComponentModel.Description("Return a list of all the HorizonGrid2d objects associated with the given Project object. An empty array (size = 0)  will be returned if there are none associated with the given Project.\n @param project the provided project.\n @return array of HorizonGrid2d objects")]
HorizonGrid2d[] getHorizonGrid2dsInProject(Project aProject);
	/// <summary>
	/// The returned HorizonGrid2d exposes isNil, so the result can be tested for an uninitialized
	/// object before its grid shape is fetched.
	/// </summary>
	[System.ComponentModel.Description("Narrow an galrinia_Entity object to an galrinia_HorizonGrid2d object.\n@param entity the entity to be narrowed to an galrinia_HorizonGrid2d object.\n @param onlyAllowHorizonGrid2d a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_HorizonGrid2d object. For example: onlyAllowHorizonGrid2d = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_HorizonGrid2d object. onlyAllowHorizonGrid2d = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_HorizonGrid2d object. A non-initialized galrinia_HorizonGrid2d object (i.e. isNil() = true) will be received.")]
HorizonGrid2d narrowEntity(Entity entity);
	/// <summary>
	/// The result can be shorter than the input; five entities holding three horizon grids narrow
	/// to three elements, so result positions do not map back to input positions.
	/// </summary>
	[System.ComponentModel.Description("Narrow an galrinia_EntityArray object to an galrinia_HorizonGrid2dArray object.\n@param entityArray the entity array to be narrowed to an galrinia_HorizonGrid2dArray object.\n @param onlyAllowHorizonGrid2ds a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_HorizonGrid2d exist in the galrinia_EntityArray to be narrowed. For example: onlyAllowHorizonGrid2ds = true ==> An exception will be thrown if there are entity types other than galrinia_HorizonGrid2d in the input galrinia_EntityArray. The size of the galrinia_HorizonGrid2dArray will be the same as the input array if the narrow call succeded. onlyAllowHorizonGrid2ds = false ==> An exception will not be thrown if there are entity types other than galrinia_HorizonGrid2d in the input galrinia_EntityArray. The size of the galrinia_HorizonGrid2dArray will be less or equal than the input array.")]
HorizonGrid2d[] narrowEntityArray(Entity[] entities);
	/// <summary>
	/// outProperty is an argument rather than a return, so the caller supplies an object to receive
	/// the attributes as actually created and can compare it with inProperty to see what the store
	/// did not honor. Example: a PRIMARY_DEPTH_PROPERTY_TYPE property on a depth-domain model
	/// becomes the primary z property, but on a time-domain model it does not. Grid size and
	/// coordinate system come from the survey, so none are passed.
	/// </summary>
	[System.ComponentModel.Description("Creates a HorizonGrid2d for the specified feature in the specified earth model and add the specified property to the representation. If the input property has type of PRIMARY_TIME_PROPERTY_TYPE and the earth model's domain is time, or if the input property type is PRIMARY_DEPTH_PROPERTY_TYPE and the earth model's domain is depth, the input property will become the primary z property for the representation. This Grid2dRepresentation will have the specified seismic geometry 3d for origin, and the Grid2d size and default coordinate system will be that of the seismic geometry.\n @param model identifies the earth model\n @param horizon identies the horizon\n @param survey identifes the seismic geometry\n @param inProperty contains the property attributes\n @param outProperty contains the property attributes as they were created in the store. Some stores might not be able to honor all the inProperty attributes.\n @return the newly created HorizonGrid2d object\n @throws Exception if invalid input arguments or the update failed")]
HorizonGrid2d createOnSeismicGeometry3d(EarthModel model, Horizon horizon, SeismicGeometry3d survey, ShapeProperty inProperty, ShapeProperty outProperty);
}
}
