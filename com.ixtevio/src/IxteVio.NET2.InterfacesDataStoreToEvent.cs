using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace com.ixtevio {
    /// <summary>
    /// Provides callback method for data store change events.
    /// </summary>
    [Description("Provides callback method for data store change events.")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDataStoreChangeEvents
    {
        /// <summary>
        /// Called when a data store change event is received.
        /// </summary>
        [Description("Called when a data store change event is received.")]
        void OnReceivedDataStoreChangeEvent (DataStoreChangeEvent @event);
    }
    /// <summary>
    /// This interface provides methods to retrieve all the projects in the stores of a
    /// particular type.
    /// </summary>
    [Description("This interface provides methods to retrieve all the projects in the stores of a\nparticular type.")]
    public interface IDataStoreType
    {
        /// <summary>
        /// Returns true if the remote object has not been initialized.
        /// </summary>
        [Description("Returns true if the remote object has not been initialized.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isNil ();
        /// <summary>
        /// Used for obtaining the encrypted datastore project password.
        /// </summary>
        [Description("Used for obtaining the encrypted datastore project password.")]
        string PROP_DATASTORE_PASSWORD { get; }
        /// <summary>
        /// The name of this DataStoreType. Must be unique.
        /// </summary>
        [Description("The name of this DataStoreType. Must be unique.")]
        string Type { get; }
        /// <summary>
        /// A list of the attributes required for defining a data store
        /// of this Data Store Type.
        /// </summary>
        [Description("A list of the attributes required for defining a data store\nof this Data Store Type.")]
        string[] getRequiredAttributeNames ();
        /// <summary>
        /// A list of attributes for all data stores of this type.
        /// </summary>
        [Description("A list of attributes for all data stores of this type.")]
        StringPair[] getAttributes ();
        /// <summary>
        /// Retrieves a list of the available data store names.
        /// @return a sequence of data store names.
        /// </summary>
        [Description("Retrieves a list of the available data store names.\n@return a sequence of data store names.")]
        string[] getAllDataStoreNames ();
        /// <summary>
        /// Helper inline function for the previous implementation.
        /// </summary>
        [Description("Helper inline function for the previous implementation.")]
        string[] getProjectNamesByDataStoreAndUser (User user, DataStore dataStore);
        /// <summary>
        /// Retrieves all the projects that the specified user has access to for the given
        /// data store.
        /// @param user the user.
        /// @param dataStoreName name of the data store.
        /// @return sequence of project names.
        /// </summary>
        [Description("Retrieves all the projects that the specified user has access to for the given\ndata store.\n@param user the user.\n@param dataStoreName name of the data store.\n@return sequence of project names.")]
        string[] getProjectNamesByDataStoreAndUser (User user, string dataStoreName);
        /// <summary>
        /// Helper inline function for the previous implementation.
        /// </summary>
        [Description("Helper inline function for the previous implementation.")]
        string[] getProjectNamesByDataStore (DataStore dataStore);
        /// <summary>
        /// Returns a list of projects in the given data store.
        /// @param dataStoreName logical name of the data store installation.
        /// @return list of project names
        /// </summary>
        [Description("Returns a list of projects in the given data store.\n@param dataStoreName logical name of the data store installation.\n@return list of project names")]
        string[] getProjectNamesByDataStore (string dataStoreName);
        /// <summary>
        /// Helper inline function for the previous implementation.
        /// </summary>
        [Description("Helper inline function for the previous implementation.")]
        ProjectIdentifier[] getDependentProjects (DataStore dataStore, string projectName);
        /// <summary>
        /// Return information about any dependent projects for the given
        /// dataStoreName
        /// and projectName.  An example would be an OpenWorks project for a given SeisWorks
        /// project.
        /// @param dataStoreName  name of the data store
        /// @param projectName name of the project in the specified data store
        /// @return sequence of ProjectIdentifier structs containing information on all the
        /// dependent
        /// projects, empty if there are none.
        /// </summary>
        [Description("Return information about any dependent projects for the given\ndataStoreName\nand projectName.  An example would be an OpenWorks project for a given SeisWorks\nproject.\n@param dataStoreName  name of the data store\n@param projectName name of the project in the specified data store\n@return sequence of ProjectIdentifier structs containing information on all the\ndependent\nprojects, empty if there are none.")]
        ProjectIdentifier[] getDependentProjects (string dataStoreName, string projectName);
        /// <summary>
        /// Helper inline function for the previous implementation.
        /// </summary>
        [Description("Helper inline function for the previous implementation.")]
        ProjectIdentifier[] getDependentDataStores (DataStore dataStore);
        /// <summary>
        /// Return information about any dependent data stores for the given
        /// dataStore.  An example would be an OpenWorks installation for a given
        /// SeisWorks Installation
        /// @param dataStoreName name of the data store
        /// @return sequence of ProjectIdentifier structs, empty if there are none.  Note that
        /// the projectName component will be an empty string as it is unused here.
        /// </summary>
        [Description("Return information about any dependent data stores for the given\ndataStore.  An example would be an OpenWorks installation for a given\nSeisWorks Installation\n@param dataStoreName name of the data store\n@return sequence of ProjectIdentifier structs, empty if there are none.  Note that\nthe projectName component will be an empty string as it is unused here.")]
        ProjectIdentifier[] getDependentDataStores (string dataStoreName);
        /// <summary>
        /// Helper inline function for the previous implementation.
        /// </summary>
        [Description("Helper inline function for the previous implementation.")]
        StringPair[] getDataStoreAttributes (DataStore dataStore);
        /// <summary>
        /// Return attributes for a given data store.  Attributes are named string
        /// values.
        /// @param dataStoreName name of the data store
        /// @return sequence of name-value pairs, where the name and the value are both strings.
        /// </summary>
        [Description("Return attributes for a given data store.  Attributes are named string\nvalues.\n@param dataStoreName name of the data store\n@return sequence of name-value pairs, where the name and the value are both strings.")]
        StringPair[] getDataStoreAttributes (string dataStoreName);
        /// <summary>
        /// Return true or false on project access info validity.
        /// @param info ProjectAccessInfo object to be validated
        /// @return true or false
        /// </summary>
        [Description("Return true or false on project access info validity.\n@param info ProjectAccessInfo object to be validated\n@return true or false")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isProjectAccessInfoValid (ProjectAccess info);
        /// <summary>
        /// Gets the access information for the datastore
        /// @return Project access policy for the current datastore type
        /// </summary>
        [Description("Gets the access information for the datastore\n@return Project access policy for the current datastore type")]
        ProjectAccessPolicy getProjectAccessPolicy ();
        /// <summary>
        /// Define a new data store.
        /// The new data store is assumed to be of the type indicated by dataStoreType, which
        /// determines what attributes are required for the installation.
        /// Access to the new installation may not be immediately available and may require other
        /// steps.
        /// <p>Installations defined by this method are owned by the Administrator and are not private.
        /// The data store type definition can block access to this method.  If so, all calls to this
        /// method will result an galrinia_SystemException, with an appropriate 'reason' string.
        /// @param dataStoreName of the new data store. Must be unique over
        /// all data store for all data store types.
        /// @param attributes for the data store, which should include all attributes
        /// required to access the specific type of data store.</summary>
        [Description("Define a new data store.\nThe new data store is assumed to be of the type indicated by dataStoreType, which\ndetermines what attributes are required for the installation.\nAccess to the new installation may not be immediately available and may require other\nsteps.\n<p>Installations defined by this method are owned by the Administrator and are not private.\nThe data store type definition can block access to this method.  If so, all calls to this\nmethod will result an galrinia_SystemException, with an appropriate 'reason' string.\n@param dataStoreName of the new data store. Must be unique over\nall data store for all data store types.\n@param attributes for the data store, which should include all attributes\nrequired to access the specific type of data store.")]
        void defineDataStore (string dataStoreName, StringPair[] attributes);
        /// <summary>
        /// Same as defineDataStore but it will return the new datastore.
        /// </summary>
        [Description("Same as defineDataStore but it will return the new datastore.")]
        DataStore defineAndFindDataStore (string dataStoreName, StringPair[] attributes);
        /// <summary>
        /// Helper function for the previous implementation. As the result of the
        /// funtion the dataStore will point to a NULL object. Calling any method
        /// on dataStore will raise an exception.
        /// </summary>
        [Description("Helper function for the previous implementation. As the result of the\nfuntion the dataStore will point to a NULL object. Calling any method\non dataStore will raise an exception.")]
        void removeDataStore (DataStore dataStore, User owner);
        /// <summary>
        /// Remove a previously-defined data store.  After this, requests for the
        /// attributes for this data store will return an error. This removes the store definition
        /// and all usages of it in project sets.  Dynamic installations cannot be registered at the
        /// time of removal.
        /// <p>Only the owner and the IxteVio Administrator can remove a data store.
        /// @param dataStoreName is the name of the data store definition to remove. If
        /// not recognized, the request is quietly ignored.
        /// @param owner is the owner of the definition, for verification.</summary>
        [Description("Remove a previously-defined data store.  After this, requests for the\nattributes for this data store will return an error. This removes the store definition\nand all usages of it in project sets.  Dynamic installations cannot be registered at the\ntime of removal.\n<p>Only the owner and the IxteVio Administrator can remove a data store.\n@param dataStoreName is the name of the data store definition to remove. If\nnot recognized, the request is quietly ignored.\n@param owner is the owner of the definition, for verification.")]
        void removeDataStore (string dataStoreName, User owner);
        /// <summary>
        /// Get the names of the Data Store which have not been registered yet.
        /// This can be used by a server of Data Store objects to find out which
        /// installations require objects to access their project catalogs.
        /// @returns array of data store names which do not have
        /// DataStore objects registered.
        /// </summary>
        [Description("Get the names of the Data Store which have not been registered yet.\nThis can be used by a server of Data Store objects to find out which\ninstallations require objects to access their project catalogs.\n@returns array of data store names which do not have\nDataStore objects registered.")]
        string[] getUnregisteredDataStoreNames ();
        /// <summary>
        /// Register a DataStore object for a defined installation.  This is intended to be
        /// used only by DSI Servers.  The DataStore name must have been defined prior to
        /// this call.
        /// @param datastore the new DataStore object.
        /// @param owner the owner of the data store object. Only the owner or Administrator can deregister it.
        /// </summary>
        [Description("Register a DataStore object for a defined installation.  This is intended to be\nused only by DSI Servers.  The DataStore name must have been defined prior to\nthis call.\n@param datastore the new DataStore object.\n@param owner the owner of the data store object. Only the owner or Administrator can deregister it.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool registerDataStore (DataStore dataStore, User owner);
        /// <summary>
        /// Returns a sequence of data keys for all of the entity types
        /// that are supported by the data store type. The list is formatted to
        /// 'module_interface' format. Use the getEntityType() method for comparison.
        /// @return Sequence of entity object data keys (formatted to module_class).
        /// </summary>
        [Description("Returns a sequence of data keys for all of the entity types\nthat are supported by the data store type. The list is formatted to\n'module_interface' format. Use the getEntityType() method for comparison.\n@return Sequence of entity object data keys (formatted to module_class).")]
        string[] entityTypes ();
        /// <summary>
        /// Returns true if the DST supports operations on the entity
        /// type passed as the entityKey parameter. This test equivalent to
        /// searching for the data key in the sequence returned by the
        /// entityTypes() operation.
        /// @param entityKey the data key (module_interface) of the entity to be tested
        /// @return true is returned if the DST supports operations on
        /// entities of the specified type
        /// </summary>
        [Description("Returns true if the DST supports operations on the entity\ntype passed as the entityKey parameter. This test equivalent to\nsearching for the data key in the sequence returned by the\nentityTypes() operation.\n@param entityKey the data key (module_interface) of the entity to be tested\n@return true is returned if the DST supports operations on\nentities of the specified type")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool supportsEntityType (string entityType);
        /// <summary>
        /// Deregister a DataStore. This removes the object from the active queue, but
        /// does not undefine the installation.  ProjectSets referring to these installations will
        /// continue to work, though the data servers will have to be started manually.
        /// @param dataStore the DataStore to deregister.
        /// @param owner the DataStore object owner. Only the owner can deregister the object.
        /// </summary>
        [Description("Deregister a DataStore. This removes the object from the active queue, but\ndoes not undefine the installation.  ProjectSets referring to these installations will\ncontinue to work, though the data servers will have to be started manually.\n@param dataStore the DataStore to deregister.\n@param owner the DataStore object owner. Only the owner can deregister the object.")]
        void deregisterDataStore (DataStore dataStore, User owner);
        /// <summary>
        /// Retrieve a DataStore object given its name.
        /// @param dataStoreName the name of the data store.
        /// @returns the DataStore object.
        /// This method can be called on an empty object.
        /// </summary>
        [Description("Retrieve a DataStore object given its name.\n@param dataStoreName the name of the data store.\n@returns the DataStore object.\nThis method can be called on an empty object.")]
        DataStore getDataStore (string dataStoreName);
    }
    /// <summary>
    /// Provides methods pertaining to the DataStoreType class.
    /// </summary>
    [Description("Provides methods pertaining to the DataStoreType class.")]
    public interface IDataStoreTypeClass
    {
        /// <summary>
        /// A complete list of known data store types names.
        /// Data may not be available for all.
        /// This method can be called on an empty object.
        /// </summary>
        [Description("A complete list of known data store types names.\nData may not be available for all.\nThis method can be called on an empty object.")]
        string[] getDataStoreTypeNames ();
        /// <summary>
        /// A complete list of the DataStoreTypes.
        /// This method can be called on an empty object.
        /// </summary>
        [Description("A complete list of the DataStoreTypes.\nThis method can be called on an empty object.")]
        DataStoreType[] getDataStoreTypes ();
        /// <summary>
        /// Find a DataStoreType for a given data store type name.
        /// @param the type of data store type to find
        /// @return the data store type object.
        /// This method can be called on an empty object.
        /// </summary>
        [Description("Find a DataStoreType for a given data store type name.\n@param the type of data store type to find\n@return the data store type object.\nThis method can be called on an empty object.")]
        DataStoreType find (string dataStoreTypeName);
        /// <summary>
        /// Find the DataStoreType for the given data store instance name.
        /// @param the name of the data store to find
        /// @return the data store type.
        /// This method can be called on an empty object.
        /// </summary>
        [Description("Find the DataStoreType for the given data store instance name.\n@param the name of the data store to find\n@return the data store type.\nThis method can be called on an empty object.")]
        DataStoreType findForDataStoreName (string dataStoreName);
        /// <summary>
        /// Get a list of the DataStoreTypes which currently have data store instance.
        /// This list can change as objects are defined.
        /// This method can be called on an empty object.
        /// </summary>
        [Description("Get a list of the DataStoreTypes which currently have data store instance.\nThis list can change as objects are defined.\nThis method can be called on an empty object.")]
        DataStoreType[] getDataStoreTypesWithDataStores ();
        /// <summary>
        /// For the given user, return all the DataStoreTypes which have projects accessible to
        /// the user.
        /// This method can be called on an empty object.
        /// </summary>
        [Description("For the given user, return all the DataStoreTypes which have projects accessible to\nthe user.\nThis method can be called on an empty object.")]
        DataStoreType[] getDataStoreTypesWithProjects (User user);
        /// <summary>
        /// For the given entity type, return all the DataStoreDescriptors that support operation on
        /// entities with the specified type.
        /// The input parameter must have the module::interface (for example EpiWell_Well). Use the
        /// getEntityType() method to get the properly formatted type string.
        /// @param entityType the formatted type string of the entity to be tested.
        /// This method can be called on an empty object.
        /// </summary>
        [Description("For the given entity type, return all the DataStoreDescriptors that support operation on\nentities with the specified type.\nThe input parameter must have the module::interface (for example EpiWell_Well). Use the\ngetEntityType() method to get the properly formatted type string.\n@param entityType the formatted type string of the entity to be tested.\nThis method can be called on an empty object.")]
        DataStoreType[] getDataStoreTypesWithEntitySupport (string entityType);
    }
    /// <summary>
    /// Represents a specific instant in time.
    /// </summary>
    [Description("Represents a specific instant in time.")]
    public interface IDate
    {
        /// <summary>
        /// Returns the Date object in IxteVio format (e.g. '2002-05-19 10:41:00 CST').
        /// </summary>
        [Description("Returns the Date object in IxteVio format (e.g. '2002-05-19 10:41:00 CST').")]
        string ToString ();
        /// <summary>
        /// Returns true if the Date object represents a null date (i.e. '0000-00-00 00:00:00').
        /// </summary>
        [Description("Returns true if the Date object represents a null date (i.e. '0000-00-00 00:00:00').")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isNullDate ();
        /// <summary>
        /// Returns this Date object's year part which is represented by an integer - 1900.
        /// </summary>
        [Description("Returns this Date object's year part which is represented by an integer - 1900.")]
        int getYear ();
        /// <summary>
        /// Returns this Date object's month part which is represented by an integer with range 0 - 11. 0 is January, 11 is December.
        /// </summary>
        [Description("Returns this Date object's month part which is represented by an integer with range 0 - 11. 0 is January, 11 is December.")]
        int getMonth ();
        /// <summary>
        /// Returns this Date object's day part which is represented by an integer with range 1 -31.
        /// </summary>
        [Description("Returns this Date object's day part which is represented by an integer with range 1 -31.")]
        int getDay ();
        /// <summary>
        /// Returns this Date object's hour part which is represented by an integer with range 0 -23.
        /// The hour from midnight to 1 am is hour 0, and the hour from noon to 1 pm is 12
        /// </summary>
        [Description("Returns this Date object's hour part which is represented by an integer with range 0 -23.\nThe hour from midnight to 1 am is hour 0, and the hour from noon to 1 pm is 12")]
        int getHour ();
        /// <summary>
        /// Returns this Date object's minute part which is represented by an integer with range 0 - 59.
        /// </summary>
        [Description("Returns this Date object's minute part which is represented by an integer with range 0 - 59.")]
        int getMinute ();
        /// <summary>
        /// Returns this Date object's second part which is represented by an integer with range 0 - 59.
        /// </summary>
        [Description("Returns this Date object's second part which is represented by an integer with range 0 - 59.")]
        int getSecond ();
        /// <summary>
        /// Returns this Date object's timezone part which is represented by a string - CST.
        /// </summary>
        [Description("Returns this Date object's timezone part which is represented by a string - CST.")]
        string getTimeZone ();
    }
    /// <summary>
    /// Provides methods pertaining to the Date class.
    /// </summary>
    [Description("Provides methods pertaining to the Date class.")]
    public interface IDateClass
    {
        /// <summary>
        /// Constructs a Date object representing the current date/time in local time zone.
        /// </summary>
        [Description("Constructs a Date object representing the current date/time in local time zone.")]
        Date getCurrentDate ();
        /// <summary>
        /// Constructs a Date object from provided date string in proper IxteVio format (e.g. '2002-05-19 10:41:00 CST').
        /// It will return a null date object (isNullDate() returns true) in case an empty string is supplied as an input string.
        ///    @param str a proper IxteVio date string to be used to construct the Date object.
        /// </summary>
        [Description("Constructs a Date object from provided date string in proper IxteVio format (e.g. '2002-05-19 10:41:00 CST').\nIt will return a null date object (isNullDate() returns true) in case an empty string is supplied as an input string.\n   @param str a proper IxteVio date string to be used to construct the Date object.")]
        Date fromString (string str);
    }
    /// <summary>
    /// Double-valued one-dimensional array, extending IDataArray1d. The index parameters are uint,
    /// so a negative index cannot reach the array through this interface, and a caller holding an
    /// int must convert it first.
    /// </summary>
    public interface IDoubleDataArray1d : IDataArray1d
    {
        /// <summary>
        /// Reads the element at zero-based position i1. Nothing in this declaration says what
        /// happens when i1 is past the end, so a caller should not rely on any particular outcome
        /// there.
        /// </summary>
        double get (uint i1);
        /// <summary>
        /// Reads by index like get, but as a separate member, so callers can choose between the two
        /// read paths. The signature gives no bounds rule, so none should be assumed beyond what
        /// the implementing type documents.
        /// </summary>
        double getSafe (uint i1);
        /// <summary>
        /// Writes value at position i1. It returns nothing, so a caller cannot learn from the call
        /// itself whether the write was accepted.
        /// </summary>
        void set (uint i1, double value);
        /// <summary>
        /// Writes by index like set, as a separate member with the same parameter shape. Keep the
        /// parameter order (index first, then value) identical across all variants so callers can
        /// switch between them.
        /// </summary>
        void setSafe (uint i1, double value);
        /// <summary>
        /// Assigns one value to every element. An array with no elements is left unchanged, since
        /// there is nothing to assign.
        /// </summary>
        void setAll (double value);
    }
    /// <summary>
    /// Provides methods pertaining to the DoubleDataArray1d class.
    /// </summary>
    [Description("Provides methods pertaining to the DoubleDataArray1d class.")]
    public interface IDoubleDataArray1dClass
    {
        /// <summary>
        /// Returns the double-typed view of a general one-dimensional array so that the typed get
        /// and set members become available. The argument is the base DataArray1d type, so any
        /// one-dimensional array can be passed here.
        /// </summary>
        DoubleDataArray1d narrow (DataArray1d aDataArray1d);
    }
    /// <summary>
    /// Double-valued two-dimensional array, extending IDataArray2d. Both indices are uint, so
    /// negative positions are ruled out by the type.
    /// </summary>
    public interface IDoubleDataArray2d : IDataArray2d
    {
        /// <summary>
        /// Reads the element at (i1, i2). The first index always comes first in every member here,
        /// so swapping the two arguments silently reads a different cell rather than failing at
        /// compile time.
        /// </summary>
        double get (uint i1, uint i2);
        /// <summary>
        /// Reads by the index pair like get, as a distinct member with the same argument order.
        /// </summary>
        double getSafe (uint i1, uint i2);
        /// <summary>
        /// Writes value at (i1, i2). The value is always the last argument, after both indices.
        /// </summary>
        void set (uint i1, uint i2, double value);
        /// <summary>
        /// Writes by the index pair like set, with the same argument order: i1, i2, then value.
        /// </summary>
        void setSafe (uint i1, uint i2, double value);
        /// <summary>
        /// Sets every cell of the two-dimensional array to value. For example, a 3 by 4 array
        /// receives 12 assignments.
        /// </summary>
        void setAll (double value);
    }
    /// <summary>
    /// Provides methods pertaining to the DoubleDataArray2d class.
    /// </summary>
    [Description("Provides methods pertaining to the DoubleDataArray2d class.")]
    public interface IDoubleDataArray2dClass
    {
        /// <summary>
        /// Returns the double-typed view of a general two-dimensional array. The input is typed as
        /// DataArray2d, so the dimension count is fixed by the type while the element type is what
        /// this call asserts.
        /// </summary>
        DoubleDataArray2d narrow (DataArray2d value);
    }
    /// <summary>
    /// Double-valued three-dimensional array, extending IDataArray3d. All three indices are uint.
    /// </summary>
    public interface IDoubleDataArray3d : IDataArray3d
    {
        /// <summary>
        /// Reads the element at (i1, i2, i3), always in that order.
        /// </summary>
        double get (uint i1, uint i2, uint i3);
        /// <summary>
        /// Reads by the three indices like get, as a distinct member with the same argument order.
        /// </summary>
        double getSafe (uint i1, uint i2, uint i3);
        /// <summary>
        /// Writes value at (i1, i2, i3). The value follows all three indices.
        /// </summary>
        void set (uint i1, uint i2, uint i3, double value);
        /// <summary>
        /// Writes by the three indices like set, with the same argument order.
        /// </summary>
        void setSafe (uint i1, uint i2, uint i3, double value);
        /// <summary>
        /// Sets every element to value. For example, a 2 by 3 by 4 array receives 24 assignments.
        /// </summary>
        void setAll (double value);
    }
    /// <summary>
    /// Provides methods pertaining to the DoubleDataArray3d class.
    /// </summary>
    [Description("Provides methods pertaining to the DoubleDataArray3d class.")]
    public interface IDoubleDataArray3dClass
    {
        /// <summary>
        /// Returns the double-typed view of a general three-dimensional array, taking the base
        /// DataArray3d type.
        /// </summary>
        DoubleDataArray3d narrow (DataArray3d value);
    }
    /// <summary>
    /// A list of values of type double in a specific unit.
    /// @property values The double values.
    /// @property unit The unit of the values.
    /// </summary>
    [Description("A list of values of type double in a specific unit.\n@property values The double values.\n@property unit The unit of the values.")]
    public interface IDoubleQuantities
    {
        /// <summary>
        /// The value array of the double quantities.
        /// </summary>
        [Description("The value array of the double quantities.")]
        double[] values { get; set; }
        /// <summary>
        /// The unit of the double quantities.
        /// </summary>
        [Description("The unit of the double quantities.")]
        Unit unit { get; set; }
    }
    /// <summary>
    /// A value of type double in a specific unit.
    /// @property value The double value.
    /// @property unit The unit of the value.
    /// </summary>
    [Description("A value of type double in a specific unit.\n@property value The double value.\n@property unit The unit of the value.")]
    public interface IDoubleQuantity
    {
        /// <summary>
        /// The value of the double quantity.
        /// </summary>
        [Description("The value of the double quantity.")]
        double value { get; set; }
        /// <summary>
        /// The unit of the double quantity.
        /// </summary>
        [Description("The unit of the double quantity.")]
        Unit unit { get; set; }
        /// <summary>
        /// Returns a string representation for the double quantity.
        /// </summary>
        [Description("Returns a string representation for the double quantity.")]
        string ToString ();
    }
    /// <summary>
    /// Provides methods to access data in an IxteVio drag drop event.
    /// </summary>
    [Description("Provides methods to access data in an IxteVio drag drop event.")]
    public interface IDragDropEvent
    {
        /// <summary>
        /// Returns the IxteVio event contained in this drag drop event.
        ///    @returns the IxteVio event.
        /// </summary>
        [Description("Returns the IxteVio event contained in this drag drop event.\n   @returns the IxteVio event.")]
        Event getIxteVioEvent ();
        /// <summary>
        /// Returns the IxteVio event type contained in this drag drop event.
        ///    @returns the IxteVio event.
        /// </summary>
        [Description("Returns the IxteVio event type contained in this drag drop event.\n   @returns the IxteVio event.")]
        string getIxteVioEventType ();
        /// <summary>
        /// Returns the IxteVio data selection event contained in this drag drop event.
        ///    @returns the IxteVio event.
        /// </summary>
        [Description("Returns the IxteVio data selection event contained in this drag drop event.\n   @returns the IxteVio event.")]
        DataSelectionEvent getDataSelectionEvent ();
    }
    /// <summary>
    /// An EarthModel is a named collection of geologic features representationsand associated properties that represent an internally consistent opinion of the sub-surface. An EarthModel's primary domain (either Time or Depth) represents the domain in which the bulk of interpretation was done. An Earth Model may, however contain feature representations from both the time and depth domains. A seismic interpretation project that picked faults and horizons on time migrated seismic data would be an example of an Earth Model with a primary domain of time (even though one may also have depth converted faults and horizons in the same project).
    /// </summary>
    [Description("An EarthModel is a named collection of geologic features representationsand associated properties that represent an internally consistent opinion of the sub-surface. An EarthModel's primary domain (either Time or Depth) represents the domain in which the bulk of interpretation was done. An Earth Model may, however contain feature representations from both the time and depth domains. A seismic interpretation project that picked faults and horizons on time migrated seismic data would be an example of an Earth Model with a primary domain of time (even though one may also have depth converted faults and horizons in the same project).")]
    public interface IEarthModel : IEntity
    {
        /// <summary>
        /// Returns true if the remote object has not been initialized.
        /// @returns true if the remote object has not been initialized.
        /// </summary>
        [Description("Returns true if the remote object has not been initialized.\n@returns true if the remote object has not been initialized.")]
        [return: MarshalAs(UnmanagedType.U1)]
        new bool isNil ();
        /// <summary>
        /// Return the name of the earth model.
        /// @return earth model name
        /// </summary>
        [Description("Return the name of the earth model.\n@return earth model name")]
        string getName ();
        /// <summary>
        /// Return the Project associated to this earth model object.
        /// @return the earth model's project
        /// </summary>
        [Description("Return the Project associated to this earth model object.\n@return the earth model's project")]
        Project getProject ();
        /// <summary>
        /// Return the description of the earth model.
        /// @return earth model description
        /// </summary>
        [Description("Return the description of the earth model.\n@return earth model description")]
        string getDescription ();
        /// <summary>
        /// Return the primary domain of this earth model.  All representationsscoped to this earth model will have the same primary domain.
        ///  @return earth model domain
        /// </summary>
        [Description("Return the primary domain of this earth model.  All representationsscoped to this earth model will have the same primary domain.\n @return earth model domain")]
        InterpretationDomain getPrimaryDomain ();
        /// <summary>
        /// Return the features of the specified kind that have representations thatbelong to this earth model.
        ///  @param featureKind the FEATURE_KIND constant string defined by the different derived Feature interfaces.
        ///  @return array of Feature objects
        ///  @throws Exception if invalid arguments
        /// </summary>
        [Description("Return the features of the specified kind that have representations thatbelong to this earth model.\n @param featureKind the FEATURE_KIND constant string defined by the different derived Feature interfaces.\n @return array of Feature objects\n @throws Exception if invalid arguments")]
        Feature[] getFeatures (string featurekind);
        /// <summary>
        /// Return all feature shapes of the specified feature kind that belong tothis earth model.
        ///  @param featureKind this is the constant string FEATURE_KIND defined in the derived Feature interfaces to identify the feature.
        ///  @return array of FeatureRepresentation objects
        ///  @throws Exception if invalid arguments
        /// </summary>
        [Description("Return all feature shapes of the specified feature kind that belong tothis earth model.\n @param featureKind this is the constant string FEATURE_KIND defined in the derived Feature interfaces to identify the feature.\n @return array of FeatureRepresentation objects\n @throws Exception if invalid arguments")]
        FeatureRepresentation[] getFeatureRepresentations (string featureKind);
        /// <summary>
        /// Return all the feature representations for the specified feature that belongto this earth model.
        ///  @param feature identifies the feature to use when retrieving the representations
        ///  @return array of FeatureRepresentation objects
        ///  @throws Exception if invalid arguments
        /// </summary>
        [Description("Return all the feature representations for the specified feature that belongto this earth model.\n @param feature identifies the feature to use when retrieving the representations\n @return array of FeatureRepresentation objects\n @throws Exception if invalid arguments")]
        FeatureRepresentation[] getRepresentationsByFeature (Feature feature);
        /// <summary>
        /// Return all feature representations.
        /// @return array of FeatureRepresentation objects
        /// </summary>
        [Description("Return all feature representations.\n@return array of FeatureRepresentation objects")]
        FeatureRepresentation[] getAllRepresentations ();
        /// <summary>
        /// Return all the feature representations for the specified feature kind thathave the specified origin.
        ///  @return array of FeatureRepresentation objects
        ///  @throws Exception if invalid arguments
        /// </summary>
        [Description("Return all the feature representations for the specified feature kind thathave the specified origin.\n @return array of FeatureRepresentation objects\n @throws Exception if invalid arguments")]
        FeatureRepresentation[] getRepresentationsByOrigin (string featureKind, StringPair[] origin);
    }
    /// <summary>
    /// Type-level members for EarthModel: the repository id, the entity type string used when
    /// querying, a lookup by project, and narrowing from Entity. narrowEntity and narrowEntityArray
    /// each take only the entity or array as their argument, so no flag can be passed to choose how
    /// a non-EarthModel input is handled.
    /// </summary>
    public interface IEarthModelClass
    {
        /// <summary>
        /// Return the EarthModel's repository id.
        /// </summary>
        [Description("Return the EarthModel's repository id.")]
        string getRepositoryId ();
        /// <summary>
        /// Return the EarthModel's type id (to be used when querying for entity objects)
        /// </summary>
        [Description("Return the EarthModel's type id (to be used when querying for entity objects)")]
        string getEntityType ();
        /// <summary>
        /// Return a list of all the galrinia_EarthModel objects associated with the givenosp_Project object. An empty array (size = 0)  will be returned if there are none associated with the given galrinia_Project.
        ///  @param project the provided project.
        ///  @return array of EarthModel objects
        /// </summary>
        [Description("Return a list of all the galrinia_EarthModel objects associated with the givenosp_Project object. An empty array (size = 0)  will be returned if there are none associated with the given galrinia_Project.\n @param project the provided project.\n @return array of EarthModel objects")]
        EarthModel[] getEarthModelsInProject (Project aProject);
        /// <summary>
        /// Narrow an galrinia_Entity object to an galrinia_EarthModel object.
        /// @param entity the entity to be narrowed to an galrinia_EarthModel object.
        ///  @param onlyAllowEarthModel a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_EarthModel object. For example: onlyAllowEarthModel = true ==&gt; An exception will be thrown if the entity can't be narrowed to an galrinia_EarthModel object. onlyAllowEarthModel = false ==&gt; An exception will not be thrown if the entity can't be narrowed to an galrinia_EarthModel object. A non-initialized galrinia_EarthModel object (i.e. isNil() = true) will be received.
        /// </summary>
        [Description("Narrow an galrinia_Entity object to an galrinia_EarthModel object.\n@param entity the entity to be narrowed to an galrinia_EarthModel object.\n @param onlyAllowEarthModel a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_EarthModel object. For example: onlyAllowEarthModel = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_EarthModel object. onlyAllowEarthModel = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_EarthModel object. A non-initialized galrinia_EarthModel object (i.e. isNil() = true) will be received.")]
        EarthModel narrowEntity (Entity entity);
        /// <summary>
        /// Narrow an galrinia_EntityArray object to an galrinia_EarthModelArray object.
        /// @param entityArray the entity array to be narrowed to an galrinia_EarthModelArray object.
        ///  @param onlyAllowEarthModels a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_EarthModel exist in the galrinia_EntityArray to be narrowed. For example: onlyAllowEarthModels = true ==&gt; An exception will be thrown if there are entity types other than galrinia_EarthModel in the input galrinia_EntityArray. The size of the galrinia_EarthModelArray will be the same as the input array if the narrow call succeded. onlyAllowEarthModels = false ==&gt; An exception will not be thrown if there are entity types other than galrinia_EarthModel in the input galrinia_EntityArray. The size of the galrinia_EarthModelArray will be less or equal than the input array.
        /// </summary>
        [Description("Narrow an galrinia_EntityArray object to an galrinia_EarthModelArray object.\n@param entityArray the entity array to be narrowed to an galrinia_EarthModelArray object.\n @param onlyAllowEarthModels a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_EarthModel exist in the galrinia_EntityArray to be narrowed. For example: onlyAllowEarthModels = true ==> An exception will be thrown if there are entity types other than galrinia_EarthModel in the input galrinia_EntityArray. The size of the galrinia_EarthModelArray will be the same as the input array if the narrow call succeded. onlyAllowEarthModels = false ==> An exception will not be thrown if there are entity types other than galrinia_EarthModel in the input galrinia_EntityArray. The size of the galrinia_EarthModelArray will be less or equal than the input array.")]
        EarthModel[] narrowEntityArray (Entity[] entities);
    }
    /// <summary>
    /// The Entity interface provides base capabilities for interfaces intended to represent entities in the E&amp;P domain.
    /// All entities provide access to their attributes through the property service. All entities also provide notification of state changes via the event producer interface. Finally, all entities are capable of representing data that is managed in a data store.
    /// </summary>
    [Description("The Entity interface provides base capabilities for interfaces intended to represent entities in the E&P domain.\nAll entities provide access to their attributes through the property service. All entities also provide notification of state changes via the event producer interface. Finally, all entities are capable of representing data that is managed in a data store.")]
    public interface IEntity
    {
        /// <summary>
        /// Returns true if the remote object has not been initialized.
        /// </summary>
        [Description("Returns true if the remote object has not been initialized.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isNil ();
        /// <summary>
        /// Returns the session the entity belongs to.
        /// </summary>
        [Description("Returns the session the entity belongs to.")]
        Session getSession ();
        /// <summary>
        /// Returns the UUID of the entity.
        /// </summary>
        [Description("Returns the UUID of the entity.")]
        string getId ();
        /// <summary>
        /// Returns the data key of the entity in stringified format.
        /// </summary>
        [Description("Returns the data key of the entity in stringified format.")]
        string getDataKey ();
        /// <summary>
        /// Returns the store name of the entity.
        /// </summary>
        [Description("Returns the store name of the entity.")]
        string getStoreName ();
        /// <summary>
        /// Returns the store type of the entity.
        /// </summary>
        [Description("Returns the store type of the entity.")]
        string getStoreType ();
        /// <summary>
        /// Return this Entity's store installation name.
        /// </summary>
        [Description("Return this Entity's store installation name.")]
        string getStoreInstallationName ();
        /// <summary>
        /// Returns false if this entity is defined to be stored in a data store.
        /// </summary>
        [Description("Returns false if this entity is defined to be stored in a data store.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isStoreless ();
        /// <summary>
        /// Returns true if this entity is defined to be read only.
        /// </summary>
        [Description("Returns true if this entity is defined to be read only.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isReadOnly ();
        /// <summary>
        /// Returns true if this entity needs to write data to the data store.
        /// </summary>
        [Description("Returns true if this entity needs to write data to the data store.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isWriteNeeded ();
        /// <summary>
        /// Stores persistent data in the data store.
        /// </summary>
        [Description("Stores persistent data in the data store.")]
        void writeChanges ();
        /// <summary>
        /// Discards cached data.
        /// </summary>
        [Description("Discards cached data.")]
        void discardCachedData ();
        /// <summary>
        /// Removes the entity from the data store.
        /// </summary>
        [Description("Removes the entity from the data store.")]
        void removeFromStore ();
        /// <summary>
        /// Returns the write policy for the entity.
        /// </summary>
        [Description("Returns the write policy for the entity.")]
        WritePolicy getWritePolicy ();
        /// <summary>
        /// Updates the policy for when to write the entity to the data store.
        /// </summary>
        [Description("Updates the policy for when to write the entity to the data store.")]
        void setWritePolicy (WritePolicy policy);
        /// <summary>
        /// Returns the last modified date of the entity.
        /// </summary>
        [Description("Returns the last modified date of the entity.")]
        Date getLastModifiedDate ();
    }
    /// <summary>
    /// Provides methods pertaining to the Entity class.
    /// </summary>
    [Description("Provides methods pertaining to the Entity class.")]
    public interface IEntityClass
    {
        /// <summary>
        /// Returns the Entity's repository id.
        /// </summary>
        [Description("Returns the Entity's repository id.")]
        string getRepositoryId ();
        /// <summary>
        /// Returns the Entity type (to be used when querying for entity objects).
        /// </summary>
        [Description("Returns the Entity type (to be used when querying for entity objects).")]
        string getEntityType ();
        /// <summary>
        /// Constructs an Entity object from a stringified data key. This Entity object can then easily be narrowed to a more concrete object by using the narrow methods on derived entity classes.
        ///  @param dataKey a string represenatation of an IxteVio entity.
        ///  @param session the session that owns the entity.
        /// </summary>
        [Description("Constructs an Entity object from a stringified data key. This Entity object can then easily be narrowed to a more concrete object by using the narrow methods on derived entity classes.\n @param dataKey a string represenatation of an IxteVio entity.\n @param session the session that owns the entity.")]
        Entity fromDataKey (string dataKey, Session session);
        /// <summary>
        /// Constructs an array of Entity objects from an array of stringified data keys.
        ///  @param dataKeys array of stringified DataKeys.
        ///  @param session the session that owns the entities.
        ///  @param keyExceptions list of datakeys that couldn't be converted to entity objects and and short explanations.
        /// </summary>
        [Description("Constructs an array of Entity objects from an array of stringified data keys.\n @param dataKeys array of stringified DataKeys.\n @param session the session that owns the entities.\n @param keyExceptions list of datakeys that couldn't be converted to entity objects and and short explanations.")]
        Entity[] fromDataKeys (string[] dataKeys, Session session, KeyException[] keyExceptions);
    }
    /// <summary>
    /// Implements the querying for entities part of the Query service.
    /// </summary>
    [Description("Implements the querying for entities part of the Query service.")]
    public interface IEntityQuery : IQuery
    {
        /// <summary>
        /// Sets the where (excluding the actual 'WHERE' word) clause of the query string.
        /// A call to setWhereClause implictly sets the isResultAvailable flag to false.
        ///  @param whereClause the where part of the query string (an empty string is used per default).
        /// </summary>
        [Description("Sets the where (excluding the actual 'WHERE' word) clause of the query string.\nA call to setWhereClause implictly sets the isResultAvailable flag to false.\n @param whereClause the where part of the query string (an empty string is used per default).")]
        void setWhereClause (string whereClause);
        /// <summary>
        /// Sets the type of entity to be queried. All the derived entity classes have static methods returning the entity type to be used when querying entities of their type.
        /// A call to this method implictly sets the isResultAvailable flag to false and resets the where clause if the provided entityType is different than the previous one.
        ///  @param entityType the type of entity to be queried.
        /// </summary>
        [Description("Sets the type of entity to be queried. All the derived entity classes have static methods returning the entity type to be used when querying entities of their type.\nA call to this method implictly sets the isResultAvailable flag to false and resets the where clause if the provided entityType is different than the previous one.\n @param entityType the type of entity to be queried.")]
        void setEntityType (string entityType);
        /// <summary>
        /// Returns the entity type to be queried for.
        /// </summary>
        [Description("Returns the entity type to be queried for.")]
        string getEntityType ();
        /// <summary>
        /// Returns the count query flag. True means that a call to execute will issue a count query and getEntityResult will throw an exception if called.
        /// </summary>
        [Description("Returns the count query flag. True means that a call to execute will issue a count query and getEntityResult will throw an exception if called.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isCountQueryFlag ();
        /// <summary>
        /// Sets the count query flag. True means that a call to execute will issue a count query and getEntityResult will throw an exception if called.
        /// A call to setCountQueryFlag implicitly sets the isResultAvailable flag to false.
        ///  @param issueCountQuery the new count query flag (default is false).
        /// </summary>
        [Description("Sets the count query flag. True means that a call to execute will issue a count query and getEntityResult will throw an exception if called.\nA call to setCountQueryFlag implicitly sets the isResultAvailable flag to false.\n @param issueCountQuery the new count query flag (default is false).")]
        void setCountQueryFlag ([MarshalAs(UnmanagedType.U1)] bool issueCountQuery);
        /// <summary>
        /// Returns result of the query as a list Entity objects.
        /// This list can be narrowed to a list of actual entity objects.
        ///  @throws Exception if the isCountQueryFlag was set to true or if no result is available.
        /// </summary>
        [Description("Returns result of the query as a list Entity objects.\nThis list can be narrowed to a list of actual entity objects.\n @throws Exception if the isCountQueryFlag was set to true or if no result is available.")]
        Entity[] getEntityResult ();
        /// <summary>
        /// Returns the session object. It is needed when issuing for entities.
        /// </summary>
        [Description("Returns the session object. It is needed when issuing for entities.")]
        new Session getSession ();
        /// <summary>
        /// Sets the session needed when issuing for entities.
        /// It will replace an already existing session object.
        ///  @param session the new session object.
        /// </summary>
        [Description("Sets the session needed when issuing for entities.\nIt will replace an already existing session object.\n @param session the new session object.")]
        new void setSession (Session aSession);
    }
    /// <summary>
    /// Provides methods to access data in a entity selection event.
    /// </summary>
    [Description("Provides methods to access data in a entity selection event.")]
    public interface IEntitySelectionEvent : IEvent
    {
        /// <summary>
        /// Returns the entities in this Entity Selection Event.
        /// </summary>
        [Description("Returns the entities in this Entity Selection Event.")]
        Entity[] getEntityArray ();
        /// <summary>
        /// Returns the size of the entity array in this Entity Selection Event.
        /// </summary>
        [Description("Returns the size of the entity array in this Entity Selection Event.")]
        int getEntityArraySize ();
        /// <summary>
        /// Sets the entities in this Entity Selection Event.
        /// </summary>
        [Description("Sets the entities in this Entity Selection Event.")]
        void setEntityArray (Entity[] entities);
        /// <summary>
        /// Sets the sender name in this Entity Selection Event.
        /// </summary>
        [Description("Sets the sender name in this Entity Selection Event.")]
        new void setSenderName (string senderName);
    }
    /// <summary>
    /// Listener for EntitySelection events.
    /// </summary>
    [Description("Listener for EntitySelection events.")]
    public interface IEntitySelectionEventListener
    {
        /// <summary>
        /// Registers the entity selection Event listener.
        ///  @param session The session to be used when listening to EntitySelection Events.
        /// </summary>
        [Description("Registers the entity selection Event listener.\n @param session The session to be used when listening to EntitySelection Events.")]
        void registerListener (Session session);
        /// <summary>
        /// Unregisters the entity selection Event listener.
        /// </summary>
        [Description("Unregisters the entity selection Event listener.")]
        void unregisterListener ();
        /// <summary>
        /// Fires a entity selection Event.
        ///  @param EntitySelectionEvent The entity selection Event.
        /// </summary>
        [Description("Fires a entity selection Event.\n @param EntitySelectionEvent The entity selection Event.")]
        void fireEntitySelectionEvent (EntitySelectionEvent EntitySelectionEvent);
    }
    /// <summary>
    /// Provides callback method for EntitySelection events.
    /// </summary>
    [Description("Provides callback method for EntitySelection events.")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEntitySelectionEvents
    {
        /// <summary>
        /// Called when a EntitySelection event is received.
        /// </summary>
        [Description("Called when a EntitySelection event is received.")]
        void OnReceivedEntitySelectionEvent (EntitySelectionEvent EntitySelectionEvent);
    }
    /// <summary>
    /// Interface to be implemented by all IxteVio event classes.
    /// </summary>
    [Description("Interface to be implemented by all IxteVio event classes.")]
    public interface IEvent
    {
        /// <summary>
        /// Returns this Event object's Event Id  - a unique event identification (it's automatically generated).
        /// </summary>
        [Description("Returns this Event object's Event Id  - a unique event identification (it's automatically generated).")]
        string getEventId ();
        /// <summary>
        /// Returns this Event object's Event Type - identifies the type of events
        /// (e.g. cursor location, point of interest, object selection, etc)
        /// </summary>
        [Description("Returns this Event object's Event Type - identifies the type of events\n(e.g. cursor location, point of interest, object selection, etc)")]
        string getEventType ();
        /// <summary>
        /// Returns this Event object's timestamp - a timestamp of the event. It may be empty (not been set).
        /// </summary>
        [Description("Returns this Event object's timestamp - a timestamp of the event. It may be empty (not been set).")]
        string getTimestamp ();
        /// <summary>
        /// Returns this Event object's sender name. Applications may use this to identify its application when sending events. It may be empty (not being set).
        /// </summary>
        [Description("Returns this Event object's sender name. Applications may use this to identify its application when sending events. It may be empty (not being set).")]
        string getSenderName ();
        /// <summary>
        /// Sets this Event object's sender name. Applications may use this to identify its application when sending events..
        /// </summary>
        [Description("Sets this Event object's sender name. Applications may use this to identify its application when sending events..")]
        void setSenderName (string senderName);
        /// <summary>
        /// Returns this Event object's sender id. It may be empty (not being set).
        /// </summary>
        [Description("Returns this Event object's sender id. It may be empty (not being set).")]
        string getSenderId ();
        /// <summary>
        /// Returns this Event object's numeric user ID of the process which generated the event. It may be zero (not being set).
        /// </summary>
        [Description("Returns this Event object's numeric user ID of the process which generated the event. It may be zero (not being set).")]
        int getUserID ();
        /// <summary>
        /// Returns this Event object's user name of the process which generated the event. It may be empty (not being set).
        /// </summary>
        [Description("Returns this Event object's user name of the process which generated the event. It may be empty (not being set).")]
        string getUserName ();
        /// <summary>
        /// Returns this Event object's host name from which the event originated.
        /// It may be empty (not being set).
        /// </summary>
        [Description("Returns this Event object's host name from which the event originated.\nIt may be empty (not being set).")]
        string getHostName ();
        /// <summary>
        /// Returns this Event object's host type from which the event originated.
        /// It may be empty (not being set).
        /// </summary>
        [Description("Returns this Event object's host type from which the event originated.\nIt may be empty (not being set).")]
        string getHostType ();
        /// <summary>
        /// Sends the event using the specified event channel.
        /// This send method will filter out NULL values and will break up the event
        /// to multiple pieces before sending it. Using this sending method is recommended
        /// for large grids.
        /// </summary>
        [Description("Sends the event using the specified event channel.\nThis send method will filter out NULL values and will break up the event\nto multiple pieces before sending it. Using this sending method is recommended\nfor large grids.")]
        void send (EventChannel channel);
    }
    /// <summary>
    /// Represents a channel for sending and receiving events.
    /// </summary>
    [Description("Represents a channel for sending and receiving events.")]
    public interface IEventChannel
    {
        /// <summary>
        /// Send an Event object on this EventChannel.
        ///    @param event the event to be sent.
        /// </summary>
        [Description("Send an Event object on this EventChannel.\n   @param event the event to be sent.")]
        void send (Event @event);
    }
    /// <summary>
    /// Common event related methods.
    /// </summary>
    [Description("Common event related methods.")]
    public interface IEventClass
    {
        /// <summary>
        /// Applications may set this as a default to be used when sending events.
        /// It can be used to identify the class of application.
        /// </summary>
        [Description("Applications may set this as a default to be used when sending events.\nIt can be used to identify the class of application.")]
        string defaultSenderName { get; set; }
        /// <summary>
        /// Return the unique process identifier from current process.
        /// </summary>
        [Description("Return the unique process identifier from current process.")]
        string thisSenderId { get; }
        /// <summary>
        /// Return an (in process) unique event id to be used when sending events.
        /// </summary>
        [Description("Return an (in process) unique event id to be used when sending events.")]
        string uniqueEventId { get; }
    }
    /// <summary>
    /// Handler to be used by single/multi-threaded applications to listen to IxteVio Events.
    /// Applications should not instantiate more than one EventHandler object per process.
    /// </summary>
    [Description("Handler to be used by single/multi-threaded applications to listen to IxteVio Events.\nApplications should not instantiate more than one EventHandler object per process.")]
    public interface IEventHandler
    {
        /// <summary>
        /// Starts receiving events.
        /// </summary>
        [Description("Starts receiving events.")]
        void start ();
    }
}
