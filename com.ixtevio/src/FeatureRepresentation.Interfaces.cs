namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    
    /// <summary>
    ///FeatureRepresentation is a base interface for geometries associated with a feature andan earth model.  FeatureRepresentation contains the shape and a set of quantity properties evaluated on the geometry of the shape. Within a given Earth Model a geologic feature may have multiple FeatureRepresentations but none should represent a different geologic opinion. A representation expressing an alternate opinion should be in a different Earth Model or a different feature. Multiple representations of the same feature may be in a single Earth Model if the different representations are parts of the same geologic feature. This may arise if the feature was interpreted over different seismic geometries.  Reverse faulted horizons are another case where multiple representations can exist.  Some vendor stores support a SurfacePatchName attribute which is used for associating multiple horizon grids together.  A representation will be created for each SurfacePatchName. Also, the same geologic feature in an EarthModel can have multiple representations that reflect different shape types (e.g. both a 2D grid and trimesh representations of the same geologic opinion of a horizon feature).
    ///</summary>
    [System.ComponentModel.Description(@"FeatureRepresentation is a base interface for geometries associated with a feature andan earth model.  FeatureRepresentation contains the shape and a set of quantity properties evaluated on the geometry of the shape. Within a given Earth Model a geologic feature may have multiple FeatureRepresentations but none should represent a different geologic opinion. A representation expressing an alternate opinion should be in a different Earth Model or a different feature. Multiple representations of the same feature may be in a single Earth Model if the different representations are parts of the same geologic feature. This may arise if the feature was interpreted over different seismic geometries.  Reverse faulted horizons are another case where multiple representations can exist.  Some vendor stores support a SurfacePatchName attribute which is used for associating multiple horizon grids together.  A representation will be created for each SurfacePatchName. Also, the same geologic feature in an EarthModel can have multiple representations that reflect different shape types (e.g. both a 2D grid and trimesh representations of the same geologic opinion of a horizon feature).")]
    public interface IFeatureRepresentation : com.ixtevio.IEntity {
        
        /// <summary>
        ///Returns true if the remote object has not been initialized.
        ///@returns true if the remote object has not been initialized.
        ///</summary>
        [System.ComponentModel.Description(@"Returns true if the remote object has not been initialized.
@returns true if the remote object has not been initialized.")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool isNil();
        
        /// <summary>
        ///Convenience method to return the primary domain of this FeatureRepresentation.The primary domain is usually controlled by the earth model that this FeatureRepresentation is associated with. It is possible for UNSPECIFIED_INTERP_DOMAIN to be returned if the FeatureRepresentation can contain both time and depth based values (e.g. SeisWorks faults). In this case, methods (e.g. getSegments(), getPolylines()) that have an EpCoordinateService::System input argument will use the vertical unit to determine if time or depth values are returned.
        /// @return domain of the FeatureRepresentation
        ///</summary>
        [System.ComponentModel.Description(@"Convenience method to return the primary domain of this FeatureRepresentation.The primary domain is usually controlled by the earth model that this FeatureRepresentation is associated with. It is possible for UNSPECIFIED_INTERP_DOMAIN to be returned if the FeatureRepresentation can contain both time and depth based values (e.g. SeisWorks faults). In this case, methods (e.g. getSegments(), getPolylines()) that have an EpCoordinateService::System input argument will use the vertical unit to determine if time or depth values are returned.
 @return domain of the FeatureRepresentation")]
        com.ixtevio.InterpretationDomain getPrimaryDomain();
        
        /// <summary>
        ///Returns the origin of the FeatureRepresentation.For Grid2dRepresentation entities, the properties will contain a single EpiSeismic::SeismicGeometry object  which identifies the specific survey associated with the grid. For PolylineSetRepresentation entities, the properties will contain zero or more EpiSeismic::SeismicGeometry objects depending on the fault segment data. A PolylineSetRepresentation entity does not have to be associated with a single survey, it can be associated with multiple surveys. This could be an expensive call because all the fault segments have to be scanned so a distinct list of SeismicGeometry objects can be returned. An empty list is returned if no fault segments exist.
        /// @return origins of the FeatureRepresentation
        ///</summary>
        [System.ComponentModel.Description(@"Returns the origin of the FeatureRepresentation.For Grid2dRepresentation entities, the properties will contain a single EpiSeismic::SeismicGeometry object  which identifies the specific survey associated with the grid. For PolylineSetRepresentation entities, the properties will contain zero or more EpiSeismic::SeismicGeometry objects depending on the fault segment data. A PolylineSetRepresentation entity does not have to be associated with a single survey, it can be associated with multiple surveys. This could be an expensive call because all the fault segments have to be scanned so a distinct list of SeismicGeometry objects can be returned. An empty list is returned if no fault segments exist.
 @return origins of the FeatureRepresentation")]
        com.ixtevio.StringPair[] getOrigins();
        
        /// <summary>
        ///Returns the feature this FeatureRepresentation is associated with.
        ///@return the associated Feature
        ///</summary>
        [System.ComponentModel.Description(@"Returns the feature this FeatureRepresentation is associated with.
@return the associated Feature")]
        com.ixtevio.Feature getFeature();
        
        /// <summary>
        ///Returns the earth model this FeatureRepresentation is associated with.
        ///@return the associated EarthModel
        ///</summary>
        [System.ComponentModel.Description(@"Returns the earth model this FeatureRepresentation is associated with.
@return the associated EarthModel")]
        com.ixtevio.EarthModel getEarthModel();
        
        /// <summary>
        ///Convenience method to retrieve a list of properties for the representation.A Representation can have multiple properties.  For example, for a horizon grid2d representation, there may be a primary geometry property, the time picks, and other attribute properties that are generated based on the time picks.
        /// @return array of ShapeProperty objects
        ///</summary>
        [System.ComponentModel.Description(@"Convenience method to retrieve a list of properties for the representation.A Representation can have multiple properties.  For example, for a horizon grid2d representation, there may be a primary geometry property, the time picks, and other attribute properties that are generated based on the time picks.
 @return array of ShapeProperty objects")]
        com.ixtevio.ShapeProperty[] getRepresentationProperties();
        
        /// <summary>
        ///Returns a list of IxteVio Shape Property Types that are supported by thestore of this particular FeatureRepresentation.
        /// @return support shape property types
        ///</summary>
        [System.ComponentModel.Description(@"Returns a list of IxteVio Shape Property Types that are supported by thestore of this particular FeatureRepresentation.
 @return support shape property types")]
        string[] supportedShapePropertyTypes();
    }
    
    /// <summary>
    ///FeatureRepresentationClass provides operations on FeatureRepresentation data objects for both class and object management.
    ///- Member class is IxteVio.FeatureRepresentation.
    ///</summary>
    public interface IFeatureRepresentationClass {
        
        /// <summary>
        ///Return the FeatureRepresentation's repository id.
        ///</summary>
        [System.ComponentModel.Description(@"Return the FeatureRepresentation's repository id.")]
        string getRepositoryId();
        
        /// <summary>
        ///Return the FeatureRepresentation's type id (to be used when querying for entity objects)
        ///</summary>
        [System.ComponentModel.Description(@"Return the FeatureRepresentation's type id (to be used when querying for entity objects)")]
        string getEntityType();
        
        /// <summary>
        ///Narrow an galrinia_Entity object to an galrinia_FeatureRepresentation object.
        ///@param entity the entity to be narrowed to an galrinia_FeatureRepresentation object.
        /// @param onlyAllowFeatureRepresentation a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_FeatureRepresentation object.
        ///For example:
        ///onlyAllowFeatureRepresentation = true ==> An exception will be thrown if the entity
        ///can't be narrowed to an galrinia_FeatureRepresentation object.
        ///onlyAllowFeatureRepresentation = false ==> An exception will not be thrown if the entity
        ///can't be narrowed to an galrinia_FeatureRepresentation object. A non-initialized galrinia_FeatureRepresentation
        ///object (i.e. isNil() = true) will be received.
        ///</summary>
        [System.ComponentModel.Description(@"Narrow an galrinia_Entity object to an galrinia_FeatureRepresentation object.
@param entity the entity to be narrowed to an galrinia_FeatureRepresentation object.
 @param onlyAllowFeatureRepresentation a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_FeatureRepresentation object. For example: onlyAllowFeatureRepresentation = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_FeatureRepresentation object. onlyAllowFeatureRepresentation = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_FeatureRepresentation object. A non-initialized galrinia_FeatureRepresentation object (i.e. isNil() = true) will be received.")]
        com.ixtevio.FeatureRepresentation narrowEntity(com.ixtevio.Entity entity);
        
        /// <summary>
        ///Narrow an galrinia_EntityArray object to an galrinia_FeatureRepresentationArray object.
        ///@param entityArray the entity array to be narrowed to an galrinia_FeatureRepresentationArray object.
        /// @param onlyAllowFeatureRepresentations a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_FeatureRepresentation exist in the galrinia_EntityArray to be narrowed.
        ///For example:
        ///onlyAllowFeatureRepresentations = true ==> An exception will be thrown if there are entity types other than
        ///galrinia_FeatureRepresentation in the input galrinia_EntityArray. The size of the galrinia_FeatureRepresentationArray
        ///will be the same as the input array if the narrow call succeded.
        ///onlyAllowFeatureRepresentations = false ==> An exception will not be thrown if
        ///there are entity types other than galrinia_FeatureRepresentation in the input galrinia_EntityArray.
        ///The size of the galrinia_FeatureRepresentationArray will be less or equal than the input array.
        ///</summary>
        [System.ComponentModel.Description(@"Narrow an galrinia_EntityArray object to an galrinia_FeatureRepresentationArray object.
@param entityArray the entity array to be narrowed to an galrinia_FeatureRepresentationArray object.
 @param onlyAllowFeatureRepresentations a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_FeatureRepresentation exist in the galrinia_EntityArray to be narrowed. For example: onlyAllowFeatureRepresentations = true ==> An exception will be thrown if there are entity types other than galrinia_FeatureRepresentation in the input galrinia_EntityArray. The size of the galrinia_FeatureRepresentationArray will be the same as the input array if the narrow call succeded. onlyAllowFeatureRepresentations = false ==> An exception will not be thrown if there are entity types other than galrinia_FeatureRepresentation in the input galrinia_EntityArray. The size of the galrinia_FeatureRepresentationArray will be less or equal than the input array.")]
        com.ixtevio.FeatureRepresentation[] narrowEntityArray(com.ixtevio.Entity[] entities);
    }
}
