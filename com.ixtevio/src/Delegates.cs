namespace com.ixtevio
{
   using System.ComponentModel;

   /// <summary>
   /// Provides callback for receiving data store change events.
   /// </summary>
   [Description("Provides callback for receiving data store change events.")]
   public delegate void DataStoreChangeDelegate(DataStoreChangeEvent dataStoreChangeEvent);

   /// <summary>
   /// Provides callback for receiving entity selection events.
   /// </summary>
   [Description("Provides callback for receiving entity selection events.")]
   public delegate void EntitySelectionDelegate(EntitySelectionEvent entitySelectionEvent);

   /// <summary>
   /// Provides callback for receiving GIS feature selection events.
   /// </summary>
   [Description("Provides callback for receiving GIS feature selection events.")]
   public delegate void GISFeatureSelectionDelegate(GISFeatureSelectionEvent gisFeatureSelectionEvent);

   /// <summary>
   /// Provides callback for receiving grid selection events.
   /// </summary>
   [Description("Provides callback for receiving grid selection events.")]
   public delegate void GridSelectionDelegate(GridSelectionEvent gridSelectionEvent);
}
