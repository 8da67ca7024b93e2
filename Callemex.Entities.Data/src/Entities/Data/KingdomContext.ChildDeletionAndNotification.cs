/*
 * Part of the Entity Framework object context for the Kingdom model. It passes deletion of child
 * records down through typed helper calls, reports notification support, and exposes lazily
 * created object sets for five entity sets. MarkChildrenAsDeleted sorts a mixed list of entities
 * by type. Then, for each type in a fixed order, it hands their Ids and this context to the
 * matching KingdomContextEntityDeleter method. The notification members read state kept elsewhere
 * in the partial class. Each object-set property caches its set in a backing field, so later reads
 * reuse the same instance.
 */
using System.Collections.Generic;
using System.Linq;
using Callemex;
using Callemex.Data.Objects;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.Xml.Serialization;

using GARRALIN.Kingdom.POCO;

using Callemex.Entities.Data;

namespace Callemex.Entities.Data
{
    #region Contexts
    internal partial class KingdomContext : ObjectContext, ICallemexSelfTrackingContext, IKingdomContext
    {
        /// <summary>
        /// Runs one pass per listed type, in the order written. Each pass filters the input with
        /// OfType, which keeps instances of the named type and of any type derived from it and
        /// drops null elements. The pass then hands the collected Ids and this context to the
        /// deleter method for that type. An entity whose type is, or derives from, more than one
        /// listed type is handed to each matching deleter. A null input list makes OfType throw
        /// ArgumentNullException on the first pass, before any deleter runs.
        /// </summary>
        public void MarkChildrenAsDeleted(List<ICallemexEntity> entitiesToDelete){
            // AbsObj
            var entityIdsToDelete = entitiesToDelete.OfType<AbsObj>().ToList().Select(e => e.Id).ToList();
            // Every step casts to CallemexEntity to read Id, so each entity type listed here must
            // derive from CallemexEntity, or the cast throws InvalidCastException at run time. Ids
            // are collected as they are, so an entity in the input twice puts its Id in the list
            // twice.
            KingdomContextEntityDeleter.MarkChildrenOfAbsObjAsDeleted(this, entityIdsToDelete);
            
            // AbsObjAttrib
            entityIdsToDelete = entitiesToDelete.OfType<AbsObjAttrib>().ToList().Select(e => e.Id).ToList();
            // The variable is reassigned to a new list on every pass rather than extended. A list
            // already handed to an earlier deleter keeps only that earlier type's Ids.
            KingdomContextEntityDeleter.MarkChildrenOfAbsObjAttribAsDeleted(this, entityIdsToDelete);
            
            // Borehole
            entityIdsToDelete = entitiesToDelete.OfType<Borehole>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfBoreholeAsDeleted(this, entityIdsToDelete);
            
            // DeviationSurvey
            entityIdsToDelete = entitiesToDelete.OfType<DeviationSurvey>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfDeviationSurveyAsDeleted(this, entityIdsToDelete);
            
            // Well
            entityIdsToDelete = entitiesToDelete.OfType<Well>().ToList().Select(e => e.Id).ToList();
            // All calls run in this fixed order against the same context. Whatever one deleter
            // changes in the context is already there when the next one runs, so reordering these
            // blocks changes what each later deleter sees.
            KingdomContextEntityDeleter.MarkChildrenOfWellAsDeleted(this, entityIdsToDelete);
            
            // BoreholeNoteAttribute
            entityIdsToDelete = entitiesToDelete.OfType<BoreholeNoteAttribute>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfBoreholeNoteAttributeAsDeleted(this, entityIdsToDelete);
            
            // CompletionHeader
            entityIdsToDelete = entitiesToDelete.OfType<CompletionHeader>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfCompletionHeaderAsDeleted(this, entityIdsToDelete);
            
            // CompositeLogName
            entityIdsToDelete = entitiesToDelete.OfType<CompositeLogName>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfCompositeLogNameAsDeleted(this, entityIdsToDelete);
            
            // CompositeLogAttribute
            entityIdsToDelete = entitiesToDelete.OfType<CompositeLogAttribute>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfCompositeLogAttributeAsDeleted(this, entityIdsToDelete);
            
            // CoreRecoveryOperation
            entityIdsToDelete = entitiesToDelete.OfType<CoreRecoveryOperation>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfCoreRecoveryOperationAsDeleted(this, entityIdsToDelete);
            
            // CoreDescription
            entityIdsToDelete = entitiesToDelete.OfType<CoreDescription>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfCoreDescriptionAsDeleted(this, entityIdsToDelete);
            
            // CoreAnalysis
            entityIdsToDelete = entitiesToDelete.OfType<CoreAnalysis>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfCoreAnalysisAsDeleted(this, entityIdsToDelete);
            
            // CoreSampleAnalysis
            entityIdsToDelete = entitiesToDelete.OfType<CoreSampleAnalysis>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfCoreSampleAnalysisAsDeleted(this, entityIdsToDelete);
            
            // DatumShift
            entityIdsToDelete = entitiesToDelete.OfType<DatumShift>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfDatumShiftAsDeleted(this, entityIdsToDelete);
            
            // IntervalRuleGroup
            entityIdsToDelete = entitiesToDelete.OfType<IntervalRuleGroup>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfIntervalRuleGroupAsDeleted(this, entityIdsToDelete);
            
            // IntervalAttribute
            entityIdsToDelete = entitiesToDelete.OfType<IntervalAttribute>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfIntervalAttributeAsDeleted(this, entityIdsToDelete);
            
            // EcoScenario
            entityIdsToDelete = entitiesToDelete.OfType<EcoScenario>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfEcoScenarioAsDeleted(this, entityIdsToDelete);
            
            // EcoCapex
            entityIdsToDelete = entitiesToDelete.OfType<EcoCapex>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfEcoCapexAsDeleted(this, entityIdsToDelete);
            
            // EcoCase
            entityIdsToDelete = entitiesToDelete.OfType<EcoCase>().ToList().Select(e => e.Id).ToList();
            // A type with no entities in the input still gets its deleter call, with an empty
            // list. For example, input holding one Well and two EcoCase objects gives a one-Id
            // list here for EcoCase's pass's two Ids, and empty lists for every other type.
            KingdomContextEntityDeleter.MarkChildrenOfEcoCaseAsDeleted(this, entityIdsToDelete);
            
            // EcoTax
            entityIdsToDelete = entitiesToDelete.OfType<EcoTax>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfEcoTaxAsDeleted(this, entityIdsToDelete);
            
            // FaultCutName
            entityIdsToDelete = entitiesToDelete.OfType<FaultCutName>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfFaultCutNameAsDeleted(this, entityIdsToDelete);
            
            // FaultPolylineName
            entityIdsToDelete = entitiesToDelete.OfType<FaultPolylineName>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfFaultPolylineNameAsDeleted(this, entityIdsToDelete);
            
            // FaultPolylineSubSet
            entityIdsToDelete = entitiesToDelete.OfType<FaultPolylineSubSet>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfFaultPolylineSubSetAsDeleted(this, entityIdsToDelete);
            
            // Forecast
            entityIdsToDelete = entitiesToDelete.OfType<Forecast>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfForecastAsDeleted(this, entityIdsToDelete);
            
            // FormationTopName
            entityIdsToDelete = entitiesToDelete.OfType<FormationTopName>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfFormationTopNameAsDeleted(this, entityIdsToDelete);
            
            // IntervalName
            entityIdsToDelete = entitiesToDelete.OfType<IntervalName>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfIntervalNameAsDeleted(this, entityIdsToDelete);
            
            // IntervalRecord
            entityIdsToDelete = entitiesToDelete.OfType<IntervalRecord>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfIntervalRecordAsDeleted(this, entityIdsToDelete);
            
            // PickedIntervalName
            entityIdsToDelete = entitiesToDelete.OfType<PickedIntervalName>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfPickedIntervalNameAsDeleted(this, entityIdsToDelete);
            
            // ControlPointSet3D
            entityIdsToDelete = entitiesToDelete.OfType<ControlPointSet3D>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfControlPointSet3DAsDeleted(this, entityIdsToDelete);
            
            // ProductionCumulativeActivityType
            entityIdsToDelete = entitiesToDelete.OfType<ProductionCumulativeActivityType>().ToList().Select(e => e.Id).ToList();
            // The first ToList materialises the filtered entities. The Select then projects their
            // Ids, and the second ToList copies those Ids into the fresh list the deleter
            // receives.
            KingdomContextEntityDeleter.MarkChildrenOfProductionCumulativeActivityTypeAsDeleted(this, entityIdsToDelete);
            
            // RasterLogSection
            entityIdsToDelete = entitiesToDelete.OfType<RasterLogSection>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfRasterLogSectionAsDeleted(this, entityIdsToDelete);
            
            // RasterLogFile
            entityIdsToDelete = entitiesToDelete.OfType<RasterLogFile>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfRasterLogFileAsDeleted(this, entityIdsToDelete);
            
            // RuleFeature
            entityIdsToDelete = entitiesToDelete.OfType<RuleFeature>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfRuleFeatureAsDeleted(this, entityIdsToDelete);
            
            // Survey
            entityIdsToDelete = entitiesToDelete.OfType<Survey>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfSurveyAsDeleted(this, entityIdsToDelete);
            
            // SeismicData1
            entityIdsToDelete = entitiesToDelete.OfType<SeismicData1>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfSeismicData1AsDeleted(this, entityIdsToDelete);
            
            // SeismicLine2D
            entityIdsToDelete = entitiesToDelete.OfType<SeismicLine2D>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfSeismicLine2DAsDeleted(this, entityIdsToDelete);
            
            // SeismicSurvey3D
            entityIdsToDelete = entitiesToDelete.OfType<SeismicSurvey3D>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfSeismicSurvey3DAsDeleted(this, entityIdsToDelete);
            
            // Namespace
            entityIdsToDelete = entitiesToDelete.OfType<Namespace>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfNamespaceAsDeleted(this, entityIdsToDelete);
            
            // TestSurfacePressure
            entityIdsToDelete = entitiesToDelete.OfType<TestSurfacePressure>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfTestSurfacePressureAsDeleted(this, entityIdsToDelete);
            
            // TestAof
            entityIdsToDelete = entitiesToDelete.OfType<TestAof>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfTestAofAsDeleted(this, entityIdsToDelete);
            
            // FormationTestHeader
            entityIdsToDelete = entitiesToDelete.OfType<FormationTestHeader>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfFormationTestHeaderAsDeleted(this, entityIdsToDelete);
            
            // ProductionTestHeader
            entityIdsToDelete = entitiesToDelete.OfType<ProductionTestHeader>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfProductionTestHeaderAsDeleted(this, entityIdsToDelete);
            
            // TestInitialPotential
            entityIdsToDelete = entitiesToDelete.OfType<TestInitialPotential>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfTestInitialPotentialAsDeleted(this, entityIdsToDelete);
            
            // TestFormation
            entityIdsToDelete = entitiesToDelete.OfType<TestFormation>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfTestFormationAsDeleted(this, entityIdsToDelete);
            
            // TestProduction
            entityIdsToDelete = entitiesToDelete.OfType<TestProduction>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfTestProductionAsDeleted(this, entityIdsToDelete);
            
            // Volume
            entityIdsToDelete = entitiesToDelete.OfType<Volume>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfVolumeAsDeleted(this, entityIdsToDelete);
            
            // VolumeLayer
            entityIdsToDelete = entitiesToDelete.OfType<VolumeLayer>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfVolumeLayerAsDeleted(this, entityIdsToDelete);
            
            // WellPlan
            entityIdsToDelete = entitiesToDelete.OfType<WellPlan>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfWellPlanAsDeleted(this, entityIdsToDelete);
            
            // ZoneInterval
            entityIdsToDelete = entitiesToDelete.OfType<ZoneInterval>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfZoneIntervalAsDeleted(this, entityIdsToDelete);
            
            // ZoneAttributeDefinition
            entityIdsToDelete = entitiesToDelete.OfType<ZoneAttributeDefinition>().ToList().Select(e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfZoneAttributeDefinitionAsDeleted(this, entityIdsToDelete);
            
            // Zone
            entityIdsToDelete = entitiesToDelete.OfType<Zone>().ToList().Select(e => e.Id).ToList();
            // This method does nothing to the input entities beyond reading their Ids. Whatever
            // happens to the parents themselves is left to the caller or the deleter methods.
            KingdomContextEntityDeleter.MarkChildrenOfZoneAsDeleted(this, entityIdsToDelete);
            
        }

        /// <summary>
        /// Takes the entity through the fully qualified interface name. It can be called with any
        /// ICallemexEntity, not only Kingdom types.
        /// </summary>
        public bool CheckEntitySupportsNotification(Callemex.Data.Objects.ICallemexEntity entity)
        {
            // Delegates to the list check defined elsewhere in the class and returns its answer
            // unchanged.
            return this.CheckEntityInSupportsNotificationList(entity);
        }

        /// <summary>
        /// Gives callers the type names that this context treats as raising notifications.
        /// </summary>
        public List<string> GetListOfNotificationEntityTypes()
        {
            // Returns the field's own List object, not a copy. Adding or removing names through
            // the returned reference changes the list this context holds, and a null field is
            // returned as null.
            return _notificationEntityTypes;
        }

        #region ObjectSet Properties
    
        #region TBottomLocationSet
        /// <summary>
        /// The string passed to CreateObjectSet must match the entity set name in the context's
        /// container. If no set by that name exists for the type, the first read of this property
        /// throws instead of returning a set.
        /// </summary>
        public IObjectSet<TBottomLocation> TBottomLocationSet
        {
            get
            {
                // The null-coalescing assignment builds the set only while the backing field is
                // null. The first read creates it, and every later read returns that same cached
                // instance.
                return _tBottomLocationSet = _tBottomLocationSet ?? CreateObjectSet<TBottomLocation>("TBottomLocationSet");
            }
        }
        #endregion

        #region TTestAofSet
        public IObjectSet<TTestAof> TTestAofSet
        {
            get
            {
                // Same lazy pattern with its own backing field and set name. Caching here does not
                // affect any other property.
                return _tTestAofSet = _tTestAofSet ?? CreateObjectSet<TTestAof>("TTestAofSet");
            }
        }
        #endregion

        #region TTestAof4ptSet
        public IObjectSet<TTestAof4pt> TTestAof4ptSet
        {
            get
            {
                // TTestAof4ptSet has a separate backing field from TTestAofSet. The two sets are
                // created and cached independently, and reading one never creates the other.
                return _tTestAof4ptSet = _tTestAof4ptSet ?? CreateObjectSet<TTestAof4pt>("TTestAof4ptSet");
            }
        }
        #endregion

        #region TLogNameAliasSet
        public IObjectSet<TLogNameAlias> TLogNameAliasSet
        {
            get
            {
                // Built on first read like the others. The set name string is the only link to the
                // container's entity set, so renaming that set requires changing this literal too.
                return _tLogNameAliasSet = _tLogNameAliasSet ?? CreateObjectSet<TLogNameAlias>("TLogNameAliasSet");
            }
        }
        #endregion

        #region LogAliasSet
        public IObjectSet<LogAlias> LogAliasSet
        {
            get
            {
                // The cached object set belongs to this context instance. A different
                // KingdomContext creates and caches its own LogAliasSet on first access.
                return _logAliasSet = _logAliasSet ?? CreateObjectSet<LogAlias>("LogAliasSet");
            }
        }
        #endregion

        #endregion
        
    }

    #endregion

}
