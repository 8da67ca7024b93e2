namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using System;
    
    /// <summary>
    ///Contains the common attributes for GeologicFeature features.A naturally-occurring feature or intersection of features found within or on the Earth. Features are described in classes of geologic regions having substance and form, and or geologic interfaces, expressing the topologic relationships of geologic regions or other intersections. (Epicentre 2.2)
    ///</summary>
    [System.ComponentModel.Description(@"Contains the common attributes for GeologicFeature features.A naturally-occurring feature or intersection of features found within or on the Earth. Features are described in classes of geologic regions having substance and form, and or geologic interfaces, expressing the topologic relationships of geologic regions or other intersections. (Epicentre 2.2)")]
    public interface IGeologicFeature : com.ixtevio.IFeature {
        
        /// <summary>
        ///Returns the user-assigned classification name for a geologic feature.The classification string is controlled by the Reference Value Service.  Different feature kind has different set of classification strings.
        /// @return the classification name
        ///</summary>
        [System.ComponentModel.Description(@"Returns the user-assigned classification name for a geologic feature.The classification string is controlled by the Reference Value Service.  Different feature kind has different set of classification strings.
 @return the classification name")]
        string getClassification();
        
        /// <summary>
        ///Changes the user-assigned classification name for a geologic feature.The classification is controlled by the Reference Value Service.
        ///@param classification the new classification to be set for this geologic feature.
        /// @throws Exception if invalid arguments or update not possible
        ///</summary>
        [System.ComponentModel.Description(@"Changes the user-assigned classification name for a geologic feature.The classification is controlled by the Reference Value Service.
 @param classification the new classification to be set for this geologic feature.
 @throws Exception if invalid arguments or update not possible")]
        void setClassification(string classification);
        
        /// <summary>
        ///Returns the age of the geologic feature.  If the datastore does not supportgeological age, the returned quantity will have a zero value and nil units.
        /// @return an galrinia_FloatQuantity structure containing the age and units of the geologic feature.
        ///</summary>
        [System.ComponentModel.Description(@"Returns the age of the geologic feature.  If the datastore does not supportgeological age, the returned quantity will have a zero value and nil units.
 @return an galrinia_FloatQuantity structure containing the age and units of the geologic feature.")]
        com.ixtevio.FloatQuantity getGeologicalAge();
        
        /// <summary>
        ///Set the age of the geologic feature.
        ///@param age the new age and units of this horizon.
        /// @throws Exception if invalid arguments or update not possible
        ///</summary>
        [System.ComponentModel.Description(@"Set the age of the geologic feature.
@param age the new age and units of this horizon.
 @throws Exception if invalid arguments or update not possible")]
        void setGeologicalAge(com.ixtevio.FloatQuantity age);
        
        /// <summary>
        ///Returns the feature kind (i.e. "GeologicFeature").The feature kind constant (FEATURE_KIND) is defined by the different derived features.  This kind string is used to retrieve different value sets from the Reference Value Service.
        /// @return the feature kind
        ///</summary>
        [System.ComponentModel.Description(@"Returns the feature kind (i.e. ""GeologicFeature"").The feature kind constant (FEATURE_KIND) is defined by the different derived features.  This kind string is used to retrieve different value sets from the Reference Value Service.
 @return the feature kind")]
        string getKind();
    }
    
    /// <summary>
    ///GeologicFeatureClass provides operations on GeologicFeature data objects for both class and object management.
    ///- Member class is IxteVio.GeologicFeature.
    ///</summary>
    public interface IGeologicFeatureClass {
        
        /// <summary>
        ///Return the GeologicFeature's repository id.
        ///</summary>
        [System.ComponentModel.Description(@"Return the GeologicFeature's repository id.")]
        string getRepositoryId();
        
        /// <summary>
        ///Return the GeologicFeature's type id (to be used when querying for entity objects)
        ///</summary>
        [System.ComponentModel.Description(@"Return the GeologicFeature's type id (to be used when querying for entity objects)")]
        string getEntityType();
        
        /// <summary>
        ///Narrow an galrinia_Entity object to an galrinia_GeologicFeature object.
        ///@param entity the entity to be narrowed to an galrinia_GeologicFeature object.
        /// @param onlyAllowGeologicFeature a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_GeologicFeature object.
        ///For example:
        ///onlyAllowGeologicFeature = true ==> An exception will be thrown if the entity
        ///can't be narrowed to an galrinia_GeologicFeature object.
        ///onlyAllowGeologicFeature = false ==> An exception will not be thrown if the entity
        ///can't be narrowed to an galrinia_GeologicFeature object. A non-initialized galrinia_GeologicFeature
        ///object (i.e. isNil() = true) will be received.
        ///</summary>
        [System.ComponentModel.Description(@"Narrow an galrinia_Entity object to an galrinia_GeologicFeature object.
@param entity the entity to be narrowed to an galrinia_GeologicFeature object.
 @param onlyAllowGeologicFeature a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_GeologicFeature object. For example: onlyAllowGeologicFeature = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_GeologicFeature object. onlyAllowGeologicFeature = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_GeologicFeature object. A non-initialized galrinia_GeologicFeature object (i.e. isNil() = true) will be received.")]
        com.ixtevio.GeologicFeature narrowEntity(com.ixtevio.Entity entity);
        
        /// <summary>
        ///Narrow an galrinia_EntityArray object to an galrinia_GeologicFeatureArray object.
        ///@param entityArray the entity array to be narrowed to an galrinia_GeologicFeatureArray object.
        /// @param onlyAllowGeologicFeatures a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_GeologicFeature exist in the galrinia_EntityArray to be narrowed.
        ///For example:
        ///onlyAllowGeologicFeatures = true ==> An exception will be thrown if
        ///there are entity types other than galrinia_GeologicFeature in the input galrinia_EntityArray.
        ///The size of the galrinia_GeologicFeatureArray will be the same as the input array
        ///if the narrow call succeded.
        ///onlyAllowGeologicFeatures = false ==> An exception will not be thrown if
        ///there are entity types other than galrinia_GeologicFeature in the input galrinia_EntityArray.
        ///The size of the galrinia_GeologicFeatureArray will be less or equal than the input array.
        ///</summary>
        [System.ComponentModel.Description(@"Narrow an galrinia_EntityArray object to an galrinia_GeologicFeatureArray object.
@param entityArray the entity array to be narrowed to an galrinia_GeologicFeatureArray object.
 @param onlyAllowGeologicFeatures a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_GeologicFeature exist in the galrinia_EntityArray to be narrowed. For example: onlyAllowGeologicFeatures = true ==> An exception will be thrown if there are entity types other than galrinia_GeologicFeature in the input galrinia_EntityArray. The size of the galrinia_GeologicFeatureArray will be the same as the input array if the narrow call succeded. onlyAllowGeologicFeatures = false ==> An exception will not be thrown if there are entity types other than galrinia_GeologicFeature in the input galrinia_EntityArray. The size of the galrinia_GeologicFeatureArray will be less or equal than the input array.")]
        com.ixtevio.GeologicFeature[] narrowEntityArray(com.ixtevio.Entity[] entities);
    }
}
