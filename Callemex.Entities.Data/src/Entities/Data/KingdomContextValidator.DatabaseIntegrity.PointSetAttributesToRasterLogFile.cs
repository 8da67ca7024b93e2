using Callemex.Entities.Data;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Validation;
using System.Linq;
using Callemex.Data.Objects;

namespace Callemex.Entities.Data
{
    /// <summary>
    /// This partial class is used to validate new or modified entities.
    /// </summary>    
    static partial class KingdomContextValidator
    {
        #region Method(s)

        /// <summary>
        /// Point set attributes must belong to a ControlPointSet3D that already has a database id.
        /// </summary>
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.PointSetAttributes entity)
        {
            // An id of zero or below means no stored ControlPointSet3D parent, so the attributes
            // cannot be saved.
            if (entity.ControlPointSet3DId <= 0)
            {
                throw new Callemex.Exceptions.MissingParentException(string.Format(Properties.Resources.MissingParentEntity, "ControlPointSet3D", "PointSetAttributes"));
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.TControlPointSet entity)
        {
            // Automated generation: Do not modify this method!
            // Nothing to process.
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.Horizon entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, IEnumerable<Entities.FormationTopPick> entities)
        {
            // Automated generation: Do not modify this method!
            foreach (Entities.FormationTopPick entity in entities)
            {
                entity.ValidateEntity();
            }
            VerifyDatabaseIntegrity(context, entities);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, IEnumerable<Entities.FormationTopPick> entities)
        {
            // Some business logic that can NOT be automated
            var validEntities = entities.Where(p => p.IsEntityValid);
            // Only picks that are still valid are checked, so a pick already flagged by
            // ValidateEntity is not reported twice. Errors are passed to ValidationErrorHandler
            // rather than thrown here.
            foreach (var entity in validEntities)
            {
                // Rule 1, FormationTopPick.Depth and FormationTopPick.QualityName can not be null at the same time.
                if (entity.Depth == null && string.IsNullOrWhiteSpace(entity.QualityName))
                {
                    ValidationErrorHandler(entity, new ArgumentException(String.Format(Callemex.Properties.Resources.FormationTopDepthAndQualityCannotBothBeNull, new object[] { })));
                }
                int formationTopNameOwningAuthorId;
                // When the FormationTopName navigation is not loaded, the parent is read from the
                // database by FormationTopNameId to get its OwningAuthorId.
                if (entity.FormationTopName == null)
                {
                    Entities.FormationTopName formationTopName = context.FormationTopNameSet.FirstOrDefault(s => s.Id == entity.FormationTopNameId);
                    if (formationTopName == null)
                    {
                        ValidationErrorHandler(entity, new ArgumentException(string.Format(Properties.Resources.InvalidParentId, "FormationTopName", "FormationTopPick")));
                        continue;
                    }
                    formationTopNameOwningAuthorId = formationTopName.OwningAuthorId;
                }
                else
                {
                    formationTopNameOwningAuthorId = entity.FormationTopName.OwningAuthorId;
                }
                // Rule 2, FormationTopName.OwningAuthorId must be the same as FormationTopPick.OwningAuthorId.
                if (formationTopNameOwningAuthorId != entity.OwningAuthorId)
                {
                    ValidationErrorHandler(entity, new ArgumentException(String.Format(Properties.Resources.InconsistentFormationTopPickOwningAuthorId, new object[] { })));
                }
            }
            // Where is deferred, so IsEntityValid is evaluated again here, after the rules above,
            // rather than reusing the first filter's result.
            var pickEntities = entities.Where(p => p.IsEntityValid);
            CheckDuplicatedPickDepth(context, pickEntities);
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.SeismicData3D entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.SeismicData3D entity)
        {
            // Some business logic that can NOT be automated            
            if (entity.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted)
            {
                // The trimmed name is written back to the entity, so it is also what gets saved.
                // For example, " Stack " is matched and stored as "Stack".
                entity.SeismicTypeName = entity.SeismicTypeName.Trim();
                var seismicType = context.SeismicTypeSet.Where(s => s.Name == entity.SeismicTypeName).FirstOrDefault();
                // A seismic type name may be reused only with the same ZType. When no type has
                // this name, any ZType is accepted.
                if (seismicType.IsNotNull() && entity.ZType != seismicType.ZType)
                {
                    throw new ArgumentException(string.Format(Callemex.Properties.Resources.SeismicTypeAlreadyDefined, entity.SeismicTypeName, ((Callemex.ZDomainType)seismicType.ZType).ToString()));
                }
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.DatumShift entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.DatumShift entity)
        {
            // Only newly added DatumShifts have their GC code checked. Modified ones are rejected
            // outright, and deleted ones pass without checks.
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added)
            {
                entity.ValidDatumGCCode();
            }
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified)
            {
                // DatumShift records cannot be edited once stored. A change must be made as a
                // delete followed by an add.
                throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.UpdateEntityNotAllowed, entity.GetType().Name));
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.DatumShiftDetail entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.DatumShiftDetail entity)
        {
            // Like its parent DatumShift, a detail cannot be edited once stored.
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified)
            {
                throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.UpdateEntityNotAllowed, entity.GetType().Name));
            }

            // The delete state will only exist if sequential calls to SaveChanges have not been made.
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted)
            {
                // Deleting a DatumShiftDetail on its own is rejected. It passes only when its
                // parent DatumShift, matched by DatumShiftId, is among the entries being deleted
                // in the same save.
                var list = context.GetObjectStateEntries(EntityState.Deleted).Where(item => !item.IsNull() && item.GetType().Name == "DatumShift").Where(item => ((Entities.DatumShift)item).Id == entity.DatumShiftId);
                if (list.Count() == 0)
                {
                    // No deleted DatumShift with this detail's DatumShiftId was found, so the
                    // detail would be removed while its parent stays.
                    throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.DeleteChildEntityAloneNotAllowed, entity.GetType().Name));
                }
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.DrillObjective entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.DrillLog entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.DrillLog entity)
        {
            // A DrillLog whose optional fields are all null holds only its borehole id and is
            // rejected. Setting any one field is enough to pass this check.
            if (entity.StartDepth.IsNull() && entity.EndDepth.IsNull() && entity.WeightOnBit.IsNull() && 
                entity.Comment.IsNull() && entity.PenetrationRate.IsNull() && entity.StartDate.IsNull() && 
                entity.EndDate.IsNull() && entity.StandardPipePressure.IsNull() && 
                entity.Summary.IsNull() && entity.RPM.IsNull() && entity.KickDepthNumberOfPoints.IsNull() && entity.NumberOfPoints.IsNull())
            {
                throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.ContainsBoreholeIdOnly, "DrillLog"));
            }
            // Runs after the emptiness check, so a record with no data at all reports that it is
            // empty rather than that its depths are missing.
            entity.ValidateStartAndEndDepthCannotBeBothNull();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.DrillShow entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.DrillLostCirculation entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.BoreholeRemark entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.TComment entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.WellPlan entity)
        {
            // Automated generation: Do not modify this method!
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.WellPlan entity)
        {
            // ZType is required only for added or modified plans. The point type count check below
            // runs in every state, including deleted.
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added || 
                entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified)
            {
                if (entity.ZType == null)
                {
                    throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeNullValue, "WellPlanZType"));
                }
            }
            // Points are grouped by WellPlanPointType. Only the four types below are limited to
            // one point each, and other types may repeat. For example, two KickOff points raise an
            // InvalidOperationException.
            var pointsGroupByTypes = entity.WellPlanPoints.GroupBy(w => w.WellPlanPointType).ToList();
            var entities = pointsGroupByTypes.Where(e => e.Key == Callemex.WellPlanPointType.Kickoff ||
                                                          e.Key == Callemex.WellPlanPointType.EOB ||
                                                          e.Key == Callemex.WellPlanPointType.DoglegSeverity ||
                                                          e.Key == Callemex.WellPlanPointType.Abandonment);
            foreach (var e in entities)
            {
                if (e.Count() > 1)
                {
                    throw new System.InvalidOperationException(string.Format(Callemex.Entities.Properties.Resources.WellPlanCanOnlyHasMaxOneWellPlanPointTypeOf, e.Key));
                }
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.WellPlanPoint entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.WellPlanPoint entity)
        {
            // The point type is checked only when the point is added or modified, so deleting a
            // point with an old type is not blocked.
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added ||
                entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified)
            {
                Entities.WellPlanPoint.ValidatePointType(entity.WellPlanPointType);
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.FaultCutName entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.FaultCutName entity)
        {
            // Some business logic that can NOT be automated
            // With SymbolId = 0, both constraints, FK_FaultCutName_Symbol and FK_FaultCutName_Symbol1, were not verified, so throws SQL Exception about foreign key constraint verification...Divide and conquer

            if (entity.Symbol == null)
            {
                // A positive SymbolId with no loaded Symbol must match a row in SymbolSet, or an
                // ArgumentException is raised here instead of a foreign key error from the
                // database.
                if (entity.SymbolId > 0)
                {
                    var symbol = context.SymbolSet.Where(s => s.Id == entity.SymbolId).FirstOrDefault();
                    if (symbol.IsNull())
                    {
                        throw new ArgumentException(string.Format(Callemex.Entities.Data.Properties.Resources.MissingSymbol, "FaultCutName", "SymbolId"));
                    }
                }
                else
                {
                    // Because of lack of support for User Defined Type, assign SymbolId to an invalid value (e.g. -1) so we can avoid compboard to database type cast error
                    entity.SymbolId = -1;
                }
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.FaultCutPick entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.FaultCutPick entity)
        {
            // Some business logic that can NOT be automated
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added ||
               entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified)
            {
                // The author match and duplicate depth checks run only for added or modified
                // picks. A delete is never blocked by them.
                ValidateOwningAuthorIdMatchWithFaultCutName(context, entity);
                CheckDuplicatedPickDepth(context, entity);
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.TWellPlanPoint entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.County entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.Source entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.State entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.Country entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.Unit entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.TestBottomHolePressure entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.TestBottomHolePressure entity)
        {
            // Some business logic that can NOT be automated    
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted)
            {
                // A deleted record is not checked for value ranges.
                return;
            }
            // Only negative values are rejected. Zero and missing values pass.
            if (((entity.CorrectedBHPressure.HasValue && entity.CorrectedBHPressure.Value < 0)) ||
               ((entity.StaticBHPressure.HasValue && entity.StaticBHPressure.Value < 0)) ||
               ((entity.WellheadPressure.HasValue && entity.WellheadPressure.Value < 0)) ||
               ((entity.PressureGradient.HasValue && entity.PressureGradient.Value < 0)))
            {
                throw new System.IO.InvalidDataException(Properties.Resources.NegativePressure);
            }
            if (entity.StartDepth.HasValue && entity.EndDepth.HasValue)
            {
                // Absolute values are compared, so the sign convention of depths does not matter.
                // For example, start -1200 and end -1000 are rejected because 1200 > 1000. Equal
                // depths are allowed.
                if (Math.Abs(entity.StartDepth.Value) > Math.Abs(entity.EndDepth.Value))
                {
                    throw new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.StartDepthCannotGreaterThanEndDepth, "TestBottomHolePressure"));
                }
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.ControlPointSet3D entity)
        {
            // Automated generation: Do not modify this method!
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.ControlPointSet3D entity)
        {
            // PointSetAttributes.Name must be unique within the ControlPointSet3D.
            // A name that is not unique within the set raises an ArgumentException; the point set is not renamed.

            var duplicateAttrNames = entity.PointSetAttributes.GroupBy(x => x.Name).Where(g => g.Count() > 1);
            // Names are grouped as they stand, so two attributes with a null name also count as
            // duplicates. The check is case sensitive, so "Por" and "por" both pass.
            if (duplicateAttrNames.Count() > 0)
            {
                throw new ArgumentException(string.Format(Entities.Data.Properties.Resources.PointSetAttributeNameIsNotUnique, "ControlPointSet3D", "PointSetAttributes"));
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.CoreAnalysis entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.CoreAnalysis entity)
        {
            // Some business logic that can NOT be automated    
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted)
            {
                return;
            }
            // A CoreAnalysis must carry at least one field besides its core recovery operation id.
            // Deleted records skip this check.
            if ((entity.AnalysisNumber.IsNull()) && (entity.DensityMethod.IsNull()) &&
                (entity.ExtractionMethod.IsNull()) && (entity.ExtractionTime.IsNull()) && (entity.ExtractionSolvent.IsNull()) &&
                (entity.PorosityMethod.IsNull()) && (entity.PermeabilityMethod.IsNull()) &&
                (entity.StatiateMethod.IsNull()) && (entity.DryingMethod.IsNull()) &&
                (entity.DryingTemperature.IsNull()) && (entity.DryingTime.IsNull()) &&
                (entity.CutFluidNameId.IsNull()) && (entity.Notes.IsNull()))
            {
                throw new System.IO.InvalidDataException(Properties.Resources.ContainsCoreRecoveryOperationIdOnly);
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.CompletionTreatment entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// A treatment needs at least one date, depth, amount, pressure, type, stage or text field
        /// besides its completion header id. The depth pair check then runs only on records that
        /// passed this test.
        /// </summary>
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.CompletionTreatment entity)
        {
            // Some business logic that can NOT be automated    
            if ((!entity.StartDate.HasValue) &&
                (!entity.EndDate.HasValue) &&
                (!entity.StartDepth.HasValue) &&
                (!entity.EndDepth.HasValue) &&
                (!entity.LoadFormat.HasValue) &&
                (!entity.TreatmentNumber.HasValue) &&
                (!entity.TreatmentTypeId.HasValue) &&
                (!entity.TreatmentAmount.HasValue) &&
                (!entity.TreatmentFluidTypeId.HasValue) &&
                (!entity.InjectionRate.HasValue) &&
                (!entity.AverageTreatmentInjectionPressure.HasValue) &&
                (!entity.InitialShutInPressure.HasValue) &&
                (!entity.TreatmentStatusId.HasValue) &&
                (!entity.StageNumber.HasValue) &&
                (!entity.FormationBreakdownPressure.HasValue) &&
                (!entity.ProppantAmount.HasValue) && (!entity.ProppantTypeId.HasValue) &&
                (entity.Summary.IsNull()) && (entity.Comment.IsNull()))
            {
                throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.ContainsCompletionHeaderIdOnly, "CompletionTreatment"));
            }
            entity.ValidateStartAndEndDepthCannotBeBothNull();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.TWellNEandOhio entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.WellNEandOhio entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.WellNEandOhio entity)
        {
            // Some business logic that can NOT be automated    
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted)
            {
                // Deleted records skip the content check.
                return;
            }
            // Township, QuadrangeName and LotOrSectionNumber use IsNullOrEmpty, so a value of only
            // spaces counts as content and passes.
            if ((!entity.LotOrSectionIndicator.HasValue) &&
                (!entity.ReferenceLatitude.HasValue) &&
                (!entity.ReferenceLongitude.HasValue) &&
                (!entity.StateId.HasValue) &&
                (!entity.CountyId.HasValue) &&
                ((string.IsNullOrEmpty(entity.Township)) && (string.IsNullOrEmpty(entity.QuadrangeName)) &&
                (string.IsNullOrEmpty(entity.LotOrSectionNumber))))
            {
                throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.ContainsWellIdOnly, "WellNEandOhio"));
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.BoreholeNEandOhio entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.TTestBottomHolePressure entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.TestSurfacePressure entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.LogType entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.LogCurveName entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Validates LogTypeId and then always overwrites TypeIdValue from the LogType. Any
        /// TypeIdValue set by the caller is therefore discarded.
        /// </summary>
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.LogCurveName entity)
        {
            // Some business logic that can NOT be automated
            if (!entity.LogTypeId.HasValue || entity.LogTypeId <= 0 ||
               (entity.LogType.IsNotNull() && !entity.LogType.IsEntityValid))
                throw new System.IO.InvalidDataException("LogTypeId " + Properties.Resources.IsNotValidId);

            // Always derive Type ID based on Log Type ID because of the changes in Log Curve related to Depth/Time
            if (entity.LogType.IsNotNull())
            {
                // If LogType is defined in memory and also new record, LogTypeId is 0, so we assign it to a the one retrieved from database via foreign key
                if (entity.LogType.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added)
                {
                    // A LogType added in this save has no database Id yet, so its TypeIdValue is
                    // taken here rather than its Id.
                    entity.TypeIdValue = entity.LogType.TypeIdValue;
                }
                else
                {
                    // A LogType that is already stored carries its own TypeIdValue, and the curve
                    // copies it so the two always agree.
                    entity.TypeIdValue = entity.LogType.TypeIdValue;
                }
            }
            else
            {
                // Only LogTypeId is known here, so the LogType is read from the database. An id
                // that passed the check above but has no row is still rejected.
                var logType = context.LogTypeSet.Where(e => e.Id == entity.LogTypeId).FirstOrDefault();
                if (logType.IsNull())
                {
                    throw new System.IO.InvalidDataException("LogTypeId " + Properties.Resources.IsNotValidId);
                }
                else
                {
                    entity.TypeIdValue = logType.TypeIdValue;
                }
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.Folder entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.RasterLogSection entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Entities.RasterLogSection entity)
        {
            // Some business logic that can NOT be automated
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added ||
               entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified)
            {
                // Equal top and bottom values are allowed, and a side left null is not compared.
                // The same rule applies to each of the four pairs below.
                if (entity.SectionHeaderTop.HasValue && entity.SectionHeaderBottom.HasValue && entity.SectionHeaderTop.Value > entity.SectionHeaderBottom.Value)
                {
                    throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeGreaterThan, "SectionHeaderTop", "SectionHeaderBottom"));
                }
                if (entity.SectionFooterTop.HasValue && entity.SectionFooterBottom.HasValue && entity.SectionFooterTop.Value > entity.SectionFooterBottom.Value)
                {
                    throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeGreaterThan, "SectionFooterTop", "SectionFooterBottom"));
                }
                if (entity.SectionHeaderLeft.HasValue && entity.SectionHeaderRight.HasValue && entity.SectionHeaderLeft.Value > entity.SectionHeaderRight.Value)
                {
                    throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeGreaterThan, "SectionHeaderLeft", "SectionHeaderRight"));
                }
                if (entity.SectionFooterLeft.HasValue && entity.SectionFooterRight.HasValue && entity.SectionFooterLeft.Value > entity.SectionFooterRight.Value)
                {
                    throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeGreaterThan, "SectionFooterLeft", "SectionFooterRight"));
                }
            }
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Entities.RasterLogFile entity)
        {
            // Automated generation: Do not modify this method!
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }
        #endregion
    }
}
