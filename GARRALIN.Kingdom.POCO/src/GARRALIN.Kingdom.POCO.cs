/*
 * Declares plain data classes for rule display settings, seismic datasets, 2D lines and 3D
 * surveys, shared lookup names, sources, states, surfaces and surface picks, with no logic beyond
 * constructors. Seventeen classes derive directly from KingdomPocoEntityBase and implement
 * IKingdomPocoEntity, and four more get both through SharedNameBase. Related records point at each
 * other with an integer id property and a separate virtual navigation property; nothing in these
 * classes keeps the two in step. Where a constructor exists, it fills each collection property
 * with an empty HashSet, so a new instance can be added to at once.
 */
namespace GARRALIN.Kingdom.POCO
{

using System;
    using System.Collections.Generic;
    
/// <summary>
/// Holds one rule feature's symbol settings: a symbol id, a color packed into a single int, and a
/// size.
/// </summary>
public class RuleSymbolSetting : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{

    /// <summary>
    /// Virtual, so a derived type can override it. Setting it does not update RuleFeatureId, and
    /// setting RuleFeatureId does not change it.
    /// </summary>
    public virtual RuleFeature RuleFeature { get; set; }

    /// <summary>
    /// A non-nullable int, so a new instance reads 0 until it is set.
    /// </summary>
    public int RuleFeatureId { get; set; }

    public int SymbolId { get; set; }

    /// <summary>
    /// Stored as one int; nothing here splits it into channels or checks its range.
    /// </summary>
    public int SymbolColor { get; set; }

    /// <summary>
    /// No range check: zero, negative or NaN values are stored as given.
    /// </summary>
    public double SymbolSize { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    /// <summary>
    /// The text name at this line and the numeric CreateById further down are set on their own, so
    /// either can be null while the other holds a value.
    /// </summary>
    public string CreateBy { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    public string LastModifyBy { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<int> LastModifyById { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Mirrors RuleSymbolSetting for text: a color, font name, style and size, tied to one RuleFeature
/// by id and by navigation.
/// </summary>
public class RuleTextSetting : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{

    public virtual RuleFeature RuleFeature { get; set; }

    public int RuleFeatureId { get; set; }

    public int TextColor { get; set; }

    /// <summary>
    /// Null on a new instance; no font name is checked here.
    /// </summary>
    public string FontName { get; set; }

    /// <summary>
    /// Defaults to 0, so an unset style cannot be told apart from a style stored as 0.
    /// </summary>
    public int FontStyle { get; set; }

    /// <summary>
    /// Accepts any double, including zero or negative sizes.
    /// </summary>
    public double FontSize { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public string CreateBy { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    public string LastModifyBy { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<int> LastModifyById { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Parent record for a seismic volume: it owns sets of SeismicData2, SeismicData3 and SeismicData4
/// rows and belongs to one Survey through SurveyId.
/// </summary>
public class SeismicData1 : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{

    /// <summary>
    /// Allocates the three child sets so callers can Add to a new instance without a null check.
    /// The setters are public, so a caller can later replace any set, even with null.
    /// </summary>
    public SeismicData1()
    {

        this.SeismicData2= new HashSet<SeismicData2>();

        this.SeismicData3= new HashSet<SeismicData3>();

        this.SeismicData4= new HashSet<SeismicData4>();

    }


    /// <summary>
    /// Kept as a raw int; no mapping to named values happens here.
    /// </summary>
    public int VolumeTypeInt { get; set; }

    public string PathLocator { get; set; }

    public string SeismicPathLocator { get; set; }

    /// <summary>
    /// Non-nullable, so a new instance points at survey id 0 until assigned; the Survey navigation
    /// is a separate property.
    /// </summary>
    public int SurveyId { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public Nullable<int> LastModifyById { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    /// <summary>
    /// A HashSet decides duplicates with the element type's Equals and GetHashCode, so adding the
    /// same instance twice leaves one entry.
    /// </summary>
    public virtual ICollection<SeismicData2> SeismicData2 { get; set; }

    public virtual ICollection<SeismicData3> SeismicData3 { get; set; }

    public virtual ICollection<SeismicData4> SeismicData4 { get; set; }

    public virtual Survey Survey { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Describes how one seismic volume is laid out, loaded and scaled, and carries mistie corrections
/// and quality figures. It links to SeismicType and SeismicData1 by both id and navigation. With no
/// constructor, every reference property starts null and every int or double starts at 0.
/// </summary>
public class SeismicData2 : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{



    /// <summary>
    /// The three counts are ints with no lower bound. Any size a caller works out from them in int
    /// arithmetic can overflow: 50,000 traces times 50,000 lines is 2,500,000,000, above
    /// int.MaxValue of 2,147,483,647.
    /// </summary>
    public int NumTraces { get; set; }

    public int NumLines { get; set; }

    public int NumSamplesPerTrace { get; set; }

    /// <summary>
    /// No check keeps the interval above zero.
    /// </summary>
    public double SampleInterval { get; set; }

    public double StartTime { get; set; }

    public int StorageFormat { get; set; }

    /// <summary>
    /// Null means no value was recorded. Nothing enforces MinSeismicAmp &lt;= MaxSeismicAmp.
    /// </summary>
    public Nullable<double> MinSeismicAmp { get; set; }

    public Nullable<double> MaxSeismicAmp { get; set; }

    public Nullable<double> MeanAbsoluteAmp { get; set; }

    public Nullable<double> SeismicDatumElevation { get; set; }

    public Nullable<double> SeismicDatumVelocity { get; set; }

    /// <summary>
    /// A plain int; its meaning is not decided in this class.
    /// </summary>
    public int LoadFormat { get; set; }

    public Nullable<int> LineByteOffset { get; set; }

    public Nullable<int> TraceByteOffset { get; set; }

    public Nullable<int> SGIStartOffset { get; set; }

    public Nullable<int> SGITraceOffset { get; set; }

    public Nullable<int> LineFormat { get; set; }

    public Nullable<int> TraceFormat { get; set; }

    /// <summary>
    /// A string stored next to the nullable RangeStart and RangeEnd. No rule here ties the string
    /// to the bounds or keeps RangeStart &lt;= RangeEnd.
    /// </summary>
    public string SpecifyRange { get; set; }

    public Nullable<int> RangeStart { get; set; }

    public Nullable<int> RangeEnd { get; set; }

    public Nullable<double> StartingTrace { get; set; }

    public Nullable<double> TraceIncrement { get; set; }

    public Nullable<double> LineMultiplier { get; set; }

    public Nullable<int> LineOffset { get; set; }

    public Nullable<double> TraceMultiplier { get; set; }

    public Nullable<int> TraceOffset { get; set; }

    /// <summary>
    /// Nullable here but a plain int on SeismicData2D, so copying from this class to that one needs
    /// a choice for null.
    /// </summary>
    public Nullable<int> NumOfSamplesLoaded { get; set; }

    public string AdvanceLoading { get; set; }

    public Nullable<int> LoadNumSamples { get; set; }

    public Nullable<double> LoadSampleInterval { get; set; }

    public Nullable<double> LoadStartTime { get; set; }

    /// <summary>
    /// These switches are strings rather than bools, so any text, including null or empty, is
    /// accepted.
    /// </summary>
    public string IEEEFloating { get; set; }

    public string VariableStartTime { get; set; }

    public string VariableTraceLength { get; set; }

    public Nullable<double> OriginalStartTime { get; set; }

    /// <summary>
    /// Each mistie value is nullable on its own, so any mix of set and unset values can be stored.
    /// </summary>
    public Nullable<double> MistieTimeShift { get; set; }

    public Nullable<double> MistiePhaseRotation { get; set; }

    public Nullable<double> MistieCommittedPhase { get; set; }

    public Nullable<double> MistieUncommittedPhase { get; set; }

    public Nullable<double> MistieAmpScale { get; set; }

    public Nullable<double> MistieCommittedScale { get; set; }

    public Nullable<double> MistieUncommittedScale { get; set; }

    public string KeyWords { get; set; }

    public string IsStructure { get; set; }

    public string IsStratigraphy { get; set; }

    public Nullable<double> RMS { get; set; }

    public Nullable<double> PhaseOfInterest { get; set; }

    public Nullable<double> AverageFrequency { get; set; }

    public Nullable<double> BandWidth { get; set; }

    public Nullable<int> SeismicDataLength { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// Both foreign keys are non-nullable and start at 0; the matching SeismicType and SeismicData1
    /// navigations are not filled from them here.
    /// </summary>
    public int SeismicTypeId { get; set; }

    public int SeismicData1Id { get; set; }

    /// <summary>
    /// Nullable here, while SeismicData2D declares the same name as a plain int.
    /// </summary>
    public Nullable<int> SeismicOffset { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public Nullable<int> LastModifyById { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    public virtual SeismicType SeismicType { get; set; }

    public virtual SeismicData1 SeismicData1 { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// A record for a 2D seismic dataset that repeats many field names found on SeismicData1 and
/// SeismicData2 and adds a Name. Its only navigation is SeismicLine2D, and nothing here copies
/// values between it and the other seismic classes.
/// </summary>
public class SeismicData2D : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{



    /// <summary>
    /// Named VolumeTypeInt here, while SeismicData3D uses VolumeType for the same kind of int.
    /// </summary>
    public int VolumeTypeInt { get; set; }

    public string PathLocator { get; set; }

    public string SeismicPathLocator { get; set; }

    public string Name { get; set; }

    public int ZType { get; set; }

    public int NumTraces { get; set; }

    public int NumSamplesPerTrace { get; set; }

    public double SampleInterval { get; set; }

    public double StartTime { get; set; }

    public Nullable<double> MinSeismicAmp { get; set; }

    public Nullable<double> MaxSeismicAmp { get; set; }

    public Nullable<double> MeanAbsoluteAmp { get; set; }

    public Nullable<int> SeismicFileTypeInt { get; set; }

    /// <summary>
    /// SeismicData2Id is a plain int while SeismicData3Id and SeismicData4Id are nullable. A row
    /// always carries some SeismicData2 id, 0 if unset, while the other two may be null.
    /// </summary>
    public int SeismicData2Id { get; set; }

    public Nullable<int> SeismicData3Id { get; set; }

    public Nullable<int> SeismicData4Id { get; set; }

    public int SurveyId { get; set; }

    public Nullable<double> StartingTrace { get; set; }

    /// <summary>
    /// A plain int, so an unset offset reads 0, unlike the nullable SeismicOffset on SeismicData2.
    /// </summary>
    public int SeismicOffset { get; set; }

    public Nullable<double> UnAuthoredMistieShift { get; set; }

    public int StorageFormat { get; set; }

    public Nullable<double> SeismicDatumElevation { get; set; }

    public Nullable<double> SeismicDatumVelocity { get; set; }

    /// <summary>
    /// A plain int here, so null from SeismicData2 has no direct counterpart.
    /// </summary>
    public int NumOfSamplesLoaded { get; set; }

    public Nullable<double> RMS { get; set; }

    public string Description { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public Nullable<int> LastModifyById { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    /// <summary>
    /// The owning line; SeismicLine2D keeps the reverse set in SeismicData2Ds.
    /// </summary>
    public virtual SeismicLine2D SeismicLine2D { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Holds processing and loading details plus a packed byte block for one SeismicData1, linked by
/// SeismicData1Id and its navigation.
/// </summary>
public class SeismicData3 : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{



    public string DataProcessor { get; set; }

    /// <summary>
    /// Both dates are nullable and carry whatever DateTimeKind the caller supplies.
    /// </summary>
    public Nullable<System.DateTime> DataProcessDate { get; set; }

    public string DataSource { get; set; }

    public Nullable<System.DateTime> DataLoadedDate { get; set; }

    public Nullable<int> DataFold { get; set; }

    public Nullable<int> DataLongDescription_NUM_PTS { get; set; }

    public Nullable<int> SEGYHeader_NUM_PTS { get; set; }

    /// <summary>
    /// An auto-property stores the array reference as given, so changes a caller makes to that
    /// array afterwards show through this property.
    /// </summary>
    public byte[] PackedData { get; set; }

    public int SeismicData1Id { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public Nullable<int> LastModifyById { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    /// <summary>
    /// Not set from SeismicData1Id by this class.
    /// </summary>
    public virtual SeismicData1 SeismicData1 { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// A record for a 3D seismic dataset shaped like SeismicData2D, with NumLines and seismic type
/// fields added. It navigates to SeismicSurvey3D.
/// </summary>
public class SeismicData3D : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{


    public int VolumeType { get; set; }

    public string PathLocator { get; set; }

    public string SeismicPathLocator { get; set; }

    public int StorageFormat { get; set; }

    /// <summary>
    /// Stored beside SeismicTypeId with no SeismicType navigation, so the name and the id can
    /// disagree.
    /// </summary>
    public string SeismicTypeName { get; set; }

    public int ZType { get; set; }

    public int NumTraces { get; set; }

    public int NumSamplesPerTrace { get; set; }

    public double SampleInterval { get; set; }

    public double StartTime { get; set; }

    public Nullable<double> MinSeismicAmp { get; set; }

    public Nullable<double> MaxSeismicAmp { get; set; }

    public Nullable<double> MeanAbsoluteAmp { get; set; }

    public Nullable<int> SeismicFileTypeInt { get; set; }

    /// <summary>
    /// Same id pattern as SeismicData2D: SeismicData2Id is a plain int, and the next two ids are
    /// nullable.
    /// </summary>
    public int SeismicData2Id { get; set; }

    public Nullable<int> SeismicData3Id { get; set; }

    public Nullable<int> SeismicData4Id { get; set; }

    public int SurveyId { get; set; }

    public Nullable<double> StartingTrace { get; set; }

    /// <summary>
    /// Non-nullable, so a new instance reads 0 lines.
    /// </summary>
    public int NumLines { get; set; }

    public int SeismicTypeId { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public Nullable<int> LastModifyById { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    /// <summary>
    /// The owning survey; SeismicSurvey3D keeps the reverse set in SeismicData3D.
    /// </summary>
    public virtual SeismicSurvey3D SeismicSurvey3D { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Holds offset and gather settings, reserved slots and a packed byte block for one SeismicData1.
/// </summary>
public class SeismicData4 : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{



    public int SeismicFileTypeInt { get; set; }

    /// <summary>
    /// Start, end, increment and maximum are stored separately and never derived from each other.
    /// For example, start 1, end 10 and increment 3 stay as given even if MaxOffsets is set to 2.
    /// </summary>
    public Nullable<int> StartingOffsetNumber { get; set; }

    public Nullable<int> EndingOffsetNumber { get; set; }

    public Nullable<int> OffsetNumberIncrement { get; set; }

    public Nullable<int> MaxOffsets { get; set; }

    /// <summary>
    /// A string, so any text or null is accepted.
    /// </summary>
    public string OffsetDistanceAvailable { get; set; }

    public Nullable<double> FirstOffsetDistance { get; set; }

    public Nullable<double> OtherOffsetDistance { get; set; }

    public Nullable<double> LastOffsetDistance { get; set; }

    /// <summary>
    /// A nullable int; no unit table is applied here.
    /// </summary>
    public Nullable<int> OffsetDistanceUnits { get; set; }

    public Nullable<int> NumberOfGathers { get; set; }

    public string IsSynthetic { get; set; }

    public Nullable<int> AVOAttributeType { get; set; }

    /// <summary>
    /// The reserved slots are stored and returned unchanged; nothing in this class reads them.
    /// </summary>
    public Nullable<int> Reserved1 { get; set; }

    public Nullable<int> Reserved2 { get; set; }

    public Nullable<int> Reserved3 { get; set; }

    public Nullable<double> Reserved4 { get; set; }

    public Nullable<double> Reserved5 { get; set; }

    public Nullable<double> Reserved6 { get; set; }

    public Nullable<int> Reserved7_NUM_PTS { get; set; }

    /// <summary>
    /// Stored by reference like the other PackedData arrays.
    /// </summary>
    public byte[] PackedData { get; set; }

    public int SeismicData1Id { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public Nullable<int> LastModifyById { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    public virtual SeismicData1 SeismicData1 { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Header for a 2D line, with trace and shotpoint counts, annotation values and a packed byte
/// block. It owns the SeismicData2D rows that point back to it.
/// </summary>
public class SeismicLine2D : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{

    /// <summary>
    /// Fills SeismicData2Ds with an empty set so rows can be added to a new line right away.
    /// </summary>
    public SeismicLine2D()
    {

        this.SeismicData2Ds= new HashSet<SeismicData2D>();

    }



    public string Name { get; set; }

    /// <summary>
    /// Nullable counts, so null means not recorded, unlike the plain int
    /// OffsetToOriginalTraceIndex, which starts at 0.
    /// </summary>
    public Nullable<int> TraceCount { get; set; }

    public Nullable<double> StartTraces { get; set; }

    public Nullable<double> StartAnnot { get; set; }

    public Nullable<double> TraceAnnotInc { get; set; }

    public Nullable<int> ShotpointCount { get; set; }

    public Nullable<int> ShotTraceSegmentCount { get; set; }

    public Nullable<int> ShotTraceOptionInt { get; set; }

    /// <summary>
    /// Holds the array reference as given; nothing here checks its length against TraceCount.
    /// </summary>
    public byte[] PackedData { get; set; }

    public int OffsetToOriginalTraceIndex { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public Nullable<int> LastModifyById { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    public virtual ICollection<SeismicData2D> SeismicData2Ds { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Geometry record for a 3D survey, with extents, increments, spacing, reference points, anchor
/// values and an angle. It owns the SeismicData3D rows that point back to it.
/// </summary>
public class SeismicSurvey3D : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{

    /// <summary>
    /// Allocates the SeismicData3D set so a new survey can take datasets at once.
    /// </summary>
    public SeismicSurvey3D()
    {

        this.SeismicData3D= new HashSet<SeismicData3D>();

    }


    public string Name { get; set; }

    /// <summary>
    /// Each extent is nullable on its own; nothing checks that extent 1 and extent 2 are ordered.
    /// </summary>
    public Nullable<double> LineExtent1 { get; set; }

    public Nullable<double> TraceExtent1 { get; set; }

    public Nullable<double> LineExtent2 { get; set; }

    public Nullable<double> TraceExtent2 { get; set; }

    public Nullable<double> LineAnInc { get; set; }

    public Nullable<double> TraceAnInc { get; set; }

    public Nullable<double> LineDistance { get; set; }

    public Nullable<double> TraceDistance { get; set; }

    /// <summary>
    /// A string, not a bool, so any text is accepted.
    /// </summary>
    public string LinesParaX { get; set; }

    /// <summary>
    /// Three groups, each pairing a line and trace value with WorldX and WorldY. Every field is
    /// nullable, so a group can be partly filled and nothing here checks it.
    /// </summary>
    public Nullable<double> Line1 { get; set; }

    public Nullable<double> Trace1 { get; set; }

    public Nullable<double> WorldX1 { get; set; }

    public Nullable<double> WorldY1 { get; set; }

    public Nullable<double> Line2 { get; set; }

    public Nullable<double> Trace2 { get; set; }

    public Nullable<double> WorldX2 { get; set; }

    public Nullable<double> WorldY2 { get; set; }

    public Nullable<double> Line3 { get; set; }

    public Nullable<double> Trace3 { get; set; }

    public Nullable<double> WorldX3 { get; set; }

    public Nullable<double> WorldY3 { get; set; }

    /// <summary>
    /// The four anchor values are independent nullable doubles.
    /// </summary>
    public Nullable<double> TransAnchorX { get; set; }

    public Nullable<double> TransAnchorY { get; set; }

    public Nullable<double> TransAnchorL { get; set; }

    public Nullable<double> TransAnchorT { get; set; }

    /// <summary>
    /// Stored as given; no unit or range is enforced.
    /// </summary>
    public Nullable<double> SurveyAngle { get; set; }

    public Nullable<int> LBtoT { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public Nullable<int> LastModifyById { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    public virtual ICollection<SeismicData3D> SeismicData3D { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Lookup record for a seismic type: a ZType, a name and the SeismicData2 rows that use it through
/// SeismicTypeId.
/// </summary>
public class SeismicType : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{

    /// <summary>
    /// Fills the reverse collection with an empty set.
    /// </summary>
    public SeismicType()
    {

        this.SeismicData2= new HashSet<SeismicData2>();

    }


    public int ZType { get; set; }

    public string Name { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public Nullable<int> LastModifyById { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    public virtual ICollection<SeismicData2> SeismicData2 { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// A name and abbreviation placed in a Namespace through NamespaceId and its navigation.
/// SharedNameBase instead holds the namespace as a plain string.
/// </summary>
public class SharedName : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{



    public string Name { get; set; }

    public string Abbreviation { get; set; }

    public Nullable<int> TypeIdValue { get; set; }

    public Nullable<int> CreatorAuthorId { get; set; }

    /// <summary>
    /// A plain int, so a new instance points at namespace id 0 until set.
    /// </summary>
    public int NamespaceId { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public Nullable<int> LastModifyById { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    public virtual Namespace Namespace { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Shared base for simple lookup types: name, abbreviation, namespace name text and audit fields.
/// ShowSourceType, ShowType, SqueezeType and Status add only collections of the records that use
/// them.
/// </summary>
public class SharedNameBase : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{



    public string Name { get; set; }

    public string Abbreviation { get; set; }

    public string NameSpaceName { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public Nullable<int> LastModifyById { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Adds only the DrillShows that refer to this type.
/// </summary>
public class ShowSourceType : SharedNameBase
{

    public ShowSourceType()
    {

        this.DrillShows= new HashSet<DrillShow>();

    }


    public virtual ICollection<DrillShow> DrillShows { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Adds four collections of the records that refer to this type.
/// </summary>
public class ShowType : SharedNameBase
{

    /// <summary>
    /// Allocates all four sets per instance, whether or not they are used.
    /// </summary>
    public ShowType()
    {

        this.DrillShows= new HashSet<DrillShow>();

        this.CoreSampleDescriptions= new HashSet<CoreSampleDescription>();

        this.CoreDescriptions= new HashSet<CoreDescription>();

        this.CoreRecoveryOperations= new HashSet<CoreRecoveryOperation>();

    }


    public virtual ICollection<DrillShow> DrillShows { get; set; }

    public virtual ICollection<CoreSampleDescription> CoreSampleDescriptions { get; set; }

    public virtual ICollection<CoreDescription> CoreDescriptions { get; set; }

    public virtual ICollection<CoreRecoveryOperation> CoreRecoveryOperations { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// A named source whose thirteen collections gather the picks, perforations, logs, production
/// totals, intervals and raster log aliases that refer to it.
/// </summary>
public class Source : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{

    /// <summary>
    /// Allocates thirteen empty HashSets per instance, so even a bare Source costs thirteen
    /// allocations.
    /// </summary>
    public Source()
    {

        this.FormationTopPicks= new HashSet<FormationTopPick>();

        this.CompletionPerfs= new HashSet<CompletionPerf>();

        this.LogData= new HashSet<LogData>();

        this.TCompletionPerfs= new HashSet<TCompletionPerf>();

        this.RasterLogFiles= new HashSet<RasterLogFile>();

        this.ProductionVolumeCumulatives= new HashSet<ProductionVolumeCumulative>();

        this.ProductionCumulativeCustomizeds= new HashSet<ProductionCumulativeCustomized>();

        this.ProductionCumulativeTotals= new HashSet<ProductionCumulativeTotal>();

        this.PickedIntervals= new HashSet<PickedInterval>();

        this.CompositeLogIntervals= new HashSet<CompositeLogInterval>();

        this.RasterLogAlias= new HashSet<RasterLogAlias>();

        this.RasterLogNameAlias= new HashSet<RasterLogNameAlias>();

        this.RasterLogAliasParams= new HashSet<RasterLogAliasParam>();

    }



    public string Name { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public Nullable<int> LastModifyById { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    public virtual ICollection<FormationTopPick> FormationTopPicks { get; set; }

    public virtual ICollection<CompletionPerf> CompletionPerfs { get; set; }

    /// <summary>
    /// Named in the singular, like RasterLogAlias and RasterLogNameAlias below, yet still a
    /// collection.
    /// </summary>
    public virtual ICollection<LogData> LogData { get; set; }

    public virtual ICollection<TCompletionPerf> TCompletionPerfs { get; set; }

    public virtual ICollection<RasterLogFile> RasterLogFiles { get; set; }

    public virtual ICollection<ProductionVolumeCumulative> ProductionVolumeCumulatives { get; set; }

    public virtual ICollection<ProductionCumulativeCustomized> ProductionCumulativeCustomizeds { get; set; }

    public virtual ICollection<ProductionCumulativeTotal> ProductionCumulativeTotals { get; set; }

    public virtual ICollection<PickedInterval> PickedIntervals { get; set; }

    public virtual ICollection<CompositeLogInterval> CompositeLogIntervals { get; set; }

    public virtual ICollection<RasterLogAlias> RasterLogAlias { get; set; }

    public virtual ICollection<RasterLogNameAlias> RasterLogNameAlias { get; set; }

    public virtual ICollection<RasterLogAliasParam> RasterLogAliasParams { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Adds only the CompletionSqueezes that refer to this type.
/// </summary>
public class SqueezeType : SharedNameBase
{

    public SqueezeType()
    {

        this.CompletionSqueezes= new HashSet<CompletionSqueeze>();

    }


    /// <summary>
    /// Code outside this assembly can both read and assign this collection. The constructor still
    /// fills it with an empty set.
    /// </summary>
    public virtual ICollection<CompletionSqueeze> CompletionSqueezes { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// A named state with four collections of wells and boreholes that refer to it.
/// </summary>
public class State : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{

    /// <summary>
    /// Fills all four sets with empty HashSets.
    /// </summary>
    public State()
    {

        this.Wells= new HashSet<Well>();

        this.WellNEandOhios= new HashSet<WellNEandOhio>();

        this.BoreholeNEandOhios= new HashSet<BoreholeNEandOhio>();

        this.TWellNEandOhios= new HashSet<TWellNEandOhio>();

    }



    public string Name { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public Nullable<int> LastModifyById { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    public virtual ICollection<Well> Wells { get; set; }

    public virtual ICollection<WellNEandOhio> WellNEandOhios { get; set; }

    public virtual ICollection<BoreholeNEandOhio> BoreholeNEandOhios { get; set; }

    public virtual ICollection<TWellNEandOhio> TWellNEandOhios { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Adds only the Boreholes that refer to this status.
/// </summary>
public class Status : SharedNameBase
{

    public Status()
    {

        // Filled so boreholes can be attached to a new Status without a null check.
        this.Boreholes= new HashSet<Borehole>();

    }


    public virtual ICollection<Borehole> Boreholes { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// A named surface owned by an author, with defining-object fields, summary values and a packed
/// byte block. It declares no navigation properties, so related records are reached only through
/// its ids.
/// </summary>
public class Surface : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{

    /// <summary>
    /// Does nothing beyond what the default constructor would; every reference property starts
    /// null.
    /// </summary>
    public Surface()
    {

    }




    /// <summary>
    /// Non-nullable, so an unset owner reads 0.
    /// </summary>
    public int OwningAuthorId { get; set; }

    public string Name { get; set; }

    public Nullable<int> Type { get; set; }

    /// <summary>
    /// Type name as a string next to a nullable id; nothing checks that the two match.
    /// </summary>
    public string DefiningObjectType { get; set; }

    public Nullable<int> DefiningObjectId { get; set; }

    public Nullable<double> DepthOffset { get; set; }

    /// <summary>
    /// The summary values are strings, not numbers, and nothing here parses them.
    /// </summary>
    public string SurfDef_Min { get; set; }

    public string SurfDef_Max { get; set; }

    public string SurfDef_Mean { get; set; }

    public string SurfDef_StdDev { get; set; }

    public Nullable<int> SurfDef_STG_FMT { get; set; }

    public Nullable<int> SurfDef_NUM_PTS { get; set; }

    /// <summary>
    /// Holds the array reference as given; nothing here checks its length against SurfDef_NUM_PTS.
    /// </summary>
    public byte[] PackedData { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    public Nullable<int> LastModifyById { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

}

}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// One picked surface depth in a borehole, with optional dip, azimuth, quality and source ids. Like
/// Surface, it has only id properties and no navigations.
/// </summary>
public class SurfacePick : KingdomPocoEntityBase, GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity
{

    /// <summary>
    /// Empty, so every field keeps its type default.
    /// </summary>
    public SurfacePick()
    {

    }



    public Nullable<int> LoadFormat { get; set; }

    /// <summary>
    /// Nullable, so a pick can exist with no depth recorded.
    /// </summary>
    public Nullable<double> PickDepth { get; set; }

    public int OwningAuthorId { get; set; }

    public Nullable<int> QualityId { get; set; }

    public Nullable<double> CustomData { get; set; }

    /// <summary>
    /// BoreholeId and AuthoredNameId are plain ints and start at 0; SourceId and QualityId are
    /// nullable.
    /// </summary>
    public int BoreholeId { get; set; }

    public int AuthoredNameId { get; set; }

    public Nullable<int> SourceId { get; set; }

    public Nullable<System.DateTime> CreateDate { get; set; }

    /// <summary>
    /// The text creator and the numeric CreateById are separate fields that are never reconciled
    /// here.
    /// </summary>
    public string CreateBy { get; set; }

    public Nullable<System.DateTime> LastModifyDate { get; set; }

    public string LastModifyBy { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// Dip and Azimuth are nullable doubles with no range check, so values such as 400 degrees are
    /// stored as given.
    /// </summary>
    public Nullable<double> Dip { get; set; }

    public Nullable<double> Azimuth { get; set; }

    public Nullable<int> CreateById { get; set; }

    public Nullable<int> LastModifyById { get; set; }

}

}
