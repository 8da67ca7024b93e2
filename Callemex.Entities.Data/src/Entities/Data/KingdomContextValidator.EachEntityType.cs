/*
 * Routes a batch of entities to per-type set validation. Entities whose IsEntityValid flag is
 * false are dropped, and the rest are bucketed by exact runtime type. Each bucket whose type name
 * has a case label goes to ValidateSet as a sequence typed to one class, together with the
 * unchanged context. A string switch on the runtime type's short name picks the branch, so a type
 * with no label is passed over. Most branches cast to the class they name, while a closing run of
 * labels passes its entities on typed as SharedNameBase. Buckets are handled in the order in which
 * their type first occurs in the input.
 */
namespace Callemex.Entities.Data {
    using Callemex.Entities;
    using Callemex.Entities.Data;
    using System.Linq;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity.ModelConfiguration;
    using System.Data.SqlClient;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.CodeDom.Compiler;
    using GARRALIN.Kingdom.POCO.Interfaces;
    
    
    /// <summary>
    /// Context Validators.
    /// </summary>
    internal static partial class KingdomContextValidator
    {
		
        /// <summary>
        /// Validate each entity.
        /// </summary>
        /// <param name="entitiesToValidate">Entities of the context which should be validated.</param>
        internal static void ValidateEachEntityType(KingdomContextWrapped context, IEnumerable<CallemexEntity> entitiesToValidate)
        {
            // The query runs once over the input. Where drops entities whose IsEntityValid is
            // false, and GroupBy keys the survivors by GetType, the exact runtime class rather
            // than the declared CallemexEntity. The identity element selector keeps the entity
            // objects themselves in each group. ToList forces the whole query before the first
            // ValidateSet call, so group membership is fixed up front: a change to IsEntityValid
            // made during validation does not move an entity in or out of this pass. Groups keep
            // input order, both for keys (by first occurrence) and for the elements within each
            // group.
            foreach (var validEntitiesGroup in entitiesToValidate.Where(e => e.IsEntityValid).GroupBy(e => e.GetType(), m => m).ToList())
            {
                // The switch branches on Type.Name, which is the class name without its namespace,
                // so the labels below are plain class names; ToString on a string returns the same
                // string. C# compares the switch value with each label by exact, case-sensitive
                // equality, and the compiler rejects duplicate labels, so every type name leads to
                // at most one branch. There is no default section: a group whose type name matches
                // no label falls out of the switch and is skipped, with no error and no call.
                switch (validEntitiesGroup.Key.Name.ToString())
                {
                    // Edge cases in the input are settled before this switch is reached. An empty
                    // input, or one where every entity fails IsEntityValid, yields no groups, so
                    // no branch runs and ValidateSet is never called; a group that does exist
                    // always holds at least one entity. A null entitiesToValidate makes Where
                    // throw ArgumentNullException. A null element throws NullReferenceException
                    // inside the Where lambda while ToList runs. In both cases the exception comes
                    // before any group is validated.
                    case "TBottomLocation":
                        // The grouping's elements are typed CallemexEntity, so Select casts each
                        // one to the class this label names. The compiler uses the static element
                        // type of the resulting sequence to choose the ValidateSet overload or
                        // type argument, which is why every branch carries its own cast. Select is
                        // lazy, so nothing is cast on this line. The casts run whenever
                        // ValidateSet enumerates the sequence, and a second enumeration casts
                        // again over the same already-materialized group.
                        ValidateSet(context, validEntitiesGroup.Select(item => (TBottomLocation)item));
                        // C# forbids falling through from one non-empty case section into the
                        // next, so each section ends in break. Control leaves the switch after a
                        // single ValidateSet call, and the foreach moves on to the next group. A
                        // matched group therefore triggers exactly one call, with all of its
                        // entities in one sequence.
                        break;
                    case "TTestAof":
                        // Labels match whole names only, never prefixes. A group of TTestAof
                        // objects stops here, while TTestAof4pt objects form a separate group with
                        // the next label. The TestAof and TestAof4Point labels further down are
                        // separate groups again.
                        ValidateSet(context, validEntitiesGroup.Select(item => (TTestAof)item));
                        break;
                    case "TTestAof4pt":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TTestAof4pt)item));
                        break;
                    case "TLogNameAlias":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TLogNameAlias)item));
                        break;
                    case "LogAlias":
                        ValidateSet(context, validEntitiesGroup.Select(item => (LogAlias)item));
                        break;
                    case "LogNameAlias":
                        ValidateSet(context, validEntitiesGroup.Select(item => (LogNameAlias)item));
                        break;
                    case "Borehole":
                        // Only objects whose runtime type is named exactly Borehole reach this
                        // branch. Because grouping uses GetType, an instance of any other class,
                        // even one deriving from this one, is keyed under its own class name. Such
                        // a class needs a label of its own, like the separate BoreholeTexas,
                        // BoreholeOffshore and BoreholeTownshipRange cases further down. Being
                        // assignable to the type in a cast is not enough to land in a branch.
                        ValidateSet(context, validEntitiesGroup.Select(item => (Borehole)item));
                        break;
                    case "SharedName":
                        // SharedName and SharedNameBase are separate labels. This branch receives
                        // only objects whose runtime type is named SharedName, typed as
                        // SharedName. Objects of the SharedNameBase label lower down, and of the
                        // run of labels near the end that also cast to SharedNameBase, form their
                        // own groups and never merge into this call.
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedName)item));
                        break;
                    case "Namespace":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Namespace)item));
                        break;
                    case "ProductionVolumeCumulative":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ProductionVolumeCumulative)item));
                        break;
                    case "Well":
                        // Example input: w1 (Well, valid), b1 (Borehole, valid), w2 (Well,
                        // IsEntityValid false), w3 (Well, valid). Where keeps w1, b1 and w3.
                        // GroupBy yields Well {w1, w3} and then Borehole {b1}, because a Well
                        // occurs first. This branch therefore runs first, with the two-item
                        // sequence w1, w3 in input order, and the Borehole branch runs second with
                        // b1. w2 reaches no call at all. The position of the case labels in the
                        // switch plays no part in this order.
                        ValidateSet(context, validEntitiesGroup.Select(item => (Well)item));
                        break;
                    case "Forecast":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Forecast)item));
                        break;
                    case "ForecastSegment":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ForecastSegment)item));
                        break;
                    case "Volume":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Volume)item));
                        break;
                    case "VolumePolygon":
                        ValidateSet(context, validEntitiesGroup.Select(item => (VolumePolygon)item));
                        break;
                    case "VolumeLayerResult":
                        ValidateSet(context, validEntitiesGroup.Select(item => (VolumeLayerResult)item));
                        break;
                    case "VolumeLayerProperty":
                        ValidateSet(context, validEntitiesGroup.Select(item => (VolumeLayerProperty)item));
                        break;
                    case "VolumeLayer":
                        ValidateSet(context, validEntitiesGroup.Select(item => (VolumeLayer)item));
                        break;
                    case "EcoCase":
                        // Every branch passes on the same context reference that this method was
                        // given. If a ValidateSet call records anything on that context, calls for
                        // groups handled later can see it. The order of those calls follows the
                        // first occurrence of each type in the input, not the order of labels in
                        // this switch.
                        ValidateSet(context, validEntitiesGroup.Select(item => (EcoCase)item));
                        break;
                    case "EcoScenario":
                        ValidateSet(context, validEntitiesGroup.Select(item => (EcoScenario)item));
                        break;
                    case "EcoProductPrice":
                        ValidateSet(context, validEntitiesGroup.Select(item => (EcoProductPrice)item));
                        break;
                    case "ObjectLink":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ObjectLink)item));
                        break;
                    case "ProductionEntity":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ProductionEntity)item));
                        break;
                    case "ProducingField":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ProducingField)item));
                        break;
                    case "Symbol":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Symbol)item));
                        break;
                    case "AuditUser":
                        ValidateSet(context, validEntitiesGroup.Select(item => (AuditUser)item));
                        break;
                    case "EcoAmountConstraint":
                        ValidateSet(context, validEntitiesGroup.Select(item => (EcoAmountConstraint)item));
                        break;
                    case "EcoCapex":
                        ValidateSet(context, validEntitiesGroup.Select(item => (EcoCapex)item));
                        break;
                    case "EcoCapexAmortize":
                        ValidateSet(context, validEntitiesGroup.Select(item => (EcoCapexAmortize)item));
                        break;
                    case "EcoCapexDepreciate":
                        ValidateSet(context, validEntitiesGroup.Select(item => (EcoCapexDepreciate)item));
                        break;
                    case "EcoInterestConstraint":
                        ValidateSet(context, validEntitiesGroup.Select(item => (EcoInterestConstraint)item));
                        break;
                    case "EcoOpex":
                        ValidateSet(context, validEntitiesGroup.Select(item => (EcoOpex)item));
                        break;
                    case "EcoProductInterest":
                        ValidateSet(context, validEntitiesGroup.Select(item => (EcoProductInterest)item));
                        break;
                    case "EcoProductProduction":
                        ValidateSet(context, validEntitiesGroup.Select(item => (EcoProductProduction)item));
                        break;
                    case "EcoScenarioResult":
                        ValidateSet(context, validEntitiesGroup.Select(item => (EcoScenarioResult)item));
                        break;
                    case "EcoTax":
                        ValidateSet(context, validEntitiesGroup.Select(item => (EcoTax)item));
                        break;
                    case "EcoTaxConstraint":
                        ValidateSet(context, validEntitiesGroup.Select(item => (EcoTaxConstraint)item));
                        break;
                    case "WellVis":
                        ValidateSet(context, validEntitiesGroup.Select(item => (WellVis)item));
                        break;
                    case "Survey":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Survey)item));
                        break;
                    case "SurveyData2D":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SurveyData2D)item));
                        break;
                    case "SurveyData3D":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SurveyData3D)item));
                        break;
                    case "SurveyDetails":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SurveyDetails)item));
                        break;
                    case "SurveyDetails2":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SurveyDetails2)item));
                        break;
                    case "SeismicType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SeismicType)item));
                        break;
                    case "Culture":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Culture)item));
                        break;
                    case "SeismicData1":
                        // The four numbered SeismicData labels here and the SeismicData2D and
                        // SeismicData3D labels further down are six distinct names. Because
                        // matching is exact, no group is routed by a shared prefix or suffix, and
                        // each of these classes gets its own group and its own call.
                        ValidateSet(context, validEntitiesGroup.Select(item => (SeismicData1)item));
                        break;
                    case "SeismicData2":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SeismicData2)item));
                        break;
                    case "SeismicData3":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SeismicData3)item));
                        break;
                    case "SeismicData4":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SeismicData4)item));
                        // Each runtime type forms exactly one group, so within one call of this
                        // method any given branch runs at most once. The cast sequence it builds
                        // is new each time and wraps only that group's entities.
                        break;
                    case "AuthoredName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (AuthoredName)item));
                        break;
                    case "DisplayInfo":
                        ValidateSet(context, validEntitiesGroup.Select(item => (DisplayInfo)item));
                        break;
                    case "FormationTopName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (FormationTopName)item));
                        break;
                    case "SurfacePick":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SurfacePick)item));
                        break;
                    case "DeviationSurvey":
                        ValidateSet(context, validEntitiesGroup.Select(item => (DeviationSurvey)item));
                        break;
                    case "ActiveDeviation":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ActiveDeviation)item));
                        break;
                    case "TimeDepthData":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TimeDepthData)item));
                        break;
                    case "LogData":
                        // GroupBy does not remove duplicates. If the same entity object appears
                        // twice in the input, it appears twice in its group and is handed to
                        // ValidateSet twice within one sequence. Two distinct objects that compare
                        // equal also stay as two elements, because grouping compares only the key,
                        // which is the runtime type.
                        ValidateSet(context, validEntitiesGroup.Select(item => (LogData)item));
                        break;
                    case "ForecastTemplate":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ForecastTemplate)item));
                        break;
                    case "Geophone":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Geophone)item));
                        break;
                    case "TForecast":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TForecast)item));
                        break;
                    case "TForecastTemplate":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TForecastTemplate)item));
                        break;
                    case "TVolume":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TVolume)item));
                        break;
                    case "TEcoCase":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TEcoCase)item));
                        break;
                    case "BaseManagerObject":
                        ValidateSet(context, validEntitiesGroup.Select(item => (BaseManagerObject)item));
                        break;
                    case "Grid":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Grid)item));
                        break;
                    case "SeismicData2D":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SeismicData2D)item));
                        break;
                    case "SeismicLine2D":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SeismicLine2D)item));
                        break;
                    case "Fault":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Fault)item));
                        break;
                    case "FaultPolygon":
                        ValidateSet(context, validEntitiesGroup.Select(item => (FaultPolygon)item));
                        break;
                    case "VendorKey":
                        ValidateSet(context, validEntitiesGroup.Select(item => (VendorKey)item));
                        break;
                    case "CompletionHeader":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CompletionHeader)item));
                        break;
                    case "TCompletionHeader":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TCompletionHeader)item));
                        break;
                    case "SeismicSurvey3D":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SeismicSurvey3D)item));
                        break;
                    case "AbsObj":
                        ValidateSet(context, validEntitiesGroup.Select(item => (AbsObj)item));
                        break;
                    case "AbsObjAttrib":
                        ValidateSet(context, validEntitiesGroup.Select(item => (AbsObjAttrib)item));
                        break;
                    case "AbsObjAVString":
                        ValidateSet(context, validEntitiesGroup.Select(item => (AbsObjAVString)item));
                        break;
                    case "AbsObjHeader":
                        ValidateSet(context, validEntitiesGroup.Select(item => (AbsObjHeader)item));
                        break;
                    case "Surface":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Surface)item));
                        break;
                    case "Zone":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Zone)item));
                        break;
                    case "ZoneAttributeDefinition":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ZoneAttributeDefinition)item));
                        break;
                    case "ZoneInterval":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ZoneInterval)item));
                        break;
                    case "ZoneAttributeFloat":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ZoneAttributeFloat)item));
                        break;
                    case "TZone":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TZone)item));
                        break;
                    case "TZoneIntervalAV2":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TZoneIntervalAV2)item));
                        break;
                    case "ZoneAttributeDate":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ZoneAttributeDate)item));
                        break;
                    case "ZoneAttributeText":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ZoneAttributeText)item));
                        break;
                    case "BoreholeNoteText":
                        ValidateSet(context, validEntitiesGroup.Select(item => (BoreholeNoteText)item));
                        break;
                    case "BoreholeNoteAttribute":
                        ValidateSet(context, validEntitiesGroup.Select(item => (BoreholeNoteAttribute)item));
                        break;
                    case "CoordinateSystem":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CoordinateSystem)item));
                        break;
                    case "WellFootage":
                        ValidateSet(context, validEntitiesGroup.Select(item => (WellFootage)item));
                        break;
                    case "TWellFootage":
                        // Many labels come in pairs that differ only by a leading T, such as
                        // WellFootage just above and TWellFootage here. Each pair is two different
                        // classes with different names, so they form two groups and two
                        // ValidateSet calls, each typed to its own class by its own cast.
                        ValidateSet(context, validEntitiesGroup.Select(item => (TWellFootage)item));
                        break;
                    case "BoreholeFootage":
                        ValidateSet(context, validEntitiesGroup.Select(item => (BoreholeFootage)item));
                        break;
                    case "BoreholeLandingFootage":
                        ValidateSet(context, validEntitiesGroup.Select(item => (BoreholeLandingFootage)item));
                        break;
                    case "WellLocation":
                        ValidateSet(context, validEntitiesGroup.Select(item => (WellLocation)item));
                        break;
                    case "TTestHeader":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TTestHeader)item));
                        break;
                    case "TTestOfInitialPotentialOrProduction":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TTestOfInitialPotentialOrProduction)item));
                        break;
                    case "TTestPerforation":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TTestPerforation)item));
                        break;
                    case "TTestTreatment":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TTestTreatment)item));
                        break;
                    case "TWellTexas":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TWellTexas)item));
                        break;
                    case "WellTexas":
                        ValidateSet(context, validEntitiesGroup.Select(item => (WellTexas)item));
                        break;
                    case "BoreholeTexas":
                        ValidateSet(context, validEntitiesGroup.Select(item => (BoreholeTexas)item));
                        break;
                    case "TTestFormation":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TTestFormation)item));
                        break;
                    case "TestFormation":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TestFormation)item));
                        break;
                    case "TestAof":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TestAof)item));
                        break;
                    case "TestAof4Point":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TestAof4Point)item));
                        break;
                    case "TestPipeRecovery":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TestPipeRecovery)item));
                        break;
                    case "TestMaterialsToSurface":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TestMaterialsToSurface)item));
                        break;
                    case "TWellTownshipRange":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TWellTownshipRange)item));
                        break;
                    case "WellTownshipRange":
                        ValidateSet(context, validEntitiesGroup.Select(item => (WellTownshipRange)item));
                        break;
                    case "BoreholeTownshipRange":
                        ValidateSet(context, validEntitiesGroup.Select(item => (BoreholeTownshipRange)item));
                        break;
                    case "TWellOffshore":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TWellOffshore)item));
                        break;
                    case "WellOffshore":
                        ValidateSet(context, validEntitiesGroup.Select(item => (WellOffshore)item));
                        break;
                    case "BoreholeOffshore":
                        ValidateSet(context, validEntitiesGroup.Select(item => (BoreholeOffshore)item));
                        break;
                    case "CoreRecoveryOperation":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CoreRecoveryOperation)item));
                        break;
                    case "CoreDescription":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CoreDescription)item));
                        break;
                    case "TTestMonthlyProduction":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TTestMonthlyProduction)item));
                        break;
                    case "TTestSurfacePressure":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TTestSurfacePressure)item));
                        break;
                    case "CompletionSqueeze":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CompletionSqueeze)item));
                        break;
                    case "ProductionDispositionHistory":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ProductionDispositionHistory)item));
                        break;
                    case "TCompletionTubing":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TCompletionTubing)item));
                        break;
                    case "CompletionTubing":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CompletionTubing)item));
                        break;
                    case "TCompletionPerf":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TCompletionPerf)item));
                        break;
                    case "CompletionPerf":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CompletionPerf)item));
                        break;
                    case "DrillCasing":
                        ValidateSet(context, validEntitiesGroup.Select(item => (DrillCasing)item));
                        break;
                    case "DrillLiner":
                        ValidateSet(context, validEntitiesGroup.Select(item => (DrillLiner)item));
                        break;
                    case "DrillMudReport":
                        ValidateSet(context, validEntitiesGroup.Select(item => (DrillMudReport)item));
                        break;
                    case "BottomLocationEvent":
                        ValidateSet(context, validEntitiesGroup.Select(item => (BottomLocationEvent)item));
                        break;
                    case "TProductionVolumeHistory":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TProductionVolumeHistory)item));
                        break;
                    case "TTubingEquipment":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TTubingEquipment)item));
                        break;
                    case "TubingEquipment":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TubingEquipment)item));
                        break;
                    case "TCompletionPacker":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TCompletionPacker)item));
                        break;
                    case "CompletionPacker":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CompletionPacker)item));
                        break;
                    case "LogTemplate":
                        ValidateSet(context, validEntitiesGroup.Select(item => (LogTemplate)item));
                        break;
                    case "TLogTemplate":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TLogTemplate)item));
                        break;
                    case "PreferedLogTemplate":
                        ValidateSet(context, validEntitiesGroup.Select(item => (PreferedLogTemplate)item));
                        break;
                    case "TPointSetAttributes":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TPointSetAttributes)item));
                        break;
                    case "PointSetAttributes":
                        // A new entity class is handled by this method only once it has a case
                        // whose label is its exact class name and whose cast targets that class.
                        // Labels need not follow any order, and the compiler reports a repeated
                        // label. A class left without a label is not validated here, and nothing
                        // signals its absence.
                        ValidateSet(context, validEntitiesGroup.Select(item => (PointSetAttributes)item));
                        break;
                    case "TControlPointSet":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TControlPointSet)item));
                        break;
                    case "Horizon":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Horizon)item));
                        break;
                    case "FormationTopPick":
                        ValidateSet(context, validEntitiesGroup.Select(item => (FormationTopPick)item));
                        break;
                    case "SeismicData3D":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SeismicData3D)item));
                        break;
                    case "DatumShift":
                        ValidateSet(context, validEntitiesGroup.Select(item => (DatumShift)item));
                        break;
                    case "DatumShiftDetail":
                        ValidateSet(context, validEntitiesGroup.Select(item => (DatumShiftDetail)item));
                        break;
                    case "DrillObjective":
                        ValidateSet(context, validEntitiesGroup.Select(item => (DrillObjective)item));
                        break;
                    case "DrillLog":
                        ValidateSet(context, validEntitiesGroup.Select(item => (DrillLog)item));
                        break;
                    case "DrillShow":
                        ValidateSet(context, validEntitiesGroup.Select(item => (DrillShow)item));
                        break;
                    case "DrillLostCirculation":
                        ValidateSet(context, validEntitiesGroup.Select(item => (DrillLostCirculation)item));
                        break;
                    case "BoreholeRemark":
                        ValidateSet(context, validEntitiesGroup.Select(item => (BoreholeRemark)item));
                        break;
                    case "TComment":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TComment)item));
                        break;
                    case "WellPlan":
                        ValidateSet(context, validEntitiesGroup.Select(item => (WellPlan)item));
                        break;
                    case "WellPlanPoint":
                        ValidateSet(context, validEntitiesGroup.Select(item => (WellPlanPoint)item));
                        break;
                    case "FaultCutName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (FaultCutName)item));
                        break;
                    case "FaultCutPick":
                        ValidateSet(context, validEntitiesGroup.Select(item => (FaultCutPick)item));
                        break;
                    case "TWellPlanPoint":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TWellPlanPoint)item));
                        break;
                    case "County":
                        ValidateSet(context, validEntitiesGroup.Select(item => (County)item));
                        break;
                    case "Source":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Source)item));
                        break;
                    case "State":
                        ValidateSet(context, validEntitiesGroup.Select(item => (State)item));
                        break;
                    case "Country":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Country)item));
                        break;
                    case "Unit":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Unit)item));
                        break;
                    case "TestBottomHolePressure":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TestBottomHolePressure)item));
                        break;
                    case "ControlPointSet3D":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ControlPointSet3D)item));
                        break;
                    case "CoreAnalysis":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CoreAnalysis)item));
                        break;
                    case "CompletionTreatment":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CompletionTreatment)item));
                        break;
                    case "TWellNEandOhio":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TWellNEandOhio)item));
                        break;
                    case "WellNEandOhio":
                        ValidateSet(context, validEntitiesGroup.Select(item => (WellNEandOhio)item));
                        break;
                    case "BoreholeNEandOhio":
                        ValidateSet(context, validEntitiesGroup.Select(item => (BoreholeNEandOhio)item));
                        break;
                    case "TTestBottomHolePressure":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TTestBottomHolePressure)item));
                        break;
                    case "TestSurfacePressure":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TestSurfacePressure)item));
                        break;
                    case "LogType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (LogType)item));
                        break;
                    case "LogCurveName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (LogCurveName)item));
                        break;
                    case "Folder":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Folder)item));
                        break;
                    case "RasterLogSection":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RasterLogSection)item));
                        break;
                    case "RasterLogFile":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RasterLogFile)item));
                        break;
                    case "RasterLogDepthCalibration":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RasterLogDepthCalibration)item));
                        break;
                    case "TRasterLogTrack":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TRasterLogTrack)item));
                        break;
                    case "RasterLogTrack":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RasterLogTrack)item));
                        break;
                    case "IntervalName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (IntervalName)item));
                        break;
                    case "IntervalRecord":
                        ValidateSet(context, validEntitiesGroup.Select(item => (IntervalRecord)item));
                        break;
                    case "IntervalRuleGroup":
                        ValidateSet(context, validEntitiesGroup.Select(item => (IntervalRuleGroup)item));
                        break;
                    case "RuleGroup":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RuleGroup)item));
                        break;
                    case "RuleFeature":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RuleFeature)item));
                        break;
                    case "RuleElement":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RuleElement)item));
                        break;
                    case "IntervalAttribute":
                        ValidateSet(context, validEntitiesGroup.Select(item => (IntervalAttribute)item));
                        break;
                    case "DisplayAttribute":
                        ValidateSet(context, validEntitiesGroup.Select(item => (DisplayAttribute)item));
                        break;
                    case "RuleTextSetting":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RuleTextSetting)item));
                        break;
                    case "RulePatternSetting":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RulePatternSetting)item));
                        break;
                    case "RuleSymbolSetting":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RuleSymbolSetting)item));
                        break;
                    case "RuleLineSetting":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RuleLineSetting)item));
                        break;
                    case "IntervalNumericValue":
                        ValidateSet(context, validEntitiesGroup.Select(item => (IntervalNumericValue)item));
                        break;
                    case "TIntervalDateTimeValue":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TIntervalDateTimeValue)item));
                        break;
                    case "IntervalTimeValue":
                        ValidateSet(context, validEntitiesGroup.Select(item => (IntervalTimeValue)item));
                        break;
                    case "IntervalDateTimeValue":
                        ValidateSet(context, validEntitiesGroup.Select(item => (IntervalDateTimeValue)item));
                        break;
                    case "IntervalTextValue":
                        ValidateSet(context, validEntitiesGroup.Select(item => (IntervalTextValue)item));
                        break;
                    case "TZoneAttributeDefinition":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TZoneAttributeDefinition)item));
                        break;
                    case "ProducingReservoir":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ProducingReservoir)item));
                        break;
                    // Objects whose runtime type is SharedNameBase itself arrive here typed as
                    // SharedNameBase. The later labels that cast to the same type still run as
                    // separate groups with one ValidateSet call each, because grouping follows the
                    // runtime type, not the type a branch casts to.
                    case "SharedNameBase":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "ProductionFlowHistory":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ProductionFlowHistory)item));
                        break;
                    case "RasterLogName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RasterLogName)item));
                        break;
                    case "ProductionVolumeHistory":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ProductionVolumeHistory)item));
                        break;
                    case "ProductionImportedCumulative":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ProductionImportedCumulative)item));
                        break;
                    case "ProductionCumulativeCustomized":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ProductionCumulativeCustomized)item));
                        break;
                    case "ProductionCumulativeTotal":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ProductionCumulativeTotal)item));
                        break;
                    case "PickedIntervalName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (PickedIntervalName)item));
                        break;
                    case "PickedInterval":
                        ValidateSet(context, validEntitiesGroup.Select(item => (PickedInterval)item));
                        break;
                    case "CoreFormation":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CoreFormation)item));
                        break;
                    case "CoreSampleAnalysis":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CoreSampleAnalysis)item));
                        break;
                    case "CompositeLogName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CompositeLogName)item));
                        break;
                    case "CoreSampleDescription":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CoreSampleDescription)item));
                        break;
                    case "CompositeLogAttribute":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CompositeLogAttribute)item));
                        break;
                    case "CompositeLogInterval":
                        ValidateSet(context, validEntitiesGroup.Select(item => (CompositeLogInterval)item));
                        break;
                    case "FormationTestHeader":
                        ValidateSet(context, validEntitiesGroup.Select(item => (FormationTestHeader)item));
                        break;
                    case "ProductionTestHeader":
                        ValidateSet(context, validEntitiesGroup.Select(item => (ProductionTestHeader)item));
                        break;
                    case "TestMonthlyProduction":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TestMonthlyProduction)item));
                        break;
                    case "TestInitialPotential":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TestInitialPotential)item));
                        break;
                    case "TestInitialPotentialPerforation":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TestInitialPotentialPerforation)item));
                        break;
                    case "TestProduction":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TestProduction)item));
                        break;
                    case "TestInitialPotentialTreatment":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TestInitialPotentialTreatment)item));
                        break;
                    case "TestProductionTreatment":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TestProductionTreatment)item));
                        break;
                    case "TestProductionPerforation":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TestProductionPerforation)item));
                        break;
                    case "Synthetic":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Synthetic)item));
                        break;
                    case "TSynthetic":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TSynthetic)item));
                        break;
                    case "Contour":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Contour)item));
                        break;
                    case "WellSubset":
                        ValidateSet(context, validEntitiesGroup.Select(item => (WellSubset)item));
                        break;
                    case "FormationTopAlias":
                        ValidateSet(context, validEntitiesGroup.Select(item => (FormationTopAlias)item));
                        break;
                    case "WellSubsetSpatial":
                        ValidateSet(context, validEntitiesGroup.Select(item => (WellSubsetSpatial)item));
                        break;
                    case "TWellSubset":
                        ValidateSet(context, validEntitiesGroup.Select(item => (TWellSubset)item));
                        break;
                    case "RasterLogAlias":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RasterLogAlias)item));
                        break;
                    case "RasterLogNameAlias":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RasterLogNameAlias)item));
                        break;
                    case "LineSetting":
                        ValidateSet(context, validEntitiesGroup.Select(item => (LineSetting)item));
                        break;
                    case "SymbolSetting":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SymbolSetting)item));
                        break;
                    case "FaultPolyline":
                        ValidateSet(context, validEntitiesGroup.Select(item => (FaultPolyline)item));
                        break;
                    case "RasterLogAliasParam":
                        ValidateSet(context, validEntitiesGroup.Select(item => (RasterLogAliasParam)item));
                        break;
                    case "FaultPolylineName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (FaultPolylineName)item));
                        break;
                    case "FaultPolylineSubSet":
                        ValidateSet(context, validEntitiesGroup.Select(item => (FaultPolylineSubSet)item));
                        break;
                    case "FaultPolylineSubSetSetting":
                        ValidateSet(context, validEntitiesGroup.Select(item => (FaultPolylineSubSetSetting)item));
                        break;
                    case "Geobody":
                        ValidateSet(context, validEntitiesGroup.Select(item => (Geobody)item));
                        break;
                    case "GeobodyAttribute":
                        ValidateSet(context, validEntitiesGroup.Select(item => (GeobodyAttribute)item));
                        break;
                    case "WellOperator":
                        // From this label on, each case names a class but casts to SharedNameBase
                        // instead. ValidateSet therefore receives IEnumerable<SharedNameBase>, and
                        // the compiler resolves the same overload or type argument for every one
                        // of these branches as for the SharedNameBase label above. The objects
                        // keep their own runtime class; only the static element type of the
                        // sequence changes. Each cast succeeds only when the object's class
                        // derives from SharedNameBase.
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "FormationName":
                        // Example input: three valid FormationName objects and two valid ZoneName
                        // objects. GroupBy makes two groups, so this branch makes one call with a
                        // three-item SharedNameBase sequence. The ZoneName branch makes a second
                        // call with two items. They are not combined into one five-item call, even
                        // though both sequences carry the same element type.
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "SqueezeType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "CutFluidName":
                        // To add another class to this run, add its label here with the same
                        // SharedNameBase cast. A cast to its own class instead would make the
                        // compiler pick whatever ValidateSet form applies to that class rather
                        // than the SharedNameBase one.
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "TreatmentType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "TreatmentFluidType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "TreatmentStatus":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "ProppantType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "ZoneName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "BasinName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "GeopoliticalName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "ProductionCumulativeActivityType":
                        // ProductionCumulativeActivityType and ActivityType are two unrelated
                        // labels under exact matching. The longer name containing the shorter one
                        // has no effect on routing, and each class keeps its own group.
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "ActivityType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "LeaseName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "ShowSourceType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "ShowType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "Quality":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "ChloridesChange":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "ChromaAnalysis":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "FluidLostType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "PackerType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "CompanyName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "MudType":
                        // Every branch in this run depends on its named class deriving from
                        // SharedNameBase. If an object under one of these labels did not, the cast
                        // would throw InvalidCastException. That exception would surface only when
                        // ValidateSet enumerates the sequence, from inside that call, and not on
                        // this line.
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "CasingConnection":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "CasingGrade":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "CasingType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "TubingEquipmentName":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "LinerType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "LinerGrade":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "HangerType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "LithologyType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "BoreholeEventTestType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "ProductionType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "PerforationStatus":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "CoreType":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "CoreFluid":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "Status":
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                    case "PerforationType":
                        // This is the last label. After a branch finishes, or when no label
                        // matches, the foreach takes the next group, and when the groups run out
                        // the method returns without a result. An exception thrown by any
                        // ValidateSet call, including one raised by a cast during its enumeration,
                        // leaves the loop at once. Groups whose types occurred earlier in the
                        // input have then been validated, and later ones have not.
                        ValidateSet(context, validEntitiesGroup.Select(item => (SharedNameBase)item));
                        break;
                }
            }
        }
    }
}
