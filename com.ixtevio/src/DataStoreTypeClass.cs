using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    /// <summary>
    /// This is a stateless instance facade over DataStoreType's static members. It gives callers
    /// that need an object a way to reach them. With ClassInterfaceType.None, COM clients see only
    /// the IDataStoreTypeClass members. Holding no state is why every method here works on an empty
    /// object.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]

    public class DataStoreTypeClass : IDataStoreTypeClass {

        /// <summary>
        /// Each method forwards directly. Results, nulls and exceptions are exactly those of the
        /// matching static DataStoreType member.
        /// </summary>
        [DescriptionAttribute("A complete list of known data store types names.\nData may not be available for all.\nThis method can be called on an empty object.")]public virtual string[] getDataStoreTypeNames() {
            return DataStoreType.getDataStoreTypeNames();
        }

        [DescriptionAttribute("A complete list of the DataStoreTypes.\nThis method can be called on an empty object.")]public virtual DataStoreType[] getDataStoreTypes() {
            return DataStoreType.getDataStoreTypes();
        }

        /** Find a DataStoreType for a given data store type name.
         *  @param the type of data store type to find
         *  @return the data store type object.<br>
         * This method can be called on an empty object.
         *
         */
        [DescriptionAttribute("Find a DataStoreType for a given data store type name.\n@param the type of data store type to find\n@return the data store type object.\nThis method can be called on an empty object.")]public virtual DataStoreType find(string dataStoreTypeName) {
            // The argument is a data store type name, not a data store instance name. Use
            // findForDataStoreName to look up an instance name.
            return DataStoreType.find(dataStoreTypeName);
        }

        /** Find the DataStoreType for the given data store instance name.
         *  @param the name of the data store to find
         *  @return the data store type.<br>
         * This method can be called on an empty object.
         *
         */
        [DescriptionAttribute("Find the DataStoreType for the given data store instance name.\n@param the name of the data store to find\n@return the data store type.\nThis method can be called on an empty object.")]public virtual DataStoreType findForDataStoreName(string dataStoreName) {
            return DataStoreType.findForDataStoreName(dataStoreName);
        }

        /// <summary>
        /// The result reflects the moment of the call. Defining new data stores can change it, so a
        /// cached copy may go stale.
        /// </summary>
        [DescriptionAttribute("Get a list of the DataStoreTypes which currently have data store instance.\nThis list can change as objects are defined.\nThis method can be called on an empty object.")]public virtual DataStoreType[] getDataStoreTypesWithDataStores() {
            return DataStoreType.getDataStoreTypesWithDataStores();
        }

        /** For the given user, return all the DataStoreTypes which have projects accessible to
         *  the user.
         *  This method can be called on an empty object. */
        [DescriptionAttribute("For the given user, return all the DataStoreTypes which have projects accessible to\nthe user.\nThis method can be called on an empty object.")]public virtual DataStoreType[] getDataStoreTypesWithProjects(User user) {
            // user is passed through unchanged, so which projects count as accessible is decided
            // entirely by the static member.
            return DataStoreType.getDataStoreTypesWithProjects(user);
        }

        /** For the given entity type, return all the DataStoreDescriptors that support operation on
         *  entities with the specified type.<p>The input parameter must have the module::interface (for example EpiWell_Well). Use the getEntityType() method to get the properly formatted type string.
         *  @param entityType the formatted type string of the entity to be tested.
         *
         *  This method can be called on an empty object. */
        [DescriptionAttribute("For the given entity type, return all the DataStoreDescriptors that support operation on\nentities with the specified type.\nThe input parameter must have the module::interface (for example EpiWell_Well). Use the\ngetEntityType() method to get the properly formatted type string.\n@param entityType the formatted type string of the entity to be tested.\nThis method can be called on an empty object.")]public virtual DataStoreType[] getDataStoreTypesWithEntitySupport(string entityType) {
            // Pass the string produced by getEntityType() rather than a hand-built one, so the
            // type format matches what the lookup expects.
            return DataStoreType.getDataStoreTypesWithEntitySupport(entityType);
        }
    }
}
