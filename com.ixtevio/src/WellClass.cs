/*
 * Lets a caller that holds only an IWellClass instance list, narrow, parse and create wells
 * through Well's static operations. Every method is virtual and passes its arguments unchanged to
 * the static Well member of the same name, then returns that member's result. This class adds no
 * checks, caching or state of its own. Results, exceptions and null handling therefore come
 * entirely from those Well members, and a subclass can override any single operation.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    [Description("Provides methods pertaining to the Well class.")]
    public partial class WellClass : IWellClass
    {
        /// <summary>
        /// The project is forwarded as given, so Well.getWellsInProject alone decides what an empty
        /// or null project yields.
        /// </summary>
        [Description("Returns a list of all the Well objects associated with the given Project.\nAn empty array (size = 0)  will be returned if there are no wells associated with the\ngiven Project.\n   @param aProject the project.\n   @returns The list of Wells associated with the given Project.")]
        public virtual Well[] getWellsInProject(Project aProject)
        {
            return Well.getWellsInProject(aProject);
        }

        [Description("Narrows an Entity object to a Well object.\n   @param entity the entity to be narrowed to a Well object.\n   @returns The Well object.")]
        public virtual Well narrowEntity(Entity entity)
        {
            return Well.narrowEntity(entity);
        }

        /// <summary>
        /// The whole array is handed over at once, and the handling of each element happens inside
        /// Well.narrowEntityArray.
        /// </summary>
        [Description("Narrows an Entity array to a Well array.\n   @param entities the entity array to be narrowed to a Well array.\n   @returns The list of Well objects.")]
        public virtual Well[] narrowEntityArray(Entity[] entities)
        {
            return Well.narrowEntityArray(entities);
        }

        /// <summary>
        /// Any failure to parse the string comes from Well.getFromString, which this method does
        /// not catch.
        /// </summary>
        [Description("Creates a Well object from given stringified Well.\n   @param stringifiedWell a stringified Well.\n   @returns The Well object.\n   @throws Exception Could not create a Well object from given stringified Well.")]
        public virtual Well getFromString(string stringifiedWell)
        {
            return Well.getFromString(stringifiedWell);
        }

        /// <summary>
        /// The arguments are forwarded as project, fieldName, identifier, session, in this method's
        /// own parameter order.
        /// </summary>
        [Description("Creates a new Well in the data store.\n   @param project parent project of the new Well.\n   @param identifier identifies the new Well.\n   @param fieldName field to which the new Well belongs.\n   @param session the session that owns the new Well.\n   @returns The new Well object.\n   @throws Exception Could not create the Well.")]
        public virtual Well createNewWell(Project project, string fieldName, StringPair identifier, Session session)
        {
            return Well.createNewWell(project, fieldName, identifier, session);
        }

        /// <summary>
        /// Unlike createNewWell, this takes no field name, so only the project, identifier and
        /// session reach Well.createStorelessWell.
        /// </summary>
        [Description("Creates a new ('storeless') Well in memory.\n   @param project parent project of the new Well.\n   @param identifier identifier of the new Well.\n   @param project the session that owns the new Well.\n   @returns The new Well object.\n   @throws Exception Could not create the Well.")]
        public virtual Well createStorelessWell(Project project, StringPair identifier, Session session)
        {
            return Well.createStorelessWell(project, identifier, session);
        }
    }
}
