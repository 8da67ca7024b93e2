/*
 * Checks raster-log, rule and interval entities of a KingdomContextWrapped against consistency
 * rules. Each VerifyDatabaseIntegrityAuto overload first calls entity.ValidateEntity() and then,
 * for some types, a matching VerifyDatabaseIntegrity overload with type-specific rules.
 * Single-entity rules throw InvalidDataException or InvalidOperationException at the first
 * failure. The two collection overloads pass failures to ValidationErrorHandler so the batch keeps
 * going. Several rules check ChangeTracker.State first, while others run in any state. When a
 * navigation property is null but its foreign-key id is set, several rules query the context sets
 * for the related row.
 */
namespace Callemex.Entities.Data {

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Callemex;
    using Callemex.Entities;
    using Callemex.Data.Objects;
    #region "Validation methods for entities"
	internal static partial class KingdomContextValidator
    {
        /// <summary>
        /// Runs only for Added or Modified files. Each header and footer pair must have start &lt;=
        /// end when both are set; if either is null the pair is skipped. For example, FileHeaderTop
        /// 120 with FileHeaderBottom 80 throws, while 80 and 80 passes. The backing file is then
        /// checked twice, once for the current folder and name and once for the original folder and
        /// name.
        /// </summary>
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, RasterLogFile entity)
        {
            if (entity.ChangeTracker.State == ObjectState.Added || entity.ChangeTracker.State == ObjectState.Modified)
            {
                // The int casts are safe because both values were checked for null first. The
                // comparison is strict, so equal bounds are accepted.
                if (entity.FileHeaderTop != null && entity.FileHeaderBottom != null && (int)entity.FileHeaderTop > (int)entity.FileHeaderBottom)
                    throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeGreaterThan, "FileHeaderTop", "FileHeaderBottom"));
                if (entity.FileFooterTop != null && entity.FileFooterBottom != null && (int)entity.FileFooterTop > (int)entity.FileFooterBottom)
                    throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeGreaterThan, "FileFooterTop", "FileFooterBottom"));
                if (entity.FileHeaderLeft != null && entity.FileHeaderRight != null && (int)entity.FileHeaderLeft > (int)entity.FileHeaderRight)
                    throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeGreaterThan, "FileHeaderLeft", "FileHeaderRight"));
                if (entity.FileFooterLeft != null && entity.FileFooterRight != null && (int)entity.FileFooterLeft > (int)entity.FileFooterRight)
                    throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeGreaterThan, "FileFooterLeft", "FileFooterRight"));

                // The path is Location joined with FileName. Path.Combine returns FileName
                // unchanged if FileName is itself a rooted path.
                if (entity.RasterLogFolder.IsNotNull())
                    Callemex.IO.Utility.CheckFileExistence(System.IO.Path.Combine(entity.RasterLogFolder.Location, entity.FileName));

                //Handle the case of newly created entity: Where relationship has been set to a child property but properties like id, etc. haven't been updated
                if (entity.RasterLogFolder.IsNull() && entity.RasterLogFolderId > 0)
                {
                    // Only runs when the navigation is null and the id is positive. An id of 0 or
                    // less skips the check entirely.
                    var folderCallemexObject = context.FolderSet.Where(n => n.Id == entity.RasterLogFolderId).FirstOrDefault();
                    // If no folder row has that id, no existence check is made and no error is
                    // raised.
                    if (folderCallemexObject.IsNotNull())
                        Callemex.IO.Utility.CheckFileExistence(System.IO.Path.Combine(folderCallemexObject.Location, entity.FileName));
                }

                // Checks the original file the same way as the current one, using
                // OriginalRasterLogFolder and OriginalFileName, with the same fallback below for
                // an unset navigation property.
                if (entity.OriginalRasterLogFolder.IsNotNull())
                    Callemex.IO.Utility.CheckFileExistence(System.IO.Path.Combine(entity.OriginalRasterLogFolder.Location, entity.OriginalFileName));
                //Handle the case of newly created entity: Where relationship has been set to a child property but properties like id, etc. haven't been updated
                if (entity.OriginalRasterLogFolder.IsNull() && entity.OriginalRasterLogFolderId > 0)
                {
                    var folderCallemexObject = context.FolderSet.Where(n => n.Id == entity.OriginalRasterLogFolderId).FirstOrDefault();
                    if (folderCallemexObject.IsNotNull())
                        Callemex.IO.Utility.CheckFileExistence(System.IO.Path.Combine(folderCallemexObject.Location, entity.OriginalFileName));
                }
            }
        }

        /// <summary>
        /// Every entity in the batch gets ValidateEntity() before the set-wide rules run once for
        /// the whole collection.
        /// </summary>
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<RasterLogDepthCalibration> entities)
        {
            // apply basic automated rule validations
            foreach (var entity in entities)
            {
                entity.ValidateEntity();
            }
            // apply custom rules from the partial class
            VerifyDatabaseIntegrity(context, entities);
        }

        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<RasterLogDepthCalibration> entities)
        {
            // Reuses the input when it is already an IList, so the sequence is not re-enumerated
            // by each slice loop below.
            var depthCalibrations = entities as System.Collections.Generic.IList<RasterLogDepthCalibration> ?? entities.ToList();
            // Distinct section ids are passed through Slice(1000). Each slice it yields drives one
            // database query for the calibrations already stored in those sections.
            foreach (var slice in depthCalibrations.Select(r => r.RasterLogSectionId).Distinct().ToList().Slice(1000))
            {
                // The existing rows loaded here are what the three Test* helpers compare each
                // incoming entity against.
                var existingDepthCalibrations =
                    context.RasterLogDepthCalibrationSet
                        .WhereIn(r => r.RasterLogSectionId, slice)
                        .Select(r => r)
                        .ToList();

                // Every entity in the batch is tested against each slice's rows, not only entities
                // in that slice. With three slices, each entity is tested three times against
                // three different row sets.
                foreach (var entity in depthCalibrations)
                {
                    try
                    {
                        // These three tests run in sequence inside one try, so the first one that
                        // throws stops the remaining tests for that entity.
                        TestIfDuplicateDepthRegistrationValue(existingDepthCalibrations, entity);
                        TestIfDuplicateVerticalOffsetValue(existingDepthCalibrations, entity);
                        TestThatVerticalOffsetAndDepthHaveSamePlacementOrder(existingDepthCalibrations, entity);
                    }
                    catch (Exception e)
                    {

                        // Hands the exception to the ValidationErrorHandler delegate instead of
                        // letting it escape. Unless the handler throws, the loop goes on with the
                        // next entity.
                        ValidationErrorHandler.Invoke(entity, e);
                    }
                }
            }
        }

        /// <summary>
        /// TRasterLogTrack has only the basic ValidateEntity checks and no custom rules.
        /// </summary>
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TRasterLogTrack entity)
        {
        	// apply basic automated rule validations
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, RasterLogTrack entity)
        {
            // apply basic automated rule validations
            entity.ValidateEntity();
            // apply custom rules from the partial class
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Skips Unchanged tracks. Any other state runs the four bound checks on the image, header
        /// and footer regions.
        /// </summary>
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, RasterLogTrack entity)
        {
            if (entity.ChangeTracker.State == ObjectState.Unchanged)
                return;

            // Each call passes a lower-bound value and an upper-bound value, each with a readable
            // label that the helper can use in its message.
            TestGreaterThanOrEqualCondition(entity.TrackImageTop, "Track image top", entity.TrackImageBottom, "track image bottom");
            TestGreaterThanOrEqualCondition(entity.TrackImageLeft, "Track image left", entity.TrackImageRight, "track image right");
            TestGreaterThanOrEqualCondition(entity.TrackHeaderTop, "Track header top", entity.TrackHeaderBottom, "track header bottom");
            TestGreaterThanOrEqualCondition(entity.TrackFooterTop, "Track footer top", entity.TrackFooterBottom, "track footer bottom");
        }

        /// <summary>
        /// IntervalName and IntervalRecord get only the basic ValidateEntity checks.
        /// </summary>
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, IntervalName entity)
        {
            // apply basic automated rule validations
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, IntervalRecord entity)
        {
            // apply basic automated rule validations
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, IntervalRuleGroup entity)
        {
            // apply basic automated rule validations
            entity.ValidateEntity();
            // apply custom rules from the partial class
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Only Modified groups are checked. The rule fires on the mere presence of an
        /// IntervalAttributeId key in OriginalValues, without comparing the stored value with the
        /// current one.
        /// </summary>
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, IntervalRuleGroup entity)
        {
            if (entity.ChangeTracker.State == ObjectState.Modified && entity.ChangeTracker.OriginalValues.ContainsKey("IntervalAttributeId"))
                throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.NotAllowedUpdateAttributeForIntervalRuleGroup));

        }
        
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, RuleGroup entity)
        {
            // apply basic automated rule validations
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, RuleFeature entity)
        {
            // apply basic automated rule validations
            entity.ValidateEntity();
            // apply custom rules from the partial class
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Zero is an allowed Sequence. Only negative values throw.
        /// </summary>
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, RuleFeature entity)
        {
            if (entity.Sequence < 0)
                throw new System.IO.InvalidDataException(Callemex.Properties.Resources.SequenceMustBeANonNegativeNumber);
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, RuleElement entity)
        {
            // apply basic automated rule validations
            entity.ValidateEntity();
            // apply custom rules from the partial class
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Runs only for Added or Modified elements. First it checks that the operator suits the
        /// attribute type and that the required parameters are present. Then it checks that text,
        /// number and date parameters are not mixed. For example, Between on a Numeric attribute
        /// with FirstNumberParameter 10 and SecondNumberParameter 5 throws. 5 and 10 passes, and 5
        /// and 5 also passes because only a strictly smaller second value fails.
        /// </summary>
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, RuleElement entity)
        {
            if (entity.ChangeTracker.State == ObjectState.Added || entity.ChangeTracker.State == ObjectState.Modified)
            {
                // The attribute type is looked up once and used for every operator check below.
                var attributeType = GetIntervalAttributeTypeFromRuleElement(context, entity);

                //By next code I will determine the correct way for each combination of Operator, IntervalAttribute and Parameters
                if (entity.Operator.Equals(RuleOperatorType.InIntervalList) || entity.Operator.Equals(RuleOperatorType.NotInIntervalList) || 
                    entity.Operator.Equals(RuleOperatorType.BeginWithCaseInsensitive) || entity.Operator.Equals(RuleOperatorType.BeginWithCaseSensitive))
                {
                    // List and begins-with operators need a Text attribute, and a whitespace-only
                    // TextualParameter counts as missing.
                    if (!attributeType.Equals(AttributeType.Text))
                        throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.InvalidRuleElementOperatorType, Enum.GetName(typeof(RuleOperatorType), entity.Operator), Enum.GetName(typeof(AttributeType), attributeType)));

                    if (string.IsNullOrWhiteSpace(entity.TextualParameter))
                        throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.EmptyValueInRuleElement, Enum.GetName(typeof(RuleOperatorType), entity.Operator), Enum.GetName(typeof(AttributeType), attributeType), "TextualParameter"));
                }

                // Comparison operators and Between accept Numeric, Date or Time attributes.
                // Operators in neither group skip the type checks and go straight to the
                // exclusivity checks.
                if (entity.Operator.Equals(RuleOperatorType.Equal) || entity.Operator.Equals(RuleOperatorType.GreaterOrEqual) ||
                    entity.Operator.Equals(RuleOperatorType.GreaterThan) || entity.Operator.Equals(RuleOperatorType.LessOrEqual) ||
                    entity.Operator.Equals(RuleOperatorType.LessThan) || entity.Operator.Equals(RuleOperatorType.Between))
                {
                    if (!attributeType.Equals(AttributeType.Numeric) && !attributeType.Equals(AttributeType.Date) && !attributeType.Equals(AttributeType.Time))
                        throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.InvalidRuleElementOperatorType, Enum.GetName(typeof(RuleOperatorType), entity.Operator), Enum.GetName(typeof(AttributeType), attributeType)));

                    // Numeric attributes need FirstNumberParameter. Between also needs
                    // SecondNumberParameter. For other operators a second value is optional, but
                    // if it is present it must not be below the first.
                    if (attributeType.Equals(AttributeType.Numeric))
                    {
                        if (entity.FirstNumberParameter == null)
                            throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.EmptyValueInRuleElement, Enum.GetName(typeof(RuleOperatorType), entity.Operator), Enum.GetName(typeof(AttributeType), attributeType), "FirstNumberParameter"));

                        if (entity.Operator.Equals(RuleOperatorType.Between))
                        {
                            if (entity.SecondNumberParameter == null)
                                throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.EmptyValueInRuleElement, Enum.GetName(typeof(RuleOperatorType), entity.Operator), Enum.GetName(typeof(AttributeType), attributeType), "SecondNumberParameter"));
                        }

                        if (entity.SecondNumberParameter.IsNotNull() && entity.FirstNumberParameter.IsNotNull())
                            if (entity.SecondNumberParameter < entity.FirstNumberParameter)
                                throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.CannotBeGreaterThanOrEqual, "FirstNumberParameter", "SecondNumberParameter"));
                    }

                    // Date and Time attributes share the date parameters and follow the same rules
                    // as numbers: first required, second required only for Between, and second
                    // never earlier than first.
                    if (attributeType.Equals(AttributeType.Date) || attributeType.Equals(AttributeType.Time))
                    {
                        if (entity.FirstDateParameter == null)
                            throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.EmptyValueInRuleElement, Enum.GetName(typeof(RuleOperatorType), entity.Operator), Enum.GetName(typeof(AttributeType), attributeType), "FirstDateParameter"));

                        if (entity.Operator.Equals(RuleOperatorType.Between))
                        {
                            if (entity.SecondDateParameter == null)
                                throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.EmptyValueInRuleElement, Enum.GetName(typeof(RuleOperatorType), entity.Operator), Enum.GetName(typeof(AttributeType), attributeType), "SecondDateParameter"));
                        }

                        if (entity.SecondDateParameter.IsNotNull() && entity.FirstDateParameter.IsNotNull())
                            if (entity.SecondDateParameter < entity.FirstDateParameter)
                                throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.CannotBeGreaterThanOrEqual, "FirstDateParameter", "SecondDateParameter"));
                    }
                }

                // A parameter counts as text only when it is non-blank, so a whitespace
                // TextualParameter next to a number or date passes.
                if (!string.IsNullOrWhiteSpace(entity.TextualParameter))
                {
                    if (entity.FirstNumberParameter.IsNotNull())
                        throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.RuleElementCanOnlyHoldOneTypeOfData, "TextualParameter", "FirstNumberParameter"));
                    if (entity.SecondNumberParameter.IsNotNull())
                        throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.RuleElementCanOnlyHoldOneTypeOfData, "TextualParameter", "SecondNumberParameter"));
                    if (entity.FirstDateParameter.IsNotNull())
                        throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.RuleElementCanOnlyHoldOneTypeOfData, "TextualParameter", "FirstDateParameter"));
                    if (entity.SecondDateParameter.IsNotNull())
                        throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.RuleElementCanOnlyHoldOneTypeOfData, "TextualParameter", "SecondDateParameter"));
                }
                // A FirstNumberParameter rules out any date parameter as well as text.
                if (entity.FirstNumberParameter.IsNotNull())
                {
                    if (!string.IsNullOrWhiteSpace(entity.TextualParameter))
                        throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.RuleElementCanOnlyHoldOneTypeOfData, "FirstNumberParameter", "TextualParameter"));
                    if (entity.FirstDateParameter.IsNotNull())
                        throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.RuleElementCanOnlyHoldOneTypeOfData, "FirstNumberParameter", "FirstDateParameter"));
                    if (entity.SecondDateParameter.IsNotNull())
                        throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.RuleElementCanOnlyHoldOneTypeOfData, "FirstNumberParameter", "SecondDateParameter"));
                }
                // A FirstDateParameter rules out text and either number parameter.
                if (entity.FirstDateParameter.IsNotNull())
                {
                    if (!string.IsNullOrWhiteSpace(entity.TextualParameter))
                        throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.RuleElementCanOnlyHoldOneTypeOfData, "FirstDateParameter", "TextualParameter"));
                    if (entity.FirstNumberParameter.IsNotNull())
                        throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.RuleElementCanOnlyHoldOneTypeOfData, "FirstDateParameter", "FirstNumberParameter"));
                    if (entity.SecondNumberParameter.IsNotNull())
                        throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.RuleElementCanOnlyHoldOneTypeOfData, "FirstDateParameter", "SecondNumberParameter"));
                }
            }
        }

        /// <summary>
        /// As with depth calibrations, ValidateEntity() runs on each entity before the set-wide
        /// rules are applied once.
        /// </summary>
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<IntervalAttribute> entities)
        {
        	// apply basic automated rule validations
            foreach (var entity in entities)
            {
                entity.ValidateEntity();
            }
            // apply custom rules from the partial class
            VerifyDatabaseIntegrity(context, entities);

        }

        /// <summary>
        /// Duplicate indexes are checked across the whole batch first. After that, only entities
        /// whose IsEntityValid is true get per-entity checks. Because Where is lazy, IsEntityValid
        /// is read for each entity as the loop reaches it. Errors go to ValidationErrorHandler, so
        /// one entity can report several problems.
        /// </summary>
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<IntervalAttribute> entities)
        {
            CheckDuplicatedIndexInContext(entities);
            var changedEntities = entities.Where(e => e.IsEntityValid);
            foreach (var entity in changedEntities)
            {
                // A ColumnIndex of 0 or less is reported but does not stop the checks that follow
                // for this entity.
                if (entity.ColumnIndex <= 0)
                    ValidationErrorHandler(entity, new ArgumentException(Callemex.Properties.ResourcesCallemexBasics.ArgumentMustBePositiveNumber, "ColumnIndex"));
                try
                {
                    // The type check and the uniqueness check share one try. If the type check
                    // throws, uniqueness is not checked for that entity. The natural key is the
                    // pair IntervalNameId plus ColumnIndex, checked against IntervalAttributeSet.
                    IntervalAttribute.ValidateIntervalAttributeType(entity.VariantType);
                    entity.ValidateNaturalKeyUniqueness(context,context.IntervalAttributeSet, new List<string>(new[] { "IntervalNameId", "ColumnIndex" }));
                }
                catch (Exception e)
                {
                    ValidationErrorHandler(entity, e);
                }
                // For any entity not in the Added state, a recorded original VariantType must
                // equal the current one. For example, Numeric recorded and Text now is reported,
                // while a recorded key holding the unchanged value passes.
                if (entity.ChangeTracker.State != ObjectState.Added && entity.ChangeTracker.OriginalValues.ContainsKey("VariantType") && !entity.ChangeTracker.OriginalValues["VariantType"].Equals(entity.VariantType))
                    ValidationErrorHandler(entity, new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.CannotModifyValue, "IntervalAttributeType", entity.GetType().Name)));
            }
        }

        /// <summary>
        /// The display and rule-setting entities below get only the basic ValidateEntity checks.
        /// </summary>
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, DisplayAttribute entity)
        {
        	// apply basic automated rule validations
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, RuleTextSetting entity)
        {
        	// apply basic automated rule validations
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, RulePatternSetting entity)
        {
        	// apply basic automated rule validations
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, RuleSymbolSetting entity)
        {
        	// apply basic automated rule validations
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, RuleLineSetting entity)
        {
        	// apply basic automated rule validations
            entity.ValidateEntity();
        }

        /// <summary>
        /// IntervalNumericValue runs ValidateEntity first and then the Numeric-specific rules
        /// below.
        /// </summary>
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, IntervalNumericValue entity)
        {
            // apply basic automated rule validations
            entity.ValidateEntity();
            // apply custom rules from the partial class
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// The attribute comes from the navigation property or, if that is null, from
        /// IntervalAttributeSet by id. It must be Numeric. The record's IntervalNameId comes from
        /// the navigation property or a projected query, and it must equal the attribute's
        /// IntervalNameId. The type check comes first, so a wrong type is reported before any name
        /// mismatch.
        /// </summary>
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, IntervalNumericValue entity)
        {
            var attribute = entity.IntervalAttribute ?? context.IntervalAttributeSet.FirstOrDefault(z => z.Id == entity.IntervalAttributeId);
            if (attribute.IntervalAttributeType != AttributeType.Numeric)
                throw new System.IO.InvalidDataException(Callemex.Properties.Resources.AttributeTypeMustBeNumeric);

            var intervalNameId = entity.IntervalRecord.IsNull() ?
                context.IntervalRecordSet.Where(e => e.Id == entity.IntervalRecordId).Select(e => e.IntervalNameId).FirstOrDefault() :
                entity.IntervalRecord.IntervalNameId;

            if (attribute.IntervalNameId != intervalNameId)
                throw new System.IO.InvalidDataException(Callemex.Properties.Resources.IntervalNameIdMustBeTheSameInIntervalattributeAndIntervalRecord);
        }

        /// <summary>
        /// TIntervalDateTimeValue has only the basic ValidateEntity checks.
        /// </summary>
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TIntervalDateTimeValue entity)
        {
            // apply basic automated rule validations
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, IntervalTimeValue entity)
        {
            // apply basic automated rule validations
            entity.ValidateEntity();
            // apply custom rules from the partial class
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// DateTime.MinValue is treated as an unset Value and reported as a null in a non-nullable
        /// property. The attribute must be of Time type, and both the attribute and the record must
        /// point to the same IntervalName.
        /// </summary>
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, IntervalTimeValue entity)
        {
            if(entity.Value == DateTime.MinValue)
                throw new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.NotNullablePropertyIsSetToNull, "Value"));

            // This fallback looks up the attribute through context.Context, while the record
            // fallback below goes through the wrapper's own IntervalRecordSet.
            var attribute = entity.IntervalAttribute ?? context.Context.IntervalAttributeSet.FirstOrDefault(x => x.Id == entity.IntervalAttributeId);
            if (attribute.IntervalAttributeType != AttributeType.Time)
                throw new System.IO.InvalidDataException(Callemex.Properties.Resources.AttributeTypeMustBeTime);

            var intervalNameId = entity.IntervalRecord.IsNull() ?
                context.IntervalRecordSet.Where(x => x.Id == entity.IntervalRecordId).Select(x => x.IntervalNameId).FirstOrDefault() :
                entity.IntervalRecord.IntervalNameId;

            if (attribute.IntervalNameId != intervalNameId)
                throw new System.IO.InvalidDataException(Callemex.Properties.Resources.IntervalNameIdMustBeTheSameInIntervalattributeAndIntervalRecord);
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, IntervalDateTimeValue entity)
        {
            // apply basic automated rule validations
            entity.ValidateEntity();
            // apply custom rules from the partial class
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Follows the same steps as the Time variant but requires a Date attribute: MinValue is
        /// rejected, then the type is checked, then the IntervalName match.
        /// </summary>
        private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, IntervalDateTimeValue entity)
        {
            if (entity.Value == DateTime.MinValue)
                throw new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.NotNullablePropertyIsSetToNull, "Value"));
            
            var attribute = entity.IntervalAttribute ?? context.Context.IntervalAttributeSet.FirstOrDefault(x => x.Id == entity.IntervalAttributeId);
            if (attribute.IntervalAttributeType != AttributeType.Date)
                throw new System.IO.InvalidDataException(Callemex.Properties.Resources.AttributeTypeMustBeDate);

            var intervalNameId = entity.IntervalRecord.IsNull() ?
                context.IntervalRecordSet.Where(x => x.Id == entity.IntervalRecordId).Select(x => x.IntervalNameId).FirstOrDefault() :
                entity.IntervalRecord.IntervalNameId;

            if (attribute.IntervalNameId != intervalNameId)
                throw new System.IO.InvalidDataException(Callemex.Properties.Resources.IntervalNameIdMustBeTheSameInIntervalattributeAndIntervalRecord);
        }

        /// <summary>
        /// IntervalTextValue runs ValidateEntity() and then its own VerifyDatabaseIntegrity
        /// overload, in that order, just like the other value types.
        /// </summary>
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, IntervalTextValue entity)
        {
            // apply basic automated rule validations
            entity.ValidateEntity();
            // apply custom rules from the partial class
            VerifyDatabaseIntegrity(context, entity);
        }
	}
    #endregion
}
