/*
 * Supplies class-level helpers for seismic datasets. It returns the repository id and the entity
 * type string used in entity queries, lists every dataset in a Project, and narrows generic Entity
 * objects or arrays into SeismicDataset. The usual flow is to query with getEntityType, then
 * narrow the results.
 */
#pragma warning disable 1591
namespace com.ixtevio {
  using System.ComponentModel;

  public interface ISeismicDatasetClass {
    [System.ComponentModel.Description("Return the SeismicDatasets's repository id.@Returns the SeismicGeometry's repository id")]
    string getRepositoryId();
    [System.ComponentModel.Description("Return the SeismicDatasets's type id (to be used when querying for entity objects).@Returns the SeismicDatasets's type id (to be used when querying for entity objects)")]
    string getEntityType();
    /// <summary>
    /// Empty projects yield a zero-length array, so callers can loop without a null check.
    /// </summary>
    [System.ComponentModel.Description("Return a list of all the galrinia_SeismicDatasets objects associated with the given galrinia_Project object.  An empty array (size = 0)  will be returned if there are no seismic geometries associated with the  given galrinia_Project. @param project the project. ")]
    SeismicDataset[] getSeismicDatasetsInProject(Project aProject);
    /// <summary>
    /// Turns a generic Entity, such as one found by a query on getEntityType, into a dataset.
    /// </summary>
    [System.ComponentModel.Description("Narrow an galrinia_Entity object to an galrinia_SeismicDataset object. @param entity the entity to be narrowed to an galrinia_SeismicDataset object. @param onlyAllowSeismicDataset a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_SeismicDataset object. ")]
    SeismicDataset narrowEntity(Entity entity);
    /// <summary>
    /// Array form of narrowEntity, one result per input entity.
    /// </summary>
    [System.ComponentModel.Description("Narrow an galrinia_EntityArray object to an galrinia_SeismicDatasetArray object. @param entityArray the entity array to be narrowed to an galrinia_SeismicDatasetArray object. @param onlyAllowSeismicDatasets a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_SeismicDataset exist in the galrinia_EntityArray to be narrowed. ")]
    SeismicDataset[] narrowEntityArray(Entity[] entities);
  }
}
#pragma warning restore 1591
