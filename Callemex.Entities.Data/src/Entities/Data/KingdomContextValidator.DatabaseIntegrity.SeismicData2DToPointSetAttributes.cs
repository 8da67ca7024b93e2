namespace Callemex.Entities.Data
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using Callemex.Data.Objects;
    [GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal static partial class KingdomContextValidator
    {
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, SeismicData2D entity)
        {
            if (entity.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted)
            {
                entity.Name = entity.Name.Trim();
                SeismicType sameNameType = context.SeismicTypeSet.Where(s => s.Name == entity.Name).FirstOrDefault();
                
                if (sameNameType.IsNotNull() && entity.ZType != sameNameType.ZType)
                    throw new System.ArgumentException(string.Format(Callemex.Properties.Resources.SeismicTypeAlreadyDefined, entity.Name, ((ZDomainType)sameNameType.ZType).ToString()));
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, SeismicLine2D entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Fault entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }


        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Fault entity)
        {
            if (entity.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted)
                UpdateFaultSegment(context, entity);
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, FaultPolygon entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, VendorKey entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, CompletionHeader entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TCompletionHeader entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, SeismicSurvey3D entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, AbsObj entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, AbsObjAttrib entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, AbsObjAVString entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, AbsObjHeader entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Surface entity)
        {
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Zone entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Zone entity)
        {
            if (entity.UpperSurface == null && entity._upperSurface == null)
                throw new System.IO.InvalidDataException(
                    string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        Callemex.Properties.Resources.CannotBeNull,
                        "UpperSurface"));

            if (entity.LowerSurface == null && entity._lowerSurface == null)
                throw new System.IO.InvalidDataException(
                    string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        Callemex.Properties.Resources.CannotBeNull,
                        "LowerSurface"));

            // If not a borehole zone, the zone must have upper and lower surfaces.
            if (!entity.IsBoreholeZone)
            {
                // Test for the upper and lower surfaces
                VerifyZoneSurface(context, entity, true);
                VerifyZoneSurface(context, entity, false);
            }
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, ZoneAttributeDefinition entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, ZoneAttributeDefinition entity)
        {
            if (entity.GetZoneAttributeTypeFromVariantType() == ZoneAttributeType.Unknown)
                throw new System.IO.InvalidDataException(string.Format(Callemex.Entities.Data.Properties.Resources.ZoneAttributeTypeNotSet));

            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added)
                return;

            //can not edit when changing from numeric to text or text to numeric
            if (entity.ChangeTracker.OriginalValues.ContainsKey("VariantType") &&
                                !entity.ChangeTracker.OriginalValues["VariantType"].Equals(entity.VariantType))
                throw new System.InvalidOperationException(
                    string.Format(
                                System.Globalization.CultureInfo.CurrentCulture,
                                Callemex.Properties.Resources.CannotModifyValue,
                                "ZoneAttributeType", entity.GetType().Name));
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, ZoneInterval entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, ZoneInterval entity)
        {
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added || entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified)
                entity.ValidateStartAndEndDepthNeitherCanBeNull();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, IEnumerable<ZoneAttributeFloat> entities)
        {
            foreach (var entity in entities)
            {
                entity.ValidateEntity();
            }
            VerifyDatabaseIntegrity(context, entities);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, IEnumerable<ZoneAttributeFloat> entities)
        {
            VerifyDatabaseIntegrity(context, entities, Callemex.AttributeType.Numeric);
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TZone entity)
        {
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TZoneIntervalAV2 entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, IEnumerable<ZoneAttributeDate> entities)
        {
            foreach (var entity in entities)
            {
                entity.ValidateEntity();
            }
            VerifyDatabaseIntegrity(context, entities);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, IEnumerable<ZoneAttributeDate> entities)
        {
            VerifyDatabaseIntegrity(context, entities, Callemex.AttributeType.Date);
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, IEnumerable<ZoneAttributeText> entities)
        {
            foreach (var entity in entities)
            {
                entity.ValidateEntity();
            }
            VerifyDatabaseIntegrity(context, entities);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, IEnumerable<ZoneAttributeText> entities)
        {
            VerifyDatabaseIntegrity(context, entities, Callemex.AttributeType.Text);
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, BoreholeNoteText entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, BoreholeNoteAttribute entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, CoordinateSystem entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, WellFootage entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, WellFootage entity)
        {
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted)
                return;

            if (entity.NorthSouthFootage_ == null && string.IsNullOrEmpty(entity.NorthSouthDirection_) 
                && string.IsNullOrEmpty(entity.EastWestDirection_) && entity.EastWestFootage_ == null)
            {
                if (string.IsNullOrEmpty(entity.FootageReference_) && string.IsNullOrEmpty(entity.QuarterCallReference_)
                    && string.IsNullOrEmpty(entity.SectionCornerReference_))
                    throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.ContainsWellIdOnly, "WellFootage"));
            }

            if (entity.FootageType_ == null || entity.FootageType_ == 0)
            {
                //footage and direction must both be set or both be null
                CheckBothHavingValuesOrBothNull(entity, entity.NorthSouthFootage_, entity.NorthSouthDirection_, 
                    "North south footage", "north south direction");
                CheckBothHavingValuesOrBothNull(entity, entity.EastWestFootage_, entity.EastWestDirection_,
                    "East west footage", "east west direction");
            }
        }									 

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TWellFootage entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, BoreholeFootage entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, BoreholeLandingFootage entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, WellLocation entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TTestHeader entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TTestOfInitialPotentialOrProduction entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TTestPerforation entity)
        {
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TTestTreatment entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TWellTexas entity)
        {
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, WellTexas entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, WellTexas entity)
        {
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted)
                return;

            if (entity.BlockNumber == null && entity.SectionNumber == null && entity.LotNumber == null &&
                entity.TownshipNumber == null && string.IsNullOrEmpty(entity.TownshipDirection) && 
                string.IsNullOrEmpty(entity.RailroadDistrict) && string.IsNullOrEmpty(entity.SurveyName) &&
                string.IsNullOrEmpty(entity.AbstractName) && string.IsNullOrEmpty(entity.League) &&
                string.IsNullOrEmpty(entity.Labor))
                throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.ContainsWellIdOnly, "WellTexas"));

            //township number and direction must both be set or both be null
            CheckBothHavingValuesOrBothNull(entity, entity.TownshipNumber, entity.TownshipDirection,
                "Township number", "township direction");
        }				   

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, BoreholeTexas entity)
        {
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TTestFormation entity)
        {
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TestFormation entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, TestFormation entity)
        {
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted)
                return;

            //Is either pressure is negative?
            if ((entity.FinalFlowingPressure != null && entity.FinalFlowingPressure < 0) || (entity.FinalShutInPressure != null && entity.FinalShutInPressure < 0) || 
                (entity.FinalHydrostaticPressure != null && entity.FinalHydrostaticPressure < 0) || (entity.InitialShutInPressure != null && entity.InitialShutInPressure < 0) || 
                (entity.InitialFlowingPressure != null && entity.InitialFlowingPressure < 0) || (entity.InitialHydrostaticPressure != null && entity.InitialHydrostaticPressure < 0))

                throw new System.IO.InvalidDataException(Callemex.Entities.Data.Properties.Resources.NegativePressure);
            if (entity.StartDepth != null && entity.EndDepth != null &&
                Math.Abs((double)entity.StartDepth) > Math.Abs((double)entity.EndDepth))
                throw new System.IO.InvalidDataException(string.Format(
                    System.Globalization.CultureInfo.CurrentCulture, 
                    Callemex.Properties.Resources.StartDepthCannotGreaterThanEndDepth, "TestFormation"));
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TestAof entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TestAof4Point entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TestPipeRecovery entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TestMaterialsToSurface entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TWellTownshipRange entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, WellTownshipRange entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, WellTownshipRange entity)
        {
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted)
                return;

            if (entity.TownshipNumber == null && entity.RangeNumber == null && entity.SectionNumber == null &&
                    entity.Meridian == null && string.IsNullOrEmpty(entity.TownshipDirection) &&
                    string.IsNullOrEmpty(entity.RangeDirection) && string.IsNullOrEmpty(entity.Spot))
                throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.ContainsWellIdOnly, "WellTownshipRange"));

            CheckBothHavingValuesOrBothNull(entity, entity.TownshipNumber, entity.TownshipDirection,
                "Township number", "township direction");
            CheckBothHavingValuesOrBothNull(entity, entity.RangeNumber, entity.RangeDirection,
                "Range number", "range direction");

            if (entity.TownshipNumber != null && entity.TownshipNumber < 0)
                throw new System.IO.InvalidDataException(Callemex.Entities.Data.Properties.Resources.NegativeTownshipNumber);

            if (entity.RangeNumber != null && entity.RangeNumber < 0)
                throw new System.IO.InvalidDataException(Callemex.Entities.Data.Properties.Resources.NegativeRangeNumber);

            if (entity.SectionNumber != null && entity.SectionNumber < 0)
                throw new System.IO.InvalidDataException(Callemex.Entities.Data.Properties.Resources.NegativeSectionNumber);

            if (entity.Meridian != null && entity.Meridian < 0)
                throw new System.IO.InvalidDataException(Callemex.Entities.Data.Properties.Resources.NegativeMeridian);
        }												   

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, BoreholeTownshipRange entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TWellOffshore entity)
        {
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, WellOffshore entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, WellOffshore entity)
        {
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted)
                return;

            if (string.IsNullOrEmpty(entity.OCSNumber) && string.IsNullOrEmpty(entity.BlockNumber) && 
                string.IsNullOrEmpty(entity.AreaName) && string.IsNullOrEmpty(entity.UTMQuadrant))
                throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.ContainsWellIdOnly, "WellOffshore"));
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, BoreholeOffshore entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, CoreRecoveryOperation entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, CoreRecoveryOperation entity)
        {
            entity.ValidateStartAndEndDepthCannotBeBothNull();
            //set TopShift and BottomShift to 0.0 when null and not set by the user
            if (Callemex.Converter.IsCallemexNull(entity.TopShift) && !entity.ChangeTracker.OriginalValues.ContainsKey("TopShift"))
                entity.TopShift = 0.0;

            if (Callemex.Converter.IsCallemexNull(entity.BottomShift) && !entity.ChangeTracker.OriginalValues.ContainsKey("BottomShift"))
                entity.BottomShift = 0.0;
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, CoreDescription entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, CoreDescription entity)
        {
            //set each value to 0.0 when null and not set by the user
            if (Callemex.Converter.IsCallemexNull(entity.InThickness) && !entity.ChangeTracker.OriginalValues.ContainsKey("InThickness"))
                entity.InThickness = 0.0;

            if (Callemex.Converter.IsCallemexNull(entity.Recovery) && !entity.ChangeTracker.OriginalValues.ContainsKey("Recovery"))
                entity.Recovery = 0.0;

            if (Callemex.Converter.IsCallemexNull(entity.DipAngle) && !entity.ChangeTracker.OriginalValues.ContainsKey("DipAngle"))
                entity.DipAngle = 0.0;

            if (Callemex.Converter.IsCallemexNull(entity.TopShift) && !entity.ChangeTracker.OriginalValues.ContainsKey("TopShift"))
                entity.TopShift = 0.0;

            if (Callemex.Converter.IsCallemexNull(entity.BottomShift) && !entity.ChangeTracker.OriginalValues.ContainsKey("BottomShift"))
                entity.BottomShift = 0.0;

            if (Callemex.Converter.IsCallemexNull(entity.PorosityLength) && !entity.ChangeTracker.OriginalValues.ContainsKey("PorosityLength"))
                entity.PorosityLength = 0.0;
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TTestMonthlyProduction entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TTestSurfacePressure entity)
        {
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, CompletionSqueeze entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Checks that the squeeze holds more than the borehole id and that its values are valid.
        /// </summary>
        /// <param name="entity">CompletionSqueeze object.</param>
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, CompletionSqueeze entity)
        {
            if (entity.SqueezeNumber.IsNull() && entity.StartDepth.IsNull() && entity.EndDepth.IsNull()
                && entity.Material.IsNull() && entity.Comment.IsNull() && entity.Amount.IsNull() && entity.StartDate.IsNull()
                && entity.EndDate.IsNull() && entity.SuccessFlag.IsNull() && entity.Summary.IsNull() 
                && entity.FormationNameId.IsNull() && entity.SqueezeTypeId.IsNull())
                throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.ContainsBoreholeIdOnly, "CompletionSqueeze")); 
            entity.ValidateStartAndEndDepthCannotBeBothNull();
            
            ValidateSuccessFlag(entity);
            if (entity.Amount != null && entity.Amount < 0.0)
                throw new System.IO.InvalidDataException(Callemex.Properties.Resources.NegativeAmount);

            if (entity.SqueezeNumber != null && entity.SqueezeNumber < 0)
                throw new System.IO.InvalidDataException(Callemex.Properties.Resources.NegativeSqueezeNumber);

            entity.ValidateStartAndEndDepthCannotBeBothNull();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, ProductionDispositionHistory entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, ProductionDispositionHistory entity)
        {
            //IsCalculated must be Y or N
            if (string.Compare(entity.IsCalculated, "N", StringComparison.OrdinalIgnoreCase) != 0 &&
                string.Compare(entity.IsCalculated, "Y", StringComparison.OrdinalIgnoreCase) != 0)
                throw new System.IO.InvalidDataException(
                    string.Format(
                        System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.MustBeDenotedByYorN, "IsCalculated"));
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TCompletionTubing entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, CompletionTubing entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TCompletionPerf entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, CompletionPerf entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, CompletionPerf entity)
        {
            entity.ValidateStartAndEndDepthCannotBeBothNull();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, DrillCasing entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, DrillLiner entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, DrillMudReport entity)
        {
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, BottomLocationEvent entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TProductionVolumeHistory entity)
        {
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TTubingEquipment entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TubingEquipment entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TCompletionPacker entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, CompletionPacker entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, CompletionPacker entity)
        {
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added || entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified)
            {
                entity.ValidateStartAndEndDepthCannotBeBothNull();
                if (entity.PackerSize == null)
                    throw new System.IO.InvalidDataException(
                        string.Format(
                            System.Globalization.CultureInfo.CurrentCulture,
                            Callemex.Properties.Resources.CannotBeNullValue, "PackerSize"));
                if (entity.PackerSealLength == null)
                    throw new System.IO.InvalidDataException(
                        string.Format(
                            System.Globalization.CultureInfo.CurrentCulture,
                            Callemex.Properties.Resources.CannotBeNullValue, "PackerSealLength"));
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, LogTemplate entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TLogTemplate entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, PreferedLogTemplate entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TPointSetAttributes entity)
        {
            entity.ValidateEntity();
        }
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, PointSetAttributes entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }
    }
}
