namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using System;
    
    /// <summary>
    ///Contains the common attributes for Feature features.Base interface for objects belonging to an earth model.
    ///</summary>
    [System.ComponentModel.Description(@"Contains the common attributes for Feature features.Base interface for objects belonging to an earth model.")]
    public interface IFeature : com.ixtevio.IEntity {
        
        /// <summary>
        ///Returns the user-assigned name for a feature.  The names are assigned byconvention based on the kind of feature.  For example if the feature is a horizon the names used in an area might be 'Red River', 'Top Viking' and so forth.  Faults may have less meaningful names, A, B.
        /// @return the feature name
        ///</summary>
        [System.ComponentModel.Description(@"Returns the user-assigned name for a feature.  The names are assigned byconvention based on the kind of feature.  For example if the feature is a horizon the names used in an area might be 'Red River', 'Top Viking' and so forth.  Faults may have less meaningful names, A, B.
 @return the feature name")]
        string getName();
        
        /// <summary>
        ///Sets the feature name.
        ///@param name the new name of this feature.
        /// @throws Exception if invalid arguments or update not possible
        ///</summary>
        [System.ComponentModel.Description(@"Sets the feature name.
@param name the new name of this feature.
 @throws Exception if invalid arguments or update not possible")]
        void setName(string name);
        
        /// <summary>
        ///Returns the feature's RGB color values.
        ///@return the feature color
        ///</summary>
        [System.ComponentModel.Description(@"Returns the feature's RGB color values.
@return the feature color")]
        com.ixtevio.Color getColor();
        
        /// <summary>
        ///Update the feature's RGB color values.
        ///@param color the new color for the feature.
        /// @throws Exception if invalid arguments or update not possible
        ///</summary>
        [System.ComponentModel.Description(@"Update the feature's RGB color values.
@param color the new color for the feature.
 @throws Exception if invalid arguments or update not possible")]
        void setColor(com.ixtevio.Color color);
        
        /// <summary>
        ///Returns the feature kind (i.e. "Feature").The feature kind constant (FEATURE_KIND) is defined by the different derived features.  This kind string is used to retrieve different value sets from the Reference Value Service.
        /// @return the feature kind
        ///</summary>
        [System.ComponentModel.Description(@"Returns the feature kind (i.e. ""Feature"").The feature kind constant (FEATURE_KIND) is defined by the different derived features.  This kind string is used to retrieve different value sets from the Reference Value Service.
 @return the feature kind")]
        string getKind();
    }
    
    /// <summary>
    ///FeatureClass provides operations on Feature data objects for both class and object management.
    ///- Member class is IxteVio.Feature.
    ///</summary>
    public interface IFeatureClass {
        
        /// <summary>
        ///Return the Feature's repository id.
        ///</summary>
        [System.ComponentModel.Description(@"Return the Feature's repository id.")]
        string getRepositoryId();
        
        /// <summary>
        ///Return the Feature's type id (to be used when querying for entity objects)
        ///</summary>
        [System.ComponentModel.Description(@"Return the Feature's type id (to be used when querying for entity objects)")]
        string getEntityType();
        
        /// <summary>
        ///Narrow an galrinia_Entity object to an galrinia_Feature object.
        ///@param entity the entity to be narrowed to an galrinia_Feature object.
        /// @param onlyAllowFeature a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_Feature object.
        ///For example:
        ///onlyAllowFeature = true ==> An exception will be thrown if the entity
        ///can't be narrowed to an galrinia_Feature object.
        ///onlyAllowFeature = false ==> An exception will not be thrown if the entity
        ///can't be narrowed to an galrinia_Feature object. A non-initialized galrinia_Feature
        ///object (i.e. isNil() = true) will be received.
        ///</summary>
        [System.ComponentModel.Description(@"Narrow an galrinia_Entity object to an galrinia_Feature object.
@param entity the entity to be narrowed to an galrinia_Feature object.
 @param onlyAllowFeature a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_Feature object. For example: onlyAllowFeature = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_Feature object. onlyAllowFeature = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_Feature object. A non-initialized galrinia_Feature object (i.e. isNil() = true) will be received.")]
        com.ixtevio.Feature narrowEntity(com.ixtevio.Entity entity);
        
        /// <summary>
        ///Narrow an galrinia_EntityArray object to an galrinia_FeatureArray object.
        ///@param entityArray the entity array to be narrowed to an galrinia_FeatureArray object.
        /// @param onlyAllowFeatures a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_Feature exist in the galrinia_EntityArray to be narrowed.
        ///For example:
        ///onlyAllowFeatures = true ==> An exception will be thrown if there are entity types other than
        ///galrinia_Feature in the input galrinia_EntityArray. The size of the galrinia_FeatureArray
        ///will be the same as the input array if the narrow call succeded.
        ///onlyAllowFeatures = false ==> An exception will not be thrown if
        ///there are entity types other than galrinia_Feature in the input galrinia_EntityArray.
        ///The size of the galrinia_FeatureArray will be less or equal than the input array.
        ///</summary>
        [System.ComponentModel.Description(@"Narrow an galrinia_EntityArray object to an galrinia_FeatureArray object.
@param entityArray the entity array to be narrowed to an galrinia_FeatureArray object.
 @param onlyAllowFeatures a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_Feature exist in the galrinia_EntityArray to be narrowed. For example: onlyAllowFeatures = true ==> An exception will be thrown if there are entity types other than galrinia_Feature in the input galrinia_EntityArray. The size of the galrinia_FeatureArray will be the same as the input array if the narrow call succeded. onlyAllowFeatures = false ==> An exception will not be thrown if there are entity types other than galrinia_Feature in the input galrinia_EntityArray. The size of the galrinia_FeatureArray will be less or equal than the input array.")]
        com.ixtevio.Feature[] narrowEntityArray(com.ixtevio.Entity[] entities);
    }
}
