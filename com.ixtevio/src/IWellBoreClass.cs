/*
 * Declares the class-level side of wellbores, so none of its calls needs a bore to start from. It
 * covers lookups that return many WellBore objects and factories that create a bore either in the
 * data store or only in memory. It also converts from a stringified form or from generic Entity
 * objects, and lists valid values for the string attributes set through IWellBore. Per-bore
 * methods live on IWellBore.
 */
using System;
using System.ComponentModel;

namespace com.ixtevio
{
    [Description("Provides methods related to the WellBore class.")]
    public interface IWellBoreClass
    {
        /// <summary>
        /// Each of the four valid-value lists feeds the matching IWellBore setter:
        /// setFlowDirection, setBoreStatus, setFluidType and setShowType.
        /// </summary>
        [Description("Returns from RSV all valid values for flowDirections.\nAn empty list will be returned if no values are found.")]
        string[] getValidFlowDirections();

        [Description("Returns from RSV all valid values for boreStatus.\nAn empty list will be returned if no values are found.")]
        string[] getValidBoreStatuses();

        [Description("Returns from RSV all valid values for fluidType.\nAn empty list will be returned if no values are found.")]
        string[] getValidFluidTypes();

        [Description("Returns from RSV all valid values for showType.\nAn empty list will be returned if no values are found.")]
        string[] getValidShowTypes();

        [Description("Returns a list of all the WellBore objects associated with the given Project.\nAn empty list will be returned if no values are found.\n@param project The project.")]
        WellBore[] getWellBoresInProject(Project aProject);

        [Description("Returns a list of all the WellBore objects associated with the given Well.\nAn empty list will be returned if no values are found.\n@param well The well.")]
        WellBore[] getWellBoresOfWell(Well aWell);

        /// <summary>
        /// A storeless bore exists only in memory, and IWellBore.getProject on it can return a
        /// non-initialized Project; createNewWellBore writes to the data store instead.
        /// </summary>
        [Description("Creates a new (storeless) WellBore in memory.\n@param well The parent well of the WellBore.\n@param identifier The identifier of the WellBore.\n@param session The session that owns the created WellBore.\n@throws Exception The WellBore cannot be created.")]
        WellBore createStorelessWellBore(Well well, StringPair identifier, Session session);

        [Description("Creates a new WellBore in the data store.\n@param well The parent well of the WellBore.\n@param identifier The identifier of the WellBore.\n@param session The session that owns the created WellBore.")]
        WellBore createNewWellBore(Well well, StringPair identifier, Session session);

        [Description("Creates a WellBore object from given stringified WellBore.\n@param stringifiedWellBore The parent well of the WellBore.\n@param identifier The stringified WellBore.\n@param session The session that owns the created WellBore.")]
        WellBore getFromString(string stringifiedWellBore);

        [Description("Returns the repository id for well bores.")]
        string getRepositoryId();

        [Description("Returns the entity type for well bores.\nTo be used when querying for entity objects.")]
        string getEntityType();

        /// <summary>
        /// Pairs with getEntityType, which gives the type string for entity queries. Entities found
        /// that way become WellBore objects here one at a time, or in bulk through
        /// narrowEntityArray.
        /// </summary>
        [Description("Narrows an Entity object to a WellBore object.\n@param entity The entity to be narrowed to a WellBore object.")]
        WellBore narrowEntity(Entity entity);

        [Description("Narrows an array of Entity object to an array of WellBore objects.\n@param entities The array of entities to be narrowed to an array of WellBore objects.")]
        WellBore[] narrowEntityArray(Entity[] entities);
    }
}
