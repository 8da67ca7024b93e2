/*
 * Builds one fixed lookup table that maps query category names to preconfigured Category objects
 * describing borehole query fields, then hands them out by name. The constructor first assigns the
 * items source, then builds the subcategory objects, then the top-level categories, some of which
 * take one of those subcategories as their last argument. Finally it adds the subcategories to the
 * same table under their own keys. Each entry pairs a display resource, a SupportedOperatorsByType
 * set, and either a lambda-based accessor or textual CategoryMetadata over a borehole; many also
 * get an expression builder behavior. The dictionary is stored only after every Add has succeeded,
 * and Create returns the stored instance for a key, or null when the key is absent.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category.Metadata;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess;
using GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior;
using Microsoft.Practices.Prism.Events;
using Callemex.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRALIN.Kingdom.WellQuery.Models.Category
{
    /// <summary>
    /// Implements ICategoryFactory by building every Category up front in the constructor. Create
    /// never constructs anything itself, so two calls with the same name return the same object,
    /// and any change a caller makes to that Category is seen by every later caller.
    /// </summary>
    public class CategoryFactory : ICategoryFactory
    {
        /// <summary>
        /// Holds the injected items source so that the constructor can pass one reference into each
        /// entry that takes it. After construction it is not read again, because Create only
        /// consults the dictionary.
        /// </summary>
        private IItemsSource ItemsSource { get; set; }

        #region Constructor and Properties
        /// <summary>
        /// CategoryFactroy constructor
        /// </summary>
        /// <param name="itemsSource"></param>
        /// <param name="eventAggregator"></param>
        public CategoryFactory(IItemsSource itemsSource, IEventAggregator eventAggregator)
        {
            // This must run before any Category is built below. The subcategories and categories
            // read the ItemsSource property, not the constructor parameter, so moving this
            // assignment lower would hand every one of them a null source instead of the injected
            // one.
            this.ItemsSource = itemsSource;
            #region Subategories

            // Subcategories are built first because their parent categories receive them as the
            // final constructor argument. Each one is also registered in the dictionary at the
            // end, so the parent and the lookup table share the same instance. This one reads
            // QualityId from every pick in the borehole's FormationTopPicks with the null-aware
            // static-list operator set, and Formation Top Quality is its parent.
            Category formationTopQualitySubcategory = new Category(
               "Formation Top Quality Subcategory",
               SupportedOperatorsByType.StaticListTypeWithNull,
               new CustomTwoPropertiesAcessorExpression<FormationTopPick>(borehole => borehole.FormationTopPicks, pick => pick.QualityId),
                ItemsSource,
               new FormationTopQualitySubcategoryExpressionBuilderBehavior(),false,
               Properties.Resources.FormationTopQualitySubcategoryExplanationText);

            // Matches picked intervals through their OwningAuthorId with an author behavior. It
            // becomes the subcategory of the Picked Interval Data category further down.
            Category pickedIntervalDataSubcategory = new Category(
               "Picked Interval Data Subcategory",
               SupportedOperatorsByType.StaticListType,
               new CustomTwoPropertiesAcessorExpression<PickedInterval>(borehole => borehole.PickedIntervals, pick => pick.OwningAuthorId),
                ItemsSource,
               new AuthorExpressionBuilderBehavior(),false,
               Properties.Resources.AuthorExplanationText);

            // Follows the same author pattern over the borehole's Synthetics collection. Its
            // parent is Synthetic Seismogram Data.
            Category syntheticSeismogramDataSubcategory = new Category(
               "Synthetic Seismogram Data Subcategory",
               SupportedOperatorsByType.StaticListType,
               new CustomTwoPropertiesAcessorExpression<Synthetic>(borehole => borehole.Synthetics, synthetic => synthetic.OwningAuthorId),
                ItemsSource,
               new AuthorExpressionBuilderBehavior(),false,
               Properties.Resources.AuthorExplanationText);

            // Applies range operators to each formation top pick's Depth, with PropertyType set
            // explicitly to double through the initializer. Every RangeType subcategory here sets
            // PropertyType this way except Interval Data Subcategory. Its parent is Formation Top
            // Depth Range.
            Category formatonTopDepthRangeSubcategory = new Category(
               "Formation Top Depth Range Subcategory",
               SupportedOperatorsByType.RangeType,
               new CustomTwoPropertiesAcessorExpression<FormationTopPick>(borehole => borehole.FormationTopPicks, pick => pick.Depth) { PropertyType = typeof(double) },
                ItemsSource,
               new NumberExpresssionBuilderBehavior(),true,
               Properties.Resources.FormationTopDepthRangeSubcategoryExplanationText);

            // Author-based subcategory over FormationTopPicks using OwningAuthorId. Its parent is
            // Formation Top Data, which passes an empty explanation string alongside it.
            Category formatonTopDataSubcategory = new Category(
               "Formation Top Data Subcategory",
               SupportedOperatorsByType.StaticListType,
               new CustomTwoPropertiesAcessorExpression<FormationTopPick>(borehole => borehole.FormationTopPicks, pick => pick.OwningAuthorId),
                ItemsSource,
               new AuthorExpressionBuilderBehavior(),false,
               Properties.Resources.AuthorExplanationText);

            // Built with the same accessor, operator set, behavior type and explanation resource
            // as Formation Top Data Subcategory. It is still a separate object with its own name,
            // and it is attached to Formation Top Last Modified Date.
            Category formationTopLastModifiedDateSubcategory = new Category(
               "Formation Top Last Modified Date Subcategory",
               SupportedOperatorsByType.StaticListType,
               new CustomTwoPropertiesAcessorExpression<FormationTopPick>(borehole => borehole.FormationTopPicks, pick => pick.OwningAuthorId),
                ItemsSource,
                new AuthorExpressionBuilderBehavior(), false,
               Properties.Resources.AuthorExplanationText);

            // Reads OwningAuthorId on each ZoneInterval with the author behavior. Its parent is
            // Zone Attribute Last Modified Date, whose own metadata has an empty path.
            Category zoneAttributeLastModifiedDateSubcategory = new Category(
               "Zone Attribute Last Modified Date Subcategory",
               SupportedOperatorsByType.StaticListType,
               new CustomTwoPropertiesAcessorExpression<ZoneInterval>(borehole => borehole.ZoneIntervals, zi => zi.OwningAuthorId),
                ItemsSource,
               new AuthorExpressionBuilderBehavior(),false,
               Properties.Resources.AuthorExplanationText);

            // Range over each LogData's StartDepth, typed as double, using the digital curve name
            // subcategory behavior and its own explanation resource. Its parent is Digital Log
            // Curve Name List.
            Category digitalLogCurveNameListSubcategory = new Category(
               "Digital Log Curve Name List Subcategory",
               SupportedOperatorsByType.RangeType,
               new CustomTwoPropertiesAcessorExpression<LogData>(borehole => borehole.LogDatas, logData => logData.StartDepth) { PropertyType = typeof(double) },
                ItemsSource,
               new DigitalLogCurveNameSubcategoryExpressionBuilderBehavior(),true,
               Properties.Resources.DigitalLogCurveNameSubcategoryExplanationText);

            // Uses the same accessor, operator set, behavior type, flag and explanation as the
            // name-list subcategory above; only the name string differs. Each parent therefore
            // holds a distinct object, so a change made to one subcategory does not reach the
            // other.
            Category digitalLogCurveTypeSubcategory = new Category(
              "Digital Log Curve Type Subcategory",
              SupportedOperatorsByType.RangeType,
              new CustomTwoPropertiesAcessorExpression<LogData>(borehole => borehole.LogDatas, logData => logData.StartDepth) { PropertyType = typeof(double) },
               ItemsSource,
              new DigitalLogCurveNameSubcategoryExpressionBuilderBehavior(), true,
              Properties.Resources.DigitalLogCurveNameSubcategoryExplanationText);

            // The second selector picks RasterLogSections, which is a collection, while the
            // accessor's PropertyType is set to double through the initializer. Its parent is
            // Raster Log Curve Name List.
            Category rasterLogCurveNameListSubcategory = new Category(
              "Raster Log Curve Name List Subcategory",
              SupportedOperatorsByType.RangeType,
              new CustomTwoPropertiesAcessorExpression<RasterLogFile>(borehole => borehole.RasterLogFiles, logFile => logFile.RasterLogSections) { PropertyType = typeof(double) },
               ItemsSource,
              new RasterLogCurveSubcategoryExpressionBuilderBehavior(),true,
              Properties.Resources.DigitalLogCurveNameSubcategoryExplanationText);

            // Differs from the raster name-list subcategory only in its behavior type. It is
            // registered under the key "Raster Log Curve Type List Subcategory", and that key is
            // what Create matches. Its parent is Raster Log Curve Type.
            Category rasterLogCurveTypeListSubcategory = new Category(
              "Raster Log Curve Name List Subcategory",
              SupportedOperatorsByType.RangeType,
              new CustomTwoPropertiesAcessorExpression<RasterLogFile>(borehole => borehole.RasterLogFiles, logFile => logFile.RasterLogSections) { PropertyType = typeof(double) },
               ItemsSource,
              new RasterCurveTypeSubcategoryExpressionBuilderBehavior(), true,
              Properties.Resources.DigitalLogCurveNameSubcategoryExplanationText);

            // Applies range operators to IntervalRecord.StartDepth without an explicit
            // PropertyType. It passes false where the other RangeType subcategories pass true. Its
            // parent is Interval Data.
            Category intervalDataSubcategory = new Category(
              "Interval Data Subcategory",
              SupportedOperatorsByType.RangeType,
              new CustomTwoPropertiesAcessorExpression<IntervalRecord>(borehole => borehole.IntervalRecords, interval => interval.StartDepth),
               ItemsSource,
              new IntervalDataSubcategoryExpressionBuilderBehavior(), false,
              Properties.Resources.DigitalLogCurveNameSubcategoryExplanationText);

            // The name string starts with a space, and the dictionary key added later repeats it.
            // Because Create matches keys exactly, asking for "Fault Cut Data Subcategory" without
            // that leading space returns null.
            Category faultCutDataSubcategory = new Category(
               " Fault Cut Data Subcategory",
               SupportedOperatorsByType.StaticListType,
               new CustomTwoPropertiesAcessorExpression<FaultCutPick>(borehole => borehole.FaultCutPicks, pick => pick.OwningAuthorId),
                ItemsSource,
               new AuthorExpressionBuilderBehavior(),false,
               Properties.Resources.AuthorExplanationText);

            // DateTime-typed range over each ProductionVolumeHistory's StartDate, using the date
            // behavior. Its parent is Monthly Production Date Range, whose own metadata carries an
            // empty path.
            Category monthlyProductionDateRangeSubcategory= new Category(
               "Monthly Production Date Range Subcategory",
               SupportedOperatorsByType.RangeType,
               new CustomTwoPropertiesAcessorExpression<ProductionVolumeHistory>(borehole => borehole.ProductionVolumeHistories, p => p.StartDate) { PropertyType = typeof(DateTime) },
                ItemsSource,
               new DateExpressionBuilderBehavior(), true,
               Properties.Resources.MonthlyProductionDateRangeSubcategoryExplanationText);
            #endregion

            #region Categories
            // Keys use the default string comparer, so lookups in Create are exact and
            // case-sensitive: "uwi" does not find "UWI". Dictionary.Add throws ArgumentException
            // on a repeated key, so adding an entry whose key already exists aborts the
            // constructor before Categories is ever set.
            var categories = new Dictionary<string,Category>();
            // Each top-level key is written identically to the first string passed to its
            // Category. This accessor takes two selectors, the borehole Id and Uwi, plus a flag,
            // with PropertyType set to string. It pairs with the no-null wildcard operator set and
            // passes a null behavior.
            categories.Add(
                "UWI",
               new Category("UWI",
               Properties.Resources.UWIDisplayName,
               SupportedOperatorsByType.StringTypeWithoutNullWithWildcard,
               new PropertyAccessorExpression(borehole => borehole.Id, borehole => borehole.Uwi, false) { PropertyType = typeof(string) },
                ItemsSource, null, true));
            // Same two-selector shape as UWI, reading AlternateUWI, but with the plain StringType
            // operator set instead of the no-null wildcard set.
            categories.Add(
               "Alternate UWI",
                 new Category("Alternate UWI", Properties.Resources.AlternateUWIDisplayName, SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.Id, borehole => borehole.AlternateUWI, false) { PropertyType = typeof(string) },
                 ItemsSource, null, true));

            // The second selector reaches through the Well navigation to Well.Name. Well Number
            // and Well Label below use the same Id-plus-Well-member shape, each with a null
            // behavior.
            categories.Add(
                "Well Name",
                 new Category("Well Name", Properties.Resources.WellNameDisplayName, SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.Id, borehole => borehole.Well.Name,false) { PropertyType = typeof(string) },
                 ItemsSource, null, true));

            categories.Add(
                "Well Number",
                 new Category("Well Number", Properties.Resources.WellNumberDisplayName, SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.Id, borehole => borehole.Well.WellNumber,false) { PropertyType = typeof(string) },
                 ItemsSource, null, true));

            // Unlike the well entries, this reads the borehole's own Name, still paired with the
            // borehole Id as the first selector.
            categories.Add(
                "Borehole Name",
                 new Category("Borehole Name", Properties.Resources.BoreholeNameDisplayName,  SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.Id, borehole => borehole.Name,false) { PropertyType = typeof(string) },
                 ItemsSource, null, true));

            categories.Add(
                "Well Label",
                 new Category("Well Label", Properties.Resources.WellLabelDisplayName, SupportedOperatorsByType.StringType,
       
                  new PropertyAccessorExpression(borehole => borehole.Id, borehole => borehole.Well.Label, false) { PropertyType = typeof(string) },

                  ItemsSource, null, true));

            // Only one selector, Symbol, is given: the second is null and the flag is true.
            // PropertyType is left unset here, and a SymbolExpressionBuilderBehavior is supplied
            // together with ItemsSource.
            categories.Add(
               "Well Symbol",
                 new Category("Well Symbol", Properties.Resources.WellSymbolDisplayName, SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.Symbol, null, true),
                 ItemsSource, new SymbolExpressionBuilderBehavior(), true));

            // This Category overload takes the accessor and a behavior but no ItemsSource.
            // PropertyType is set to bool alongside the BoolType operator set. Surface Location
            // Lock below is built the same way.
            categories.Add(
                "Elevation Lock",
                 new Category("Elevation Lock", Properties.Resources.ElevationLockStatusDisplayName, SupportedOperatorsByType.BoolType,
                 new PropertyAccessorExpression(borehole => borehole.Well.ElevationLock, null, true) { PropertyType = typeof(bool) },
                 new ElevationLockExpressionBuilderBehavior()));


            // Passes only the accessor, with no ItemsSource and no behavior, for
            // Well.ReferenceElevation under the number operator set.
            categories.Add(
                "Active Elevation Reference",
                 new Category("Active Elevation Reference", Properties.Resources.ActiveElevationReferenceDisplayName, SupportedOperatorsByType.NumberType,
                 new PropertyAccessorExpression(borehole => borehole.Well.ReferenceElevation, null, true)));

            // Enum operator set over Well.ElevationReference, with its own behavior and no
            // ItemsSource. Hole Direction below also uses the enum set but supplies only the
            // accessor.
            categories.Add(
                "Active Datum Type",
                 new Category("Active Datum Type", Properties.Resources.ActiveDatumTypeDisplayName, SupportedOperatorsByType.EnumType,
                 new PropertyAccessorExpression(borehole => borehole.Well.ElevationReference, null, true),
                 new ActiveDatumTypeExpressionBuilderBehavior()));


            // The first selector is LeaseNameId and the second is the related LeaseName.Name, with
            // flag false. Operator, Historical Operator and Original Operator repeat this
            // id-then-navigated-name shape for their own relations.
            categories.Add(
                "Lease Name",
                 new Category("Lease Name", Properties.Resources.LeaseNameDisplayName, SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.LeaseNameId, borehole => borehole.LeaseName.Name,false) { PropertyType = typeof(string) },
                 ItemsSource, null, true));

            // Single-selector accessor over LeaseNumber with no ItemsSource or behavior, unlike
            // Lease Name, which carries a second selector and ItemsSource.
            categories.Add(
                "Lease Number",
                 new Category("Lease Number", Properties.Resources.LeaseNumberDisplayName, SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.LeaseNumber, null, true)));

            // Pairs OperatorId with Operator.Name. The two entries that follow swap in
            // PreviousOperator and OriginalOperator but keep the same flag and operator set.
            categories.Add(
               "Operator",
                 new Category("Operator", Properties.Resources.OperatorDisplayName, SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.OperatorId, borehole => borehole.Operator.Name,false) { PropertyType = typeof(string) },
                 ItemsSource, null, true));

            categories.Add(
                "Historical Operator",
                 new Category("Historical Operator", Properties.Resources.HistoricalOperatorDisplayName, SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.PreviousOperatorId, borehole => borehole.PreviousOperator.Name,false) { PropertyType = typeof(string) },
                 ItemsSource, null, true));

            categories.Add(
               "Original Operator",
                 new Category("Original Operator", Properties.Resources.OriginalOperatorDisplayName, SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.OriginalOperatorId, borehole => borehole.OriginalOperator.Name,false) { PropertyType = typeof(string) },
                 ItemsSource, null, true));

            // Reads BottomDepth with a dedicated TotalDepthExpressionBuilderBehavior and
            // ItemsSource. Water Depth, further down, uses the same number operator set with the
            // accessor alone.
            categories.Add(
                "Total Depth",
                 new Category("Total Depth", Properties.Resources.TotalDepthDisplayName, SupportedOperatorsByType.NumberType,
                 new PropertyAccessorExpression(borehole => borehole.BottomDepth, null, true),
                 ItemsSource, new TotalDepthExpressionBuilderBehavior(), true));

            // Same id-then-name shape as the operator entries, using FormationNameId and
            // FormationName.Name, but the flag is true where those entries pass false.
            categories.Add(
                "Formation at Total Depth",
                 new Category("Formation at Total Depth", Properties.Resources.FormationAtTotalDepthDisplayName, SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.FormationNameId, borehole => borehole.FormationName.Name, true) { PropertyType = typeof(string) },
                 ItemsSource, null, true));

            // Enum operator set with only an accessor over HoleDirection; no behavior or
            // ItemsSource is given.
            categories.Add(
                "Hole Direction",
                 new Category("Hole Direction", Properties.Resources.HoleDirectionDisplayName, SupportedOperatorsByType.EnumType,
                 new PropertyAccessorExpression(borehole => borehole.HoleDirection, null, true)));

            categories.Add(
                "Water Depth",
                 new Category("Water Depth", Properties.Resources.WaterDepthDisplayName, SupportedOperatorsByType.NumberType,
                 new PropertyAccessorExpression(borehole => borehole.WaterDepth, null, true)));

            // No property path is given: CategoryMetadata receives an empty string and
            // Type.Location. The query-specific part is the
            // LocationRangeExpressionBuilderBehavior, and Lat Lon Limits and Survey Location each
            // get their own instance of that behavior type.
            categories.Add(
               "XY Range",
                 new Category("XY Range", Properties.Resources.XYLocationRangeDisplayName, SupportedOperatorsByType.LocationType,
                 new CategoryMetadata(string.Empty, typeof(Type.Location)),
                 ItemsSource, new LocationRangeExpressionBuilderBehavior(), true));

            categories.Add(
                "Surface Location Lock",
                 new Category("Surface Location Lock", Properties.Resources.SurfaceLocationLockStatusDisplayName, SupportedOperatorsByType.BoolType,
                 new PropertyAccessorExpression(borehole => borehole.Well.SurfaceLocationLock, null, true) { PropertyType = typeof(bool) },
                 new SurfaceLocationLockExpressionBuilderBehavior()));

            // Passes the DeviationSurveys collection itself as the selector, with PropertyType set
            // to Type.CollectionBool. The other CollectionBoolType entries that select a
            // navigation collection follow this shape, each with its own behavior or none.
            categories.Add(
                "Deviation Survey",
                 new Category("Deviation Survey", Properties.Resources.DeviationSurveyDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new PropertyAccessorExpression(borehole => borehole.DeviationSurveys, null, true) { PropertyType = typeof(Type.CollectionBool) },
                 new DeviationSurveyDataExpressionBuilderBehavior()));

            // TwoPropertiesAcessorExpression selects the borehole's DeviationSurveys and then each
            // survey's DeviationSurveyType, under the static-list operators.
            categories.Add(
                "Deviation Survey Type",
                 new Category("Deviation Survey Type", Properties.Resources.DeviationSurveyTypeDisplayName, SupportedOperatorsByType.StaticListType,
                 new TwoPropertiesAcessorExpression<DeviationSurvey>(borehole => borehole.DeviationSurveys, deviationSurvey => deviationSurvey.DeviationSurveyType),
                 ItemsSource, new DeviationSurveyTypeExpressionBuilderBehavior(), true));

            // Uses the textual metadata "b.Id" instead of a lambda, yet takes the same behavior
            // type as Deviation Survey Type. Every entry constructs its own behavior, so the two
            // entries do not share a behavior object.
            categories.Add(
                "Deviation Survey Reference Type",
                 new Category("Deviation Survey Reference Type", Properties.Resources.DeviationSurveyNorthReferenceTypeDisplayName, SupportedOperatorsByType.StaticListType,
                 new CategoryMetadata("b.Id", typeof(string)),
                 ItemsSource, new DeviationSurveyTypeExpressionBuilderBehavior(), true));

            // Selects each deviation survey's Id under StringTypeWithoutNull with a null behavior.
            categories.Add(
                "Deviation Survey List",
                 new Category("Deviation Survey List", Properties.Resources.DeviationSurveyListDisplayName,  SupportedOperatorsByType.StringTypeWithoutNull,
                 new TwoPropertiesAcessorExpression<DeviationSurvey>(borehole => borehole.DeviationSurveys, deviationSurvey => deviationSurvey.Id),
                 ItemsSource, null, true));

            // Reads WellPlan with PropertyType set to bool and a dedicated behavior, with no
            // ItemsSource.
            categories.Add(
                "With Well Plan",
                 new Category("With Well Plan", Properties.Resources.WithWellPlanDisplayName, SupportedOperatorsByType.BoolType,
                 new PropertyAccessorExpression(borehole => borehole.WellPlan,null,true) { PropertyType = typeof(bool) },
                 new WithWellPlanExpressionBuilderBehavior()));

            // County, State and Country each pair a Well-level id with the related Name through
            // Well, with flag true and a null behavior.
            categories.Add(
                "County",
                 new Category("County", Properties.Resources.CountyDisplayName, SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.Well.CountyId, borehole => borehole.Well.County.Name, true) { PropertyType = typeof(string) },
                 ItemsSource, null, true));

            categories.Add(
               "State",
                 new Category("State", Properties.Resources.StateDisplayName, SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.Well.StateId, borehole => borehole.Well.State.Name, true) { PropertyType = typeof(string) },
                 ItemsSource, null, true));

            categories.Add(
               "Country",
                 new Category("Country", Properties.Resources.CountryDisplayName, SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.Well.CountryId, borehole => borehole.Well.Country.Name, true) { PropertyType = typeof(string) },
                 ItemsSource, null, true));

            // RangeTypeWithNull over each survey's InclinationMax, using the same
            // NumberExpresssionBuilderBehavior type as Formation Top Depth Range Subcategory and
            // Digital Log Curve Mean.
            categories.Add(
                "Deviation Survey Max Inclination",
                 new Category("Deviation Survey Max Inclination", Properties.Resources.DeviationSurveyInclinationDiaplayName, SupportedOperatorsByType.RangeTypeWithNull,
                 new TwoPropertiesAcessorExpression<DeviationSurvey>(borehole => borehole.DeviationSurveys, ds => ds.InclinationMax),
                 ItemsSource, new NumberExpresssionBuilderBehavior(), true));


            // String-typed metadata with an empty path. Footage, Offshore, Texas and NEandOhio
            // below are built the same way, each distinguished only by display resource and
            // behavior type.
            categories.Add(
                "Congressional",
                 new Category("Congressional", Properties.Resources.CongressionalLocationDisplayName, SupportedOperatorsByType.StringType,
                 new CategoryMetadata(string.Empty, typeof(string)),
                 ItemsSource, new CongressionalExpressionBuilderBehavior(), true));

            // Same collection selector as Deviation Survey, but with ItemsSource and a 2pt
            // behavior instead of the accessor-and-behavior overload.
            categories.Add(
                "Deviation Survey 2pt",
                 new Category("Deviation Survey 2pt", Properties.Resources.DeviationSurvey2ptDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new PropertyAccessorExpression(borehole => borehole.DeviationSurveys, null, true) { PropertyType = typeof(Type.CollectionBool) },
                 ItemsSource, new DeviationSurvey2PtExpressionBuilderBehavior(), true));

            categories.Add(
                "Lat Lon Limits",
                 new Category("Lat Lon Limits", Properties.Resources.LatLongLimitsDisplayName, SupportedOperatorsByType.LocationType,
                 new CategoryMetadata(string.Empty, typeof(Type.Location)),
                 ItemsSource, new LocationRangeExpressionBuilderBehavior(), true));

            // Location metadata whose PropertyType is overridden to bool through the initializer,
            // paired with BoolType operators and a radius behavior.
            categories.Add(
                "Within Radius",
                 new Category("Within Radius", Properties.Resources.WithinRadiusDisplayName, SupportedOperatorsByType.BoolType,
                 new CategoryMetadata(string.Empty, typeof(Type.Location)){PropertyType = typeof(bool)},
                 ItemsSource, new WithinRadiusExpressionBuilderBehavior(), true));

            // The key and the name both use the spelling "Distace". Create matches keys exactly,
            // so callers must pass that spelling to get this entry.
            categories.Add(
                "Distace between Surface and Bottomhole",
                 new Category("Distace between Surface and Bottomhole", Properties.Resources.SurfaceBottomDistanceDisplayName, SupportedOperatorsByType.NumberType,
                 new CategoryMetadata(string.Empty, typeof(double)),
                 ItemsSource, new SurfaceBottomholeDistanceBuilderBehavior(), true));

            categories.Add(
                "Footage",
                 new Category("Footage", Properties.Resources.FootageLocationDisplayName, SupportedOperatorsByType.StringType,
                 new CategoryMetadata(string.Empty, typeof(string)),
                 ItemsSource, new FootageExpressionBuilderBehavior(), true));

            categories.Add(
                "Offshore",
                 new Category("Offshore", Properties.Resources.OffshoreDisplayName, SupportedOperatorsByType.StringType,
                 new CategoryMetadata(string.Empty, typeof(string)),
                 ItemsSource, new OffshoreExpressionBuilderBehavior(), true));

            categories.Add(
                "Texas",
                 new Category("Texas", Properties.Resources.TexasLocationDisplayName, SupportedOperatorsByType.StringType,
                 new CategoryMetadata(string.Empty, typeof(string)),
                 ItemsSource, new TexasExpressionBuilderBehavior(), true));

            categories.Add(
                "NEandOhio",
                 new Category("NEandOhio", Properties.Resources.NEandOhioLocationDisplayName, SupportedOperatorsByType.StringType,
                 new CategoryMetadata(string.Empty, typeof(string)),
                 ItemsSource, new NEandOhioExpressionBuilderBehavior(), true));

            // Double-typed metadata with an empty path and a TD behavior under the number operator
            // set.
            categories.Add(
                "Deviation Survey at TD Range",
                 new Category("Deviation Survey at TD Range", Properties.Resources.DeviationSurveyTdRangeDisplayName, SupportedOperatorsByType.NumberType,
                 new CategoryMetadata(string.Empty, typeof(double)),
                 ItemsSource, new DeviationSurveyTdExpressionBuilderBehavior(), true));

            // The key is spelled "With Mutiple Deviation Surveys" and must be used exactly as
            // written. It selects the DeviationSurveys collection, as Deviation Survey does, with
            // its own behavior.
            categories.Add(
               "With Mutiple Deviation Surveys",
                 new Category("With Mutiple Deviation Surveys", Properties.Resources.WithMultipleDeviationSurveysName, SupportedOperatorsByType.CollectionBoolType,
                 new PropertyAccessorExpression(borehole => borehole.DeviationSurveys, null,true) { PropertyType = typeof(Type.CollectionBool) },
                 ItemsSource, new WithMultipleDeviationSurveysExpressionBuilderBehavior(), true));

            // First top-level parent that receives a subcategory: it passes string.Empty as the
            // explanation and then formatonTopDataSubcategory, the same object registered later
            // under its own key.
            categories.Add(
               "Formation Top Data",
                 new Category("Formation Top Data", Properties.Resources.FormationTopDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new PropertyAccessorExpression(borehole => borehole.FormationTopPicks, null, true) { PropertyType = typeof(Type.CollectionBool) },
                 ItemsSource, new FormationTopsByAuthorExpressionBuilderBehavior(), true,string.Empty,formatonTopDataSubcategory));
                
            // Selects FormationTopNameId from each pick, with a dedicated behavior and no-null
            // string operators.
            categories.Add(
               "Formation Top List",
                 new Category("Formation Top List", Properties.Resources.FormationTopListDisplayName, SupportedOperatorsByType.StringTypeWithoutNull,
                 new TwoPropertiesAcessorExpression<FormationTopPick>(borehole => borehole.FormationTopPicks, pick => pick.FormationTopNameId),
                 ItemsSource, new FormationTopExpressionBuilderBehavior(), true));

            // Selects each pick's SourceId with a null behavior.
            categories.Add(
               "Formation Top Source",
                 new Category("Formation Top Source", Properties.Resources.FormationTopSourceDisplayName, SupportedOperatorsByType.StringType,
                 new TwoPropertiesAcessorExpression<FormationTopPick>(borehole => borehole.FormationTopPicks, pick => pick.SourceId),
                 ItemsSource, null, true));

            // Uses the Custom accessor variant over FormationTopNameId, unlike Formation Top List,
            // which uses TwoPropertiesAcessorExpression on the same member.
            categories.Add(
               "Formation Tops Repeated",
                 new Category("Formation Tops Repeated", Properties.Resources.FormationTopsRepeatedDisplayName, SupportedOperatorsByType.StringType,
                 new CustomTwoPropertiesAcessorExpression<FormationTopPick>(borehole => borehole.FormationTopPicks, pick => pick.FormationTopNameId),
                 ItemsSource, new FormationTopRepeatedExpressionBuilderBehavior(), true));

            // Passes its explanation resource and the quality subcategory, with false where
            // Formation Top Depth Range passes true.
            categories.Add(
              "Formation Top Quality",
                new Category("Formation Top Quality", Properties.Resources.FormationTopQualityDisplayName, SupportedOperatorsByType.StaticListType,
                new CustomTwoPropertiesAcessorExpression<FormationTopPick>(borehole => borehole.FormationTopPicks, pick => pick.FormationTopNameId),
                ItemsSource, new FormationTopQualityExpressionBuilderBehavior(), false, Properties.Resources.FormationTopQualityExplanationText, formationTopQualitySubcategory));

            // Reuses FormationTopQualityExplanationText as its explanation and attaches the depth
            // range subcategory built at the top of the constructor.
            categories.Add(
               "Formation Top Depth Range",
                 new Category("Formation Top Depth Range", Properties.Resources.FormationTopDepthRangeDisplayName, SupportedOperatorsByType.StaticListType,
                  new TwoPropertiesAcessorExpression<FormationTopPick>(borehole => borehole.FormationTopPicks, pick => pick.FormationTopNameId),
                 ItemsSource, new FormationTopDepthRangeExpressionBuilderBehavior(), true, Properties.Resources.FormationTopQualityExplanationText, formatonTopDepthRangeSubcategory));

            // Fault cut collection entry with a by-author behavior and the fault cut subcategory,
            // whose key carries a leading space.
            categories.Add(
               "Fault Cut",
                 new Category("Fault Cut", Properties.Resources.FaultCutDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new PropertyAccessorExpression(borehole => borehole.FaultCutPicks, null, true) { PropertyType = typeof(Type.CollectionBool) },
                 ItemsSource, new FaultCutByAuthorExpressionBuilderBehavior(), false, string.Empty, faultCutDataSubcategory));

            // Selects FaultCutNameId from each fault cut pick under no-null string operators.
            categories.Add(
              "Fault Cut List",
                new Category("Fault Cut List", Properties.Resources.FaultCutListDisplayName, SupportedOperatorsByType.StringTypeWithoutNull,
                new TwoPropertiesAcessorExpression<FaultCutPick>(borehole => borehole.FaultCutPicks, pick => pick.FaultCutNameId),
                ItemsSource, new FaultCutExpressionBuilderBehavior(), true));

            // Picked interval collection entry that attaches pickedIntervalDataSubcategory and
            // passes string.Empty as its explanation.
            categories.Add(
               "Picked Interval Data",
                 new Category("Picked Interval Data", Properties.Resources.PickedIntervalDataDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new PropertyAccessorExpression(borehole => borehole.PickedIntervals, null, true) { PropertyType = typeof(Type.CollectionBool) },
                 ItemsSource, new PickedIntervalDataExpressionBuilderBehavior(), false, string.Empty, pickedIntervalDataSubcategory));

            // Selects PickedIntervalNameId under no-null string operators with a dedicated
            // behavior.
            categories.Add(
              "Picked Interval List",
                new Category("Picked Interval List", Properties.Resources.PickedIntervalListDisplayName, SupportedOperatorsByType.StringTypeWithoutNull,
                new TwoPropertiesAcessorExpression<PickedInterval>(borehole => borehole.PickedIntervals, pick => pick.PickedIntervalNameId),
                ItemsSource, new PickIntervalExpressionBuilderBehavior(), true));

            // Interval record collection entry that attaches intervalDataSubcategory, the one
            // RangeType subcategory here without an explicit PropertyType.
            categories.Add(
               "Interval Data",
                 new Category("Interval Data", Properties.Resources.IntervalDataDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new PropertyAccessorExpression(borehole => borehole.IntervalRecords, null, true) { PropertyType = typeof(Type.CollectionBool) },
                 ItemsSource, new IntervalDataExpressionBuilderBehavior(), false, string.Empty, intervalDataSubcategory));

            // StringType operators paired with double-typed metadata and an empty path; the
            // behavior supplies the attribute handling.
            categories.Add(
              "Interval Attributes",
                new Category("Interval Attributes", Properties.Resources.IntervalAttributesDisplayName, SupportedOperatorsByType.StringType,
                new CategoryMetadata(string.Empty, typeof(double)),
                ItemsSource, new IntervalAttributesExpressionBuilderBehavior(), true));

            // Selects IntervalNameId from each interval record with a null behavior.
            categories.Add(
               "Interval Name",
                 new Category("Interval Name", Properties.Resources.IntervalListDisplayName, SupportedOperatorsByType.StringTypeWithoutNull,
                 new TwoPropertiesAcessorExpression<IntervalRecord>(borehole => borehole.IntervalRecords, interval => interval.IntervalNameId),
                 ItemsSource, null, true));

            // Selects each pick's Description under the string operators.
            categories.Add(
              "Formation Top Remarks",
                new Category("Formation Top Remarks", Properties.Resources.FormationTopRemarksDisplayName, SupportedOperatorsByType.StringType,
                new TwoPropertiesAcessorExpression<FormationTopPick>(borehole => borehole.FormationTopPicks, pick => pick.Description),
                ItemsSource, null, true));

            // No-null string operators with double-typed, empty-path metadata and a dedicated
            // behavior.
            categories.Add(
               "Zone Attributes",
                 new Category("Zone Attributes", Properties.Resources.ZoneAttributesDisplayName, SupportedOperatorsByType.StringTypeWithoutNull,
                 new CategoryMetadata(string.Empty, typeof(double)),
                 ItemsSource, new ZoneAttributesExpressionBuilderBehavior(), true));

            // Accessor-only collection entry over ProductionVolumeHistories, with no ItemsSource
            // or behavior.
            categories.Add(
              "Monthly Production",
                new Category("Monthly Production", Properties.Resources.MonthlyProductionDisplayName, SupportedOperatorsByType.CollectionBoolType,
                new PropertyAccessorExpression(borehole => borehole.ProductionVolumeHistories, null, true) { PropertyType = typeof(Type.CollectionBool) }));

            // Producing Formation and Producing Formation Source both use empty-path string
            // metadata and differ only in behavior type and display resource.
            categories.Add(
              "Producing Formation",
                new Category("Producing Formation", Properties.Resources.ProducingFormationDisplayName,  SupportedOperatorsByType.StringType,
                new CategoryMetadata(string.Empty, typeof(string)),
                ItemsSource, new ProducingFormationExpressionBuilderBehavior(), true));

            categories.Add(
              "Producing Formation Source",
                new Category("Producing Formation Source", Properties.Resources.ProducingFormationSourceDisplayName, SupportedOperatorsByType.StringType,
                new CategoryMetadata(string.Empty, typeof(string)),
                ItemsSource, new ProducingFormationSourceExpressionBuilderBehavior(), true));

            // The path text is an OR of two tests. Example: a borehole whose only cumulative total
            // has activity type Name "Imported" and which has no customized cumulatives fails both
            // tests and does not match. Add one total with any other name and it matches.
            categories.Add(
               "Calculated Cumulative Production",
                 new Category("Calculated Cumulative Production", Properties.Resources.CalculatedCumulativeProductionDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new CategoryMetadata("(b.ProductionCumulativeTotals.Any(p=>p.ProductionCumulativeActivityType.Name!=\"Imported\") || b.ProductionCumulativeCustomizeds.Any())", typeof(Type.CollectionBool)),
                 new CalculatedCumulativeProductionExpressionBuilderBehavior()));

            // This mirrors the Calculated entry with == in place of != and
            // ProductionImportedCumulatives in place of ProductionCumulativeCustomizeds. A
            // borehole with one "Imported" total and one total of another name satisfies both
            // entries.
            categories.Add(
               "Imported Cumulative Production",
                 new Category("Imported Cumulative Production", Properties.Resources.ImportedCumulativeProductionDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new CategoryMetadata("(b.ProductionCumulativeTotals.Any(p=>p.ProductionCumulativeActivityType.Name==\"Imported\") || b.ProductionImportedCumulatives.Any())", typeof(Type.CollectionBool)),
                 new ImportedCumulativeProductionExpressionBuilderBehavior()));

            // Range operators over double-typed, empty-path metadata, with the volume range
            // behavior.
            categories.Add(
              "Cum Production Volume Range",
                new Category("Cum Production Volume Range", Properties.Resources.CumProductionVolumeRangeDisplayName, SupportedOperatorsByType.RangeType,
                new CategoryMetadata(string.Empty, typeof(double)),
                ItemsSource, new CumProductionVolumeRangeExpressionBuilderBehavior(), true));

            // Pairs ProducingFieldId with ProducingField.Name, flag true.
            categories.Add(
              "Producing Field",
                new Category("Producing Field", Properties.Resources.ProducingFieldDisplayName, SupportedOperatorsByType.StringType,
                new PropertyAccessorExpression(borehole => borehole.ProducingFieldId, borehole => borehole.ProducingField.Name,true) { PropertyType = typeof(string) },
                ItemsSource, null, true));

            // Selects each production history's ProducingReservoirId with PropertyType set to
            // string and a null behavior.
            categories.Add(
               "Producing Reservoir",
                 new Category("Producing Reservoir", Properties.Resources.ProducingReservoirDisplayName, SupportedOperatorsByType.StringType,
                 new TwoPropertiesAcessorExpression<ProductionVolumeHistory>(borehole => borehole.ProductionVolumeHistories, p => p.ProducingReservoirId) { PropertyType = typeof(string) },
                 ItemsSource, null,true));

            // Selects ActivityType, typed as string, under static-list operators with a null
            // behavior.
            categories.Add(
               "Production Activity Type",
                 new Category("Production Activity Type", Properties.Resources.ProductionActivityTypeDisplayName, SupportedOperatorsByType.StaticListType,
                 new TwoPropertiesAcessorExpression<ProductionVolumeHistory>(borehole=>borehole.ProductionVolumeHistories, p=>p.ActivityType){ PropertyType = typeof(string) },
                 ItemsSource, null, true));

            // Static-list operators over empty-path string metadata. The date range itself is
            // carried by the attached subcategory, which holds the DateTime accessor.
            categories.Add(
               "Monthly Production Date Range",
                 new Category("Monthly Production Date Range", Properties.Resources.MonthlyProductionDateRangeDisplayName, SupportedOperatorsByType.StaticListType,
                 new CategoryMetadata(string.Empty, typeof(string)),
                 ItemsSource, new MonthlyProductionDateRangeExpressionBuilderBehavior(), false, string.Empty, monthlyProductionDateRangeSubcategory));

            // Formation Tests Data and Production Tests are accessor-only collection entries over
            // their header collections.
            categories.Add(
                "Formation Tests Data",
                 new Category("Formation Tests Data", Properties.Resources.FormationTestsDataDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new PropertyAccessorExpression(borehole => borehole.FormationTestHeaders, null, true) { PropertyType = typeof(Type.CollectionBool) }));

            categories.Add(
                "Production Tests",
                 new Category("Production Tests", Properties.Resources.ProductionTestsDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new PropertyAccessorExpression(borehole => borehole.ProductionTestHeaders, null, true) { PropertyType = typeof(Type.CollectionBool) }));

            // Selects FormationNameId from each production test header with a null behavior.
            categories.Add(
               "Production Tests Formation List",
                 new Category("Production Tests Formation List", Properties.Resources.ProductionTestsFormationListDisplayName,  SupportedOperatorsByType.StringType,
                 new TwoPropertiesAcessorExpression<ProductionTestHeader>(borehole => borehole.ProductionTestHeaders, productionTestHeader => productionTestHeader.FormationNameId),
                 ItemsSource, null,true));

            // Static-list operators over empty-path string metadata with a test type behavior.
            categories.Add(
               "Formation Test Type",
                 new Category("Formation Test Type", Properties.Resources.FormationTestTypeCategoryDisplayName, SupportedOperatorsByType.StaticListType,
                 new CategoryMetadata(string.Empty, typeof(string)),
                 ItemsSource, new FormationTestTypeExpressionBuilderBehavior(), true));

            // Any() is evaluated inside the lambda, so the selected value is a bool. A borehole
            // with an empty CompletionHeaders collection yields false. Packers, Squeezes, Tubing
            // Equipment and Tubing below follow the same pattern.
            categories.Add(
                "With Completion Headers",
                 new Category("With Completion Headers", Properties.Resources.WithCompletionHeaders, SupportedOperatorsByType.BoolType,
                 new PropertyAccessorExpression(borehole => borehole.CompletionHeaders.Any(), null, true)));

            categories.Add(
                "With Packers",
                 new Category("With Packers", Properties.Resources.WithCompletionPackers, SupportedOperatorsByType.BoolType,
                 new PropertyAccessorExpression(borehole => borehole.CompletionPackers.Any(), null, true)));

            categories.Add(
                "With Squeezes",
                 new Category("With Squeezes", Properties.Resources.WithCompletionSqueezes, SupportedOperatorsByType.BoolType,
                 new PropertyAccessorExpression(borehole => borehole.CompletionSqueezes.Any(), null, true)));

            categories.Add(
               "With Tubing Equipment",
                 new Category("With Tubing Equipment", Properties.Resources.WithCompletionTubingEquipment, SupportedOperatorsByType.BoolType,
                 new PropertyAccessorExpression(borehole => borehole.TubingEquipments.Any(), null, true)));

            categories.Add(
                "With Tubing",
                 new Category("With Tubing", Properties.Resources.WithCompletionTubing,  SupportedOperatorsByType.BoolType,
                 new PropertyAccessorExpression(borehole => borehole.CompletionTubings.Any(),null,true)));

            // The path text ORs three tests. Example: a borehole with no completion perforations,
            // but one production test with an initial potential that has a perforation, matches
            // through the second branch. A borehole with none of the three matches nothing.
            categories.Add(
                "Perforation Data",
                 new Category("Perforation Data", Properties.Resources.PerforationDataDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new CategoryMetadata("(b.CompletionHeaders.Any(completionHeader=>completionHeader.CompletionPerfs.Any()) || b.ProductionTestHeaders.Any(productionTestHeader=>productionTestHeader.TestInitialPotentials.Any(testInitialPotential=>testInitialPotential.TestInitialPotentialPerforations.Any()))|| b.ProductionTestHeaders.Any(productionTestHeader=>productionTestHeader.TestProductions.Any(testProduction=>testProduction.TestProductionPerforations.Any())))", typeof(Type.CollectionBool)),
                 ItemsSource, new PerforationDataExpressionBuilderBehavior(), true));

            // The object initializer sets RequiresSpecialProcessing on the Category itself rather
            // than on the metadata; this is the only entry here that sets it.
            categories.Add(
                "IP Perf Depth Range",
                 new Category("IP Perf Depth Range", Properties.Resources.IPPerfDepthRangeDisplayName, SupportedOperatorsByType.RangeType,
                 new CategoryMetadata(string.Empty, typeof(double)),
                 ItemsSource, new IPPerfDepthRangeExpressionBuilderBehavior(), true) { RequiresSpecialProcessing = true });

            // The second selector returns the CompletionPerfs collection of each completion header
            // rather than a scalar, paired with range operators.
            categories.Add(
                "Completion Perforation Depth Range",
                 new Category("Completion Perforation Depth Range", Properties.Resources.PerfDepthsCompDisplayName, SupportedOperatorsByType.RangeType,
                 new TwoPropertiesAcessorExpression<CompletionHeader>(borehole => borehole.CompletionHeaders, completionHeader => completionHeader.CompletionPerfs),
                 ItemsSource, new PerfDepthsCompExpressionBuilderBehavior(), true));

            // The eventAggregator parameter is used only here, passed to FracDataBuilderBehavior;
            // the factory does not keep a reference to it.
            categories.Add(
               "FracData",
                 new Category("FracData", Properties.Resources.WithFracData, SupportedOperatorsByType.BoolType,
                 new CategoryMetadata("b.Id", typeof(bool)),
                 ItemsSource, new FracDataBuilderBehavior(eventAggregator),true));

            // Selects CompletionTypeId under the null-aware static-list operators with a null
            // behavior.
            categories.Add(
              "Completion Type",
                new Category("Completion Type", Properties.Resources.CompletionTypeCategoryDisplayName, SupportedOperatorsByType.StaticListTypeWithNull,
                new TwoPropertiesAcessorExpression<CompletionHeader>(borehole => borehole.CompletionHeaders, completionHeaders => completionHeaders.CompletionTypeId),
                ItemsSource, null,true));

            // Accessor-only entry over ObservationNumber, with PropertyType set to int? for the
            // number operator set.
            categories.Add(
            "Completion Observation Number",
               new Category("Completion Observation Number",Properties.Resources.CompletionObservationNumberDisplayName , SupportedOperatorsByType.NumberType,
               new TwoPropertiesAcessorExpression<CompletionHeader>(borehole => borehole.CompletionHeaders, completionHeaders => completionHeaders.ObservationNumber) { PropertyType = typeof(int?) }));

            // Selects FormationNameId from completion headers with a perforation formation
            // behavior.
            categories.Add(
              "Perforation Formation Name",
                new Category("Perforation Formation Name",Properties.Resources.PerforationFormationNameDisplayName, SupportedOperatorsByType.StringType,
               new TwoPropertiesAcessorExpression<CompletionHeader>(borehole => borehole.CompletionHeaders, completionHeaders => completionHeaders.FormationNameId),
               ItemsSource, new PerforationFormationNameExpressionBuilderBehavior(),true));

            // The path "p.PerfTypeName" is written against p rather than b; Completion Perf Source
            // below does the same with "p.SourceId".
            categories.Add(
           "Completion Perf Type",
               new Category("Completion Perf Type", Properties.Resources.CompletionPerfTypeCategoryDisplayName, SupportedOperatorsByType.StaticListTypeWithNull,
                new CategoryMetadata("p.PerfTypeName", typeof(string)),
                ItemsSource, new CompletionPerfTypeExpressionBuilderBehavior(),true));

            categories.Add(
              "Completion Perf Source",
                new Category("Completion Perf Source", Properties.Resources.CompletionPerfSourceDisplayName, SupportedOperatorsByType.StringType,
                new CategoryMetadata("p.SourceId", typeof(string)),
                ItemsSource, new CompletionPerfSourceExpressionBuilderBehavior(), true));

            // Path "b.DrillCasings" is typed bool, while the drilling-event entries below give
            // their paths as string. All of them use RangeTypeWithNull and the
            // DrillingEventWithDepthRangeExpressionBuilderBehavior type.
            categories.Add(
              "Casing Data",
                new Category("Casing Data", Properties.Resources.CasingDataDisplayName, SupportedOperatorsByType.RangeTypeWithNull,
                new CategoryMetadata("b.DrillCasings", typeof(bool)),
                ItemsSource, new DrillingEventWithDepthRangeExpressionBuilderBehavior(), true));

            // Liners, Logs, Lost Circulation, Mud Report, Objective and Show Data differ only in
            // the path text and display resource. Each constructs its own behavior instance.
            categories.Add(
              "Drilling Events Liners",
                new Category("Drilling Events Liners", Properties.Resources.WithDrillingEventsLinersDisplayName, SupportedOperatorsByType.RangeTypeWithNull,
                new CategoryMetadata("b.DrillLiners", typeof(string)),
                ItemsSource, new DrillingEventWithDepthRangeExpressionBuilderBehavior(), true));

            categories.Add(
              "Drilling Events Logs",
                new Category("Drilling Events Logs", Properties.Resources.WithDrillingEventsLogsDisplayName, SupportedOperatorsByType.RangeTypeWithNull,
                new CategoryMetadata("b.DrillLogs", typeof(string)),
                ItemsSource, new DrillingEventWithDepthRangeExpressionBuilderBehavior(), true));

            categories.Add(
              "Drilling Events Lost Circulation",
                new Category("Drilling Events Lost Circulation", Properties.Resources.WithDrillingEventsLostCirculationDisplayName, SupportedOperatorsByType.RangeTypeWithNull,
                new CategoryMetadata("b.DrillLostCirculations", typeof(string)),
                ItemsSource, new DrillingEventWithDepthRangeExpressionBuilderBehavior(), true));

            categories.Add(
              "Drilling Events Mud Report",
                new Category("Drilling Events Mud Report", Properties.Resources.WithDrillingEventsMudReportDisplayName, SupportedOperatorsByType.RangeTypeWithNull,
                new CategoryMetadata("b.DrillMudReports", typeof(string)),
                ItemsSource, new DrillingEventWithDepthRangeExpressionBuilderBehavior(), true));

            categories.Add(
              "Drilling Events Objective",
                new Category("Drilling Events Objective", Properties.Resources.WithDrillingEventsObjectivesDisplayName, SupportedOperatorsByType.RangeTypeWithNull,
                new CategoryMetadata("b.DrillObjectives", typeof(string)),
                ItemsSource, new DrillingEventWithDepthRangeExpressionBuilderBehavior(), true));

            categories.Add(
              "Show Data",
                new Category("Show Data", Properties.Resources.ShowDataDisplayName, SupportedOperatorsByType.RangeTypeWithNull,
                new CategoryMetadata("b.DrillShows", typeof(string)),
                ItemsSource, new DrillingEventWithDepthRangeExpressionBuilderBehavior(), true));

            // Accessor-only collection entry over CoreRecoveryOperations.
            categories.Add(
              "Cored Interval Data",
                new Category("Cored Interval Data", Properties.Resources.CoredIntervalDataDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new PropertyAccessorExpression(borehole => borehole.CoreRecoveryOperations, null, true) { PropertyType = typeof(Type.CollectionBool) }));

            // Nested Any: true only when some core recovery operation has at least one core
            // analysis.
            categories.Add(
                "With Core Analysis Data",
                 new Category("With Core Analysis Data", Properties.Resources.WithCoreAnalysisDataDisplayName, SupportedOperatorsByType.BoolType,
                 new PropertyAccessorExpression(borehole => borehole.CoreRecoveryOperations.Any(x=>x.CoreAnalyses.Any()), null, true)));

            // Same nesting, testing CoreDescriptions instead of CoreAnalyses.
            categories.Add(
                "With Core Description Data",
                 new Category("With Core Description Data", Properties.Resources.WithCoreDescriptionDataDisplayName, SupportedOperatorsByType.BoolType,
                 new PropertyAccessorExpression(borehole => borehole.CoreRecoveryOperations.Any(x=>x.CoreDescriptions.Any()), null, true)));

            // Three-level Any: a borehole matches only when some operation has an analysis that
            // itself has at least one core sample analysis. An analysis with no samples is not
            // enough.
            categories.Add(
                "With Core Sample Analysis Data",
                 new Category("With Core Sample Analysis Data", Properties.Resources.WithCoreSampleAnalysisDataDisplayName, SupportedOperatorsByType.BoolType,
                 new PropertyAccessorExpression(borehole => borehole.CoreRecoveryOperations.Any(x=>x.CoreAnalyses.Any(y=>y.CoreSampleAnalyses.Any())), null, true)));

            // Digital Log Curve Data and Raster Log Curve Data are accessor-only collection
            // entries over LogDatas and RasterLogFiles.
            categories.Add(
                "Digital Log Curve Data",
                 new Category("Digital Log Curve Data", Properties.Resources.DigitalLogCurveDataDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new PropertyAccessorExpression(borehole => borehole.LogDatas, null, true) { PropertyType = typeof(Type.CollectionBool) }));

            categories.Add(
                "Raster Log Curve Data",
                 new Category("Raster Log Curve Data", Properties.Resources.RasterLogCurveDataDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new PropertyAccessorExpression(borehole => borehole.RasterLogFiles, null, true) { PropertyType = typeof(Type.CollectionBool) }));

            // Selects LogCurveNameId under no-null string operators and attaches
            // digitalLogCurveNameListSubcategory.
            categories.Add(
               "Digital Log Curve Name List",
                 new Category("Digital Log Curve Name List", Properties.Resources.DigitalLogCurveNameListDisplayName, SupportedOperatorsByType.StringTypeWithoutNull,
                 new TwoPropertiesAcessorExpression<LogData>(borehole => borehole.LogDatas, logData => logData.LogCurveNameId),
                 ItemsSource, new DigitalLogCurveNameExpressionBuilderBehavior(), true, string.Empty, digitalLogCurveNameListSubcategory));

            // Passes the LogDatas collection itself without setting PropertyType, and attaches
            // digitalLogCurveTypeSubcategory.
            categories.Add(
               "Digital Log Curve Type",
                 new Category("Digital Log Curve Type", Properties.Resources.DigitalLogCurveTypeDisplayName, SupportedOperatorsByType.StringTypeWithoutNull,
                 new PropertyAccessorExpression(borehole => borehole.LogDatas, null, true),
                 ItemsSource, new DigitalLogTypeExpressionBuilderBehavior(), true, string.Empty, digitalLogCurveTypeSubcategory));

            // The lambda is a three-level Any over files, sections and tracks, while PropertyType
            // is the open generic TrackableCollection<>. Raster Log Curve Type uses the same
            // accessor with flag true instead of false.
            categories.Add(
               "Raster Log Curve Name List",
                 new Category("Raster Log Curve Name List", Properties.Resources.RasterLogCurveNameListDisplayName, SupportedOperatorsByType.StringTypeWithoutNull,
                 new PropertyAccessorExpression(borehole => borehole.RasterLogFiles.Any(f => f.RasterLogSections.Any(s => s.RasterLogTracks.Any())), null, false) { PropertyType = typeof(Callemex.Data.Objects.TrackableCollection<>) },
                 ItemsSource, new RasterLogCurveNameListExpressionBuilderBehavior(), true, string.Empty, rasterLogCurveNameListSubcategory));

            categories.Add(
               "Raster Log Curve Type",
                 new Category("Raster Log Curve Type", Properties.Resources.RasterLogCurveTypeDisplayName, SupportedOperatorsByType.StringTypeWithoutNull,
                 new PropertyAccessorExpression(borehole => borehole.RasterLogFiles.Any(f => f.RasterLogSections.Any(s => s.RasterLogTracks.Any())), null, true) { PropertyType = typeof(Callemex.Data.Objects.TrackableCollection<>) },
                 ItemsSource, new RasterLogTypeExpressionBuilderBehavior(), true, string.Empty, rasterLogCurveTypeListSubcategory));

            // Passes the CompositeLogIntervals collection as the sole selector, with a list
            // behavior.
            categories.Add(
               "Composite Log List",
                 new Category("Composite Log List", Properties.Resources.CompositeLogListDisplayName, SupportedOperatorsByType.StringType,
                 new PropertyAccessorExpression(borehole => borehole.CompositeLogIntervals, null, true),
                 ItemsSource, new CompositeLogListExpressionBuilderBehavior(), true));

            // Range over each LogData's ValuesMean with the shared number behavior type.
            categories.Add(
               "Digital Log Curve Mean",
                 new Category("Digital Log Curve Mean", Properties.Resources.DigitalLogCurveMeanDisplayName, SupportedOperatorsByType.RangeType,
                 new TwoPropertiesAcessorExpression<LogData>(borehole => borehole.LogDatas, logData => logData.ValuesMean),
                 ItemsSource, new NumberExpresssionBuilderBehavior(), true));


            // Digital and raster source entries select SourceId from LogDatas and RasterLogFiles
            // respectively, each with a null behavior.
            categories.Add(
               "Digital Log Curve Source",
                 new Category("Digital Log Curve Source", Properties.Resources.DigitalLogSourceDisplayName, SupportedOperatorsByType.StringType,
                 new TwoPropertiesAcessorExpression<LogData>(borehole => borehole.LogDatas, logData => logData.SourceId),
                 ItemsSource, null, true));

            categories.Add(
               "Raster Log Curve Source",
                 new Category("Raster Log Curve Source", Properties.Resources.RasterLogSourceDisplayName, SupportedOperatorsByType.StringType,
                 new TwoPropertiesAcessorExpression<RasterLogFile>(borehole => borehole.RasterLogFiles, rasterLogFiles => rasterLogFiles.SourceId),
                 ItemsSource, null, true));

            // Double-typed, empty-path metadata with a TD behavior.
            categories.Add(
               "Digital Curves at TD Range",
                 new Category("Digital Curves at TD Range", Properties.Resources.DigitalLogTdDisplayName, SupportedOperatorsByType.NumberType,
                 new CategoryMetadata(string.Empty, typeof(double)),
                 ItemsSource, new DigitalLogTdExpressionBuilderBehavior(), true));

            // The lambda yields a bool Any over sections, while PropertyType is set to double?;
            // the scale behavior is supplied with ItemsSource.
            categories.Add(
              "Raster Log Curve Scale",
                new Category("Raster Log Curve Scale", Properties.Resources.RasterLogCurveScaleDisplayName, SupportedOperatorsByType.NumberType,
                new PropertyAccessorExpression(borehole => borehole.RasterLogFiles.Any(f => f.RasterLogSections.Any()), null, false) { PropertyType = typeof(double?), },
                ItemsSource, new RasterLogCurveScaleExpressionBuilderBehavior(), true));

            // No-null string operators over empty-path string metadata, with an aliases behavior.
            categories.Add(
               "Raster Log Curve Aliases",
                 new Category("Raster Log Curve Aliases", Properties.Resources.RasterLogCurveAliasesDisplayName, SupportedOperatorsByType.StringTypeWithoutNull,
                 new CategoryMetadata(string.Empty, typeof(string)),
                 ItemsSource, new RasterLogCurveAliasesExpressionBuilderBehavior(), true));

            // Selects UnitId from each LogData with a null behavior.
            categories.Add(
               "Digital Log Curve Unit",
                 new Category("Digital Log Curve Unit", Properties.Resources.DigitalLogCurveUnitDisplayName, SupportedOperatorsByType.StringType,
                 new TwoPropertiesAcessorExpression<LogData>(borehole => borehole.LogDatas, logData => logData.UnitId),
                 ItemsSource, null, true));

            // Double-typed, empty-path metadata with a deviation survey range behavior.
            categories.Add(
               "Digital Curves at Deviation Survey Range",
                 new Category("Digital Curves at Deviation Survey Range", Properties.Resources.DigitalLogDevSurveyDisplayName, SupportedOperatorsByType.NumberType,
                 new CategoryMetadata(string.Empty, typeof(double)),
                 ItemsSource, new DigitalLogDeviationSurveyRangeExpressionBuilderBehavior(), true));

            // Enum operator set over metadata typed as Type.TdChartQueryOption with an empty path.
            categories.Add(
               "Time Depth Chart Data",
                 new Category("Time Depth Chart Data", Properties.Resources.TdChartDisplayName, SupportedOperatorsByType.EnumType,
                 new CategoryMetadata("", typeof(Type.TdChartQueryOption)),
                 ItemsSource, new TdChartExpressionBuilderBehavior(), true));

            // Synthetic collection entry that attaches syntheticSeismogramDataSubcategory with an
            // empty explanation.
            categories.Add(
               "Synthetic Seismogram Data",
                 new Category("Synthetic Seismogram Data", Properties.Resources.SyntheticSeismogramDataDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new PropertyAccessorExpression(borehole => borehole.Synthetics, null, true) { PropertyType = typeof(Type.CollectionBool) },
                 ItemsSource, new SyntheticSeismogramDataExpressionBuilderBehavior(), false, string.Empty, syntheticSeismogramDataSubcategory));

            // Selects each synthetic's Id under no-null string operators.
            categories.Add(
               "Synthetic Seismogram List",
                 new Category("Synthetic Seismogram List", Properties.Resources.SyntheticSeismogramListDisplayName, SupportedOperatorsByType.StringTypeWithoutNull,
                 new TwoPropertiesAcessorExpression<Synthetic>(borehole => borehole.Synthetics, synthetic => synthetic.Id),
                 ItemsSource, null, true));

            // Location-typed, empty-path metadata with its own
            // LocationRangeExpressionBuilderBehavior instance.
            categories.Add(
                "Survey Location",
                 new Category("Survey Location", Properties.Resources.Survey3DLocationDisplayName, SupportedOperatorsByType.LocationType,
                 new CategoryMetadata(string.Empty, typeof(Type.Location)),
                 ItemsSource, new LocationRangeExpressionBuilderBehavior(), true));

            // The path "t.Id" is written against t, with a list behavior.
            categories.Add(
               "Time Depth Chart Name",
                 new Category("Time Depth Chart Name", Properties.Resources.TdChartListDisplayName, SupportedOperatorsByType.StringTypeWithoutNull,
                 new CategoryMetadata("t.Id", typeof(string)),
                 ItemsSource, new TdChartListExpressionBuilderBehavior(), true));

            // Spud, Permit, Rig On Site, Abandonment and Completion Date are accessor-only
            // DateType entries over the borehole's own date members.
            categories.Add(
               "Spud Date",
                 new Category("Spud Date", Properties.Resources.SpudDateDisplayName, SupportedOperatorsByType.DateType,
                 new PropertyAccessorExpression(borehole => borehole.SpudDate, null, true)));

            categories.Add(
                "Permit Date",
                 new Category("Permit Date", Properties.Resources.PermitDateDisplayName, SupportedOperatorsByType.DateType,
                 new PropertyAccessorExpression(borehole => borehole.PermitDate, null, true)));

            categories.Add(
                "Rig On Site Date",
                 new Category("Rig On Site Date", Properties.Resources.RigDateDisplayName, SupportedOperatorsByType.DateType,
                 new PropertyAccessorExpression(borehole => borehole.RigDate, null, true)));

            categories.Add(
                "Abandonment Date",
                 new Category("Abandonment Date", Properties.Resources.AbandonmentDateDisplayName, SupportedOperatorsByType.DateType,
                 new PropertyAccessorExpression(borehole => borehole.AbandonmentDate, null, true)));

            categories.Add(
               "Completion Date",
                 new Category("Completion Date", Properties.Resources.CompletionDateDisplayName, SupportedOperatorsByType.DateType,
                 new PropertyAccessorExpression(borehole => borehole.CompletionDate, null,true)));

            // Latest and Initial Completion Date both use DateTime? metadata with an empty path
            // and the same behavior type, each as its own instance.
            categories.Add(
                "Latest Completion Date",
                 new Category("Latest Completion Date", Properties.Resources.LatestCompletionDateDisplayName, SupportedOperatorsByType.DateType,
                 new CategoryMetadata(string.Empty,typeof(DateTime?)),
                 ItemsSource, new InitialAndLatestCompletionDateExpressionBuilderBehavior(),true));

            // Attaches zoneAttributeLastModifiedDateSubcategory to empty-path DateTime? metadata.
            categories.Add(
                "Zone Attribute Last Modified Date",
                 new Category("Zone Attribute Last Modified Date", Properties.Resources.ZoneAttributeLastModifiedDateDisplayName, SupportedOperatorsByType.DateType,
                 new CategoryMetadata(string.Empty, typeof(DateTime?)),
                 ItemsSource, new ZoneAttributeLastModifiedDateExpressionBuilderBehavior(), true,string.Empty, zoneAttributeLastModifiedDateSubcategory));

            categories.Add(
                "Initial Completion Date",
                 new Category("Initial Completion Date", Properties.Resources.InitialCompletionDateDisplayName, SupportedOperatorsByType.DateType,
                 new CategoryMetadata(string.Empty, typeof(DateTime?)),
                 ItemsSource,new InitialAndLatestCompletionDateExpressionBuilderBehavior(), true));

            // Reads the borehole's CreateDate, while Well Header Last Modified Date reads
            // Well.LastModifyDate; both use WellHeaderDateExpressionBuilderBehavior.
            categories.Add(
               "Well Header Create Date",
                 new Category("Well Header Create Date", Properties.Resources.WellHeaderCreateDateDisplayName, SupportedOperatorsByType.DateType,
                 new PropertyAccessorExpression(borehole => borehole.CreateDate, null, true),
                 ItemsSource,new WellHeaderDateExpressionBuilderBehavior(),true));

            categories.Add(
               "Well Header Last Modified Date",
                 new Category("Well Header Last Modified Date", Properties.Resources.WellHeaderLastModifiedDateDisplayName, SupportedOperatorsByType.DateType,
                 new PropertyAccessorExpression(borehole => borehole.Well.LastModifyDate, null, true),
                 ItemsSource, new WellHeaderDateExpressionBuilderBehavior(), true));

            // Deviation survey create and last-modified dates are accessor-only entries typed
            // DateTime?.
            categories.Add(
               "Deviation Survey Create Date",
                 new Category("Deviation Survey Create Date", Properties.Resources.DeviationSurveyCreateDateDisplayName, SupportedOperatorsByType.DateType,
                 new TwoPropertiesAcessorExpression<DeviationSurvey>(borehole => borehole.DeviationSurveys, deviationSurvey => deviationSurvey.CreateDate) { PropertyType = typeof(DateTime?) }));

            categories.Add(
               "Deviation Survey Last Modified Date",
                 new Category("Deviation Survey Last Modified Date", Properties.Resources.DeviationSurveyLastModifiedDateDisplayName, SupportedOperatorsByType.DateType,
                 new TwoPropertiesAcessorExpression<DeviationSurvey>(borehole => borehole.DeviationSurveys, deviationSurvey => deviationSurvey.LastModifyDate) { PropertyType = typeof(DateTime?) }));

            // Selects each pick's LastModifyDate, typed DateTime?, and attaches
            // formationTopLastModifiedDateSubcategory.
            categories.Add(
               "Formation Top Last Modified Date",
                 new Category("Formation Top Last Modified Date", Properties.Resources.FormationTopLastModifiedDateDisplayName, SupportedOperatorsByType.DateType,
                 new TwoPropertiesAcessorExpression<FormationTopPick>(borehole => borehole.FormationTopPicks, pick => pick.LastModifyDate) { PropertyType = typeof(DateTime?) },
                 ItemsSource, new FormationTopLastModifiedDateExpressionBuilderBehavior(), true,string.Empty,formationTopLastModifiedDateSubcategory));

            // The digital log create and last-modified dates are accessor-only entries over
            // LogData, typed DateTime?.
            categories.Add(
              "Digital Log Curve Last Modified Date",
                new Category("Digital Log Curve Last Modified Date", Properties.Resources.DigitalLogCurveLastModifiedDateDisplayName, SupportedOperatorsByType.DateType,
                new TwoPropertiesAcessorExpression<LogData>(borehole => borehole.LogDatas, logData => logData.LastModifyDate) { PropertyType = typeof(DateTime?) }));

            categories.Add(
              "Digital Log Curve Create Date",
                new Category("Digital Log Curve Create Date", Properties.Resources.DigitalLogCurveCreateDateDisplayName, SupportedOperatorsByType.DateType,
                new TwoPropertiesAcessorExpression<LogData>(borehole => borehole.LogDatas, logData => logData.CreateDate) { PropertyType = typeof(DateTime?) }));

            // Raster audit dates use paths on s, "s.CreateDate" and "s.LastModifyDate", with the
            // shared audit date behavior type.
            categories.Add(
             "Raster Log Curve Create Date",
               new Category("Raster Log Curve Create Date", Properties.Resources.RasterLogCurveCreateDateDisplayName, SupportedOperatorsByType.DateType,
               new CategoryMetadata("s.CreateDate", typeof(DateTime?)),
               ItemsSource, new RasterLogCurveAuditDateExpressionBuilderBehavior(),true));

            categories.Add(
             "Raster Log Curve Last Modified Date",
               new Category("Raster Log Curve Last Modified Date", Properties.Resources.RasterLogCurveLastModifiedDateDisplayName, SupportedOperatorsByType.DateType,
               new CategoryMetadata("s.LastModifyDate", typeof(DateTime?)),
               ItemsSource, new RasterLogCurveAuditDateExpressionBuilderBehavior(), true));

            // Raster audit users use "s.CreateById" and "s.LastModifyById" under no-null string
            // operators.
            categories.Add(
               "Raster Log Curve Create By",
                 new Category("Raster Log Curve Create By", Properties.Resources.RasterLogCurveCreateByDisplayName, SupportedOperatorsByType.StringTypeWithoutNull,
                 new CategoryMetadata("s.CreateById", typeof(string)),
                 ItemsSource, new RasterLogCurveAuditUserExpressionBuilderBehavior(), true));

            categories.Add(
               "Raster Log Curve Last Modified By",
                 new Category("Raster Log Curve Last Modified By", Properties.Resources.RasterLogCurveLastModifiedByDisplayName,  SupportedOperatorsByType.StringTypeWithoutNull,
                 new CategoryMetadata("s.LastModifyById", typeof(string)),
                 ItemsSource, new RasterLogCurveAuditUserExpressionBuilderBehavior(), true));

            // Selects BoreholeNoteAttribute from each note text with a note behavior.
            categories.Add(
               "Borehole Notes",
                 new Category("Borehole Notes",Properties.Resources.BoreholeNoteDisplayName, SupportedOperatorsByType.StringType,
                 new TwoPropertiesAcessorExpression<BoreholeNoteText>(borehole => borehole.BoreholeNoteTexts, boreholeNotesText => boreholeNotesText.BoreholeNoteAttribute),
                 ItemsSource, new BoreholeNoteExpressionBuilderBehavior(), true));

            // This overload omits the display-name resource argument; Native SQL Statement below
            // uses it too.
            categories.Add(
                 "Named Subset",
                 new Category("Named Subset", SupportedOperatorsByType.StaticListType,
                 new CategoryMetadata("", typeof(string)),
                 ItemsSource, new SubsetListExpressionBuilderBehavior(),true));

            // Path "b.Id" is paired with SQLStatementBuilderBehavior under the string operators.
            categories.Add(
                 "Native SQL Statement",
                 new Category("Native SQL Statement", SupportedOperatorsByType.StringType,
                 new CategoryMetadata("b.Id", typeof(string)),
                 ItemsSource, new SQLStatementBuilderBehavior(),true));

            // Accessor-only collection entry over BoreholeRemarks.
            categories.Add(
                 "With Borehole Remarks",
                 new Category("With Borehole Remarks", Properties.Resources.WithBoreholeRemarksDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new PropertyAccessorExpression(borehole => borehole.BoreholeRemarks, null, true) { PropertyType = typeof(Type.CollectionBool) }));

            // Path "b.Well.Boreholes" is typed string under CollectionBoolType, with a
            // multiple-boreholes behavior.
            categories.Add(
                 "Wells with Multiple Boreholes",
                 new Category("Wells with Multiple Boreholes", Properties.Resources.WellsWithMultipleBoreholesDisplayName, SupportedOperatorsByType.CollectionBoolType,
                 new CategoryMetadata("b.Well.Boreholes", typeof(string)),
                 ItemsSource, new WellsWithMultipleBoreholesExpressionBuilderBehavior(), true));

            // Empty-path string metadata under CollectionBoolType, with a locked-boreholes
            // behavior.
            categories.Add(
                "Locked Boreholes",
                 new Category("Locked Boreholes", Properties.Resources.LockedBoreholesDisplayName,SupportedOperatorsByType.CollectionBoolType,
                 new CategoryMetadata("", typeof(string)),
                 ItemsSource, new LockedBoreholesExpressionBuilderBehavior(), true));


            //subcategories
            categories.Add("Formation Top Quality Subcategory", formationTopQualitySubcategory);
            // Subcategories are registered after all top-level entries, so Create returns the same
            // instance a parent category holds. A subcategory key that repeats a top-level key
            // would throw here.
            categories.Add("Picked Interval Data Subcategory", pickedIntervalDataSubcategory);
            categories.Add("Synthetic Seismogram Data Subcategory", syntheticSeismogramDataSubcategory);
            categories.Add("Formation Top Depth Range Subcategory", formatonTopDepthRangeSubcategory);
            categories.Add("Formation Top Data Subcategory", formatonTopDataSubcategory);
            categories.Add("Formation Top Last Modified Date Subcategory", formationTopLastModifiedDateSubcategory);
            categories.Add("Zone Attribute Last Modified Date Subcategory", zoneAttributeLastModifiedDateSubcategory);
            categories.Add("Digital Log Curve Name List Subcategory", digitalLogCurveNameListSubcategory);
            categories.Add("Digital Log Curve Type Subcategory", digitalLogCurveTypeSubcategory);
            categories.Add("Raster Log Curve Name List Subcategory", rasterLogCurveNameListSubcategory);
            // This key, not the object's name string, is what Create matches for this subcategory.
            categories.Add("Raster Log Curve Type List Subcategory", rasterLogCurveTypeListSubcategory);
            categories.Add("Interval Data Subcategory", intervalDataSubcategory);
            // The key keeps the leading space, so only a lookup that includes it finds this entry.
            categories.Add(" Fault Cut Data Subcategory", faultCutDataSubcategory);
            categories.Add("Monthly Production Date Range Subcategory", monthlyProductionDateRangeSubcategory);
            #endregion
            // The completed local dictionary is published only here, and nothing else writes
            // Categories. The table is therefore fixed after construction, apart from changes made
            // to the Category objects themselves.
            Categories = categories;
        }
        #endregion

        /// <summary>
        /// Categories dictionary
        /// </summary>
        private Dictionary<string, Category> Categories { get; set; }

        /// <summary>
        /// Return Category by given name
        /// </summary>
        /// <param name="categoryName">name of the category</param>
        /// <returns></returns>
        public Category Create(string categoryName)
        {
            // ContainsKey uses the same exact, case-sensitive comparison as the indexer. A null
            // categoryName makes ContainsKey throw ArgumentNullException instead of reaching the
            // null return.
            if(Categories.ContainsKey(categoryName))
            {
                // Returns the shared stored instance, so Create("UWI") called twice gives the same
                // object.
                return Categories[categoryName];
            }
            else
            {
                // Unknown names, including ones that differ only by case or extra spaces, come
                // back as null, so callers must check the result.
                return null;
            }
        }
    }
}
