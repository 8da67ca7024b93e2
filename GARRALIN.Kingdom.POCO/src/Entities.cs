/*
 * Maps survey, symbol, synthetic, well-event, economics-case and flow-test tables to Entity
 * Framework 6 entity classes through data annotations. Seven classes are split into partial
 * declarations. For each, an upper block attaches the Table and LegacyKingdomPocoEntityAttribute
 * attributes, and a later block of the same class holds the mapped properties; C# merges
 * attributes and members into one type. Every class derives from KingdomPocoEntityBase and
 * implements IKingdomPocoEntity. Scalar properties give their column name, position and SQL type
 * through Column. Virtual navigation properties point to related rows, and classes that own child
 * collections create them empty in their constructors.
 */
namespace GARRALIN.Kingdom.POCO
{
    #region Entities - legacy special classes from hand-customizing
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("Survey")]                   // WARNING: Regenerating will lose these additional data annotations
    [LegacyKingdomPocoEntityAttribute]
    public partial class Survey : KingdomPocoEntityBase, IKingdomPocoEntity { }

    [Table("SurveyData2D")]             // WARNING: Regenerating will lose these additional data annotations
    [LegacyKingdomPocoEntityAttribute]
    public partial class SurveyData2D : KingdomPocoEntityBase, IKingdomPocoEntity { }

    [Table("SurveyData3D")]             // WARNING: Regenerating will lose these additional data annotations
    [LegacyKingdomPocoEntityAttribute]
    public partial class SurveyData3D : KingdomPocoEntityBase, IKingdomPocoEntity { }

    [Table("SurveyDetails")]            // WARNING: Regenerating will lose these additional data annotations
    [LegacyKingdomPocoEntityAttribute]
    public partial class SurveyDetails : KingdomPocoEntityBase, IKingdomPocoEntity { }

    [Table("SurveyDetails2")]           // WARNING: Regenerating will lose these additional data annotations
    [LegacyKingdomPocoEntityAttribute]
    public partial class SurveyDetails2 : KingdomPocoEntityBase, IKingdomPocoEntity { }

    [Table("Symbol")]                   // WARNING: Regenerating will lose these additional data annotations
    [LegacyKingdomPocoEntityAttribute]
    public partial class Symbol : KingdomPocoEntityBase, IKingdomPocoEntity { }
    #endregion

}
namespace GARRALIN.Kingdom.POCO
{
    #region Entities - legacy special classes with a composite key
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("SymbolSetting")]                   // WARNING: Regenerating will lose these additional data annotations
    [LegacyKingdomPocoEntityAttribute]
    public partial class SymbolSetting : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// The three Key attributes form a composite primary key, and EF6 takes the order of its
        /// parts from Column Order, so every part needs an Order. The key reads (SymbolId,
        /// SymbolIId, OwningAuthorId). For example, DbSet&lt;SymbolSetting&gt;.Find(12, "A7", 3)
        /// matches SymbolId 12, SymbolIId "A7" and OwningAuthorId 3. Renumbering these Orders
        /// changes the argument order every such Find call must use. ParentId is stored in the
        /// column named SymbolId.
        /// </summary>
        [Key, Column("SymbolId", Order = 0, TypeName = "int")]
        public int ParentId { get; set; }

        /// <summary>
        /// ParentIId maps to column SymbolIId and is the string part of the key. Two settings with
        /// the same SymbolId and author are separate rows only when this text differs. Because it
        /// is a key part, EF refuses a change to it on a tracked entity rather than saving it as an
        /// update.
        /// </summary>
        [Key, Column("SymbolIId", Order = 1, TypeName = "nvarchar")]
        public string ParentIId { get; set; }

        /// <summary>
        /// With no name given, the column keeps the property name. Since the author is the last key
        /// part, one symbol pair can hold one setting per author. Adding or attaching a second
        /// SymbolSetting with an equal triple to the same context makes EF throw for a duplicate
        /// key.
        /// </summary>
        [Key, Column(Order = 2, TypeName = "int")]
        public int OwningAuthorId { get; set; }
    }
    #endregion

}
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;
    using System.Data.Entity.Spatial;
    
    public partial class Survey : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// Each child collection starts as an empty HashSet, so code can add children to a new
        /// Survey, or count them, without a null check. On SaveChanges, EF inserts added children
        /// along with the survey. Setting one of these properties to null later brings the null
        /// case back.
        /// </summary>
        public Survey()
        {
            this.SurveyData2D = new HashSet<SurveyData2D>();
            this.SurveyData3D = new HashSet<SurveyData3D>();
            this.SurveyDetails2 = new HashSet<SurveyDetails2>();
            this.SurveyDetails = new HashSet<SurveyDetails>();
            this.SeismicData1s = new HashSet<SeismicData1>();
        }
    
        /// <summary>
        /// Column Order restarts at 0 in every class. In this file only SymbolSetting marks Key
        /// properties, so here Order only sets column position where EF creates the table. The
        /// TypeName values are SQL Server column types: float columns hold C# double values and
        /// datetime columns hold DateTime.
        /// </summary>
        [Column(Order = 0, TypeName = "int")] public Nullable<int> Type { get; set; }
        [Column(Order = 1, TypeName = "nvarchar")] public string Name { get; set; }
        [Column(Order = 2, TypeName = "nvarchar")] public  string PathLocator { get; set; }
        /// <summary>
        /// The four audit columns CreateById, CreateDate, LastModifyById and LastModifyDate end the
        /// column list of every class in this file except SymbolSetting. All four are nullable, so
        /// rows without them load as null. No code in this file fills them in.
        /// </summary>
        [Column(Order = 3, TypeName = "int")] public  Nullable<int> CreateById { get; set; }
        [Column(Order = 4, TypeName = "datetime")] public  Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 5, TypeName = "int")] public  Nullable<int> LastModifyById { get; set; }
        [Column(Order = 6, TypeName = "datetime")] public  Nullable<System.DateTime> LastModifyDate { get; set; }

        /// <summary>
        /// The collections are virtual so EF6 can give a loaded Survey a proxy that fills each one
        /// on first access. That lazy load needs the context still open; touching an unloaded
        /// collection after the context is disposed throws. The property SurveyData2D shares its
        /// type's name, which C# tells apart by context.
        /// </summary>
        public virtual ICollection<SurveyData2D> SurveyData2D { get; set; }
        public virtual ICollection<SurveyData3D> SurveyData3D { get; set; }
        public virtual ICollection<SurveyDetails2> SurveyDetails2 { get; set; }
        public virtual ICollection<SurveyDetails> SurveyDetails { get; set; }
        public virtual ICollection<SeismicData1> SeismicData1s { get; set; }
    }
    
    public partial class SurveyData2D : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// Child rows own no collections, so the constructor is empty; the row points back to its
        /// parent only through the Survey navigation and SurveyId.
        /// </summary>
        public SurveyData2D()
        {
        }
    
        [Column(Order = 0, TypeName = "int")] public Nullable<int> TraceCount { get; set; }
        [Column(Order = 1, TypeName = "float")] public Nullable<double> StartTraces { get; set; }
        [Column(Order = 2, TypeName = "float")] public Nullable<double> StartAnnot { get; set; }
        [Column(Order = 3, TypeName = "float")] public Nullable<double> TraceAnnotInc { get; set; }
        [Column(Order = 4, TypeName = "int")] public Nullable<int> ShotTraceOptionInt { get; set; }
        [Column(Order = 5, TypeName = "float")] public Nullable<double> RegularShotPoint1 { get; set; }
        [Column(Order = 6, TypeName = "float")] public Nullable<double> RegularShotPoint2 { get; set; }
        [Column(Order = 7, TypeName = "float")] public Nullable<double> RegularTracePoint1 { get; set; }
        [Column(Order = 8, TypeName = "float")] public Nullable<double> RegularTracePoint2 { get; set; }
        [Column(Order = 9, TypeName = "float")] public Nullable<double> CDPInterval { get; set; }
        [Column(Order = 10, TypeName = "int")] public Nullable<int> CDPIntervalUnit { get; set; }
        /// <summary>
        /// From here the columns come in groups of six sharing a prefix: Min, Max, Mean, StdDev,
        /// StorageFormat and Count. The groups cover ShotPoint, X, Y, TraceSeqNo,
        /// TracesPerShotPoint and ShotPointStart, and the ShotPoint count is spelled
        /// ShotpointCount. The class stores these figures as given and derives none of them from
        /// PackedData, so they change only when assigned.
        /// </summary>
        [Column(Order = 11, TypeName = "float")] public Nullable<double> ShotPointMin { get; set; }
        [Column(Order = 12, TypeName = "float")] public Nullable<double> ShotPointMax { get; set; }
        [Column(Order = 13, TypeName = "float")] public Nullable<double> ShotPointMean { get; set; }
        [Column(Order = 14, TypeName = "float")] public Nullable<double> ShotPointStdDev { get; set; }
        [Column(Order = 15, TypeName = "int")] public Nullable<int> ShotPointStorageFormat { get; set; }
        [Column(Order = 16, TypeName = "int")] public Nullable<int> ShotpointCount { get; set; }
        [Column(Order = 17, TypeName = "float")] public Nullable<double> XMin { get; set; }
        [Column(Order = 18, TypeName = "float")] public Nullable<double> XMax { get; set; }
        [Column(Order = 19, TypeName = "float")] public Nullable<double> XMean { get; set; }
        [Column(Order = 20, TypeName = "float")] public Nullable<double> XStdDev { get; set; }
        [Column(Order = 21, TypeName = "int")] public Nullable<int> XStorageFormat { get; set; }
        [Column(Order = 22, TypeName = "int")] public Nullable<int> XCount { get; set; }
        [Column(Order = 23, TypeName = "float")] public Nullable<double> YMin { get; set; }
        [Column(Order = 24, TypeName = "float")] public Nullable<double> YMax { get; set; }
        [Column(Order = 25, TypeName = "float")] public Nullable<double> YMean { get; set; }
        [Column(Order = 26, TypeName = "float")] public Nullable<double> YStdDev { get; set; }
        [Column(Order = 27, TypeName = "int")] public Nullable<int> YStorageFormat { get; set; }
        [Column(Order = 28, TypeName = "int")] public Nullable<int> YCount { get; set; }
        /// <summary>
        /// Every TraceSeqNo statistic is an int, Mean and StdDev included. A mean of 2.5 can only
        /// be stored as a whole number chosen by whoever sets it.
        /// </summary>
        [Column(Order = 29, TypeName = "int")] public Nullable<int> TraceSeqNoMin { get; set; }
        [Column(Order = 30, TypeName = "int")] public Nullable<int> TraceSeqNoMax { get; set; }
        [Column(Order = 31, TypeName = "int")] public Nullable<int> TraceSeqNoMean { get; set; }
        [Column(Order = 32, TypeName = "int")] public Nullable<int> TraceSeqNoStdDev { get; set; }
        [Column(Order = 33, TypeName = "int")] public Nullable<int> TraceSeqNoStorageFormat { get; set; }
        [Column(Order = 34, TypeName = "int")] public Nullable<int> ShotTraceSegmentCount { get; set; }
        [Column(Order = 35, TypeName = "float")] public Nullable<double> TracesPerShotPointMin { get; set; }
        [Column(Order = 36, TypeName = "float")] public Nullable<double> TracesPerShotPointMax { get; set; }
        [Column(Order = 37, TypeName = "float")] public Nullable<double> TracesPerShotPointMean { get; set; }
        [Column(Order = 38, TypeName = "float")] public Nullable<double> TracesPerShotPointStdDev { get; set; }
        [Column(Order = 39, TypeName = "int")] public Nullable<int> TracesPerShotPointStorageFormat { get; set; }
        [Column(Order = 40, TypeName = "int")] public Nullable<int> TracesPerShotPointCount { get; set; }
        [Column(Order = 41, TypeName = "float")] public Nullable<double> ShotPointStartMin { get; set; }
        [Column(Order = 42, TypeName = "float")] public Nullable<double> ShotPointStartMax { get; set; }
        [Column(Order = 43, TypeName = "float")] public Nullable<double> ShotPointStartMean { get; set; }
        [Column(Order = 44, TypeName = "float")] public Nullable<double> ShotPointStartStdDev { get; set; }
        [Column(Order = 45, TypeName = "int")] public Nullable<int> ShotPointStartStorageFormat { get; set; }
        /// <summary>
        /// Unlike the other counts, ShotPointStartCount is a plain int. EF treats the column as
        /// required, and a new instance holds 0 until assigned. A NULL read from the database
        /// cannot be placed in it, so EF throws while loading such a row.
        /// </summary>
        [Column(Order = 46, TypeName = "int")] public int ShotPointStartCount { get; set; }
        /// <summary>
        /// varbinary maps to a byte array that is loaded and saved whole with the row. A null array
        /// writes NULL, and this class never reads inside it.
        /// </summary>
        [Column(Order = 47, TypeName = "varbinary")] public byte[] PackedData { get; set; }
        /// <summary>
        /// The name "Survey" in the attribute makes the database column differ from the property
        /// name SurveyId. As a non-nullable int it is required, and a new instance holds 0 until it
        /// is assigned.
        /// </summary>
        [Column("Survey", Order = 48, TypeName = "int")] public int SurveyId { get; set; }
        [Column(Order = 49, TypeName = "int")] public Nullable<int> OffsetToOriginalTraceIndex { get; set; }
        [Column(Order = 50, TypeName = "int")] public Nullable<int> CreateById { get; set; }
        [Column(Order = 51, TypeName = "datetime")] public Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 52, TypeName = "int")] public Nullable<int> LastModifyById { get; set; }
        [Column(Order = 53, TypeName = "datetime")] public Nullable<System.DateTime> LastModifyDate { get; set; }

        /// <summary>
        /// Virtual, so a proxy can load the parent Survey on first access. On a plain new instance
        /// it stays null until assigned.
        /// </summary>
        public virtual Survey Survey { get; set; }
    }
    
    public partial class SurveyData3D : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public SurveyData3D()
        {
        }
    
        /// <summary>
        /// The 3D geometry is stored as raw numbers: two line and trace extents, increments and
        /// distances, then three points each given as Line, Trace, WorldX and WorldY. This class
        /// converts nothing between line/trace values and world values.
        /// </summary>
        [Column(Order = 0, TypeName = "float")] public Nullable<double> LineExtent1 { get; set; }
        [Column(Order = 1, TypeName = "float")] public Nullable<double> TraceExtent1 { get; set; }
        [Column(Order = 2, TypeName = "float")] public Nullable<double> LineExtent2 { get; set; }
        [Column(Order = 3, TypeName = "float")] public Nullable<double> TraceExtent2 { get; set; }
        [Column(Order = 4, TypeName = "float")] public Nullable<double> LineAnInc { get; set; }
        [Column(Order = 5, TypeName = "float")] public Nullable<double> TraceAnInc { get; set; }
        [Column(Order = 6, TypeName = "float")] public Nullable<double> LineDistance { get; set; }
        [Column(Order = 7, TypeName = "float")] public Nullable<double> TraceDistance { get; set; }
        /// <summary>
        /// The only varchar here, unlike the nvarchar strings elsewhere in this file. The column is
        /// non-Unicode, so characters outside the database code page may not survive a round trip.
        /// </summary>
        [Column(Order = 8, TypeName = "varchar")] public string LinesParaX { get; set; }
        [Column(Order = 9, TypeName = "float")] public Nullable<double> Line1 { get; set; }
        [Column(Order = 10, TypeName = "float")] public Nullable<double> Trace1 { get; set; }
        [Column(Order = 11, TypeName = "float")] public  Nullable<double> WorldX1 { get; set; }
        [Column(Order = 12, TypeName = "float")] public  Nullable<double> WorldY1 { get; set; }
        [Column(Order = 13, TypeName = "float")] public  Nullable<double> Line2 { get; set; }
        [Column(Order = 14, TypeName = "float")] public  Nullable<double> Trace2 { get; set; }
        [Column(Order = 15, TypeName = "float")] public  Nullable<double> WorldX2 { get; set; }
        [Column(Order = 16, TypeName = "float")] public  Nullable<double> WorldY2 { get; set; }
        [Column(Order = 17, TypeName = "float")] public  Nullable<double> Line3 { get; set; }
        [Column(Order = 18, TypeName = "float")] public  Nullable<double> Trace3 { get; set; }
        [Column(Order = 19, TypeName = "float")] public  Nullable<double> WorldX3 { get; set; }
        [Column(Order = 20, TypeName = "float")] public  Nullable<double> WorldY3 { get; set; }
        [Column(Order = 21, TypeName = "float")] public  Nullable<double> TransAnchorX { get; set; }
        [Column(Order = 22, TypeName = "float")] public  Nullable<double> TransAnchorY { get; set; }
        [Column(Order = 23, TypeName = "float")] public  Nullable<double> TransAnchorL { get; set; }
        [Column(Order = 24, TypeName = "float")] public  Nullable<double> TransAnchorT { get; set; }
        [Column(Order = 25, TypeName = "float")] public  Nullable<double> SurveyAngle { get; set; }
        [Column(Order = 26, TypeName = "int")] public  Nullable<int> LBtoT { get; set; }
        /// <summary>
        /// The XCoordCoef and YCoordCoef groups repeat the six-column pattern of SurveyData2D, Min
        /// through Count. Like those groups, they are stored as assigned rather than computed.
        /// </summary>
        [Column(Order = 27, TypeName = "float")] public  Nullable<double> XCoordCoefMin { get; set; }
        [Column(Order = 28, TypeName = "float")] public  Nullable<double> XCoordCoefMax { get; set; }
        [Column(Order = 29, TypeName = "float")] public  Nullable<double> XCoordCoefMean { get; set; }
        [Column(Order = 30, TypeName = "float")] public  Nullable<double> XCoordCoefStdDev { get; set; }
        [Column(Order = 31, TypeName = "int")] public  Nullable<int> XCoordCoefStorageFormat { get; set; }
        [Column(Order = 32, TypeName = "int")] public  Nullable<int> XCoordCoefCount { get; set; }
        [Column(Order = 33, TypeName = "float")] public  Nullable<double> YCoordCoefMin { get; set; }
        [Column(Order = 34, TypeName = "float")] public  Nullable<double> YCoordCoefMax { get; set; }
        [Column(Order = 35, TypeName = "float")] public  Nullable<double> YCoordCoefMean { get; set; }
        [Column(Order = 36, TypeName = "float")] public  Nullable<double> YCoordCoefStdDev { get; set; }
        [Column(Order = 37, TypeName = "int")] public  Nullable<int> YCoordCoefStorageFormat { get; set; }
        [Column(Order = 38, TypeName = "int")] public  Nullable<int> YCoordCoefCount { get; set; }
        [Column(Order = 39, TypeName = "varbinary")] public  byte[] PackedData { get; set; }
        /// <summary>
        /// Required link value kept in column Survey, as in the other survey child tables; it holds
        /// 0 on a new instance until set.
        /// </summary>
        [Column("Survey", Order = 40, TypeName = "int")] public  int SurveyId { get; set; }
        [Column(Order = 41, TypeName = "int")] public Nullable<int> CreateById { get; set; }
        [Column(Order = 42, TypeName = "datetime")] public Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 43, TypeName = "int")] public Nullable<int> LastModifyById { get; set; }
        [Column(Order = 44, TypeName = "datetime")] public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual Survey Survey { get; set; }
    }
    
    public partial class SurveyDetails : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public SurveyDetails()
        {
        }
    
        [Column(Order = 0, TypeName = "nvarchar")] public string Description { get; set; }
        [Column(Order = 1, TypeName = "nvarchar")] public  string Prefix { get; set; }
        [Column(Order = 2, TypeName = "nvarchar")] public  string AcquisitionCompany { get; set; }
        [Column(Order = 3, TypeName = "datetime")] public  Nullable<System.DateTime> DateAcquired { get; set; }
        [Column(Order = 4, TypeName = "nvarchar")] public  string AcquisitionProgram { get; set; }
        /// <summary>
        /// MaximumOffset, CableLength, GroupInterval and ShotInterval each come as a float value
        /// plus an int Unit column. The unit codes are not interpreted here, so reading a value
        /// without its Unit column loses its unit.
        /// </summary>
        [Column(Order = 5, TypeName = "float")] public  Nullable<double> MaximumOffset { get; set; }
        [Column(Order = 6, TypeName = "int")] public  Nullable<int> MaximumOffsetUnit { get; set; }
        [Column(Order = 7, TypeName = "float")] public  Nullable<double> CableLength { get; set; }
        [Column(Order = 8, TypeName = "int")] public  Nullable<int> CableLengthUnit { get; set; }
        [Column(Order = 9, TypeName = "float")] public  Nullable<double> GroupInterval { get; set; }
        [Column(Order = 10, TypeName = "int")] public  Nullable<int> GroupIntervalUnit { get; set; }
        [Column(Order = 11, TypeName = "float")] public  Nullable<double> ShotInterval { get; set; }
        [Column(Order = 12, TypeName = "int")] public  Nullable<int> ShotIntervalUnit { get; set; }
        [Column(Order = 13, TypeName = "nvarchar")] public  string SeismicSourceType { get; set; }
        [Column(Order = 14, TypeName = "int")] public  Nullable<int> NumChannelsPerShot { get; set; }
        [Column(Order = 15, TypeName = "float")] public  Nullable<double> Azimuth { get; set; }
        [Column(Order = 16, TypeName = "int")] public  Nullable<int> AzimuthBasis { get; set; }
        [Column(Order = 17, TypeName = "float")] public  Nullable<double> AcquisitionSampleInt { get; set; }
        [Column(Order = 18, TypeName = "nvarchar")] public  string ProcessingCompany { get; set; }
        [Column(Order = 19, TypeName = "datetime")] public  Nullable<System.DateTime> DateProcessed { get; set; }
        [Column(Order = 20, TypeName = "nvarchar")] public  string ProcessingDescription { get; set; }
        [Column(Order = 21, TypeName = "nvarchar")] public  string DataSource { get; set; }
        [Column(Order = 22, TypeName = "datetime")] public  Nullable<System.DateTime> DateLoaded { get; set; }
        [Column(Order = 23, TypeName = "datetime")] public  Nullable<System.DateTime> DateLastAccessed { get; set; }
        /// <summary>
        /// Two corner points of a bounding rectangle are stored as given. Nothing here orders them,
        /// so X1 is not guaranteed to be the smaller X.
        /// </summary>
        [Column(Order = 24, TypeName = "float")] public  Nullable<double> BoundingRectangleX1 { get; set; }
        [Column(Order = 25, TypeName = "float")] public  Nullable<double> BoundingRectangleY1 { get; set; }
        [Column(Order = 26, TypeName = "float")] public  Nullable<double> BoundingRectangleX2 { get; set; }
        [Column(Order = 27, TypeName = "float")] public  Nullable<double> BoundingRectangleY2 { get; set; }
        [Column(Order = 28, TypeName = "int")] public  Nullable<int> Fold { get; set; }
        [Column(Order = 29, TypeName = "nvarchar")] public  string SurveyCode { get; set; }
        [Column(Order = 30, TypeName = "nvarchar")] public  string SurveyAlias { get; set; }
        [Column(Order = 31, TypeName = "nvarchar")] public  string SurveyGovName { get; set; }
        [Column(Order = 32, TypeName = "nvarchar")] public  string SurveyAccess { get; set; }
        [Column(Order = 33, TypeName = "nvarchar")] public  string SurveyCurOwner { get; set; }
        [Column(Order = 34, TypeName = "nvarchar")] public  string SurveyCurOper { get; set; }
        [Column(Order = 35, TypeName = "int")] public  Nullable<int> SurveyPublic { get; set; }
        [Column(Order = 36, TypeName = "datetime")] public  Nullable<System.DateTime> DatePublic { get; set; }
        [Column(Order = 37, TypeName = "nvarchar")] public  string ReProcessingCompany { get; set; }
        [Column(Order = 38, TypeName = "datetime")] public  Nullable<System.DateTime> ReProcessedDate { get; set; }
        [Column(Order = 39, TypeName = "int")] public  Nullable<int> CoordSys { get; set; }
        [Column("Survey", Order = 40, TypeName = "int")] public  int SurveyId { get; set; }
        [Column(Order = 41, TypeName = "int")] public Nullable<int> CreateById { get; set; }
        [Column(Order = 42, TypeName = "datetime")] public Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 43, TypeName = "int")] public Nullable<int> LastModifyById { get; set; }
        [Column(Order = 44, TypeName = "datetime")] public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual Survey Survey { get; set; }
    }
    
    public partial class SurveyDetails2 : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public SurveyDetails2()
        {
        }
    
        [Column(Order = 0, TypeName = "nvarchar")] public string GeographicArea { get; set; }
        [Column(Order = 1, TypeName = "nvarchar")] public  string KeyWords { get; set; }
        [Column(Order = 2, TypeName = "int")] public  Nullable<int> AcqLongDescription_STG_FMT { get; set; }
        [Column(Order = 3, TypeName = "int")] public  Nullable<int> AcqLongDescription_NUM_PTS { get; set; }
        [Column(Order = 4, TypeName = "varbinary")] public  byte[] PackedData { get; set; }
        /// <summary>
        /// As in the other survey children, a required SurveyId in column Survey plus a Survey
        /// navigation lets one Survey list many SurveyDetails2 rows.
        /// </summary>
        [Column("Survey", Order = 5, TypeName = "int")] public  int SurveyId { get; set; }
        [Column(Order = 6, TypeName = "int")] public Nullable<int> CreateById { get; set; }
        [Column(Order = 7, TypeName = "datetime")] public Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 8, TypeName = "int")] public Nullable<int> LastModifyById { get; set; }
        [Column(Order = 9, TypeName = "datetime")] public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual Survey Survey { get; set; }
    }
    
    public partial class Symbol : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public Symbol()
        {
            // Symbol starts four empty collections, so boreholes, formation top names, fault cut
            // names and composite log attributes can be added to a new symbol at once. They are
            // declared virtual below for lazy loading, as in Survey.
            this.Boreholes = new HashSet<Borehole>();
            this.FormationTopNames = new HashSet<FormationTopName>();
            this.FaultCutNames = new HashSet<FaultCutName>();
            this.CompositeLogAttributes = new HashSet<CompositeLogAttribute>();
        }
    
        [Column(Order = 0, TypeName = "int")] public Nullable<int> SymbolIndex { get; set; }
        [Column(Order = 1, TypeName = "nvarchar")] public string Name { get; set; }
        /// <summary>
        /// SVGDef is plain nvarchar text; nothing in this class parses or checks it.
        /// </summary>
        [Column(Order = 2, TypeName = "nvarchar")] public string SVGDef { get; set; }
        [Column(Order = 3, TypeName = "float")] public Nullable<double> DisplaySize { get; set; }
        [Column(Order = 4, TypeName = "int")] public Nullable<int> Color { get; set; }
        [Column(Order = 5, TypeName = "int")] public Nullable<int> CreateById { get; set; }
        [Column(Order = 6, TypeName = "datetime")] public Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 7, TypeName = "int")] public Nullable<int> LastModifyById { get; set; }
        [Column(Order = 8, TypeName = "datetime")] public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual ICollection<Borehole> Boreholes { get; set; }
        public virtual ICollection<FormationTopName> FormationTopNames { get; set; }
        public virtual ICollection<FaultCutName> FaultCutNames { get; set; }
        public virtual ICollection<CompositeLogAttribute> CompositeLogAttributes { get; set; }
    }

    public partial class SymbolSetting : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public SymbolSetting()
        {
        }
    
        /// <summary>
        /// Orders 3 and 4 continue after key parts 0 to 2, which are declared in the other
        /// SymbolSetting block. C# merges both blocks into one class, so the sequence runs unbroken
        /// across them, and a new column here would take Order 5.
        /// </summary>
        [Column(Order = 3, TypeName = "int")] public int? SymbolColorIndex { get; set; }
        [Column(Order = 4, TypeName = "int")] public int? SymbolSize { get; set; }

        /// <summary>
        /// Virtual reference to a FaultPolyline; null until it is assigned or lazily loaded.
        /// </summary>
        public virtual FaultPolyline FaultPolyline { get; set; }
    }
    
    public partial class Synthetic : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public Synthetic()
        {
        }
    
        /// <summary>
        /// Required int stored in column Borehole, sitting beside the virtual Borehole navigation
        /// at the end of the class. A new instance holds 0 until it is set.
        /// </summary>
        [Column("Borehole", Order = 0, TypeName = "int")] public int BoreholeId { get; set; }
        [Column(Order = 1, TypeName = "int")] public int OwningAuthorId { get; set; }
        [Column(Order = 2, TypeName = "int")] public int NameId { get; set; }
        /// <summary>
        /// int? is the same type as the Nullable&lt;int&gt; used elsewhere in the file. ContextId
        /// maps to column Context and may be null.
        /// </summary>
        [Column("Context", Order = 3, TypeName = "int")] public int? ContextId { get; set; }
        /// <summary>
        /// StartTime, Shift and SampleRate are stored as separate numbers; this class combines none
        /// of them with the bytes in PackedData.
        /// </summary>
        [Column(Order = 4, TypeName = "float")] public Nullable<double> StartTime { get; set; }
        [Column(Order = 5, TypeName = "float")] public Nullable<double> Shift { get; set; }
        [Column(Order = 6, TypeName = "float")] public Nullable<double> SampleRate { get; set; }
        [Column(Order = 7, TypeName = "varbinary")] public byte[] PackedData { get; set; }
        /// <summary>
        /// The Data statistics follow the six-column pattern of the survey tables, with the spread
        /// column spelled DataStandardDeviation.
        /// </summary>
        [Column(Order = 8, TypeName = "float")] public Nullable<double> DataMin { get; set; }
        [Column(Order = 9, TypeName = "float")] public Nullable<double> DataMax { get; set; }
        [Column(Order = 10, TypeName = "float")] public Nullable<double> DataMean { get; set; }
        [Column(Order = 11, TypeName = "float")] public Nullable<double> DataStandardDeviation { get; set; }
        [Column(Order = 12, TypeName = "int")] public Nullable<int> DataStorageFormat { get; set; }
        [Column(Order = 13, TypeName = "int")] public Nullable<int> DataCount { get; set; }
        [Column(Order = 14, TypeName = "nvarchar")] public string FilePath { get; set; }
        [Column(Order = 15, TypeName = "nvarchar")] public string Name { get; set; }
        [Column(Order = 16, TypeName = "nvarchar")] public string Abbreviation { get; set; }
        [Column(Order = 17, TypeName = "int")] public Nullable<int> CreatorAuthorId { get; set; }
        [Column(Order = 18, TypeName = "int")] public Nullable<int> ColorIndexInternal { get; set; }
        [Column(Order = 19, TypeName = "int")] public Nullable<int> VisibilityInternal { get; set; }
        [Column(Order = 20, TypeName = "int")] public Nullable<int> ModelNumber { get; set; }
        [Column(Order = 21, TypeName = "int")] public Nullable<int> CreateById { get; set; }
        [Column(Order = 22, TypeName = "datetime")] public Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 23, TypeName = "int")] public Nullable<int> LastModifyById { get; set; }
        [Column(Order = 24, TypeName = "datetime")] public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual Borehole Borehole { get; set; }
    }
    
    public partial class TBottomLocation : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TBottomLocation()
        {
        }
    
        /// <summary>
        /// TBottomLocation, TCompletionHeader, TCompletionPacker, TCompletionPerf and
        /// TCompletionTubing all begin with a parent link, EventDateBegin, EventDateEnd, Summary,
        /// LoadFormat, StartDepth and EndDepth at Orders 0 to 6. Their later columns are numbered
        /// from 7. BoreholeId is nullable here, as in TCompletionHeader and TCompletionPacker, so
        /// such a row may have no borehole. TCompletionTubing makes it required, and
        /// TCompletionPerf links through BHECompGenId instead.
        /// </summary>
        [Column("Borehole", Order = 0, TypeName = "int")] public Nullable<int> BoreholeId { get; set; }
        [Column(Order = 1, TypeName = "datetime")] public Nullable<System.DateTime> EventDateBegin { get; set; }
        [Column(Order = 2, TypeName = "datetime")] public Nullable<System.DateTime> EventDateEnd { get; set; }
        [Column(Order = 3, TypeName = "nvarchar")] public string Summary { get; set; }
        [Column(Order = 4, TypeName = "int")] public Nullable<int> LoadFormat { get; set; }
        [Column(Order = 5, TypeName = "float")] public Nullable<double> StartDepth { get; set; }
        [Column(Order = 6, TypeName = "float")] public Nullable<double> EndDepth { get; set; }
        [Column("Company", Order = 7, TypeName = "int")] public Nullable<int> CompanyId { get; set; }
        [Column(Order = 8, TypeName = "datetime")] public Nullable<System.DateTime> SurveyDate { get; set; }
        /// <summary>
        /// Projected position and Latitude/Longitude are separate columns. Nothing here derives one
        /// from the other or keeps them in step.
        /// </summary>
        [Column(Order = 9, TypeName = "float")] public Nullable<double> BottomHoleLocX { get; set; }
        [Column(Order = 10, TypeName = "float")] public Nullable<double> BottomHoleLocY { get; set; }
        [Column(Order = 11, TypeName = "float")] public Nullable<double> Latitude { get; set; }
        [Column(Order = 12, TypeName = "float")] public Nullable<double> Longitude { get; set; }
        [Column(Order = 13, TypeName = "float")] public Nullable<double> Depth { get; set; }
        [Column(Order = 14, TypeName = "int")] public Nullable<int> CreateById { get; set; }
        [Column(Order = 15, TypeName = "datetime")] public Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 16, TypeName = "int")] public Nullable<int> LastModifyById { get; set; }
        [Column(Order = 17, TypeName = "datetime")] public Nullable<System.DateTime> LastModifyDate { get; set; }
    }
    
    public partial class TComment : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TComment()
        {
        }
    
        /// <summary>
        /// ParentId (column Parent) and ParentIID form an int and string reference pair like the
        /// one SymbolSetting uses as its key. Here both are optional, and no navigation property is
        /// declared, so the mapping does not fix which table the parent lives in.
        /// </summary>
        [Column("Parent", Order = 0, TypeName = "int")] public Nullable<int> ParentId { get; set; }
        [Column(Order = 1, TypeName = "nvarchar")] public  string ParentIID { get; set; }
        [Column(Order = 2, TypeName = "nvarchar")] public  string Summary { get; set; }
        [Column(Order = 3, TypeName = "int")] public  Nullable<int> CreateById { get; set; }
        [Column(Order = 4, TypeName = "datetime")] public  Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 5, TypeName = "int")] public  Nullable<int> LastModifyById { get; set; }
        [Column(Order = 6, TypeName = "datetime")] public  Nullable<System.DateTime> LastModifyDate { get; set; }
    }
    
    public partial class TCompletionHeader : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TCompletionHeader()
        {
        }
    
        [Column("Borehole", Order = 0, TypeName = "int")] public Nullable<int> BoreholeId { get; set; }
        [Column(Order = 1, TypeName = "datetime")] public Nullable<System.DateTime> EventDateBegin { get; set; }
        [Column(Order = 2, TypeName = "datetime")] public Nullable<System.DateTime> EventDateEnd { get; set; }
        [Column(Order = 3, TypeName = "nvarchar")] public string Summary { get; set; }
        [Column(Order = 4, TypeName = "int")] public Nullable<int> LoadFormat { get; set; }
        [Column(Order = 5, TypeName = "float")] public Nullable<double> StartDepth { get; set; }
        [Column(Order = 6, TypeName = "float")] public Nullable<double> EndDepth { get; set; }
        [Column(Order = 7, TypeName = "nvarchar")] public string Name { get; set; }
        /// <summary>
        /// CompletionTypeId and FormationNameId are plain int references stored in columns
        /// CompletionType and FormationName. No navigation property is declared for either.
        /// </summary>
        [Column("CompletionType", Order = 8, TypeName = "int")] public Nullable<int> CompletionTypeId { get; set; }
        [Column(Order = 9, TypeName = "int")] public Nullable<int> ObservationNumber { get; set; }
        [Column("FormationName", Order = 10, TypeName = "int")] public Nullable<int> FormationNameId { get; set; }
        [Column(Order = 11, TypeName = "nvarchar")] public string GravelPack { get; set; }
        [Column(Order = 12, TypeName = "float")] public Nullable<double> MeshSize { get; set; }
        [Column(Order = 13, TypeName = "nvarchar")] public string TextBody { get; set; }
        [Column(Order = 14, TypeName = "int")] public Nullable<int> CreateById { get; set; }
        [Column(Order = 15, TypeName = "datetime")] public Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 16, TypeName = "int")] public Nullable<int> LastModifyById { get; set; }
        [Column(Order = 17, TypeName = "datetime")] public Nullable<System.DateTime> LastModifyDate { get; set; }
    }
    
    public partial class TCompletionPacker : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TCompletionPacker()
        {
        }
    
        [Column("Borehole", Order = 0, TypeName = "int")] public Nullable<int> BoreholeId { get; set; }
        [Column(Order = 1, TypeName = "datetime")] public Nullable<System.DateTime> EventDateBegin { get; set; }
        [Column(Order = 2, TypeName = "datetime")] public Nullable<System.DateTime> EventDateEnd { get; set; }
        [Column(Order = 3, TypeName = "nvarchar")] public string Summary { get; set; }
        [Column(Order = 4, TypeName = "int")] public Nullable<int> LoadFormat { get; set; }
        [Column(Order = 5, TypeName = "float")] public Nullable<double> StartDepth { get; set; }
        [Column(Order = 6, TypeName = "float")] public Nullable<double> EndDepth { get; set; }
        /// <summary>
        /// PackerId and CompanyId follow the same plain-reference pattern, mapped to columns Packer
        /// and Company; both may be null.
        /// </summary>
        [Column("Packer", Order = 7, TypeName = "int")] public Nullable<int> PackerId { get; set; }
        [Column("Company", Order = 8, TypeName = "int")] public Nullable<int> CompanyId { get; set; }
        [Column(Order = 9, TypeName = "float")] public Nullable<double> PackerSize { get; set; }
        [Column(Order = 10, TypeName = "float")] public Nullable<double> PackerSealLength { get; set; }
        [Column(Order = 11, TypeName = "nvarchar")] public string TextBody { get; set; }
        [Column(Order = 12, TypeName = "int")] public Nullable<int> CreateById { get; set; }
        [Column(Order = 13, TypeName = "datetime")] public Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 14, TypeName = "int")] public Nullable<int> LastModifyById { get; set; }
        [Column(Order = 15, TypeName = "datetime")] public Nullable<System.DateTime> LastModifyDate { get; set; }
    }
    
    public partial class TCompletionPerf : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TCompletionPerf()
        {
        }
    
        /// <summary>
        /// TCompletionPerf hangs off BHECompGen instead of a borehole. The id is a required int, so
        /// a new instance holds 0 until it is set.
        /// </summary>
        [Column("BHECompGen", Order = 0, TypeName = "int")] public int BHECompGenId { get; set; }
        [Column(Order = 1, TypeName = "datetime")] public Nullable<System.DateTime> EventDateBegin { get; set; }
        [Column(Order = 2, TypeName = "datetime")] public Nullable<System.DateTime> EventDateEnd { get; set; }
        [Column(Order = 3, TypeName = "nvarchar")] public string Summary { get; set; }
        [Column(Order = 4, TypeName = "int")] public Nullable<int> LoadFormat { get; set; }
        [Column(Order = 5, TypeName = "float")] public Nullable<double> StartDepth { get; set; }
        [Column(Order = 6, TypeName = "float")] public Nullable<double> EndDepth { get; set; }
        [Column(Order = 7, TypeName = "int")] public Nullable<int> ObsNumber { get; set; }
        [Column("PerfType", Order = 8, TypeName = "int")] public Nullable<int> PerfTypeId { get; set; }
        [Column(Order = 9, TypeName = "float")] public Nullable<double> PerfDensity { get; set; }
        [Column(Order = 10, TypeName = "float")] public Nullable<double> PerfDiameter { get; set; }
        [Column(Order = 11, TypeName = "float")] public Nullable<double> PerfPhase { get; set; }
        [Column(Order = 12, TypeName = "float")] public Nullable<double> PerfAngle { get; set; }
        [Column("PerfStatus", Order = 13, TypeName = "int")] public Nullable<int> PerfStatusId { get; set; }
        [Column(Order = 14, TypeName = "int")] public Nullable<int> PerfCount { get; set; }
        [Column(Order = 15, TypeName = "nvarchar")] public string Comment { get; set; }
        /// <summary>
        /// SourceId (column Source) is optional and sits beside the virtual Source navigation at
        /// the end of the class.
        /// </summary>
        [Column("Source", Order = 16, TypeName = "int")] public Nullable<int> SourceId { get; set; }
        [Column(Order = 17, TypeName = "int")] public Nullable<int> StageNumber { get; set; }
        [Column(Order = 18, TypeName = "int")] public Nullable<int> CreateById { get; set; }
        [Column(Order = 19, TypeName = "datetime")] public Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 20, TypeName = "int")] public Nullable<int> LastModifyById { get; set; }
        [Column(Order = 21, TypeName = "datetime")] public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual Source Source { get; set; }
    }
    
    public partial class TCompletionTubing : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TCompletionTubing()
        {
        }
    
        /// <summary>
        /// Here BoreholeId is a plain int, so unlike the other well-event classes the borehole link
        /// is required, and a NULL in the column cannot be loaded.
        /// </summary>
        [Column("Borehole", Order = 0, TypeName = "int")] public int BoreholeId { get; set; }
        [Column(Order = 1, TypeName = "datetime")] public Nullable<System.DateTime> EventDateBegin { get; set; }
        [Column(Order = 2, TypeName = "datetime")] public Nullable<System.DateTime> EventDateEnd { get; set; }
        [Column(Order = 3, TypeName = "nvarchar")] public string Summary { get; set; }
        [Column(Order = 4, TypeName = "int")] public Nullable<int> LoadFormat { get; set; }
        [Column(Order = 5, TypeName = "float")] public Nullable<double> StartDepth { get; set; }
        [Column(Order = 6, TypeName = "float")] public Nullable<double> EndDepth { get; set; }
        [Column(Order = 7, TypeName = "int")] public Nullable<int> TubingStringNumber { get; set; }
        [Column("FormationName", Order = 8, TypeName = "int")] public Nullable<int> FormationNameId { get; set; }
        [Column(Order = 9, TypeName = "float")] public Nullable<double> TubingSize { get; set; }
        [Column(Order = 10, TypeName = "nvarchar")] public string Comment { get; set; }
        [Column(Order = 11, TypeName = "int")] public Nullable<int> CreateById { get; set; }
        [Column(Order = 12, TypeName = "datetime")] public Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 13, TypeName = "int")] public Nullable<int> LastModifyById { get; set; }
        [Column(Order = 14, TypeName = "datetime")] public Nullable<System.DateTime> LastModifyDate { get; set; }
    }
    
    public partial class TControlPointSet : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TControlPointSet()
        {
        }
    
        /// <summary>
        /// Every column up to LocationType is a non-nullable int, so each is required and holds 0
        /// on a new instance. Location2dNumberPoints and Location3dNumberPoints are stored beside
        /// PackedData, and this class does not check them against the array's length. The audit
        /// columns use the int? and DateTime? shorthand.
        /// </summary>
        [Column("AuthoredName", Order = 0, TypeName = "int")] public int AuthoredNameId { get; set; }
        [Column(Order = 1, TypeName = "int")] public int OwningAuthorId { get; set; }
        [Column(Order = 2, TypeName = "int")] public int Location2dNumberPoints { get; set; }
        [Column(Order = 3, TypeName = "int")] public int Location3dNumberPoints { get; set; }
        [Column(Order = 4, TypeName = "varbinary")] public byte[] PackedData { get; set; }
        [Column(Order = 5, TypeName = "int")] public int LocationType { get; set; }
        [Column(Order = 6, TypeName = "int")] public int? CreateById { get; set; }
        [Column(Order = 7, TypeName = "datetime")] public DateTime? CreateDate { get; set; }
        [Column(Order = 8, TypeName = "int")] public int? LastModifyById { get; set; }
        [Column(Order = 9, TypeName = "datetime")] public DateTime? LastModifyDate { get; set; }
    }
    
    public partial class TEcoCase : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TEcoCase()
        {
        }
    
        /// <summary>
        /// The three dates are non-nullable DateTime, so a new TEcoCase holds DateTime.MinValue in
        /// each until assigned. That value lies outside the range of the SQL Server datetime type
        /// named in TypeName, so saving without setting them fails.
        /// </summary>
        [Column(Order = 0, TypeName = "datetime")] public DateTime EvaluationStartDate { get; set; }
        [Column(Order = 1, TypeName = "datetime")] public DateTime EvaluationEndDate { get; set; }
        [Column(Order = 2, TypeName = "datetime")] public DateTime EffectiveStartDate { get; set; }
        [Column(Order = 3, TypeName = "nvarchar")] public string FieldInfo { get; set; }
        [Column(Order = 4, TypeName = "nvarchar")] public string MajorStreamProductTypeText { get; set; }
        [Column(Order = 5, TypeName = "nvarchar")] public string MajorStreamStatusTypeText { get; set; }
        [Column(Order = 6, TypeName = "nvarchar")] public string GasProductionScaleText { get; set; }
        [Column(Order = 7, TypeName = "nvarchar")] public string OilProductionScaleText { get; set; }
        [Column(Order = 8, TypeName = "nvarchar")] public string IsEffectiveStartSelected { get; set; }
        [Column(Order = 9, TypeName = "nvarchar")] public string MissingProductionValueTypeText { get; set; }
        [Column(Order = 10, TypeName = "nvarchar")] public string ReportTitle { get; set; }
        /// <summary>
        /// OwningAuthorId and AuthoredNameId are required ints mapped to columns OwningAuthor and
        /// AuthoredName. TControlPointSet, by contrast, keeps the AuthoredName column name but
        /// leaves OwningAuthorId under its property name.
        /// </summary>
        [Column("OwningAuthor", Order = 11, TypeName = "int")] public int OwningAuthorId { get; set; }
        [Column("AuthoredName", Order = 12, TypeName = "int")] public int AuthoredNameId { get; set; }
        [Column(Order = 13, TypeName = "int")] public int? CreateById { get; set; }
        [Column(Order = 14, TypeName = "datetime")] public DateTime? CreateDate { get; set; }
        [Column(Order = 15, TypeName = "int")] public int? LastModifyById { get; set; }
        [Column(Order = 16, TypeName = "datetime")] public DateTime? LastModifyDate { get; set; }
    }
    
    public partial class TestAof : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TestAof()
        {
            // The TestAof4Points collection starts empty, so four-point measurements can be added
            // to a new test before it is saved.
            this.TestAof4Points = new HashSet<TestAof4Point>();
        }
    
        [Column(Order = 0, TypeName = "int")] public Nullable<int> ObservationNumber { get; set; }
        [Column(Order = 1, TypeName = "float")] public Nullable<double> StartDepth { get; set; }
        [Column(Order = 2, TypeName = "float")] public Nullable<double> EndDepth { get; set; }
        [Column(Order = 3, TypeName = "datetime")] public Nullable<System.DateTime> StartDate { get; set; }
        [Column(Order = 4, TypeName = "datetime")] public Nullable<System.DateTime> EndDate { get; set; }
        /// <summary>
        /// Required int in column TestSurfacePressure, beside the virtual TestSurfacePressure
        /// navigation; a new instance holds 0 until it is set.
        /// </summary>
        [Column("TestSurfacePressure", Order = 5, TypeName = "int")] public int TestSurfacePressureId { get; set; }
        [Column(Order = 6, TypeName = "float")] public Nullable<double> AofSlope { get; set; }
        [Column(Order = 7, TypeName = "nvarchar")] public string Comment { get; set; }
        [Column(Order = 8, TypeName = "nvarchar")] public string Summary { get; set; }
        [Column(Order = 9, TypeName = "float")] public Nullable<double> ChokeSize { get; set; }
        [Column(Order = 10, TypeName = "float")] public Nullable<double> FlowPeriodDuration { get; set; }
        [Column(Order = 11, TypeName = "float")] public Nullable<double> FlowRate { get; set; }
        [Column(Order = 12, TypeName = "float")] public Nullable<double> ShutInReservoirPressure { get; set; }
        [Column(Order = 13, TypeName = "float")] public Nullable<double> FlowingReservoirPressure { get; set; }
        /// <summary>
        /// AofPotential, CalculationAofRate and Calculation4ptAofRate are stored results. This
        /// class computes none of them from the flow and pressure columns, so they change only when
        /// assigned.
        /// </summary>
        [Column(Order = 14, TypeName = "float")] public Nullable<double> AofPotential { get; set; }
        [Column(Order = 15, TypeName = "float")] public Nullable<double> CalculationAofRate { get; set; }
        [Column(Order = 16, TypeName = "float")] public Nullable<double> Calculation4ptAofRate { get; set; }
        [Column(Order = 17, TypeName = "int")] public Nullable<int> CreateById { get; set; }
        [Column(Order = 18, TypeName = "datetime")] public Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 19, TypeName = "int")] public Nullable<int> LastModifyById { get; set; }
        [Column(Order = 20, TypeName = "datetime")] public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual ICollection<TestAof4Point> TestAof4Points { get; set; }
        public virtual TestSurfacePressure TestSurfacePressure { get; set; }
    }
    
    public partial class TestAof4Point : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TestAof4Point()
        {
        }
    
        [Column(Order = 0, TypeName = "float")] public Nullable<double> StartDepth { get; set; }
        [Column(Order = 1, TypeName = "float")] public Nullable<double> EndDepth { get; set; }
        /// <summary>
        /// Required int in column TestAof, holding 0 on a new instance until it is set; it sits
        /// beside the TestAof navigation at the end of the class.
        /// </summary>
        [Column("TestAof", Order = 2, TypeName = "int")] public int TestAofId { get; set; }
        [Column(Order = 3, TypeName = "int")] public Nullable<int> ObservationNumber { get; set; }
        [Column(Order = 4, TypeName = "float")] public Nullable<double> ChokeSize { get; set; }
        [Column(Order = 5, TypeName = "float")] public Nullable<double> FlowRate { get; set; }
        [Column(Order = 6, TypeName = "float")] public Nullable<double> ShutInReservoirPressure { get; set; }
        [Column(Order = 7, TypeName = "float")] public Nullable<double> FlowingReservoirPressure { get; set; }
        [Column(Order = 8, TypeName = "float")] public Nullable<double> FlowingTubingPressure { get; set; }
        [Column(Order = 9, TypeName = "datetime")] public Nullable<System.DateTime> StartDate { get; set; }
        [Column(Order = 10, TypeName = "datetime")] public Nullable<System.DateTime> EndDate { get; set; }
        [Column(Order = 11, TypeName = "nvarchar")] public string Comment { get; set; }
        [Column(Order = 12, TypeName = "nvarchar")] public string Summary { get; set; }
        [Column(Order = 13, TypeName = "int")] public Nullable<int> CreateById { get; set; }
        [Column(Order = 14, TypeName = "datetime")] public Nullable<System.DateTime> CreateDate { get; set; }
        [Column(Order = 15, TypeName = "int")] public Nullable<int> LastModifyById { get; set; }
        [Column(Order = 16, TypeName = "datetime")] public Nullable<System.DateTime> LastModifyDate { get; set; }

        /// <summary>
        /// Virtual, so a proxy can load the parent test on first access. It is null on a plain new
        /// instance until assigned.
        /// </summary>
        public virtual TestAof TestAof { get; set; }
    }
}
