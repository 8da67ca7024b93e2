/*
 * Takes every entity the wrapped context returns for the deleted, modified or unchanged states,
 * drops those whose bulk flags include insert-only, groups the rest by runtime class and hands
 * each group to that class's entity set through ValidateEntityId. A string switch on the class's
 * simple name chooses the set and re-types the group to its class. Each call also receives
 * ValidationErrorHandler, a static member of KingdomContextValidator, so every set reports through
 * one callback. The name-list classes at the end of the switch all go to SharedNameBaseSet, typed
 * as SharedNameBase. Nothing is returned; any outcome comes from ValidateEntityId and that
 * handler.
 */
namespace Callemex.Entities.Data
{
    using System.Linq;
    
    /// <summary>
    /// Class to validate KingdomContextWrapped 
    /// </summary>
    internal static partial class KingdomContextValidator
    {
        /// <summary>
        /// Validate entityids of tracked entities to ensure there are unique 
        /// </summary>
        /// <param name="context">KingdomContextWrapped</param>
        internal static void ValidateId(KingdomContextWrapped context)
        {
            // In System.Data.EntityState the mask Deleted | Modified | Unchanged is 8 | 16 | 2 =
            // 26, which leaves Added (4) and Detached (1) out of the requested states. The Where
            // keeps an entity unless ANDing its BulkActions with InsertOnly gives back all of
            // InsertOnly, so one carrying InsertOnly plus other flags is dropped too. GroupBy keys
            // on GetType, the runtime class, and yields only non-empty groups, in the order their
            // first entity appears. ToList finishes the query and the grouping before the first
            // ValidateEntityId call runs.
            foreach (var byType in context.GetObjectStateEntries(System.Data.EntityState.Deleted | System.Data.EntityState.Modified | System.Data.EntityState.Unchanged).Where((e) => (e.BulkActions & CallemexEntity.BulkActionFlags.InsertOnly) != CallemexEntity.BulkActionFlags.InsertOnly).GroupBy(m => m.GetType(), m => m).ToList())
            {
                // Type.Name is the bare class name with no namespace, and a C# string switch
                // compares ordinally and case-sensitively, so a label must equal the class name
                // exactly. A group whose name matches no label leaves the switch without any call,
                // as there is no default branch. Since grouping uses the runtime class, an entity
                // of a subclass of a listed class arrives under the subclass's own name and is not
                // sent to its parent's case unless that name has a label too. ToString on a string
                // returns the same string.
                switch (byType.Key.Name.ToString())
                {
                    // Every case has this shape: the group is projected with an as-cast to the
                    // class named by the label, so the set receives a sequence typed to that
                    // class, and ValidationErrorHandler is passed along unchanged. Select is lazy,
                    // so the casts run only when ValidateEntityId enumerates the sequence, and
                    // again on each later pass. When the label's class is the one the group was
                    // keyed by, each cast yields the entity itself; an object of any other class
                    // would come through as null.
                    case "TBottomLocation": { context.TBottomLocationSet.ValidateEntityId(byType.Select(item => item as TBottomLocation), ValidationErrorHandler); break; }
                    // TTestAof and TestAof, further down, are distinct classes with distinct sets;
                    // the leading T is part of the exact name compared, so entities of one never
                    // reach the other's set, and the same holds for every T-prefixed pair in this
                    // switch.
                    case "TTestAof": { context.TTestAofSet.ValidateEntityId(byType.Select(item => item as TTestAof), ValidationErrorHandler); break; }
                    // This label reads TTestAof4pt while the related TestAof4Point case spells the
                    // suffix out; each string must match its own class character for character.
                    // Renaming a class through its type references without editing the string
                    // label would leave that class's groups unmatched, so they would pass through
                    // this method with no call and no error.
                    case "TTestAof4pt": { context.TTestAof4ptSet.ValidateEntityId(byType.Select(item => item as TTestAof4pt), ValidationErrorHandler); break; }
                    // Each set property is the class name with Set appended, here
                    // TLogNameAliasSet, so a case ties together three things: the string label,
                    // the cast type and the set. Only the label is checked at run time, by
                    // comparison with Type.Name; a typo in it still compiles and simply never
                    // matches, which makes that class's groups skip validation.
                    case "TLogNameAlias": { context.TLogNameAliasSet.ValidateEntityId(byType.Select(item => item as TLogNameAlias), ValidationErrorHandler); break; }
                    case "LogAlias": { context.LogAliasSet.ValidateEntityId(byType.Select(item => item as LogAlias), ValidationErrorHandler); break; }
                    // Each case ends in break, and C# does not let control fall into the next
                    // case, so a LogNameAlias group reaches LogNameAliasSet and no other set, even
                    // though LogAlias and TLogNameAlias sit on the neighbouring lines.
                    case "LogNameAlias": { context.LogNameAliasSet.ValidateEntityId(byType.Select(item => item as LogNameAlias), ValidationErrorHandler); break; }
                    // Borehole has regional counterparts further down, such as BoreholeTexas,
                    // BoreholeOffshore and BoreholeNEandOhio, each with its own label and set.
                    // Every ValidateEntityId call receives entities of one runtime class only, so
                    // a Borehole group and a BoreholeTexas group are always handed over in
                    // separate calls, and nothing in this switch compares one against the other.
                    case "Borehole": { context.BoreholeSet.ValidateEntityId(byType.Select(item => item as Borehole), ValidationErrorHandler); break; }
                    // SharedName goes to its own SharedNameSet and is not among the classes routed
                    // to SharedNameBaseSet at the end of the switch, despite the similar name;
                    // only the labels from WellOperator onward use the base set.
                    case "SharedName": { context.SharedNameSet.ValidateEntityId(byType.Select(item => item as SharedName), ValidationErrorHandler); break; }
                    case "Namespace": { context.NamespaceSet.ValidateEntityId(byType.Select(item => item as Namespace), ValidationErrorHandler); break; }
                    // ProductionVolumeCumulative is one of several production classes with
                    // separate labels, alongside ProductionVolumeHistory,
                    // ProductionImportedCumulative, ProductionCumulativeCustomized and
                    // ProductionCumulativeTotal later on; each is matched only by its own exact
                    // name, so a new cumulative class needs a label of its own.
                    case "ProductionVolumeCumulative": { context.ProductionVolumeCumulativeSet.ValidateEntityId(byType.Select(item => item as ProductionVolumeCumulative), ValidationErrorHandler); break; }
                    // Case order does not set call order. If the kept entities come back as Well,
                    // Borehole, Well, GroupBy yields a Well group of two followed by a Borehole
                    // group of one, so WellSet is called first even though the Borehole case sits
                    // above this one. Code that needs one set validated before another cannot rely
                    // on the order of these labels.
                    case "Well": { context.WellSet.ValidateEntityId(byType.Select(item => item as Well), ValidationErrorHandler); break; }
                    case "Forecast": { context.ForecastSet.ValidateEntityId(byType.Select(item => item as Forecast), ValidationErrorHandler); break; }
                    case "ForecastSegment": { context.ForecastSegmentSet.ValidateEntityId(byType.Select(item => item as ForecastSegment), ValidationErrorHandler); break; }
                    // An entity whose BulkActions carries InsertOnly is left out of its Volume
                    // group even when its state is Modified or Deleted. If every returned Volume
                    // is flagged that way, no Volume group is formed at all and VolumeSet is not
                    // called, rather than being called with an empty sequence.
                    case "Volume": { context.VolumeSet.ValidateEntityId(byType.Select(item => item as Volume), ValidationErrorHandler); break; }
                    case "VolumePolygon": { context.VolumePolygonSet.ValidateEntityId(byType.Select(item => item as VolumePolygon), ValidationErrorHandler); break; }
                    // Listing VolumeLayerResult and VolumeLayerProperty before VolumeLayer changes
                    // nothing: a string switch takes the one label equal to the whole name, so
                    // neither label order nor a shared prefix decides which set receives a group.
                    case "VolumeLayerResult": { context.VolumeLayerResultSet.ValidateEntityId(byType.Select(item => item as VolumeLayerResult), ValidationErrorHandler); break; }
                    case "VolumeLayerProperty": { context.VolumeLayerPropertySet.ValidateEntityId(byType.Select(item => item as VolumeLayerProperty), ValidationErrorHandler); break; }
                    case "VolumeLayer": { context.VolumeLayerSet.ValidateEntityId(byType.Select(item => item as VolumeLayer), ValidationErrorHandler); break; }
                    // Deleted entities stay in their group: an EcoCase returned for the Deleted
                    // state is handed to EcoCaseSet along with modified and unchanged ones,
                    // because Deleted is among the requested states, and the call itself does not
                    // say which state each entity is in.
                    case "EcoCase": { context.EcoCaseSet.ValidateEntityId(byType.Select(item => item as EcoCase), ValidationErrorHandler); break; }
                    case "EcoScenario": { context.EcoScenarioSet.ValidateEntityId(byType.Select(item => item as EcoScenario), ValidationErrorHandler); break; }
                    case "EcoProductPrice": { context.EcoProductPriceSet.ValidateEntityId(byType.Select(item => item as EcoProductPrice), ValidationErrorHandler); break; }
                    // If GetObjectStateEntries returns nothing for the requested states, or every
                    // returned entity carries InsertOnly, there are no groups, the loop body never
                    // runs and no set, ObjectLinkSet included, is called.
                    case "ObjectLink": { context.ObjectLinkSet.ValidateEntityId(byType.Select(item => item as ObjectLink), ValidationErrorHandler); break; }
                    case "ProductionEntity": { context.ProductionEntitySet.ValidateEntityId(byType.Select(item => item as ProductionEntity), ValidationErrorHandler); break; }
                    case "ProducingField": { context.ProducingFieldSet.ValidateEntityId(byType.Select(item => item as ProducingField), ValidationErrorHandler); break; }
                    // The element selector in the GroupBy returns each entity unchanged, so a
                    // Symbol group holds the returned Symbol objects themselves, and since an
                    // as-cast on a reference yields that same reference, the set receives those
                    // very objects.
                    case "Symbol": { context.SymbolSet.ValidateEntityId(byType.Select(item => item as Symbol), ValidationErrorHandler); break; }
                    // The group key is not passed on; ValidateEntityId receives only the projected
                    // entities, without the Type they were grouped under.
                    case "AuditUser": { context.AuditUserSet.ValidateEntityId(byType.Select(item => item as AuditUser), ValidationErrorHandler); break; }
                    // An EcoAmountConstraint that was never edited is still validated, since
                    // Unchanged is among the requested states; each run of this method therefore
                    // passes every unchanged returned entity of a listed class through its set,
                    // not just the edited ones.
                    case "EcoAmountConstraint": { context.EcoAmountConstraintSet.ValidateEntityId(byType.Select(item => item as EcoAmountConstraint), ValidationErrorHandler); break; }
                    case "EcoCapex": { context.EcoCapexSet.ValidateEntityId(byType.Select(item => item as EcoCapex), ValidationErrorHandler); break; }
                    case "EcoCapexAmortize": { context.EcoCapexAmortizeSet.ValidateEntityId(byType.Select(item => item as EcoCapexAmortize), ValidationErrorHandler); break; }
                    case "EcoCapexDepreciate": { context.EcoCapexDepreciateSet.ValidateEntityId(byType.Select(item => item as EcoCapexDepreciate), ValidationErrorHandler); break; }
                    case "EcoInterestConstraint": { context.EcoInterestConstraintSet.ValidateEntityId(byType.Select(item => item as EcoInterestConstraint), ValidationErrorHandler); break; }
                    case "EcoOpex": { context.EcoOpexSet.ValidateEntityId(byType.Select(item => item as EcoOpex), ValidationErrorHandler); break; }
                    case "EcoProductInterest": { context.EcoProductInterestSet.ValidateEntityId(byType.Select(item => item as EcoProductInterest), ValidationErrorHandler); break; }
                    case "EcoProductProduction": { context.EcoProductProductionSet.ValidateEntityId(byType.Select(item => item as EcoProductProduction), ValidationErrorHandler); break; }
                    case "EcoScenarioResult": { context.EcoScenarioResultSet.ValidateEntityId(byType.Select(item => item as EcoScenarioResult), ValidationErrorHandler); break; }
                    case "EcoTax": { context.EcoTaxSet.ValidateEntityId(byType.Select(item => item as EcoTax), ValidationErrorHandler); break; }
                    case "EcoTaxConstraint": { context.EcoTaxConstraintSet.ValidateEntityId(byType.Select(item => item as EcoTaxConstraint), ValidationErrorHandler); break; }
                    case "WellVis": { context.WellVisSet.ValidateEntityId(byType.Select(item => item as WellVis), ValidationErrorHandler); break; }
                    case "Survey": { context.SurveySet.ValidateEntityId(byType.Select(item => item as Survey), ValidationErrorHandler); break; }
                    case "SurveyData2D": { context.SurveyData2DSet.ValidateEntityId(byType.Select(item => item as SurveyData2D), ValidationErrorHandler); break; }
                    case "SurveyData3D": { context.SurveyData3DSet.ValidateEntityId(byType.Select(item => item as SurveyData3D), ValidationErrorHandler); break; }
                    case "SurveyDetails": { context.SurveyDetailsSet.ValidateEntityId(byType.Select(item => item as SurveyDetails), ValidationErrorHandler); break; }
                    // SurveyDetails2 is a class of its own, not a second SurveyDetails case; C#
                    // rejects a repeated label in one switch, so each class name can map to at
                    // most one set here.
                    case "SurveyDetails2": { context.SurveyDetails2Set.ValidateEntityId(byType.Select(item => item as SurveyDetails2), ValidationErrorHandler); break; }
                    case "SeismicType": { context.SeismicTypeSet.ValidateEntityId(byType.Select(item => item as SeismicType), ValidationErrorHandler); break; }
                    case "Culture": { context.CultureSet.ValidateEntityId(byType.Select(item => item as Culture), ValidationErrorHandler); break; }
                    // A class named SeismicData2D has a name that begins with SeismicData2 but
                    // does not equal it, so its group passes over the SeismicData2 label and is
                    // handled by the SeismicData2D case further down.
                    case "SeismicData1": { context.SeismicData1Set.ValidateEntityId(byType.Select(item => item as SeismicData1), ValidationErrorHandler); break; }
                    case "SeismicData2": { context.SeismicData2Set.ValidateEntityId(byType.Select(item => item as SeismicData2), ValidationErrorHandler); break; }
                    case "SeismicData3": { context.SeismicData3Set.ValidateEntityId(byType.Select(item => item as SeismicData3), ValidationErrorHandler); break; }
                    case "SeismicData4": { context.SeismicData4Set.ValidateEntityId(byType.Select(item => item as SeismicData4), ValidationErrorHandler); break; }
                    case "AuthoredName": { context.AuthoredNameSet.ValidateEntityId(byType.Select(item => item as AuthoredName), ValidationErrorHandler); break; }
                    case "DisplayInfo": { context.DisplayInfoSet.ValidateEntityId(byType.Select(item => item as DisplayInfo), ValidationErrorHandler); break; }
                    case "FormationTopName": { context.FormationTopNameSet.ValidateEntityId(byType.Select(item => item as FormationTopName), ValidationErrorHandler); break; }
                    case "SurfacePick": { context.SurfacePickSet.ValidateEntityId(byType.Select(item => item as SurfacePick), ValidationErrorHandler); break; }
                    case "DeviationSurvey": { context.DeviationSurveySet.ValidateEntityId(byType.Select(item => item as DeviationSurvey), ValidationErrorHandler); break; }
                    case "ActiveDeviation": { context.ActiveDeviationSet.ValidateEntityId(byType.Select(item => item as ActiveDeviation), ValidationErrorHandler); break; }
                    case "TimeDepthData": { context.TimeDepthDataSet.ValidateEntityId(byType.Select(item => item as TimeDepthData), ValidationErrorHandler); break; }
                    case "LogData": { context.LogDataSet.ValidateEntityId(byType.Select(item => item as LogData), ValidationErrorHandler); break; }
                    case "ForecastTemplate": { context.ForecastTemplateSet.ValidateEntityId(byType.Select(item => item as ForecastTemplate), ValidationErrorHandler); break; }
                    case "Geophone": { context.GeophoneSet.ValidateEntityId(byType.Select(item => item as Geophone), ValidationErrorHandler); break; }
                    case "TForecast": { context.TForecastSet.ValidateEntityId(byType.Select(item => item as TForecast), ValidationErrorHandler); break; }
                    case "TForecastTemplate": { context.TForecastTemplateSet.ValidateEntityId(byType.Select(item => item as TForecastTemplate), ValidationErrorHandler); break; }
                    case "TVolume": { context.TVolumeSet.ValidateEntityId(byType.Select(item => item as TVolume), ValidationErrorHandler); break; }
                    case "TEcoCase": { context.TEcoCaseSet.ValidateEntityId(byType.Select(item => item as TEcoCase), ValidationErrorHandler); break; }
                    // Only entities whose runtime class is exactly BaseManagerObject come through
                    // this case. If other classes derive from it, their groups carry their own
                    // names and reach a set only through their own labels; being a subclass does
                    // not route them to BaseManagerObjectSet.
                    case "BaseManagerObject": { context.BaseManagerObjectSet.ValidateEntityId(byType.Select(item => item as BaseManagerObject), ValidationErrorHandler); break; }
                    case "Grid": { context.GridSet.ValidateEntityId(byType.Select(item => item as Grid), ValidationErrorHandler); break; }
                    case "SeismicData2D": { context.SeismicData2DSet.ValidateEntityId(byType.Select(item => item as SeismicData2D), ValidationErrorHandler); break; }
                    case "SeismicLine2D": { context.SeismicLine2DSet.ValidateEntityId(byType.Select(item => item as SeismicLine2D), ValidationErrorHandler); break; }
                    case "Fault": { context.FaultSet.ValidateEntityId(byType.Select(item => item as Fault), ValidationErrorHandler); break; }
                    case "FaultPolygon": { context.FaultPolygonSet.ValidateEntityId(byType.Select(item => item as FaultPolygon), ValidationErrorHandler); break; }
                    // VendorKeySet reports through the same ValidationErrorHandler as every other
                    // set, so if that handler keeps any record, entries from all the sets visited
                    // in one run end up in that one record.
                    case "VendorKey": { context.VendorKeySet.ValidateEntityId(byType.Select(item => item as VendorKey), ValidationErrorHandler); break; }
                    case "CompletionHeader": { context.CompletionHeaderSet.ValidateEntityId(byType.Select(item => item as CompletionHeader), ValidationErrorHandler); break; }
                    case "TCompletionHeader": { context.TCompletionHeaderSet.ValidateEntityId(byType.Select(item => item as TCompletionHeader), ValidationErrorHandler); break; }
                    case "SeismicSurvey3D": { context.SeismicSurvey3DSet.ValidateEntityId(byType.Select(item => item as SeismicSurvey3D), ValidationErrorHandler); break; }
                    case "AbsObj": { context.AbsObjSet.ValidateEntityId(byType.Select(item => item as AbsObj), ValidationErrorHandler); break; }
                    case "AbsObjAttrib": { context.AbsObjAttribSet.ValidateEntityId(byType.Select(item => item as AbsObjAttrib), ValidationErrorHandler); break; }
                    // Letter case counts in the comparison: a class whose Name were AbsObjAvString
                    // would not equal this label, and its groups would get no call.
                    case "AbsObjAVString": { context.AbsObjAVStringSet.ValidateEntityId(byType.Select(item => item as AbsObjAVString), ValidationErrorHandler); break; }
                    case "AbsObjHeader": { context.AbsObjHeaderSet.ValidateEntityId(byType.Select(item => item as AbsObjHeader), ValidationErrorHandler); break; }
                    // Because ToList ran the grouping first, byType is an in-memory group;
                    // SurfaceSet's ValidateEntityId can enumerate the projected sequence several
                    // times without the context being queried again, each pass repeating only the
                    // as-casts.
                    case "Surface": { context.SurfaceSet.ValidateEntityId(byType.Select(item => item as Surface), ValidationErrorHandler); break; }
                    case "Zone": { context.ZoneSet.ValidateEntityId(byType.Select(item => item as Zone), ValidationErrorHandler); break; }
                    case "ZoneAttributeDefinition": { context.ZoneAttributeDefinitionSet.ValidateEntityId(byType.Select(item => item as ZoneAttributeDefinition), ValidationErrorHandler); break; }
                    case "ZoneInterval": { context.ZoneIntervalSet.ValidateEntityId(byType.Select(item => item as ZoneInterval), ValidationErrorHandler); break; }
                    case "ZoneAttributeFloat": { context.ZoneAttributeFloatSet.ValidateEntityId(byType.Select(item => item as ZoneAttributeFloat), ValidationErrorHandler); break; }
                    case "TZone": { context.TZoneSet.ValidateEntityId(byType.Select(item => item as TZone), ValidationErrorHandler); break; }
                    case "TZoneIntervalAV2": { context.TZoneIntervalAV2Set.ValidateEntityId(byType.Select(item => item as TZoneIntervalAV2), ValidationErrorHandler); break; }
                    case "ZoneAttributeDate": { context.ZoneAttributeDateSet.ValidateEntityId(byType.Select(item => item as ZoneAttributeDate), ValidationErrorHandler); break; }
                    case "ZoneAttributeText": { context.ZoneAttributeTextSet.ValidateEntityId(byType.Select(item => item as ZoneAttributeText), ValidationErrorHandler); break; }
                    case "BoreholeNoteText": { context.BoreholeNoteTextSet.ValidateEntityId(byType.Select(item => item as BoreholeNoteText), ValidationErrorHandler); break; }
                    case "BoreholeNoteAttribute": { context.BoreholeNoteAttributeSet.ValidateEntityId(byType.Select(item => item as BoreholeNoteAttribute), ValidationErrorHandler); break; }
                    case "CoordinateSystem": { context.CoordinateSystemSet.ValidateEntityId(byType.Select(item => item as CoordinateSystem), ValidationErrorHandler); break; }
                    // The number of ValidateEntityId calls equals the number of distinct listed
                    // classes among the kept entities: 40 entities spread over WellFootage,
                    // TWellFootage, BoreholeFootage and one unlisted class make three calls, one
                    // per listed class, and the unlisted class's entities are not passed anywhere.
                    case "WellFootage": { context.WellFootageSet.ValidateEntityId(byType.Select(item => item as WellFootage), ValidationErrorHandler); break; }
                    case "TWellFootage": { context.TWellFootageSet.ValidateEntityId(byType.Select(item => item as TWellFootage), ValidationErrorHandler); break; }
                    // Work in the switch is done once per class, not once per entity: 500 kept
                    // BoreholeFootage entities produce one switch lookup and one
                    // BoreholeFootageSet call with all 500 in the sequence.
                    case "BoreholeFootage": { context.BoreholeFootageSet.ValidateEntityId(byType.Select(item => item as BoreholeFootage), ValidationErrorHandler); break; }
                    case "BoreholeLandingFootage": { context.BoreholeLandingFootageSet.ValidateEntityId(byType.Select(item => item as BoreholeLandingFootage), ValidationErrorHandler); break; }
                    // Grouping ignores state, so a Modified WellLocation and an Unchanged one
                    // share a single group and reach WellLocationSet in the same sequence.
                    case "WellLocation": { context.WellLocationSet.ValidateEntityId(byType.Select(item => item as WellLocation), ValidationErrorHandler); break; }
                    case "TTestHeader": { context.TTestHeaderSet.ValidateEntityId(byType.Select(item => item as TTestHeader), ValidationErrorHandler); break; }
                    case "TTestOfInitialPotentialOrProduction": { context.TTestOfInitialPotentialOrProductionSet.ValidateEntityId(byType.Select(item => item as TTestOfInitialPotentialOrProduction), ValidationErrorHandler); break; }
                    case "TTestPerforation": { context.TTestPerforationSet.ValidateEntityId(byType.Select(item => item as TTestPerforation), ValidationErrorHandler); break; }
                    case "TTestTreatment": { context.TTestTreatmentSet.ValidateEntityId(byType.Select(item => item as TTestTreatment), ValidationErrorHandler); break; }
                    case "TWellTexas": { context.TWellTexasSet.ValidateEntityId(byType.Select(item => item as TWellTexas), ValidationErrorHandler); break; }
                    case "WellTexas": { context.WellTexasSet.ValidateEntityId(byType.Select(item => item as WellTexas), ValidationErrorHandler); break; }
                    case "BoreholeTexas": { context.BoreholeTexasSet.ValidateEntityId(byType.Select(item => item as BoreholeTexas), ValidationErrorHandler); break; }
                    case "TTestFormation": { context.TTestFormationSet.ValidateEntityId(byType.Select(item => item as TTestFormation), ValidationErrorHandler); break; }
                    case "TestFormation": { context.TestFormationSet.ValidateEntityId(byType.Select(item => item as TestFormation), ValidationErrorHandler); break; }
                    case "TestAof": { context.TestAofSet.ValidateEntityId(byType.Select(item => item as TestAof), ValidationErrorHandler); break; }
                    case "TestAof4Point": { context.TestAof4PointSet.ValidateEntityId(byType.Select(item => item as TestAof4Point), ValidationErrorHandler); break; }
                    case "TestPipeRecovery": { context.TestPipeRecoverySet.ValidateEntityId(byType.Select(item => item as TestPipeRecovery), ValidationErrorHandler); break; }
                    case "TestMaterialsToSurface": { context.TestMaterialsToSurfaceSet.ValidateEntityId(byType.Select(item => item as TestMaterialsToSurface), ValidationErrorHandler); break; }
                    case "TWellTownshipRange": { context.TWellTownshipRangeSet.ValidateEntityId(byType.Select(item => item as TWellTownshipRange), ValidationErrorHandler); break; }
                    case "WellTownshipRange": { context.WellTownshipRangeSet.ValidateEntityId(byType.Select(item => item as WellTownshipRange), ValidationErrorHandler); break; }
                    case "BoreholeTownshipRange": { context.BoreholeTownshipRangeSet.ValidateEntityId(byType.Select(item => item as BoreholeTownshipRange), ValidationErrorHandler); break; }
                    case "TWellOffshore": { context.TWellOffshoreSet.ValidateEntityId(byType.Select(item => item as TWellOffshore), ValidationErrorHandler); break; }
                    case "WellOffshore": { context.WellOffshoreSet.ValidateEntityId(byType.Select(item => item as WellOffshore), ValidationErrorHandler); break; }
                    case "BoreholeOffshore": { context.BoreholeOffshoreSet.ValidateEntityId(byType.Select(item => item as BoreholeOffshore), ValidationErrorHandler); break; }
                    case "CoreRecoveryOperation": { context.CoreRecoveryOperationSet.ValidateEntityId(byType.Select(item => item as CoreRecoveryOperation), ValidationErrorHandler); break; }
                    case "CoreDescription": { context.CoreDescriptionSet.ValidateEntityId(byType.Select(item => item as CoreDescription), ValidationErrorHandler); break; }
                    case "TTestMonthlyProduction": { context.TTestMonthlyProductionSet.ValidateEntityId(byType.Select(item => item as TTestMonthlyProduction), ValidationErrorHandler); break; }
                    case "TTestSurfacePressure": { context.TTestSurfacePressureSet.ValidateEntityId(byType.Select(item => item as TTestSurfacePressure), ValidationErrorHandler); break; }
                    case "CompletionSqueeze": { context.CompletionSqueezeSet.ValidateEntityId(byType.Select(item => item as CompletionSqueeze), ValidationErrorHandler); break; }
                    case "ProductionDispositionHistory": { context.ProductionDispositionHistorySet.ValidateEntityId(byType.Select(item => item as ProductionDispositionHistory), ValidationErrorHandler); break; }
                    case "TCompletionTubing": { context.TCompletionTubingSet.ValidateEntityId(byType.Select(item => item as TCompletionTubing), ValidationErrorHandler); break; }
                    case "CompletionTubing": { context.CompletionTubingSet.ValidateEntityId(byType.Select(item => item as CompletionTubing), ValidationErrorHandler); break; }
                    case "TCompletionPerf": { context.TCompletionPerfSet.ValidateEntityId(byType.Select(item => item as TCompletionPerf), ValidationErrorHandler); break; }
                    case "CompletionPerf": { context.CompletionPerfSet.ValidateEntityId(byType.Select(item => item as CompletionPerf), ValidationErrorHandler); break; }
                    // No type argument is written here, so if ValidateEntityId is generic its
                    // argument is inferred from the projected DrillCasing sequence; only the
                    // name-list cases at the end of the switch spell it out.
                    case "DrillCasing": { context.DrillCasingSet.ValidateEntityId(byType.Select(item => item as DrillCasing), ValidationErrorHandler); break; }
                    case "DrillLiner": { context.DrillLinerSet.ValidateEntityId(byType.Select(item => item as DrillLiner), ValidationErrorHandler); break; }
                    case "DrillMudReport": { context.DrillMudReportSet.ValidateEntityId(byType.Select(item => item as DrillMudReport), ValidationErrorHandler); break; }
                    // Added is not among the states requested from GetObjectStateEntries above, so
                    // this group is built only from entities returned for Deleted, Modified and
                    // Unchanged.
                    case "BottomLocationEvent": { context.BottomLocationEventSet.ValidateEntityId(byType.Select(item => item as BottomLocationEvent), ValidationErrorHandler); break; }
                    case "TProductionVolumeHistory": { context.TProductionVolumeHistorySet.ValidateEntityId(byType.Select(item => item as TProductionVolumeHistory), ValidationErrorHandler); break; }
                    case "TTubingEquipment": { context.TTubingEquipmentSet.ValidateEntityId(byType.Select(item => item as TTubingEquipment), ValidationErrorHandler); break; }
                    case "TubingEquipment": { context.TubingEquipmentSet.ValidateEntityId(byType.Select(item => item as TubingEquipment), ValidationErrorHandler); break; }
                    case "TCompletionPacker": { context.TCompletionPackerSet.ValidateEntityId(byType.Select(item => item as TCompletionPacker), ValidationErrorHandler); break; }
                    case "CompletionPacker": { context.CompletionPackerSet.ValidateEntityId(byType.Select(item => item as CompletionPacker), ValidationErrorHandler); break; }
                    case "LogTemplate": { context.LogTemplateSet.ValidateEntityId(byType.Select(item => item as LogTemplate), ValidationErrorHandler); break; }
                    case "TLogTemplate": { context.TLogTemplateSet.ValidateEntityId(byType.Select(item => item as TLogTemplate), ValidationErrorHandler); break; }
                    case "PreferedLogTemplate": { context.PreferedLogTemplateSet.ValidateEntityId(byType.Select(item => item as PreferedLogTemplate), ValidationErrorHandler); break; }
                    case "TPointSetAttributes": { context.TPointSetAttributesSet.ValidateEntityId(byType.Select(item => item as TPointSetAttributes), ValidationErrorHandler); break; }
                    case "PointSetAttributes": { context.PointSetAttributesSet.ValidateEntityId(byType.Select(item => item as PointSetAttributes), ValidationErrorHandler); break; }
                    // The set property for TControlPointSet is TControlPointSetSet: the class name
                    // ends in Set and the usual Set suffix is appended, as with
                    // FaultPolylineSubSetSet further down.
                    case "TControlPointSet": { context.TControlPointSetSet.ValidateEntityId(byType.Select(item => item as TControlPointSet), ValidationErrorHandler); break; }
                    case "Horizon": { context.HorizonSet.ValidateEntityId(byType.Select(item => item as Horizon), ValidationErrorHandler); break; }
                    case "FormationTopPick": { context.FormationTopPickSet.ValidateEntityId(byType.Select(item => item as FormationTopPick), ValidationErrorHandler); break; }
                    case "SeismicData3D": { context.SeismicData3DSet.ValidateEntityId(byType.Select(item => item as SeismicData3D), ValidationErrorHandler); break; }
                    case "DatumShift": { context.DatumShiftSet.ValidateEntityId(byType.Select(item => item as DatumShift), ValidationErrorHandler); break; }
                    case "DatumShiftDetail": { context.DatumShiftDetailSet.ValidateEntityId(byType.Select(item => item as DatumShiftDetail), ValidationErrorHandler); break; }
                    case "DrillObjective": { context.DrillObjectiveSet.ValidateEntityId(byType.Select(item => item as DrillObjective), ValidationErrorHandler); break; }
                    case "DrillLog": { context.DrillLogSet.ValidateEntityId(byType.Select(item => item as DrillLog), ValidationErrorHandler); break; }
                    case "DrillShow": { context.DrillShowSet.ValidateEntityId(byType.Select(item => item as DrillShow), ValidationErrorHandler); break; }
                    case "DrillLostCirculation": { context.DrillLostCirculationSet.ValidateEntityId(byType.Select(item => item as DrillLostCirculation), ValidationErrorHandler); break; }
                    case "BoreholeRemark": { context.BoreholeRemarkSet.ValidateEntityId(byType.Select(item => item as BoreholeRemark), ValidationErrorHandler); break; }
                    case "TComment": { context.TCommentSet.ValidateEntityId(byType.Select(item => item as TComment), ValidationErrorHandler); break; }
                    case "WellPlan": { context.WellPlanSet.ValidateEntityId(byType.Select(item => item as WellPlan), ValidationErrorHandler); break; }
                    case "WellPlanPoint": { context.WellPlanPointSet.ValidateEntityId(byType.Select(item => item as WellPlanPoint), ValidationErrorHandler); break; }
                    case "FaultCutName": { context.FaultCutNameSet.ValidateEntityId(byType.Select(item => item as FaultCutName), ValidationErrorHandler); break; }
                    case "FaultCutPick": { context.FaultCutPickSet.ValidateEntityId(byType.Select(item => item as FaultCutPick), ValidationErrorHandler); break; }
                    case "TWellPlanPoint": { context.TWellPlanPointSet.ValidateEntityId(byType.Select(item => item as TWellPlanPoint), ValidationErrorHandler); break; }
                    case "County": { context.CountySet.ValidateEntityId(byType.Select(item => item as County), ValidationErrorHandler); break; }
                    case "Source": { context.SourceSet.ValidateEntityId(byType.Select(item => item as Source), ValidationErrorHandler); break; }
                    case "State": { context.StateSet.ValidateEntityId(byType.Select(item => item as State), ValidationErrorHandler); break; }
                    case "Country": { context.CountrySet.ValidateEntityId(byType.Select(item => item as Country), ValidationErrorHandler); break; }
                    // Calls run one after another inside the foreach; if ValidateEntityId or
                    // ValidationErrorHandler throws while handling a Unit group, the loop ends
                    // there and groups later in tracking order are not validated.
                    case "Unit": { context.UnitSet.ValidateEntityId(byType.Select(item => item as Unit), ValidationErrorHandler); break; }
                    case "TestBottomHolePressure": { context.TestBottomHolePressureSet.ValidateEntityId(byType.Select(item => item as TestBottomHolePressure), ValidationErrorHandler); break; }
                    case "ControlPointSet3D": { context.ControlPointSet3DSet.ValidateEntityId(byType.Select(item => item as ControlPointSet3D), ValidationErrorHandler); break; }
                    // Within a group, entities keep the order in which GetObjectStateEntries
                    // returned them, so CoreAnalysisSet sees its entities in that order as well.
                    case "CoreAnalysis": { context.CoreAnalysisSet.ValidateEntityId(byType.Select(item => item as CoreAnalysis), ValidationErrorHandler); break; }
                    case "CompletionTreatment": { context.CompletionTreatmentSet.ValidateEntityId(byType.Select(item => item as CompletionTreatment), ValidationErrorHandler); break; }
                    case "TWellNEandOhio": { context.TWellNEandOhioSet.ValidateEntityId(byType.Select(item => item as TWellNEandOhio), ValidationErrorHandler); break; }
                    case "WellNEandOhio": { context.WellNEandOhioSet.ValidateEntityId(byType.Select(item => item as WellNEandOhio), ValidationErrorHandler); break; }
                    case "BoreholeNEandOhio": { context.BoreholeNEandOhioSet.ValidateEntityId(byType.Select(item => item as BoreholeNEandOhio), ValidationErrorHandler); break; }
                    case "TTestBottomHolePressure": { context.TTestBottomHolePressureSet.ValidateEntityId(byType.Select(item => item as TTestBottomHolePressure), ValidationErrorHandler); break; }
                    case "TestSurfacePressure": { context.TestSurfacePressureSet.ValidateEntityId(byType.Select(item => item as TestSurfacePressure), ValidationErrorHandler); break; }
                    case "LogType": { context.LogTypeSet.ValidateEntityId(byType.Select(item => item as LogType), ValidationErrorHandler); break; }
                    case "LogCurveName": { context.LogCurveNameSet.ValidateEntityId(byType.Select(item => item as LogCurveName), ValidationErrorHandler); break; }
                    case "Folder": { context.FolderSet.ValidateEntityId(byType.Select(item => item as Folder), ValidationErrorHandler); break; }
                    case "RasterLogSection": { context.RasterLogSectionSet.ValidateEntityId(byType.Select(item => item as RasterLogSection), ValidationErrorHandler); break; }
                    case "RasterLogFile": { context.RasterLogFileSet.ValidateEntityId(byType.Select(item => item as RasterLogFile), ValidationErrorHandler); break; }
                    case "RasterLogDepthCalibration": { context.RasterLogDepthCalibrationSet.ValidateEntityId(byType.Select(item => item as RasterLogDepthCalibration), ValidationErrorHandler); break; }
                    case "TRasterLogTrack": { context.TRasterLogTrackSet.ValidateEntityId(byType.Select(item => item as TRasterLogTrack), ValidationErrorHandler); break; }
                    case "RasterLogTrack": { context.RasterLogTrackSet.ValidateEntityId(byType.Select(item => item as RasterLogTrack), ValidationErrorHandler); break; }
                    case "IntervalName": { context.IntervalNameSet.ValidateEntityId(byType.Select(item => item as IntervalName), ValidationErrorHandler); break; }
                    case "IntervalRecord": { context.IntervalRecordSet.ValidateEntityId(byType.Select(item => item as IntervalRecord), ValidationErrorHandler); break; }
                    case "IntervalRuleGroup": { context.IntervalRuleGroupSet.ValidateEntityId(byType.Select(item => item as IntervalRuleGroup), ValidationErrorHandler); break; }
                    // This switch reads no id itself; the only choices made here are which
                    // entities enter a group, by state and BulkActions, and which set receives it,
                    // so any check on the ids themselves happens inside ValidateEntityId.
                    case "RuleGroup": { context.RuleGroupSet.ValidateEntityId(byType.Select(item => item as RuleGroup), ValidationErrorHandler); break; }
                    case "RuleFeature": { context.RuleFeatureSet.ValidateEntityId(byType.Select(item => item as RuleFeature), ValidationErrorHandler); break; }
                    case "RuleElement": { context.RuleElementSet.ValidateEntityId(byType.Select(item => item as RuleElement), ValidationErrorHandler); break; }
                    case "IntervalAttribute": { context.IntervalAttributeSet.ValidateEntityId(byType.Select(item => item as IntervalAttribute), ValidationErrorHandler); break; }
                    case "DisplayAttribute": { context.DisplayAttributeSet.ValidateEntityId(byType.Select(item => item as DisplayAttribute), ValidationErrorHandler); break; }
                    case "RuleTextSetting": { context.RuleTextSettingSet.ValidateEntityId(byType.Select(item => item as RuleTextSetting), ValidationErrorHandler); break; }
                    case "RulePatternSetting": { context.RulePatternSettingSet.ValidateEntityId(byType.Select(item => item as RulePatternSetting), ValidationErrorHandler); break; }
                    case "RuleSymbolSetting": { context.RuleSymbolSettingSet.ValidateEntityId(byType.Select(item => item as RuleSymbolSetting), ValidationErrorHandler); break; }
                    case "RuleLineSetting": { context.RuleLineSettingSet.ValidateEntityId(byType.Select(item => item as RuleLineSetting), ValidationErrorHandler); break; }
                    case "IntervalNumericValue": { context.IntervalNumericValueSet.ValidateEntityId(byType.Select(item => item as IntervalNumericValue), ValidationErrorHandler); break; }
                    case "TIntervalDateTimeValue": { context.TIntervalDateTimeValueSet.ValidateEntityId(byType.Select(item => item as TIntervalDateTimeValue), ValidationErrorHandler); break; }
                    case "IntervalTimeValue": { context.IntervalTimeValueSet.ValidateEntityId(byType.Select(item => item as IntervalTimeValue), ValidationErrorHandler); break; }
                    case "IntervalDateTimeValue": { context.IntervalDateTimeValueSet.ValidateEntityId(byType.Select(item => item as IntervalDateTimeValue), ValidationErrorHandler); break; }
                    case "IntervalTextValue": { context.IntervalTextValueSet.ValidateEntityId(byType.Select(item => item as IntervalTextValue), ValidationErrorHandler); break; }
                    case "TZoneAttributeDefinition": { context.TZoneAttributeDefinitionSet.ValidateEntityId(byType.Select(item => item as TZoneAttributeDefinition), ValidationErrorHandler); break; }
                    case "ProducingReservoir": { context.ProducingReservoirSet.ValidateEntityId(byType.Select(item => item as ProducingReservoir), ValidationErrorHandler); break; }
                    // Entities whose runtime class is exactly SharedNameBase land here, with any
                    // generic argument inferred from the cast. The name-list classes at the end
                    // reach this same SharedNameBaseSet through their own labels, each as its own
                    // group in its own call, so a SharedNameBase group and a WellOperator group
                    // are never in one sequence.
                    case "SharedNameBase": { context.SharedNameBaseSet.ValidateEntityId(byType.Select(item => item as SharedNameBase), ValidationErrorHandler); break; }
                    case "ProductionFlowHistory": { context.ProductionFlowHistorySet.ValidateEntityId(byType.Select(item => item as ProductionFlowHistory), ValidationErrorHandler); break; }
                    case "RasterLogName": { context.RasterLogNameSet.ValidateEntityId(byType.Select(item => item as RasterLogName), ValidationErrorHandler); break; }
                    case "ProductionVolumeHistory": { context.ProductionVolumeHistorySet.ValidateEntityId(byType.Select(item => item as ProductionVolumeHistory), ValidationErrorHandler); break; }
                    case "ProductionImportedCumulative": { context.ProductionImportedCumulativeSet.ValidateEntityId(byType.Select(item => item as ProductionImportedCumulative), ValidationErrorHandler); break; }
                    case "ProductionCumulativeCustomized": { context.ProductionCumulativeCustomizedSet.ValidateEntityId(byType.Select(item => item as ProductionCumulativeCustomized), ValidationErrorHandler); break; }
                    case "ProductionCumulativeTotal": { context.ProductionCumulativeTotalSet.ValidateEntityId(byType.Select(item => item as ProductionCumulativeTotal), ValidationErrorHandler); break; }
                    case "PickedIntervalName": { context.PickedIntervalNameSet.ValidateEntityId(byType.Select(item => item as PickedIntervalName), ValidationErrorHandler); break; }
                    case "PickedInterval": { context.PickedIntervalSet.ValidateEntityId(byType.Select(item => item as PickedInterval), ValidationErrorHandler); break; }
                    case "CoreFormation": { context.CoreFormationSet.ValidateEntityId(byType.Select(item => item as CoreFormation), ValidationErrorHandler); break; }
                    case "CoreSampleAnalysis": { context.CoreSampleAnalysisSet.ValidateEntityId(byType.Select(item => item as CoreSampleAnalysis), ValidationErrorHandler); break; }
                    case "CompositeLogName": { context.CompositeLogNameSet.ValidateEntityId(byType.Select(item => item as CompositeLogName), ValidationErrorHandler); break; }
                    case "CoreSampleDescription": { context.CoreSampleDescriptionSet.ValidateEntityId(byType.Select(item => item as CoreSampleDescription), ValidationErrorHandler); break; }
                    case "CompositeLogAttribute": { context.CompositeLogAttributeSet.ValidateEntityId(byType.Select(item => item as CompositeLogAttribute), ValidationErrorHandler); break; }
                    case "CompositeLogInterval": { context.CompositeLogIntervalSet.ValidateEntityId(byType.Select(item => item as CompositeLogInterval), ValidationErrorHandler); break; }
                    case "FormationTestHeader": { context.FormationTestHeaderSet.ValidateEntityId(byType.Select(item => item as FormationTestHeader), ValidationErrorHandler); break; }
                    case "ProductionTestHeader": { context.ProductionTestHeaderSet.ValidateEntityId(byType.Select(item => item as ProductionTestHeader), ValidationErrorHandler); break; }
                    case "TestMonthlyProduction": { context.TestMonthlyProductionSet.ValidateEntityId(byType.Select(item => item as TestMonthlyProduction), ValidationErrorHandler); break; }
                    case "TestInitialPotential": { context.TestInitialPotentialSet.ValidateEntityId(byType.Select(item => item as TestInitialPotential), ValidationErrorHandler); break; }
                    case "TestInitialPotentialPerforation": { context.TestInitialPotentialPerforationSet.ValidateEntityId(byType.Select(item => item as TestInitialPotentialPerforation), ValidationErrorHandler); break; }
                    case "TestProduction": { context.TestProductionSet.ValidateEntityId(byType.Select(item => item as TestProduction), ValidationErrorHandler); break; }
                    case "TestInitialPotentialTreatment": { context.TestInitialPotentialTreatmentSet.ValidateEntityId(byType.Select(item => item as TestInitialPotentialTreatment), ValidationErrorHandler); break; }
                    case "TestProductionTreatment": { context.TestProductionTreatmentSet.ValidateEntityId(byType.Select(item => item as TestProductionTreatment), ValidationErrorHandler); break; }
                    case "TestProductionPerforation": { context.TestProductionPerforationSet.ValidateEntityId(byType.Select(item => item as TestProductionPerforation), ValidationErrorHandler); break; }
                    case "Synthetic": { context.SyntheticSet.ValidateEntityId(byType.Select(item => item as Synthetic), ValidationErrorHandler); break; }
                    case "TSynthetic": { context.TSyntheticSet.ValidateEntityId(byType.Select(item => item as TSynthetic), ValidationErrorHandler); break; }
                    case "Contour": { context.ContourSet.ValidateEntityId(byType.Select(item => item as Contour), ValidationErrorHandler); break; }
                    case "WellSubset": { context.WellSubsetSet.ValidateEntityId(byType.Select(item => item as WellSubset), ValidationErrorHandler); break; }
                    case "FormationTopAlias": { context.FormationTopAliasSet.ValidateEntityId(byType.Select(item => item as FormationTopAlias), ValidationErrorHandler); break; }
                    case "WellSubsetSpatial": { context.WellSubsetSpatialSet.ValidateEntityId(byType.Select(item => item as WellSubsetSpatial), ValidationErrorHandler); break; }
                    case "TWellSubset": { context.TWellSubsetSet.ValidateEntityId(byType.Select(item => item as TWellSubset), ValidationErrorHandler); break; }
                    case "RasterLogAlias": { context.RasterLogAliasSet.ValidateEntityId(byType.Select(item => item as RasterLogAlias), ValidationErrorHandler); break; }
                    case "RasterLogNameAlias": { context.RasterLogNameAliasSet.ValidateEntityId(byType.Select(item => item as RasterLogNameAlias), ValidationErrorHandler); break; }
                    case "LineSetting": { context.LineSettingSet.ValidateEntityId(byType.Select(item => item as LineSetting), ValidationErrorHandler); break; }
                    case "SymbolSetting": { context.SymbolSettingSet.ValidateEntityId(byType.Select(item => item as SymbolSetting), ValidationErrorHandler); break; }
                    case "FaultPolyline": { context.FaultPolylineSet.ValidateEntityId(byType.Select(item => item as FaultPolyline), ValidationErrorHandler); break; }
                    case "RasterLogAliasParam": { context.RasterLogAliasParamSet.ValidateEntityId(byType.Select(item => item as RasterLogAliasParam), ValidationErrorHandler); break; }
                    case "FaultPolylineName": { context.FaultPolylineNameSet.ValidateEntityId(byType.Select(item => item as FaultPolylineName), ValidationErrorHandler); break; }
                    case "FaultPolylineSubSet": { context.FaultPolylineSubSetSet.ValidateEntityId(byType.Select(item => item as FaultPolylineSubSet), ValidationErrorHandler); break; }
                    case "FaultPolylineSubSetSetting": { context.FaultPolylineSubSetSettingSet.ValidateEntityId(byType.Select(item => item as FaultPolylineSubSetSetting), ValidationErrorHandler); break; }
                    case "Geobody": { context.GeobodySet.ValidateEntityId(byType.Select(item => item as Geobody), ValidationErrorHandler); break; }
                    case "GeobodyAttribute": { context.GeobodyAttributeSet.ValidateEntityId(byType.Select(item => item as GeobodyAttribute), ValidationErrorHandler); break; }
                    // From this label on, each name-list class is sent to SharedNameBaseSet with
                    // the type argument written out as SharedNameBase instead of being inferred
                    // from the cast, so the set works with the WellOperator entities as
                    // SharedNameBase. The as-cast to WellOperator comes first; the group holds
                    // WellOperator entities only, so the cast yields them unchanged before they
                    // are handed on as the base type.
                    case "WellOperator": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as WellOperator), ValidationErrorHandler); break; }
                    // FormationName goes to the shared base set, while FormationTopName and
                    // FormationTopPick above have sets of their own; which set a class uses is
                    // decided only by its case, not by how its name reads.
                    case "FormationName": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as FormationName), ValidationErrorHandler); break; }
                    case "SqueezeType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as SqueezeType), ValidationErrorHandler); break; }
                    case "CutFluidName": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as CutFluidName), ValidationErrorHandler); break; }
                    case "TreatmentType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as TreatmentType), ValidationErrorHandler); break; }
                    case "TreatmentFluidType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as TreatmentFluidType), ValidationErrorHandler); break; }
                    case "TreatmentStatus": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as TreatmentStatus), ValidationErrorHandler); break; }
                    case "ProppantType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as ProppantType), ValidationErrorHandler); break; }
                    case "ZoneName": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as ZoneName), ValidationErrorHandler); break; }
                    case "BasinName": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as BasinName), ValidationErrorHandler); break; }
                    case "GeopoliticalName": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as GeopoliticalName), ValidationErrorHandler); break; }
                    case "ProductionCumulativeActivityType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as ProductionCumulativeActivityType), ValidationErrorHandler); break; }
                    // Because GroupBy never yields an empty group, each of these calls passes at
                    // least one entity; a name class with nothing kept simply forms no group, so
                    // its case is skipped and SharedNameBaseSet is not called for it.
                    case "ActivityType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as ActivityType), ValidationErrorHandler); break; }
                    case "LeaseName": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as LeaseName), ValidationErrorHandler); break; }
                    case "ShowSourceType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as ShowSourceType), ValidationErrorHandler); break; }
                    case "ShowType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as ShowType), ValidationErrorHandler); break; }
                    case "Quality": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as Quality), ValidationErrorHandler); break; }
                    case "ChloridesChange": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as ChloridesChange), ValidationErrorHandler); break; }
                    case "ChromaAnalysis": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as ChromaAnalysis), ValidationErrorHandler); break; }
                    case "FluidLostType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as FluidLostType), ValidationErrorHandler); break; }
                    case "PackerType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as PackerType), ValidationErrorHandler); break; }
                    case "CompanyName": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as CompanyName), ValidationErrorHandler); break; }
                    case "MudType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as MudType), ValidationErrorHandler); break; }
                    case "CasingConnection": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as CasingConnection), ValidationErrorHandler); break; }
                    case "CasingGrade": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as CasingGrade), ValidationErrorHandler); break; }
                    case "CasingType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as CasingType), ValidationErrorHandler); break; }
                    case "TubingEquipmentName": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as TubingEquipmentName), ValidationErrorHandler); break; }
                    case "LinerType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as LinerType), ValidationErrorHandler); break; }
                    case "LinerGrade": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as LinerGrade), ValidationErrorHandler); break; }
                    case "HangerType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as HangerType), ValidationErrorHandler); break; }
                    case "LithologyType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as LithologyType), ValidationErrorHandler); break; }
                    case "BoreholeEventTestType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as BoreholeEventTestType), ValidationErrorHandler); break; }
                    case "ProductionType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as ProductionType), ValidationErrorHandler); break; }
                    case "PerforationStatus": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as PerforationStatus), ValidationErrorHandler); break; }
                    case "CoreType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as CoreType), ValidationErrorHandler); break; }
                    case "CoreFluid": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as CoreFluid), ValidationErrorHandler); break; }
                    // Status is matched only as the whole word, so TreatmentStatus and
                    // PerforationStatus reach the switch through their own labels, although all
                    // three are sent to SharedNameBaseSet.
                    case "Status": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as Status), ValidationErrorHandler); break; }
                    // A name-list class added later needs a case of its own copied from this
                    // pattern, explicit SharedNameBase argument included, to be sent to the base
                    // set.
                    case "PerforationType": { context.SharedNameBaseSet.ValidateEntityId<SharedNameBase>(byType.Select(item => item as PerforationType), ValidationErrorHandler); break; }
                }
            }
        }
    }
}
