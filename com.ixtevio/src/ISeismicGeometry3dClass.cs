/*
 * Supplies class-level helpers for 3D surveys: the repository and entity-type identifiers for
 * queries, a per-project listing, narrowing from generic entities, and creation of a new survey.
 * Creation ties a project, a name, the grid size and a bin-grid system into one stored object. The
 * name limit for creation comes from ISeismicMetadataClass.seismicGeometryMaxNameLength.
 */
#pragma warning disable 1591
namespace com.ixtevio
{
  using System.ComponentModel;

  public interface ISeismicGeometry3dClass
  {
    [System.ComponentModel.Description("Returns the SeismicGeometry3d's repository id.\n@returns The SeismicGeometry3d's repository id.")]
    string getRepositoryId();
    [System.ComponentModel.Description("Returns the SeismicGeometry3d's entity type (used when querying for entity objects)\n@returns The SeismicGeometry3d's entity type.")]
    string getEntityType();
    /// <summary>
    /// Returns only 3D surveys; ISeismicGeometryClass lists surveys through the base type.
    /// </summary>
    [System.ComponentModel.Description("Return a list of all the galrinia_SeismicGeometry3d objects associated with the given galrinia_Project object.  An empty array (size = 0)  will be returned if there are no surveys associated with the  given galrinia_Project. @param project the project. ")]
    SeismicGeometry3d[] getSeismicGeometry3dsInProject(Project aProject);
    /// <summary>
    /// Use this when the 3D-only members are needed, such as extents and bin-grid systems.
    /// </summary>
    [System.ComponentModel.Description("Narrow an galrinia_Entity object to an galrinia_SeismicGeometry3d object. @param entity the entity to be narrowed to an galrinia_SeismicGeometry3d object. @param onlyAllowSeismicGeometry3d a flag telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_SeismicGeometry3d object. ")]
    SeismicGeometry3d narrowEntity(Entity entity);
    [System.ComponentModel.Description("Narrow an galrinia_EntityArray object to an galrinia_SeismicGeometry3dArray object. @param entityArray the entity array to be narrowed to an galrinia_SeismicGeometry3dArray object. @param onlyAllowSeismicGeometry3ds a flag telling if the user wants an exception to be thrown or not when other entity types than galrinia_SeismicGeometry3d exist in the galrinia_EntityArray to be narrowed. ")]
    SeismicGeometry3d[] narrowEntityArray(Entity[] entities);
    /// <summary>
    /// Counts are uint, so negative sizes cannot be passed. The cs argument can come from
    /// ISeismicBinGridSystemClass. A name longer than seismicGeometryMaxNameLength(project) may be
    /// refused, unless that limit is 0, which means it is unknown.
    /// </summary>
    [System.ComponentModel.Description("Create a new SeismicGeometry3d in the data store. @param session the session the object is to be associated with. @param project identifies the project where the new SeismicGeometry3d will be created @param name of the seismic geometry (3D survey) @param numInlines the number of inline grid nodes @param numCrosslines the number of crossline grid nodes @param cs the SeismicBinGrid coordinate system which the extent is described in. The SeismicBinGridSystem has a reference to the MapSystem so transformations can be performed between BinGrid and Map coordinate points. @return the newly created SeismicGeometry3d object @throws galrinia_UserException couldn't create the SeismicGeometry3d. ")]
    SeismicGeometry3d createNewSeismicGeometry3d(Session session, Project project, string name, uint numInlines, uint numCrosslines, SeismicBinGridSystem cs);
  }
}
#pragma warning restore 1591
