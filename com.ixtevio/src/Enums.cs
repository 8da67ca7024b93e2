namespace com.ixtevio
{
   using System.ComponentModel;

   /// <summary>
   /// Type of a result set or query qualifier column. ResultSetUtilities maps it to and from the
   /// native column type.
   /// </summary>
   [Description("Type of a result set or query qualifier column.")]
   public enum ColumnType : int
   {
      CT_TYPE_BOOLEAN,
      CT_TYPE_DOUBLE,
      CT_TYPE_FLOAT,
      CT_TYPE_LONG,
      CT_TYPE_POINT,
      CT_TYPE_STRING,
      CT_TYPE_ULONG,
      CT_TYPE_BOOLEAN_SEQ,
      CT_TYPE_DOUBLE_SEQ,
      CT_TYPE_FLOAT_SEQ,
      CT_TYPE_LONG_SEQ,
      CT_TYPE_POINT_SEQ,
      CT_TYPE_STRING_SEQ,
      CT_TYPE_ULONG_SEQ
   }

   /// <summary>
   /// Kind of coordinate system preferred by CoordSystem.getDefaultSystem; time is the default.
   /// </summary>
   [Description("Kind of coordinate system preferred by CoordSystem.getDefaultSystem.")]
   public enum CoordSystemZDomain : int
   {
      GALRINIA_CS_Time,
      GALRINIA_CS_Depth
   }

   /// <summary>
   /// Type of data of a CoordSystemParameter.
   /// </summary>
   [Description("Type of data of a CoordSystemParameter.")]
   public enum CoordSystemDataType : int
   {
      GALRINIA_CSDT_Unknown,
      GALRINIA_CSDT_Double,
      GALRINIA_CSDT_Integer,
      GALRINIA_CSDT_String
   }

   /// <summary>
   /// Where a coordinate lies against the extent of a SpatialExtent.
   /// </summary>
   [Description("Where a coordinate lies against the extent of a SpatialExtent: inside, outside or on its edge.")]
   public enum CoordSystemIntersectionType : int
   {
      GALRINIA_INSIDE,
      GALRINIA_OUTSIDE,
      GALRINIA_ON_EDGE
   }

   /// <summary>
   /// Picking reference of a HorizonGrid2d property.
   /// </summary>
   [Description("Picking reference of a HorizonGrid2d property.")]
   public enum HorizonPickReference : int
   {
   }

   /// <summary>
   /// Account scope of a registered alias.
   /// </summary>
   [Description("Account scope of a registered alias.")]
   public enum AliasAccountScope : int
   {
   }

   /// <summary>
   /// Entity type that a WellBoreListDataChangedEventListener listens to.
   /// </summary>
   public enum EntityType : int
   {
   }
}
