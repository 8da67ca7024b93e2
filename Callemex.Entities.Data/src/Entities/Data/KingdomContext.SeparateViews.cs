#pragma warning disable 1591

#region Context Class

namespace Callemex.Entities.Data {
    using System.Collections.Generic;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using Callemex.Data.Objects;
    using Callemex.Entities.Files;

    internal partial class KingdomContext : ObjectContext, ICallemexSelfTrackingContext, IKingdomContext {
        /// <summary>
        /// Passes every pending view entry to the matching Separator.SeparateView overload. Pending
        /// means added, modified or deleted, with both IsView and IsEntityValid set. The order is
        /// fixed: ISharedName entries first, then SharedNameBase entries, then LogAlias and
        /// RasterLogAlias, then the remaining types in the switch below. A type with no branch is
        /// passed over without error.
        /// </summary>
        public void SeparateViews(KingdomContextWrapped kingdomContextWrapped) {
            // The separator is created on first use and kept, so later calls reuse the same
            // instance.
            if (Separator.IsNull()) {
                Separator = new KingdomContextSeparator();
            }

            // ToList takes a snapshot, so SeparateView may change state entries without disturbing
            // this enumeration. An entry that fails IsView or IsEntityValid is skipped here and in
            // both queries below.
            List<ISharedName> ret0 = (from item in this.SdkContext.GetObjectStateEntries(ObjectState.Added | ObjectState.Modified | ObjectState.Deleted)
                where item.IsView && item.IsEntityValid && ((item as ISharedName).IsNotNull())
                select (ISharedName) item).ToList();

            // SeparateView is only ever called with a non-empty list. The grouped calls below keep
            // this rule too, since every group holds at least one entry.
            if (ret0.Any()) {
                Separator.SeparateView(kingdomContextWrapped, ret0);
            }


            // The state entries are read again instead of being reused from the first query, so
            // any state change made by the call above is seen here. This filter does not exclude
            // ISharedName, so an entry that is both an ISharedName and a SharedNameBase reaches
            // SeparateView in both passes.
            List<SharedNameBase> ret1 = (from item in this.SdkContext.GetObjectStateEntries(ObjectState.Added | ObjectState.Modified | ObjectState.Deleted)
                where item.IsView && item.IsEntityValid && ((item as SharedNameBase).IsNotNull())
                select (SharedNameBase) item).ToList();

            if (ret1.Any()) {
                Separator.SeparateView(kingdomContextWrapped, ret1);
            }

            // This takes every entry that is neither kind of shared name and groups it by exact
            // runtime type. Because the key is GetType(), a subclass forms its own group under its
            // own name. It is only handled if that name has a branch below. Groups keep the order
            // in which their first entry appears in the state entries.
            var query = (from item in this.SdkContext.GetObjectStateEntries(ObjectState.Added | ObjectState.Modified | ObjectState.Deleted)
                where item.IsView && item.IsEntityValid && (item as SharedNameBase).IsNull() && (item as ISharedName).IsNull()
                group item by item.GetType()
                into x
                select x).ToList();

            // Early exit; with no groups, every step below would find nothing to pass on.
            if (query.Count == 0) {
                return;
            }

            // LogAlias and RasterLogAlias have no branch in the switch and are only handled here.
            // This makes them the first of the remaining types to be separated, whatever their
            // position in the state entries. Matching is on Type.Name alone, without the
            // namespace.
            if (query.Where(t => t.Key.Name == "LogAlias").FirstOrDefault().IsNotNull()) {
                Separator.SeparateView(kingdomContextWrapped, (from item in query.Where(t => t.Key.Name == "LogAlias").First() select (LogAlias) item).ToList());
            }
            // This runs after the LogAlias step, so log aliases are always separated before raster
            // log aliases.
            if (query.Where(t => t.Key.Name == "RasterLogAlias").FirstOrDefault().IsNotNull()) {
                Separator.SeparateView(kingdomContextWrapped, (from item in query.Where(t => t.Key.Name == "RasterLogAlias").First() select (RasterLogAlias) item).ToList());
            }



            // Each group is cast to its concrete type so the compiler picks the typed SeparateView
            // overload for that list. A new view type needs its own case here, or its changes are
            // never passed to the separator. If two types share a simple name, both groups land in
            // the same case, and the cast throws InvalidCastException for the one that does not
            // match.
            foreach (var entityGroup in query) {
                // switch over the name of the type we are saving.
                switch (entityGroup.Key.Name.ToString()) {

                    case "ActivityType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ActivityType) item).ToList());
                        break;

                    case "BasinName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (BasinName) item).ToList());
                        break;

                    case "BoreholeEventTestType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (BoreholeEventTestType) item).ToList());
                        break;

                    case "BoreholeFootage":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (BoreholeFootage) item).ToList());
                        break;

                    case "BoreholeLandingFootage":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (BoreholeLandingFootage) item).ToList());
                        break;

                    case "BoreholeNEandOhio":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (BoreholeNEandOhio) item).ToList());
                        break;

                    case "BoreholeNoteAttribute":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (BoreholeNoteAttribute) item).ToList());
                        break;

                    case "BoreholeNoteText":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (BoreholeNoteText) item).ToList());
                        break;

                    case "BoreholeOffshore":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (BoreholeOffshore) item).ToList());
                        break;

                    case "BoreholeRemark":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (BoreholeRemark) item).ToList());
                        break;

                    case "BoreholeTexas":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (BoreholeTexas) item).ToList());
                        break;

                    case "BoreholeTownshipRange":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (BoreholeTownshipRange) item).ToList());
                        break;

                    case "BottomLocationEvent":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (BottomLocationEvent) item).ToList());
                        break;

                    case "CasingConnection":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (CasingConnection) item).ToList());
                        break;

                    case "CasingGrade":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (CasingGrade) item).ToList());
                        break;

                    case "CasingType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (CasingType) item).ToList());
                        break;

                    case "ChloridesChange":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ChloridesChange) item).ToList());
                        break;

                    case "ChromaAnalysis":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ChromaAnalysis) item).ToList());
                        break;

                    case "CompanyName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (CompanyName) item).ToList());
                        break;

                    case "CompletionHeader":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (CompletionHeader) item).ToList());
                        break;

                    case "CompletionPacker":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (CompletionPacker) item).ToList());
                        break;

                    case "CompletionPerf":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (CompletionPerf) item).ToList());
                        break;

                    case "CompletionTubing":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (CompletionTubing) item).ToList());
                        break;

                    case "CompositeLogAttribute":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (CompositeLogAttribute) item).ToList());
                        break;

                    case "CompositeLogInterval":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (CompositeLogInterval) item).ToList());
                        break;

                    case "CompositeLogName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (CompositeLogName) item).ToList());
                        break;

                    case "Contour":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (Contour) item).ToList());
                        break;

                    case "ControlPointSet3D":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ControlPointSet3D) item).ToList());
                        break;

                    case "CoreFluid":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (CoreFluid) item).ToList());
                        break;

                    case "CoreType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (CoreType) item).ToList());
                        break;

                    case "CutFluidName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (CutFluidName) item).ToList());
                        break;

                    case "EcoCase":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (EcoCase) item).ToList());
                        break;

                    case "Fault":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (Fault) item).ToList());
                        break;

                    case "FaultCutName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (FaultCutName) item).ToList());
                        break;

                    case "FaultCutPick":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (FaultCutPick) item).ToList());
                        break;

                    case "FaultPolygon":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (FaultPolygon) item).ToList());
                        break;

                    case "FaultPolylineName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (FaultPolylineName) item).ToList());
                        break;

                    case "FaultPolylineSubSet":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (FaultPolylineSubSet) item).ToList());
                        break;

                    case "FluidLostType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (FluidLostType) item).ToList());
                        break;

                    case "Forecast":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (Forecast) item).ToList());
                        break;

                    case "ForecastTemplate":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ForecastTemplate) item).ToList());
                        break;

                    case "FormationName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (FormationName) item).ToList());
                        break;

                    case "FormationTestHeader":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (FormationTestHeader) item).ToList());
                        break;

                    case "FormationTopName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (FormationTopName) item).ToList());
                        break;

                    case "FormationTopPick":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (FormationTopPick) item).ToList());
                        break;

                    case "Geophone":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (Geophone) item).ToList());
                        break;

                    case "GeopoliticalName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (GeopoliticalName) item).ToList());
                        break;

                    case "Grid":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (Grid) item).ToList());
                        break;

                    case "HangerType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (HangerType) item).ToList());
                        break;

                    case "Horizon":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (Horizon) item).ToList());
                        break;

                    case "IntervalDateTimeValue":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (IntervalDateTimeValue) item).ToList());
                        break;

                    case "IntervalRuleGroup":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (IntervalRuleGroup) item).ToList());
                        break;

                    case "IntervalTimeValue":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (IntervalTimeValue) item).ToList());
                        break;

                    case "LeaseName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (LeaseName) item).ToList());
                        break;

                    case "LinerGrade":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (LinerGrade) item).ToList());
                        break;

                    case "LinerType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (LinerType) item).ToList());
                        break;

                    case "LithologyType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (LithologyType) item).ToList());
                        break;

                    case "LogCurveName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (LogCurveName) item).ToList());
                        break;

                    case "LogNameAlias":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (LogNameAlias) item).ToList());
                        break;

                    case "LogTemplate":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (LogTemplate) item).ToList());
                        break;

                    case "LogType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (LogType) item).ToList());
                        break;

                    case "MudType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (MudType) item).ToList());
                        break;

                    case "PackerType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (PackerType) item).ToList());
                        break;

                    case "PerforationStatus":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (PerforationStatus) item).ToList());
                        break;

                    case "PerforationType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (PerforationType) item).ToList());
                        break;

                    case "PickedInterval":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (PickedInterval) item).ToList());
                        break;

                    case "PickedIntervalName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (PickedIntervalName) item).ToList());
                        break;

                    case "PointSetAttributes":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (PointSetAttributes) item).ToList());
                        break;

                    case "ProductionCumulativeActivityType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ProductionCumulativeActivityType) item).ToList());
                        break;

                    case "ProductionCumulativeCustomized":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ProductionCumulativeCustomized) item).ToList());
                        break;

                    case "ProductionCumulativeTotal":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ProductionCumulativeTotal) item).ToList());
                        break;

                    case "ProductionImportedCumulative":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ProductionImportedCumulative) item).ToList());
                        break;

                    case "ProductionTestHeader":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ProductionTestHeader) item).ToList());
                        break;

                    case "ProductionType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ProductionType) item).ToList());
                        break;

                    case "ProductionVolumeHistory":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ProductionVolumeHistory) item).ToList());
                        break;

                    case "ProppantType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ProppantType) item).ToList());
                        break;

                    case "Quality":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (Quality) item).ToList());
                        break;

                    case "RasterLogName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (RasterLogName) item).ToList());
                        break;

                    case "RasterLogNameAlias":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (RasterLogNameAlias) item).ToList());
                        break;

                    case "RasterLogTrack":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (RasterLogTrack) item).ToList());
                        break;

                    case "SeismicData2D":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (SeismicData2D) item).ToList());
                        break;

                    case "SeismicData3D":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (SeismicData3D) item).ToList());
                        break;

                    case "SeismicLine2D":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (SeismicLine2D) item).ToList());
                        break;

                    case "SeismicSurvey3D":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (SeismicSurvey3D) item).ToList());
                        break;

                    case "SharedNameBase":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (SharedNameBase) item).ToList());
                        break;

                    case "ShowSourceType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ShowSourceType) item).ToList());
                        break;

                    case "ShowType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ShowType) item).ToList());
                        break;

                    case "SqueezeType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (SqueezeType) item).ToList());
                        break;

                    case "Status":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (Status) item).ToList());
                        break;

                    case "Synthetic":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (Synthetic) item).ToList());
                        break;

                    case "TestAof":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TestAof) item).ToList());
                        break;

                    case "TestAof4Point":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TestAof4Point) item).ToList());
                        break;

                    case "TestBottomHolePressure":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TestBottomHolePressure) item).ToList());
                        break;

                    case "TestFormation":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TestFormation) item).ToList());
                        break;

                    case "TestInitialPotential":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TestInitialPotential) item).ToList());
                        break;

                    case "TestInitialPotentialPerforation":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TestInitialPotentialPerforation) item).ToList());
                        break;

                    case "TestInitialPotentialTreatment":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TestInitialPotentialTreatment) item).ToList());
                        break;

                    case "TestMonthlyProduction":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TestMonthlyProduction) item).ToList());
                        break;

                    case "TestProduction":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TestProduction) item).ToList());
                        break;

                    case "TestProductionPerforation":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TestProductionPerforation) item).ToList());
                        break;

                    case "TestProductionTreatment":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TestProductionTreatment) item).ToList());
                        break;

                    case "TestSurfacePressure":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TestSurfacePressure) item).ToList());
                        break;

                    case "TreatmentFluidType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TreatmentFluidType) item).ToList());
                        break;

                    case "TreatmentStatus":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TreatmentStatus) item).ToList());
                        break;

                    case "TreatmentType":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TreatmentType) item).ToList());
                        break;

                    case "TubingEquipment":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TubingEquipment) item).ToList());
                        break;

                    case "TubingEquipmentName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (TubingEquipmentName) item).ToList());
                        break;

                    case "Volume":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (Volume) item).ToList());
                        break;

                    case "WellFootage":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (WellFootage) item).ToList());
                        break;

                    case "WellNEandOhio":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (WellNEandOhio) item).ToList());
                        break;

                    case "WellOffshore":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (WellOffshore) item).ToList());
                        break;

                    case "WellOperator":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (WellOperator) item).ToList());
                        break;

                    case "WellPlanPoint":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (WellPlanPoint) item).ToList());
                        break;

                    case "WellSubset":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (WellSubset) item).ToList());
                        break;

                    case "WellSubsetSpatial":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (WellSubsetSpatial) item).ToList());
                        break;

                    case "WellTexas":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (WellTexas) item).ToList());
                        break;

                    case "WellTownshipRange":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (WellTownshipRange) item).ToList());
                        break;

                    case "Zone":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (Zone) item).ToList());
                        break;

                    case "ZoneAttributeDate":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ZoneAttributeDate) item).ToList());
                        break;

                    case "ZoneAttributeDefinition":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ZoneAttributeDefinition) item).ToList());
                        break;

                    case "ZoneAttributeFloat":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ZoneAttributeFloat) item).ToList());
                        break;

                    case "ZoneAttributeText":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ZoneAttributeText) item).ToList());
                        break;

                    case "ZoneName":
                        Separator.SeparateView(kingdomContextWrapped, (from item in entityGroup select (ZoneName) item).ToList());
                        break;
                }
            }
        }
    }
}

#endregion

#pragma warning restore 1591
