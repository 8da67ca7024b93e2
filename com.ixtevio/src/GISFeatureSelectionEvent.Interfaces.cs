namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    
    /// <summary>
    ///Provides methods to access data in a GIS feature selection event.
    ///@see com.ixtevio.GISFeatureSelectionEventListener
    ///</summary>
    [System.ComponentModel.Description(@"Provides methods to access data in a GIS feature selection event.")]
    public interface IGISFeatureSelectionEvent : com.ixtevio.IEvent {
        
        /// <summary>
        ///Returns the point layers in this GIS Feature Selection Event.
        ///@returns The point layers in this GIS Feature Selection Event.
        ///</summary>
        [System.ComponentModel.Description(@"Returns the point layers in this GIS Feature Selection Event.")]
        com.ixtevio.PointLayer[] getPointLayers();
        
        /// <summary>
        ///Sets the point layers for this GIS Feature Selection Event.
        ///@param layers The layers to be set.
        ///</summary>
        [System.ComponentModel.Description(@"Sets the point layers for this GIS Feature Selection Event.
   @param layers The layers to be set.")]
        void setPointLayers(com.ixtevio.PointLayer[] layers);
        
        /// <summary>
        ///Returns the polyline layers in this GIS Feature Selection Event.
        ///@returns The polyline layers in this GIS Feature Selection Event.
        ///</summary>
        [System.ComponentModel.Description(@"Returns the polyline layers in this GIS Feature Selection Event.")]
        com.ixtevio.PolylineLayer[] getPolylineLayers();
        
        /// <summary>
        ///Sets the polyline layers for this GIS Feature Selection Event.
        ///@param layers The layers to be set.
        ///</summary>
        [System.ComponentModel.Description(@"Sets the polyline layers for this GIS Feature Selection Event.
   @param layers The layers to be set.")]
        void setPolylineLayers(com.ixtevio.PolylineLayer[] layers);
        
        /// <summary>
        ///Returns the polygonal area layers in this GIS Feature Selection Event.
        ///@returns The polygonal area layers in this GIS Feature Selection Event.
        ///</summary>
        [System.ComponentModel.Description(@"Returns the polygonal area layers in this GIS Feature Selection Event.")]
        com.ixtevio.PolygonalArea2dLayer[] getPolygonalArea2dLayers();
        
        /// <summary>
        ///Sets the polygonal area layers for this GIS Feature Selection Event.
        ///@param layers The layers to be set.
        ///</summary>
        [System.ComponentModel.Description(@"Sets the polygonal area layers for this GIS Feature Selection Event.
   @param layers The layers to be set.")]
        void setPolygonalArea2dLayers(com.ixtevio.PolygonalArea2dLayer[] layers);
    }
    
    /// <summary>
    ///Listener for GIS feature selection events.
    ///</summary>
    [System.ComponentModel.Description(@"Listener for GIS feature selection events.")]
    public interface IGISFeatureSelectionEventListener {
        
        /// <summary>
        ///Registers the GIS feature selection event listener.
        ///@param session The session to be used when listening to GIS feature selection events.
        ///</summary>
        [System.ComponentModel.Description(@"Registers the GIS feature selection event listener.
   @param session The session to be used when listening to GIS feature selection events.")]
        void registerListener(com.ixtevio.Session session);
        
        /// <summary>
        ///Unregisters the GIS feature selection event listener.
        ///</summary>
        [System.ComponentModel.Description(@"Unregisters the GIS feature selection event listener.")]
        void unregisterListener();
        
        /// <summary>
        ///Fires a GIS feature selection event.
        ///@param gisFeatureSelectionEvent The GIS feature selection event.
        ///</summary>
        [System.ComponentModel.Description(@"Fires a GIS feature selection event.
   @param gisFeatureSelectionEvent The GIS feature selection event.")]
        void fireGISFeatureSelectionEvent(com.ixtevio.GISFeatureSelectionEvent gisFeatureSelectionEvent);
    }
    
    /// <summary>
    ///Provides callback method for GIS feature selection events.
    ///</summary>
    [System.ComponentModel.Description(@"Provides callback method for GIS feature selection events.")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGISFeatureSelectionEvents {
        
        /// <summary>
        ///Called when a GIS feature selection event is received.
        ///</summary>
        [System.ComponentModel.Description(@"Called when a GIS feature selection event is received.")]
        void OnReceivedGISFeatureSelectionEvent(com.ixtevio.GISFeatureSelectionEvent gisFeatureSelectionEvent);
    }
}
