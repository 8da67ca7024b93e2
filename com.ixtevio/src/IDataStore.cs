namespace com.ixtevio
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices; 

    /// <summary>
    /// <para>A Data Store provides methods to retrieve the names of all the projects it
    /// contains.
    /// Data Stores are registered with a Data Store Type, and are used internally
    /// by the Data Store Type to implement its methods. They may also be used to
    /// maintain project catalogs for some data store types.</para>
    /// </summary>   
    [Description("A Data Store provides methods to retrieve the names of all the projects it\n" +
        "contains.\nData Stores are registered with a Data Store Type, and are used internally\n" +
        "by the Data Store Type to implement its methods. They may also be used to\n" +
        "maintain project catalogs for some data store types.")]
    public interface IDataStore  
    {
        /// <summary>
        ///  Returns true if the remote object has not been initialized.
        /// </summary>
        [Description("Returns true if the remote object has not been initialized.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isNil();

        /// <summary>
        /// <para>The name of this DataStore.  Must be unique when</para>
        /// <para>registered with a DataStoreType. </para>
        /// </summary>
        [Description("The name of this DataStore.  Must be unique when\nregistered with a DataStoreType.")] 
        string name {get;}

        /// <summary>
        /// The attribute list that describes the data store.
        /// </summary>
        [Description("The attribute list that describes the data store.")]
        StringPair[] attributes {get;}
      
        /// <summary>
        /// Do final checks for access to the projects supported by this data store using any
        /// private attributes available. 
        /// These attributes are called 'Hidden' in the Configuration Tool.
        /// This method is expected be called once and only once. Subsequent calls may be ignored.
        /// @param accessAttributes the attributes that are not available through the data store type 
        /// interface, such as passwords.
        /// @returns true if the check succeeds, false if it fails due to the predictable 
        /// effects of running the data store from the wrong process or platform. 
        /// </summary>
        [Description("Do final checks for access to the projects supported by this data store using any\nprivate attributes available.\nThese attributes are called 'Hidden' in the Configuration Tool.\nThis method is expected be called once and only once. Subsequent calls may be ignored.\n@param accessAttributes the attributes that are not available through the data store type\ninterface, such as passwords.\n@returns true if the check succeeds, false if it fails due to the predictable\neffects of running the data store from the wrong process or platform.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool checkAccess(StringPair[] attributes);

        /// <summary>
        /// Retrieves all the projects that the specified user has access to.
        /// @param user the user.
        /// @return array of project names.
        /// </summary>
        [Description("Retrieves all the projects that the specified user has access to.\n@param user the user.\n@return array of project names.")]
        string[] getProjectNamesByUser(User user);
     
        /// <summary>
        /// Returns a list of all projects in this data store.
        /// @return list of project names.
        /// </summary>
        [Description("Returns a list of all projects in this data store.\n@return list of project names.")]
        string[] getProjectNames();

        /// <summary>
        /// Return information about any dependent projects for the given
        /// projectName. An example would be an OpenWorks project for a given SeisWorks
        /// project.
        /// @param projectName name of the project in the specified data store
        /// @return array of ProjectIdentifier structs containing information on all the
        /// dependent
        /// projects, empty if there are none.
        /// </summary>
        [Description("Return information about any dependent projects for the given\nprojectName. An example would be an OpenWorks project for a given SeisWorks\nproject.\n@param projectName name of the project in the specified data store\n@return array of ProjectIdentifier structs containing information on all the\ndependent\nprojects, empty if there are none.")]
        ProjectIdentifier[] getDependentProjects(string projectName);

        /// <summary>
        /// Return information about any data store which depend on this one.
        /// An example would be an OpenWorks installation for a SeisWorks installation.
        /// @return sequence of ProjectIdentifier structs, empty if there are none.  Note that
        /// the projectName component will be an empty string as it
        /// is unused here.
        /// </summary>
        [Description("Return information about any data store which depend on this one.\nAn example would be an OpenWorks installation for a SeisWorks installation.\n@return sequence of ProjectIdentifier structs, empty if there are none.  Note that\nthe projectName component will be an empty string as it is unused here.")]
        ProjectIdentifier[] getDependentDataStores();

        /// <summary>
        /// Check the access information for a project to see if the project can be accessed.
        /// @param info ProjectAccessInfo object to be validated
        /// @return true if the project can be opened.
        /// </summary>
        [Description("Check the access information for a project to see if the project can be accessed.\n@param info ProjectAccessInfo object to be validated\n@return true if the project can be opened.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isProjectAccessValid(ProjectAccess info);

        /// <summary>
        /// An indication of whether this object can be used to add projects to
        /// the list.  If false, addProject will return
        /// an exception if called.
        /// </summary>
        [Description("An indication of whether this object can be used to add projects to the list.  If false,\naddProject will return an exception if called.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool supportsAddProject();
        
        /// <summary>
        /// Add a project to the catalog.
        /// @param projectName is the name of the new project.
        /// @param owner of the project entry.  Only the owner and Administrator can remove projects.
        /// @param attributes of the new project.
        /// </summary>
        [Description("Add a project to the catalog.\n@param projectName is the name of the new project.\n@param owner of the project entry.  Only the owner and Administrator can remove projects.\n@param attributes of the new project.")]
        void addProject(string projectName,
                        User owner,
                        StringPair[] projectAttributes);
        
        /// <summary>
        /// An indication of whether this object can be used to remove projects from
        /// the list.  If false, removeProject will return
        /// an exception if called.
        /// </summary>
        [Description("An indication of whether this object can be used to remove projects from the list.  If false,\nremoveProject will return an exception if called.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool supportsRemoveProject();

        /// <summary>
        /// Remove a project from the catalog. If the project name is unrecognized, the request is ignored.
        /// @param projectName is the name of the project. If the name does not exist, it is quietly
        /// ignored.
        /// @param owner of the installation, for verification of access privileges.
        /// </summary>
        [Description("Remove a project from the catalog. If the project name is unrecognized, the request is ignored.\n@param projectName is the name of the project. If the name does not exist, it is quietly\nignored.\n@param owner of the installation, for verification of access privileges.")]
        void removeProject(string projectName,
                           User owner);

        /// <summary>
        /// Get the attributes of a project. Some implementations support this method to allow servers
        /// to get information which is only accessible through this object.  Other implementations
        /// should simply return an empty sequence.
        /// @param projectName is the name of the project.
        /// @return sequence of attributes for the project. May be empty
        /// </summary>
        [Description("Get the attributes of a project. Some implementations support this method to allow servers\nto get information which is only accessible through this object.  Other implementations\nshould simply return an empty sequence.\n@param projectName is the name of the project.\n@return sequence of attributes for the project. May be empty")]
        StringPair[] getProjectAttributes(string projectName);
        
        /// <summary>
        /// Sets the project account and password for the specific project and for the specific user.
        /// @param projectName name of the project to retrieve password for.
        /// @param accountName account name for the project. This may be empty if the datastore does not require an account name.
        /// @param password the password to be set for the project.
        /// @param user the user that the password to be set on.
        /// </summary>
        [Description("Sets the project account and password for the specific project and for the specific user.@param projectName name of the project to retrieve password for.\n@param accountName account name for the project. This may be empty if the datastore does not require an account name.\n@param password the password to be set for the project.\n@param user the user that the password to be set on.")]
        void setProjectPassword(string projectName,
                                string accountName,
                                string password,
                                User user);
          
        /// <summary>
        /// Returns the password and/or account information set for the given project and user.
        /// @param projectName name of the project to retrieve password for.
        /// @param user the user object representing the user to retrieve the password for.
        /// @return project password information containing the account name of the project, if 
        /// the datastore requires account name and the number of characters
        /// in the password.
        /// </summary>
        [Description("Returns the password and/or account information set for the given project and user.\n@param projectName name of the project to retrieve password for.\n@param user the user object representing the user to retrieve the password for.\n@return project password information containing the account name of the project, if\nthe datastore requires account name and the number of characters in the password.\n")]
        ProjectPasswordInfo getProjectPasswordInfo(string projectName,
                                                   User user);
    }
}
