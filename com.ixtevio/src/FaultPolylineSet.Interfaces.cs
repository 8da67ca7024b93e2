namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using System;
    
    /// <summary>
    ///FaultPolylineSet is a polyline set representation that is specific to GeologicFault thatis contained in an earth model. We do not currently support shape properties for faults.
    ///@see com.ixtevio.GeologicFault
    ///</summary>
    [System.ComponentModel.Description(@"FaultPolylineSet is a polyline set representation that is specific to GeologicFault thatis contained in an earth model. We do not currently support shape properties for faults.")]
    public interface IFaultPolylineSet : com.ixtevio.IFeatureRepresentation {
        
        /// <summary>
        ///Return the PolylineSetShape object which is used to read/write the fault polyline data.
        ///@return object to read/write the polyline data
        ///</summary>
        [System.ComponentModel.Description(@"Return the PolylineSetShape object which is used to read/write the fault polyline data.
@return object to read/write the polyline data")]
        com.ixtevio.PolylineSetShape getPolylineSetShape();
        
        /// <summary>
        ///Retrieves a distinct set of fault segment origins.This call will result in all the polyline data being scanned so it could be slow depending on the number and size of fault segments. Refer to the FaultSegmentOriginSeq documentation for more details concerning values and coordinates.
        /// @return array of StringPairArray objects. Each StringPairArray corresponds to a single fault segment origin.
        ///</summary>
        [System.ComponentModel.Description(@"Retrieves a distinct set of fault segment origins.This call will result in all the polyline data being scanned so it could be slow depending on the number and size of fault segments. Refer to the FaultSegmentOriginSeq documentation for more details concerning values and coordinates.
 @return array of StringPairArray objects. Each StringPairArray corresponds to a single fault segment origin.")]
        com.ixtevio.StringPairArrayArray getSegmentOrigins();
        
        /// <summary>
        ///Retrieves the fault segment origins by the specified polyline ids.
        ///@param polylineIds identifies specific fault polylines
        /// @return array of StringPairArray objects. Each StringPairArray corresponds to a single fault segment origin.
        /// @throws Exception if invalid input arguments
        ///</summary>
        [System.ComponentModel.Description(@"Retrieves the fault segment origins by the specified polyline ids.
@param polylineIds identifies specific fault polylines
 @return array of StringPairArray objects. Each StringPairArray corresponds to a single fault segment origin.
 @throws Exception if invalid input arguments")]
        com.ixtevio.StringPairArrayArray getSegmentOriginsByIds(string[] polylineIds);
        
        /// <summary>
        ///Retrieves all the segments and their origin.The PolylineSetShapeAccessor is faster if only the polyline data is needed.  The PolylineDataArray contains the same polyline data but without the fault segment origin information. Some FeatureRepresentations can have an UNSPECIFIED primary domain (e.g. SeisWorks) because the FaultPolylineSet can contain both time and depth-based segments.  In this case, if the input coordinate system's Z unit is a time unit then time-based segments will be returned if they exist. If the Z unit is a depth unit then depth-based segments will be returned if they exist.
        /// @param cs the coordinate system to use for returning the fault polyline data
        /// @return array of FaultSegment objects
        /// @throws Exception if bad input arguments or a data store error.
        ///</summary>
        [System.ComponentModel.Description(@"Retrieves all the segments and their origin.The PolylineSetShapeAccessor is faster if only the polyline data is needed.  The PolylineDataArray contains the same polyline data but without the fault segment origin information. Some FeatureRepresentations can have an UNSPECIFIED primary domain (e.g. SeisWorks) because the FaultPolylineSet can contain both time and depth-based segments.  In this case, if the input coordinate system's Z unit is a time unit then time-based segments will be returned if they exist. If the Z unit is a depth unit then depth-based segments will be returned if they exist.
 @param cs the coordinate system to use for returning the fault polyline data
 @return array of FaultSegment objects
 @throws Exception if bad input arguments or a data store error.")]
        com.ixtevio.FaultSegment[] getSegments(com.ixtevio.CoordSystem cs);
        
        /// <summary>
        ///Retrieves the fault segments with the specified polyline ids.
        ///@param polylineIds identifies specific fault polylines
        /// @param cs the coordinate system to use for returning the fault polyline data
        /// @return array of FaultSegment objects
        /// @throws Exception if bad input arguments or a data store error.
        ///</summary>
        [System.ComponentModel.Description(@"Retrieves the fault segments with the specified polyline ids.
@param polylineIds identifies specific fault polylines
 @param cs the coordinate system to use for returning the fault polyline data
 @return array of FaultSegment objects
 @throws Exception if bad input arguments or a data store error.")]
        com.ixtevio.FaultSegment[] getSegmentsByIds(string[] polylineIds, com.ixtevio.CoordSystem cs);
        
        /// <summary>
        ///Retrieves the fault segments by origin.  Not all fields of the input 'origin'have to be filled in.  But if a field is populated, it will be honored in the search.  For example, if clients want all fault segments for a particular seismic geometry, only the 'sg' field of the FaultSegmentOrigin data structure needs to be filled in.  The fault segments will be returned in the specified coordinate system 'cs'.  If 'cs' is null, the segments will be returned in the native coordinate system.
        /// @param origins identifies origins to use when retrieving fault segments
        /// @param cs the coordinate system to use for returning the fault polyline data
        /// @return array of FaultSegment objects
        /// @throws Exception if bad input arguments or a data store error.
        ///</summary>
        [System.ComponentModel.Description(@"Retrieves the fault segments by origin.  Not all fields of the input 'origin'have to be filled in.  But if a field is populated, it will be honored in the search.  For example, if clients want all fault segments for a particular seismic geometry, only the 'sg' field of the FaultSegmentOrigin data structure needs to be filled in.  The fault segments will be returned in the specified coordinate system 'cs'.  If 'cs' is null, the segments will be returned in the native coordinate system.
 @param origins identifies origins to use when retrieving fault segments
 @param cs the coordinate system to use for returning the fault polyline data
 @return array of FaultSegment objects
 @throws Exception if bad input arguments or a data store error.")]
        com.ixtevio.FaultSegment[] getSegmentsByOrigin(com.ixtevio.StringPair[] origins, com.ixtevio.CoordSystem cs);
        
        /// <summary>
        ///Method to add polylines associated to a specific SeismicGeometry.
        ///@param polylines a collection of multiple polylines, the polyline identifier is ignored for the add operation.
        ///@param sg identifies the associated SeismicGeometry
        ///@param cs specify the coordinate system for the input polylines
        /// @return the identifiers for the new polylines which is ordered based on the ordering of the input polylines
        /// @throws Exception if invalid input arguments or update not possible
        ///</summary>
        [System.ComponentModel.Description(@"Method to add polylines associated to a specific SeismicGeometry.
@param polylines a collection of multiple polylines, the polyline identifier is ignored for the add operation.
 @param sg identifies the associated SeismicGeometry
@param cs specify the coordinate system for the input polylines
 @return the identifiers for the new polylines which is ordered based on the ordering of the input polylines
 @throws Exception if invalid input arguments or update not possible")]
        string[] addSegments(com.ixtevio.PolylineData[] polylines, com.ixtevio.SeismicGeometry sg, com.ixtevio.CoordSystem cs);
        
        /// <summary>
        ///Moves the specified segments from this fault representation to the destinationfault representation.
        ///@param polylineIds identifies specific fault polylines
        /// @param dest identifies where the segments are being assigned to
        /// @return polyline ids of the fault segments in the destination fault
        ///</summary>
        [System.ComponentModel.Description(@"Moves the specified segments from this fault representation to the destinationfault representation.
 @param polylineIds identifies specific fault polylines
 @param dest identifies where the segments are being assigned to
 @return polyline ids of the fault segments in the destination fault")]
        string[] reassignSegments(string[] polylineIds, com.ixtevio.FaultPolylineSet dest);
    }
    
    /// <summary>
    ///FaultPolylineSetClass provides operations on FaultPolylineSet data objects for both class and object management.
    ///- Member class is IxteVio.FaultPolylineSet.
    ///@see com.ixtevio.FaultPolylineSet
    ///</summary>
    public interface IFaultPolylineSetClass {
        
        /// <summary>
        ///Return the FaultPolylineSet's repository id.
        ///</summary>
        [System.ComponentModel.Description(@"Return the FaultPolylineSet's repository id.")]
        string getRepositoryId();
        
        /// <summary>
        ///Return the FaultPolylineSet's type id (to be used when querying for entity objects)
        ///</summary>
        [System.ComponentModel.Description(@"Return the FaultPolylineSet's type id (to be used when querying for entity objects)")]
        string getEntityType();
        
        /// <summary>
        ///Return a list of all the FaultPolylineSet objects associated with the givenProject object. An empty array (size = 0)  will be returned if there are none associated with the given Project.
        /// @param project the provided project.
        /// @return array of FaultPolylineSet objects
        ///</summary>
        [System.ComponentModel.Description(@"Return a list of all the FaultPolylineSet objects associated with the givenProject object. An empty array (size = 0)  will be returned if there are none associated with the given Project.
 @param project the provided project.
 @return array of FaultPolylineSet objects")]
        com.ixtevio.FaultPolylineSet[] getFaultPolylineSetsInProject(com.ixtevio.Project aProject);
        
        /// <summary>
        ///Narrow an galrinia_Entity object to an galrinia_FaultPolylineSet object.
        ///@param entity the entity to be narrowed to an galrinia_FaultPolylineSet object.
        /// @param onlyAllowFaultPolylineSet a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_FaultPolylineSet object.
        ///For example:
        ///onlyAllowFaultPolylineSet = true ==> An exception will be thrown if the entity
        ///can't be narrowed to an galrinia_FaultPolylineSet object.
        ///onlyAllowFaultPolylineSet = false ==> An exception will not be thrown if the entity
        ///can't be narrowed to an galrinia_FaultPolylineSet object. A non-initialized galrinia_FaultPolylineSet
        ///object (i.e. isNil() = true) will be received.
        ///</summary>
        [System.ComponentModel.Description(@"Narrow an galrinia_Entity object to an galrinia_FaultPolylineSet object.
@param entity the entity to be narrowed to an galrinia_FaultPolylineSet object.
 @param onlyAllowFaultPolylineSet a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_FaultPolylineSet object. For example: onlyAllowFaultPolylineSet = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_FaultPolylineSet object. onlyAllowFaultPolylineSet = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_FaultPolylineSet object. A non-initialized galrinia_FaultPolylineSet object (i.e. isNil() = true) will be received.")]
        com.ixtevio.FaultPolylineSet narrowEntity(com.ixtevio.Entity entity);
        
        /// <summary>
        ///Narrow an galrinia_EntityArray object to an galrinia_FaultPolylineSetArray object.
        ///@param entityArray the entity array to be narrowed to an galrinia_FaultPolylineSetArray object.
        /// @param onlyAllowFaultPolylineSets a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_FaultPolylineSet exist in the galrinia_EntityArray to be narrowed.
        ///For example:
        ///onlyAllowFaultPolylineSets = true ==> An exception will be thrown if there are entity types other than
        ///galrinia_FaultPolylineSet in the input galrinia_EntityArray. The size of the galrinia_FaultPolylineSetArray
        ///will be the same as the input array if the narrow call succeded.
        ///onlyAllowFaultPolylineSets = false ==> An exception will not be thrown if
        ///there are entity types other than galrinia_FaultPolylineSet in the input galrinia_EntityArray.
        ///The size of the galrinia_FaultPolylineSetArray will be less or equal than the input array.
        ///</summary>
        [System.ComponentModel.Description(@"Narrow an galrinia_EntityArray object to an galrinia_FaultPolylineSetArray object.
@param entityArray the entity array to be narrowed to an galrinia_FaultPolylineSetArray object.
 @param onlyAllowFaultPolylineSets a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_FaultPolylineSet exist in the galrinia_EntityArray to be narrowed. For example: onlyAllowFaultPolylineSets = true ==> An exception will be thrown if there are entity types other than galrinia_FaultPolylineSet in the input galrinia_EntityArray. The size of the galrinia_FaultPolylineSetArray will be the same as the input array if the narrow call succeded. onlyAllowFaultPolylineSets = false ==> An exception will not be thrown if there are entity types other than galrinia_FaultPolylineSet in the input galrinia_EntityArray. The size of the galrinia_FaultPolylineSetArray will be less or equal than the input array.")]
        com.ixtevio.FaultPolylineSet[] narrowEntityArray(com.ixtevio.Entity[] entities);
        
        /// <summary>
        ///Creates a FaultPolylineSet representation.
        ///@param model identifies the earth model
        /// @param fault identies the fault
        /// @return the newly created FaultPolylineSet object
        /// @throws Exception if invalid input arguments or the update failed
        ///</summary>
        [System.ComponentModel.Description(@"Creates a FaultPolylineSet representation.
@param model identifies the earth model
 @param fault identies the fault
 @return the newly created FaultPolylineSet object
 @throws Exception if invalid input arguments or the update failed")]
        com.ixtevio.FaultPolylineSet createFaultPolylineSet(com.ixtevio.EarthModel model, com.ixtevio.GeologicFault fault);
    }
}
