/*
 * Marks entities as deleted in an IKingdomContext, using two kinds of static method. Each
 * Mark<Type>AsDeleted method builds deleted entity objects straight from the given ids through
 * that type's CreateEntitiesAsDeleted and passes them to context.MarkEntitiesAsDeleted. Each
 * MarkChildrenOf<Type>AsDeleted method walks down to dependent rows instead. It cuts the parent
 * ids with Slice(1000) and queries each child set for rows whose foreign key is in the slice. It
 * then recurses into that child's own children before registering the child ids through
 * SdkContext.AddDeletedEntitiesToContextById. So the deepest level is registered first. A children
 * method with an empty body ends its branch of the walk.
 */
using Callemex;
using Callemex.Data.Objects;
using Callemex.Entities.Files;
using Callemex.IO;
using Callemex.Segy;
using Callemex.ServiceModel;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;

namespace Callemex.Entities.Data
{
    internal partial class KingdomContextEntityDeleter
    {
        /// <summary>
        /// Marks only the listed Borehole ids; it does not call any MarkChildrenOf method, so rows
        /// that depend on these boreholes are handled only if the caller also runs the matching
        /// children walk.
        /// </summary>
        internal static void MarkBoreholeAsDeleted(IKingdomContext context, List<int> Ids)
        {
            // The deleted entities are built from the ids alone, and this method runs no query on
            // a set; an id with no stored row is still passed on as an entity.
            Collection<CallemexEntity> collection = Borehole.CreateEntitiesAsDeleted(Ids);  
            // This method goes through context.MarkEntitiesAsDeleted, while the children walks
            // below register through context.SdkContext.AddDeletedEntitiesToContextById, so the
            // two kinds of method reach the context by different calls.
            context.MarkEntitiesAsDeleted(collection);
        }

        /// <summary>
        /// Has an empty body, so a call runs no query and registers nothing for
        /// BoreholeEventTestType children; the same holds for every other children method here with
        /// an empty body.
        /// </summary>
        internal static void MarkChildrenOfBoreholeEventTestTypeAsDeleted(IKingdomContext context, List<int> IdsOfBoreholeEventTestType)
        {
        }

        internal static void MarkChildrenOfBoreholeFootageAsDeleted(IKingdomContext context, List<int> IdsOfBoreholeFootage)
        {
        }

        internal static void MarkBoreholeFootageAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = BoreholeFootage.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfBoreholeLandingFootageAsDeleted(IKingdomContext context, List<int> IdsOfBoreholeLandingFootage)
        {
        }

        internal static void MarkBoreholeLandingFootageAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = BoreholeLandingFootage.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfBoreholeNEandOhioAsDeleted(IKingdomContext context, List<int> IdsOfBoreholeNEandOhio)
        {
        }

        internal static void MarkBoreholeNEandOhioAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = BoreholeNEandOhio.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        /// <summary>
        /// Does not mark the BoreholeNoteAttribute ids themselves, only the BoreholeNoteText rows
        /// linked to them, and anything below those, through the recursive call.
        /// </summary>
        internal static void MarkChildrenOfBoreholeNoteAttributeAsDeleted(IKingdomContext context, List<int> IdsOfBoreholeNoteAttribute)
        {
            // Each pass of the loop works on one slice from Slice(1000), so the WhereIn list in
            // each child query is built from one slice rather than from the whole id list.
            foreach (var slice in IdsOfBoreholeNoteAttribute.Slice(1000))
            {
                // Finds the BoreholeNoteText rows whose BoreholeNoteAttributeId is in the slice
                // and projects only their Id; ToList runs the query once, so the recursive call
                // and the registration use the same ids.
                var IdsOfBoreholeNoteText = context.BoreholeNoteTextSet.WhereIn(t => t.BoreholeNoteAttributeId, slice).Select(t => t.Id).ToList();
                // Recurses before registering, so descendants of these texts are handled first;
                // the child ids are needed as the input here, which is why the query comes before
                // both calls.
                MarkChildrenOfBoreholeNoteTextAsDeleted(context, IdsOfBoreholeNoteText);
                // Registers the child ids by type and id only, without loading the entities; an
                // empty list from the query is passed on without a check.
                context.SdkContext.AddDeletedEntitiesToContextById<BoreholeNoteText>(IdsOfBoreholeNoteText);
            }
        }

        /// <summary>
        /// Reached from the BoreholeNoteAttribute walk for each slice; its empty body makes
        /// BoreholeNoteText the last level of that chain.
        /// </summary>
        internal static void MarkChildrenOfBoreholeNoteTextAsDeleted(IKingdomContext context, List<int> IdsOfBoreholeNoteText)
        {
        }

        internal static void MarkBoreholeNoteTextAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = BoreholeNoteText.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfBoreholeOffshoreAsDeleted(IKingdomContext context, List<int> IdsOfBoreholeOffshore)
        {
        }

        internal static void MarkBoreholeOffshoreAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = BoreholeOffshore.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfBoreholeRemarkAsDeleted(IKingdomContext context, List<int> IdsOfBoreholeRemark)
        {
        }

        internal static void MarkBoreholeRemarkAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = BoreholeRemark.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfBoreholeTexasAsDeleted(IKingdomContext context, List<int> IdsOfBoreholeTexas)
        {
        }

        internal static void MarkBoreholeTexasAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = BoreholeTexas.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfBoreholeTownshipRangeAsDeleted(IKingdomContext context, List<int> IdsOfBoreholeTownshipRange)
        {
        }

        internal static void MarkBoreholeTownshipRangeAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = BoreholeTownshipRange.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfBottomLocationEventAsDeleted(IKingdomContext context, List<int> IdsOfBottomLocationEvent)
        {
        }

        internal static void MarkBottomLocationEventAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = BottomLocationEvent.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfCasingConnectionAsDeleted(IKingdomContext context, List<int> IdsOfCasingConnection)
        {
        }

        internal static void MarkChildrenOfCasingGradeAsDeleted(IKingdomContext context, List<int> IdsOfCasingGrade)
        {
        }

        internal static void MarkChildrenOfCasingTypeAsDeleted(IKingdomContext context, List<int> IdsOfCasingType)
        {
        }

        internal static void MarkChildrenOfChloridesChangeAsDeleted(IKingdomContext context, List<int> IdsOfChloridesChange)
        {
        }

        internal static void MarkChildrenOfChromaAnalysisAsDeleted(IKingdomContext context, List<int> IdsOfChromaAnalysis)
        {
        }

        internal static void MarkChildrenOfCompanyNameAsDeleted(IKingdomContext context, List<int> IdsOfCompanyName)
        {
        }

        /// <summary>
        /// Walks two child tables for every slice of CompletionHeader ids: CompletionPerf first,
        /// then CompletionTreatment, each fully recursed and registered before the next query
        /// starts.
        /// </summary>
        internal static void MarkChildrenOfCompletionHeaderAsDeleted(IKingdomContext context, List<int> IdsOfCompletionHeader)
        {
            foreach (var slice in IdsOfCompletionHeader.Slice(1000))
            {
                // CompletionPerf rows are matched on BHECompGenId, while CompletionTreatment below
                // uses CompletionHeaderId; each query has to use the foreign-key field of its own
                // set.
                var IdsOfCompletionPerf = context.CompletionPerfSet.WhereIn(t => t.BHECompGenId, slice).Select(t => t.Id).ToList();
                MarkChildrenOfCompletionPerfAsDeleted(context, IdsOfCompletionPerf);
                context.SdkContext.AddDeletedEntitiesToContextById<CompletionPerf>(IdsOfCompletionPerf);
                // Runs after the CompletionPerf registration for the same slice; the two child
                // sets are queried independently, so neither depends on the other's result.
                var IdsOfCompletionTreatment = context.CompletionTreatmentSet.WhereIn(t => t.CompletionHeaderId, slice).Select(t => t.Id).ToList();
                MarkChildrenOfCompletionTreatmentAsDeleted(context, IdsOfCompletionTreatment);
                context.SdkContext.AddDeletedEntitiesToContextById<CompletionTreatment>(IdsOfCompletionTreatment);
            }
        }

        /// <summary>
        /// Marks the header ids directly; the perf and treatment rows under them are reached only
        /// through MarkChildrenOfCompletionHeaderAsDeleted.
        /// </summary>
        internal static void MarkCompletionHeaderAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = CompletionHeader.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfCompletionPackerAsDeleted(IKingdomContext context, List<int> IdsOfCompletionPacker)
        {
        }

        internal static void MarkCompletionPackerAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = CompletionPacker.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        /// <summary>
        /// Empty, so the CompletionPerf level ends the branch started from a completion header.
        /// </summary>
        internal static void MarkChildrenOfCompletionPerfAsDeleted(IKingdomContext context, List<int> IdsOfCompletionPerf)
        {
        }

        internal static void MarkCompletionPerfAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = CompletionPerf.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfCompletionSqueezeAsDeleted(IKingdomContext context, List<int> IdsOfCompletionSqueeze)
        {
        }

        internal static void MarkCompletionSqueezeAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = CompletionSqueeze.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        /// <summary>
        /// Empty, so the CompletionTreatment ids registered by the header walk lead to no further
        /// queries.
        /// </summary>
        internal static void MarkChildrenOfCompletionTreatmentAsDeleted(IKingdomContext context, List<int> IdsOfCompletionTreatment)
        {
        }

        internal static void MarkCompletionTreatmentAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = CompletionTreatment.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfCompletionTubingAsDeleted(IKingdomContext context, List<int> IdsOfCompletionTubing)
        {
        }

        internal static void MarkCompletionTubingAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = CompletionTubing.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        /// <summary>
        /// Second level of a two-step chain: the CompositeLogName walk calls this for the attribute
        /// ids it found, and this in turn reaches CompositeLogInterval rows by
        /// CompositeLogAttributeId.
        /// </summary>
        internal static void MarkChildrenOfCompositeLogAttributeAsDeleted(IKingdomContext context, List<int> IdsOfCompositeLogAttribute)
        {
            foreach (var slice in IdsOfCompositeLogAttribute.Slice(1000))
            {
                var IdsOfCompositeLogInterval = context.CompositeLogIntervalSet.WhereIn(t => t.CompositeLogAttributeId, slice).Select(t => t.Id).ToList();
                MarkChildrenOfCompositeLogIntervalAsDeleted(context, IdsOfCompositeLogInterval);
                context.SdkContext.AddDeletedEntitiesToContextById<CompositeLogInterval>(IdsOfCompositeLogInterval);
            }
        }

        internal static void MarkCompositeLogAttributeAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = CompositeLogAttribute.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        /// <summary>
        /// Empty, ending the CompositeLogName to CompositeLogAttribute to CompositeLogInterval
        /// chain.
        /// </summary>
        internal static void MarkChildrenOfCompositeLogIntervalAsDeleted(IKingdomContext context, List<int> IdsOfCompositeLogInterval)
        {
        }

        internal static void MarkCompositeLogIntervalAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = CompositeLogInterval.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        /// <summary>
        /// For one CompositeLogName id, the order of registration is its intervals first (from the
        /// nested call), then its attributes, because each level recurses before it registers.
        /// </summary>
        internal static void MarkChildrenOfCompositeLogNameAsDeleted(IKingdomContext context, List<int> IdsOfCompositeLogName)
        {
            foreach (var slice in IdsOfCompositeLogName.Slice(1000))
            {
                // Selects attributes by CompositeLogNameId; those ids become the parent ids of the
                // nested walk, which slices them again with Slice(1000).
                var IdsOfCompositeLogAttribute = context.CompositeLogAttributeSet.WhereIn(t => t.CompositeLogNameId, slice).Select(t => t.Id).ToList();
                MarkChildrenOfCompositeLogAttributeAsDeleted(context, IdsOfCompositeLogAttribute);
                context.SdkContext.AddDeletedEntitiesToContextById<CompositeLogAttribute>(IdsOfCompositeLogAttribute);
            }
        }

        internal static void MarkChildrenOfContourAsDeleted(IKingdomContext context, List<int> IdsOfContour)
        {
        }

        /// <summary>
        /// Reaches PointSetAttributes rows through their ControlPointSet3DId; only those rows and
        /// their own descendants are registered, not the control point sets.
        /// </summary>
        internal static void MarkChildrenOfControlPointSet3DAsDeleted(IKingdomContext context, List<int> IdsOfControlPointSet3D)
        {
            foreach (var slice in IdsOfControlPointSet3D.Slice(1000))
            {
                var IdsOfPointSetAttributes = context.PointSetAttributesSet.WhereIn(t => t.ControlPointSet3DId, slice).Select(t => t.Id).ToList();
                MarkChildrenOfPointSetAttributesAsDeleted(context, IdsOfPointSetAttributes);
                context.SdkContext.AddDeletedEntitiesToContextById<PointSetAttributes>(IdsOfPointSetAttributes);
            }
        }

        internal static void MarkChildrenOfCoordinateSystemAsDeleted(IKingdomContext context, List<int> IdsOfCoordinateSystem)
        {
        }

        /// <summary>
        /// Middle level of the core chain: called with CoreAnalysis ids found by the
        /// CoreRecoveryOperation walk, it goes one level down to CoreSampleAnalysis.
        /// </summary>
        internal static void MarkChildrenOfCoreAnalysisAsDeleted(IKingdomContext context, List<int> IdsOfCoreAnalysis)
        {
            foreach (var slice in IdsOfCoreAnalysis.Slice(1000))
            {
                var IdsOfCoreSampleAnalysis = context.CoreSampleAnalysisSet.WhereIn(t => t.CoreAnalysisId, slice).Select(t => t.Id).ToList();
                MarkChildrenOfCoreSampleAnalysisAsDeleted(context, IdsOfCoreSampleAnalysis);
                context.SdkContext.AddDeletedEntitiesToContextById<CoreSampleAnalysis>(IdsOfCoreSampleAnalysis);
            }
        }

        internal static void MarkCoreAnalysisAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = CoreAnalysis.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfCoreDescriptionAsDeleted(IKingdomContext context, List<int> IdsOfCoreDescription)
        {
            foreach (var slice in IdsOfCoreDescription.Slice(1000))
            {
                var IdsOfCoreFormation = context.CoreFormationSet.WhereIn(t => t.CoreDescriptionId, slice).Select(t => t.Id).ToList();
                MarkChildrenOfCoreFormationAsDeleted(context, IdsOfCoreFormation);
                context.SdkContext.AddDeletedEntitiesToContextById<CoreFormation>(IdsOfCoreFormation);
            }
        }

        internal static void MarkCoreDescriptionAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = CoreDescription.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfCoreFluidAsDeleted(IKingdomContext context, List<int> IdsOfCoreFluid)
        {
        }

        /// <summary>
        /// Empty, so CoreFormation rows found under a CoreDescription are registered without a
        /// deeper walk.
        /// </summary>
        internal static void MarkChildrenOfCoreFormationAsDeleted(IKingdomContext context, List<int> IdsOfCoreFormation)
        {
        }

        internal static void MarkCoreFormationAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = CoreFormation.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        /// <summary>
        /// The deepest walk in this part. Tracing one recovery operation id gives this registration
        /// order: CoreSampleDescription, CoreSampleAnalysis, CoreAnalysis, then CoreFormation and
        /// CoreDescription. Each deeper call registers before it returns.
        /// </summary>
        internal static void MarkChildrenOfCoreRecoveryOperationAsDeleted(IKingdomContext context, List<int> IdsOfCoreRecoveryOperation)
        {
            foreach (var slice in IdsOfCoreRecoveryOperation.Slice(1000))
            {
                // The CoreAnalysis branch is fully finished, down to sample descriptions, before
                // the CoreDescription query on the next line runs for the same slice.
                var IdsOfCoreAnalysis = context.CoreAnalysisSet.WhereIn(t => t.CoreRecoveryOperationId, slice).Select(t => t.Id).ToList();
                MarkChildrenOfCoreAnalysisAsDeleted(context, IdsOfCoreAnalysis);
                context.SdkContext.AddDeletedEntitiesToContextById<CoreAnalysis>(IdsOfCoreAnalysis);
                // Uses the same slice of recovery operation ids and the same foreign-key name as
                // the CoreAnalysis query, but against CoreDescriptionSet.
                var IdsOfCoreDescription = context.CoreDescriptionSet.WhereIn(t => t.CoreRecoveryOperationId, slice).Select(t => t.Id).ToList();
                MarkChildrenOfCoreDescriptionAsDeleted(context, IdsOfCoreDescription);
                context.SdkContext.AddDeletedEntitiesToContextById<CoreDescription>(IdsOfCoreDescription);
            }
        }

        internal static void MarkCoreRecoveryOperationAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = CoreRecoveryOperation.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        /// <summary>
        /// Third level of the core chain; finds CoreSampleDescription rows by CoreSampleAnalysisId
        /// and hands them to an empty children method, so they are the bottom of that branch.
        /// </summary>
        internal static void MarkChildrenOfCoreSampleAnalysisAsDeleted(IKingdomContext context, List<int> IdsOfCoreSampleAnalysis)
        {
            foreach (var slice in IdsOfCoreSampleAnalysis.Slice(1000))
            {
                var IdsOfCoreSampleDescription = context.CoreSampleDescriptionSet.WhereIn(t => t.CoreSampleAnalysisId, slice).Select(t => t.Id).ToList();
                MarkChildrenOfCoreSampleDescriptionAsDeleted(context, IdsOfCoreSampleDescription);
                context.SdkContext.AddDeletedEntitiesToContextById<CoreSampleDescription>(IdsOfCoreSampleDescription);
            }
        }

        internal static void MarkCoreSampleAnalysisAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = CoreSampleAnalysis.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        /// <summary>
        /// Empty, so this is where the four-level walk from CoreRecoveryOperation stops.
        /// </summary>
        internal static void MarkChildrenOfCoreSampleDescriptionAsDeleted(IKingdomContext context, List<int> IdsOfCoreSampleDescription)
        {
        }

        internal static void MarkCoreSampleDescriptionAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = CoreSampleDescription.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfCoreTypeAsDeleted(IKingdomContext context, List<int> IdsOfCoreType)
        {
        }

        internal static void MarkChildrenOfCountryAsDeleted(IKingdomContext context, List<int> IdsOfCountry)
        {
        }

        internal static void MarkChildrenOfCountyAsDeleted(IKingdomContext context, List<int> IdsOfCounty)
        {
        }

        internal static void MarkChildrenOfCultureAsDeleted(IKingdomContext context, List<int> IdsOfCulture)
        {
        }

        internal static void MarkChildrenOfCutFluidNameAsDeleted(IKingdomContext context, List<int> IdsOfCutFluidName)
        {
        }

        /// <summary>
        /// Reaches DatumShiftDetail rows by DatumShiftId; the DatumShift ids themselves are not
        /// marked by this method.
        /// </summary>
        internal static void MarkChildrenOfDatumShiftAsDeleted(IKingdomContext context, List<int> IdsOfDatumShift)
        {
            foreach (var slice in IdsOfDatumShift.Slice(1000))
            {
                var IdsOfDatumShiftDetail = context.DatumShiftDetailSet.WhereIn(t => t.DatumShiftId, slice).Select(t => t.Id).ToList();
                MarkChildrenOfDatumShiftDetailAsDeleted(context, IdsOfDatumShiftDetail);
                context.SdkContext.AddDeletedEntitiesToContextById<DatumShiftDetail>(IdsOfDatumShiftDetail);
            }
        }

        /// <summary>
        /// Empty, so datum shift details registered by the walk above lead to no further queries.
        /// </summary>
        internal static void MarkChildrenOfDatumShiftDetailAsDeleted(IKingdomContext context, List<int> IdsOfDatumShiftDetail)
        {
        }

        internal static void MarkDatumShiftDetailAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = DatumShiftDetail.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        /// <summary>
        /// Reaches ActiveDeviation rows whose DeviationSurveyId is in the slice, recursing into
        /// their children before registering them.
        /// </summary>
        internal static void MarkChildrenOfDeviationSurveyAsDeleted(IKingdomContext context, List<int> IdsOfDeviationSurvey)
        {
            foreach (var slice in IdsOfDeviationSurvey.Slice(1000))
            {
                var IdsOfActiveDeviation = context.ActiveDeviationSet.WhereIn(t => t.DeviationSurveyId, slice).Select(t => t.Id).ToList();
                MarkChildrenOfActiveDeviationAsDeleted(context, IdsOfActiveDeviation);
                context.SdkContext.AddDeletedEntitiesToContextById<ActiveDeviation>(IdsOfActiveDeviation);
            }
        }

        /// <summary>
        /// Marks only the survey ids; the ActiveDeviation rows under them are registered only if
        /// MarkChildrenOfDeviationSurveyAsDeleted is also called.
        /// </summary>
        internal static void MarkDeviationSurveyAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = DeviationSurvey.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfDisplayAttributeAsDeleted(IKingdomContext context, List<int> IdsOfDisplayAttribute)
        {
        }

        internal static void MarkDisplayAttributeAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = DisplayAttribute.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfDisplayInfoAsDeleted(IKingdomContext context, List<int> IdsOfDisplayInfo)
        {
        }

        internal static void MarkChildrenOfDrillCasingAsDeleted(IKingdomContext context, List<int> IdsOfDrillCasing)
        {
        }

        internal static void MarkDrillCasingAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = DrillCasing.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfDrillLinerAsDeleted(IKingdomContext context, List<int> IdsOfDrillLiner)
        {
        }

        internal static void MarkDrillLinerAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = DrillLiner.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfDrillLogAsDeleted(IKingdomContext context, List<int> IdsOfDrillLog)
        {
        }

        internal static void MarkDrillLogAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = DrillLog.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        internal static void MarkChildrenOfDrillLostCirculationAsDeleted(IKingdomContext context, List<int> IdsOfDrillLostCirculation)
        {
        }

        internal static void MarkDrillLostCirculationAsDeleted(IKingdomContext context, List<int> Ids)
        {
            Collection<CallemexEntity> collection = DrillLostCirculation.CreateEntitiesAsDeleted(Ids);  
            context.MarkEntitiesAsDeleted(collection);
        }

        /// <summary>
        /// Empty, so no child table is walked for DrillMudReport ids and the ids passed in cause no
        /// change in the context.
        /// </summary>
        internal static void MarkChildrenOfDrillMudReportAsDeleted(IKingdomContext context, List<int> IdsOfDrillMudReport)
        {
        }
    }
}
