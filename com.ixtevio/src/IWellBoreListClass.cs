/*
 * Class-level operations for wellbore lists: finding the lists of a project, narrowing generic
 * entities, rebuilding a list from its stringified form, and creating a list in the data store or
 * only in memory. Both creation methods take the project, name, data source and initial bores
 * together. A list can therefore be filled when it is created instead of through repeated
 * IWellBoreList.addBore calls.
 */
using System;
using System.ComponentModel;

namespace com.ixtevio
{
    [Description("Provides methods pertaining to the WellBoreList class.")]
    public interface IWellBoreListClass
    {
        [Description("Returns the Well BoreList's repository id.")]
        String getRepositoryId();

        [Description("Returns the Well BoreList's type id (to be used when querying for entity objects)")]
        String getEntityType();

        [Description("Returns a list of all the WellBoreList objects associated with the given Project object. An empty array (size = 0)  will be returned if there are no well bore lists associated with the given Project.\n   @param aProject: the provided project.")]
        WellBoreList[] getWellBoreListsInProject(Project aProject);

        /// <summary>
        /// Pairs with getEntityType: entities returned by queries for that type become WellBoreList
        /// objects here, or in bulk through narrowEntityArray.
        /// </summary>
        [Description("Narrows an Entity object to a WellBoreList object.\n   @param entity: the entity to be narrowed to a WellBoreList object.")]
        WellBoreList narrowEntity(Entity entity);

        [Description("Narrows an Entity array to a WellBoreList array.\n   @param entities: the entity array to be narrowed to a WellBoreList array.")]
        WellBoreList[] narrowEntityArray(Entity[] entities);

        [Description("Creates a WellBoreList object from given stringified wellbore list.\n   @param stringifiedWellBoreList a stringified wellbore list.\n   @throws Exception: couldn't create a WellBoreList object\nfrom given stringified wellbore list.")]
        WellBoreList getFromString(String stringifiedWellBoreList);

        /// <summary>
        /// Takes the same arguments as createStorelessWellBoreList; the difference is whether the
        /// list is kept in the data store or only in memory.
        /// </summary>
        [Description("Creates a new wellbore list in the data store.\n   @param project: project of the new wellbore list.\n   @param name name: of the new wellbore list.\n   @param dataSource: dataSource of the new wellbore list.\n   @param bores: array of wellbores contained by the new wellbore list.\n   @param session: the session that owns the created object.\n   @throws Exception: couldn't create the wellbore list.")]
        WellBoreList createNewWellBoreList(Project project, String name, String dataSource, WellBore[] bores, Session session);

        [Description("Creates a new ('storeless') wellbore list in memory.\n   @param project: project of the wellbore list.\n   @param name: name of the wellbore list.\n   @param dataSource: dataSource of the wellbore list.\n   @param bores: array of wellbores contained by the wellbore list.\n   @param session: the session that owns the created object.\n   @throws Exception: couldn't create the wellbore list.")]
        WellBoreList createStorelessWellBoreList(Project project, String name, String dataSource, WellBore[] bores, Session session);
    }
}
