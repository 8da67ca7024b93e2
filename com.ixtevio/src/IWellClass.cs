/*
 * Class-level operations for wells, one level above IWellBoreClass: listing the wells of a
 * project, narrowing entities, rebuilding a Well from a string, and creating a Well in the data
 * store or in memory. A created Well is the parent passed to IWellBoreClass.createNewWellBore or
 * createStorelessWellBore. IWellBoreClass.getWellBoresOfWell leads from it back down to its bores.
 */
using System;
using System.ComponentModel;

namespace com.ixtevio
{
    [Description("Provides methods pertaining to the Well class.")]
    public interface IWellClass
    {
        [Description("Returns the Well's repository id.\n@returns The Well's repository id.")]
        string getRepositoryId();

        [Description("Returns the Well's entity type (used when querying for entity objects)\n@returns The Well's entity type.")]
        string getEntityType();

        [Description("Returns a list of all the Well objects associated with the given Project.\nAn empty array (size = 0)  will be returned if there are no wells associated with the\ngiven Project.\n   @param aProject the project.\n   @returns The list of Wells associated with the given Project.")]
        Well[] getWellsInProject(Project aProject);

        /// <summary>
        /// Pairs with getEntityType: entities returned by queries for that type become Well objects
        /// here, or in bulk through narrowEntityArray.
        /// </summary>
        [Description("Narrows an Entity object to a Well object.\n   @param entity the entity to be narrowed to a Well object.\n   @returns The Well object.")]
        Well narrowEntity(Entity entity);

        [Description("Narrows an Entity array to a Well array.\n   @param entities the entity array to be narrowed to a Well array.\n   @returns The list of Well objects.")]
        Well[] narrowEntityArray(Entity[] entities);

        [Description("Creates a Well object from given stringified Well.\n   @param stringifiedWell a stringified Well.\n   @returns The Well object.\n   @throws Exception Could not create a Well object from given stringified Well.")]
        Well getFromString(string stringifiedWell);

        /// <summary>
        /// Unlike createStorelessWell, this factory also takes a field name, passed as the second
        /// argument ahead of the identifier.
        /// </summary>
        [Description("Creates a new Well in the data store.\n   @param project parent project of the new Well.\n   @param identifier identifies the new Well.\n   @param fieldName field to which the new Well belongs.\n   @param session the session that owns the new Well.\n   @returns The new Well object.\n   @throws Exception Could not create the Well.")]
        Well createNewWell(Project project, string fieldName,  StringPair identifier, Session session);

        [Description("Creates a new ('storeless') Well in memory.\n   @param project parent project of the new Well.\n   @param identifier identifier of the new Well.\n   @param project the session that owns the new Well.\n   @returns The new Well object.\n   @throws Exception Could not create the Well.")]
        Well createStorelessWell(Project project, StringPair identifier, Session session);
    }
}
