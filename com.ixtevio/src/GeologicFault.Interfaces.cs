namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using System;
    
    /// <summary>
    ///A plane of movement between two or more structural features.(Epicentre 2.2)
    ///</summary>
    [System.ComponentModel.Description(@"A plane of movement between two or more structural features.(Epicentre 2.2)")]
    public interface IGeologicFault : com.ixtevio.IGeologicFeature {
        
        /// <summary>
        ///Returns true if the remote object has not been initialized.
        ///@returns true if the remote object has not been initialized.
        ///</summary>
        [System.ComponentModel.Description(@"Returns true if the remote object has not been initialized.
@returns true if the remote object has not been initialized.")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool isNil();
        
        /// <summary>
        ///Returns the feature kind (i.e. 'GeologicFault').The feature kind constant (FEATURE_KIND) is defined by the different derived features.  This kind string is used to retrieve different value sets from the Reference Value Service.
        /// @return the feature kind
        ///</summary>
        [System.ComponentModel.Description(@"Returns the feature kind (i.e. 'GeologicFault').The feature kind constant (FEATURE_KIND) is defined by the different derived features.  This kind string is used to retrieve different value sets from the Reference Value Service.
 @return the feature kind")]
        string getKind();
    }
    
    /// <summary>
    ///GeologicFaultClass provides operations on GeologicFault data objects for both class and object management.
    ///- Member class is IxteVio.GeologicFault.
    ///</summary>
    public interface IGeologicFaultClass {
        
        /// <summary>
        ///Return the GeologicFault's repository id.
        ///</summary>
        [System.ComponentModel.Description(@"Return the GeologicFault's repository id.")]
        string getRepositoryId();
        
        /// <summary>
        ///Return the GeologicFault's type id (to be used when querying for entity objects)
        ///</summary>
        [System.ComponentModel.Description(@"Return the GeologicFault's type id (to be used when querying for entity objects)")]
        string getEntityType();
        
        /// <summary>
        ///Return a list of all the galrinia_GeologicFault objects associated with the givenosp_Project object. An empty array (size = 0)  will be returned if there are none associated with the given galrinia_Project.
        /// @param project the provided project.
        /// @return array of GeologicFault objects
        ///</summary>
        [System.ComponentModel.Description(@"Return a list of all the galrinia_GeologicFault objects associated with the givenosp_Project object. An empty array (size = 0)  will be returned if there are none associated with the given galrinia_Project.
 @param project the provided project.
 @return array of GeologicFault objects")]
        com.ixtevio.GeologicFault[] getGeologicFaultsInProject(com.ixtevio.Project aProject);
        
        /// <summary>
        ///Narrow an galrinia_Entity object to an galrinia_GeologicFault object.
        ///@param entity the entity to be narrowed to an galrinia_GeologicFault object.
        /// @param onlyAllowGeologicFault a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_GeologicFault object.
        ///For example:
        ///onlyAllowGeologicFault = true ==> An exception will be thrown if the entity
        ///can't be narrowed to an galrinia_GeologicFault object.
        ///onlyAllowGeologicFault = false ==> An exception will not be thrown if the entity
        ///can't be narrowed to an galrinia_GeologicFault object. A non-initialized galrinia_GeologicFault
        ///object (i.e. isNil() = true) will be received.
        ///</summary>
        [System.ComponentModel.Description(@"Narrow an galrinia_Entity object to an galrinia_GeologicFault object.
@param entity the entity to be narrowed to an galrinia_GeologicFault object.
 @param onlyAllowGeologicFault a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_GeologicFault object. For example: onlyAllowGeologicFault = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_GeologicFault object. onlyAllowGeologicFault = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_GeologicFault object. A non-initialized galrinia_GeologicFault object (i.e. isNil() = true) will be received.")]
        com.ixtevio.GeologicFault narrowEntity(com.ixtevio.Entity entity);
        
        /// <summary>
        ///Narrow an galrinia_EntityArray object to an galrinia_GeologicFaultArray object.
        ///@param entityArray the entity array to be narrowed to an galrinia_GeologicFaultArray object.
        /// @param onlyAllowGeologicFaults a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_GeologicFault exist in the galrinia_EntityArray to be narrowed.
        ///For example:
        ///onlyAllowGeologicFaults = true ==> An exception will be thrown if
        ///there are entity types other than galrinia_GeologicFault in the input galrinia_EntityArray.
        ///The size of the galrinia_GeologicFaultArray will be the same as the input array
        ///if the narrow call succeded.
        ///onlyAllowGeologicFaults = false ==> An exception will not be thrown if
        ///there are entity types other than galrinia_GeologicFault in the input galrinia_EntityArray.
        ///The size of the galrinia_GeologicFaultArray will be less or equal than the input array.
        ///</summary>
        [System.ComponentModel.Description(@"Narrow an galrinia_EntityArray object to an galrinia_GeologicFaultArray object.
@param entityArray the entity array to be narrowed to an galrinia_GeologicFaultArray object.
 @param onlyAllowGeologicFaults a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_GeologicFault exist in the galrinia_EntityArray to be narrowed. For example: onlyAllowGeologicFaults = true ==> An exception will be thrown if there are entity types other than galrinia_GeologicFault in the input galrinia_EntityArray. The size of the galrinia_GeologicFaultArray will be the same as the input array if the narrow call succeded. onlyAllowGeologicFaults = false ==> An exception will not be thrown if there are entity types other than galrinia_GeologicFault in the input galrinia_EntityArray. The size of the galrinia_GeologicFaultArray will be less or equal than the input array.")]
        com.ixtevio.GeologicFault[] narrowEntityArray(com.ixtevio.Entity[] entities);
        
        /// <summary>
        ///Creates a geologic fault with the specified name.
        ///@param session owner of the object for lifecycle management
        ///@param name is the name of the geologic fault.
        /// @return the GeologicFault
        /// @throws Exception if invalid input arguments or the fault could not be created
        ///</summary>
        [System.ComponentModel.Description(@"Creates a geologic fault with the specified name.
@param session owner of the object for lifecycle management
 @param name is the name of the geologic fault.
 @return the GeologicFault
 @throws Exception if invalid input arguments or the fault could not be created")]
        com.ixtevio.GeologicFault create(com.ixtevio.Project project, string name);
    }
}
