/*
 * Supplies class-level helpers for surveys through the base SeismicGeometry type. It returns
 * repository and entity-type identifiers, lists surveys per project, and narrows generic Entity
 * objects or arrays. Members specific to 3D need the narrower lookups in ISeismicGeometry3dClass.
 */
#pragma warning disable 1591
namespace com.ixtevio
{
  using System.ComponentModel;

  [System.ComponentModel.Description("Provides methods pertaining to the SeismicGeometry class.")]
  public interface ISeismicGeometryClass
  {
    [System.ComponentModel.Description("Returns the SeismicGeometry's repository id.\n@returns The SeismicGeometry's repository id.")]
    string getRepositoryId();
    [System.ComponentModel.Description("Returns the SeismicGeometry's entity type (used when querying for entity objects)\n@returns The SeismicGeometry's entity type.")]
    string getEntityType();
    /// <summary>
    /// Results use the base type, so 3D members such as getExtent need a further narrow through
    /// ISeismicGeometry3dClass.
    /// </summary>
    [System.ComponentModel.Description("Return a list of all the SeismicGeometry objects associated with the given Project object.\nAn empty array (size = 0)  will be returned if there are no seismic geometries associated with the given galrinia_Project.\n@param project the project.@returns The list of Wells associated with the given Project.")]
    SeismicGeometry[] getSeismicGeometrysInProject(Project aProject);
    /// <summary>
    /// Narrows to the base survey type only.
    /// </summary>
    [System.ComponentModel.Description("Narrows an Entity object to an SeismicGeometry object.\n@param entity the entity to be narrowed to an SeismicGeometry object.")]
    SeismicGeometry narrowEntity(Entity entity);
    /// <summary>
    /// Array form, one result per input entity.
    /// </summary>
    [System.ComponentModel.Description("Narrows an EntityArray object to an array of SeismicGeometry objects.\n@param entities the entity array to be narrowed to an array of SeismicGeometry objects.")]
    SeismicGeometry[] narrowEntityArray(Entity[] entities);
  }
}
#pragma warning restore 1591
