/*
 * Runs the per-entity integrity checks for a Kingdom context. Each VerifyDatabaseIntegrityAuto
 * overload takes the wrapped context and one entity, or a whole collection for Borehole and
 * DisplayInfo. Most overloads call the entity's own ValidateEntity, and some then forward to a
 * VerifyDatabaseIntegrity overload with the same parameter type, which applies rules that need the
 * context's sets or the change tracker. The rules depend on ChangeTracker.State: some types refuse
 * modification, LogNameAlias may change only its order, and others get derived values filled in
 * before saving, such as the creator author, the survey description, a default symbol id or the
 * depth type. A failure is either thrown straight away or passed to ValidationErrorHandler along
 * with the entity that caused it.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Entity;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Data.Objects;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.UtilityFunctions;
using Callemex.Exceptions;
using Callemex.ServiceModel;
using GARRALIN.Kingdom.POCO;
using Callemex.Data;

#endregion
namespace Callemex.Entities.Data
{
	using System;
	using System.Data.Objects;
	using System.Data.EntityClient;
	using System.ComponentModel;
	using System.Xml.Serialization;

	internal static partial class KingdomContextValidator
	{
		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TBottomLocation entity)
		{
			entity.ValidateEntity();
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TTestAof entity)
		{
			entity.ValidateEntity();
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TTestAof4pt entity)
		{
			entity.ValidateEntity();
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TLogNameAlias entity)
		{
			entity.ValidateEntity();
		}

		/// <summary>
		/// LogAlias gets the entity-level checks first and then the context-dependent rules below.
		/// </summary>
		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, LogAlias entity)
		{
			entity.ValidateEntity();
			VerifyDatabaseIntegrity(context, entity);
		}

		/// <summary>
		/// DataLavish Validator for LogAlias
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, LogAlias entity)
		{
			// Any modification is rejected, whichever property changed, so a LogAlias can only be
			// added, deleted or left unchanged.
			if (entity.ChangeTracker.State == ObjectState.Modified)
			{
				throw new InvalidOperationException(Callemex.Entities.Data.Properties.Resources.LogAliasNameCannotModify);
			}

			if (entity.ChangeTracker.State == ObjectState.Added)
			{
				// The alias name must already exist as a SharedName whose namespace is named
				// "LogData". The match is on the exact Name value.
				var existingName = context.SharedNameSet.FirstOrDefault(n => n.Name == entity.LogAliasName && n.Namespace.Name.Equals("LogData"));
				if (existingName == null)
				{
					throw new ArgumentException(string.Format(Callemex.Entities.Data.Properties.Resources.LogNameNotFound, entity.LogAliasName));
				}

				// An added alias must arrive with at least one LogNameAlias child, so an empty
				// collection (Count 0) throws.
				if (entity.LogNameAliases.Count < 1)
				{
					throw new InvalidOperationException(Callemex.Entities.Data.Properties.Resources.LogAliasHasNoChild);
				}
			}
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, LogNameAlias entity)
		{
			entity.ValidateEntity();
			VerifyDatabaseIntegrity(context, entity);
		}

		/// <summary>
		/// DataLavish Validator for LogNameAlias
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, LogNameAlias entity)
		{
			// For a modified entry, the recorded original values must consist of exactly the
			// single key "AliasOrder", and no original name values may be recorded. For example,
			// originals {AliasOrder, Name} give Count 2 and throw, and originals {Name} lack the
			// key and throw.
			if (entity.ChangeTracker.State == ObjectState.Modified)
			{
				var original = entity.ChangeTracker.OriginalValues;
				var originalDictCount = entity.ChangeTracker.OriginalNameValues.Count;
				if (original.Count > 1 || !original.Keys.Contains("AliasOrder") || originalDictCount > 0)
				{
					throw new InvalidOperationException(Callemex.Entities.Data.Properties.Resources.OnlyAliasOrderModifiable);
				}
			}

			// Both new entries and modified entries that passed the check above must carry an
			// order, a resolvable parent alias and a known name.
			if (entity.ChangeTracker.State == ObjectState.Added || entity.ChangeTracker.State == ObjectState.Modified)
			{
				if (!entity.AliasOrder.HasValue)
				{
					throw new ArgumentNullException("entity", Callemex.Entities.Data.Properties.Resources.OrderCannotBeNull);
				}

				// If the navigation property is not loaded, the parent is fetched by LogAliasId.
				// The second null test below then means that no alias with that id exists.
				if (entity.LogAlias == null)
				{
					entity.LogAlias = context.LogAliasSet.FirstOrDefault(a => a.Id == entity.LogAliasId);
				}

				if (entity.LogAlias == null)
				{
					throw new InvalidOperationException(Callemex.Entities.Data.Properties.Resources.LogAliasNotValid);
				}

				// This is the same "LogData" SharedName lookup as for LogAlias, applied here to
				// the alias entry's own Name.
				var existingName = context.SharedNameSet.FirstOrDefault(n => n.Name == entity.Name && n.Namespace.Name.Equals("LogData"));
				if (existingName == null)
				{
					throw new ArgumentException(string.Format(Callemex.Entities.Data.Properties.Resources.LogNameNotFound, entity.Name));
				}

				//check the order in database directly
				var nameAlias = context.TLogNameAliasSet.FirstOrDefault(a => a.LogNameId == entity.LogAliasId && a.OwningAuthorId == entity.LogAlias.OwningAuthorId && a.AliasOrder == entity.AliasOrder);
				if (nameAlias != null)
				{
					throw new ArgumentException(string.Format(Callemex.Entities.Data.Properties.Resources.OrderExisted, entity.AliasOrder));
				}

				//check the order within the imported list 
				var entities = context.GetObjectStateEntries(System.Data.EntityState.Unchanged | System.Data.EntityState.Added | System.Data.EntityState.Modified);
				// The threshold is more than one, so a single matching entry, such as the entity's
				// own, is allowed. Two added entries for alias 4 and the same author, both with
				// AliasOrder 3, give a count of 2 and throw.
				if (entities.Where(e => e.GetType() == typeof(LogNameAlias) && ((LogNameAlias)(object)e).LogAliasId == entity.LogAliasId
					&& ((LogNameAlias)(object)e).LogAlias.OwningAuthorId == entity.LogAlias.OwningAuthorId &&
					((LogNameAlias)(object)e).AliasOrder == entity.AliasOrder).Count() > 1)
				{
					throw new ArgumentException(string.Format(Callemex.Entities.Data.Properties.Resources.OrderExisted, entity.AliasOrder));
				}
			}
		}

		/// <summary>
		/// Boreholes are checked as a batch: every entity-level validation runs before any
		/// integrity rule is applied.
		/// </summary>
		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			foreach( var borehole in entities)
			{
				borehole.ValidateEntity();
			}
			VerifyDatabaseIntegrity(context, entities);
		}

		/// <summary>
		/// DataLavish validator for Borehole
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			foreach (var borehole in entities)
			{
				// Only modified boreholes with a recorded original SymbolId, meaning their symbol
				// changed, go through the lock check.
				if (borehole.ChangeTracker.State == ObjectState.Modified && borehole.ChangeTracker.OriginalValues.ContainsKey("SymbolId"))
				{
					CheckIfBoreholeBeingLockedDuringTheProcess(context, borehole);
				}
			}
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, SharedName entity)
		{
			entity.ValidateEntity();
			VerifyDatabaseIntegrity(context, entity);
		}

		/// <summary>
		/// DataLavish Validator for SharedName
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, SharedName entity)
		{
			// A new shared name always has its creator set to the context's current author, which
			// overwrites any value the caller assigned.
			if (entity.ChangeTracker.State == ObjectState.Added)
			{
				entity.CreatorAuthorId = context.CurrentAuthorId;
			}
		} 

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Namespace entity)
		{
			entity.ValidateEntity();
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, ProductionVolumeCumulative entity)
		{
			entity.ValidateEntity();
			VerifyDatabaseIntegrity(context, entity);
		}

		/// <summary>
		/// DataLavish validator for ProductionVolumeCumulative
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, ProductionVolumeCumulative entity)
		{
			// IsCalculated must be "Y" or "N", compared after upper-casing. For example "y"
			// passes, while "Yes" or "1" throws InvalidDataException.
			if (entity.IsCalculated.ToUpper() != "N" && entity.IsCalculated.ToUpper() != "Y")
			{
				throw new InvalidDataException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.InvalidCalculatedData));
			}
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Well entity)
		{
			VerifyDatabaseIntegrity(context, entity);
		}

		/// <summary>
		/// DataLavish validator for Well
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Well entity)
		{
			// The location and total-depth checks are given ValidationErrorHandler so they can
			// report problems against this well.
			CheckWellHasLocation(entity, ValidationErrorHandler);
			CheckWellTotalDepth(entity, ValidationErrorHandler);
			if (entity.ChangeTracker.State == ObjectState.Modified)
			{
				// The lock check runs only when one of the four surface-location fields has a
				// recorded original value, that is, when the well was moved.
				if (entity.ChangeTracker.OriginalValues.ContainsKey("SurfaceLocX") ||
				    entity.ChangeTracker.OriginalValues.ContainsKey("SurfaceLocY") ||
				    entity.ChangeTracker.OriginalValues.ContainsKey("Latitude") ||
				    entity.ChangeTracker.OriginalValues.ContainsKey("Longitude"))
				{
					CheckIfWellBeingLockedDuringTheProcess(context, entity);
				}
				// This runs for every modified well, whether or not a location field changed.
				MoveAllDeviationSurveiesIfSurfaceLocationChanged(context, entity);
			}
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Forecast entity)
		{
			entity.ValidateEntity();
			VerifyDatabaseIntegrity(context, entity);
		}

		/// <summary>
		/// DataLavish validator for Forecast
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Forecast entity)
		{
			// A name that is null, empty or whitespace only is rejected before the duplicate query
			// is built.
			if (string.IsNullOrWhiteSpace(entity.Name))
			    throw new ArgumentException(string.Format(Callemex.Entities.Data.Properties.Resources.ArgumentNullException, "Name"));

			// A throwaway Forecast instance supplies the type guid used to select the ObjectLink
			// rows that describe forecasts.
			var forecastGuid = new Forecast().ObjectGuid();

			// Builds a deferred query of stored forecasts that have the same owner and name, each
			// paired with the parent id from its ObjectLink. The query is sent only when
			// FirstOrDefault runs in one of the branches below.
			var existForecasts = context.ForecastSet.Where(f => f.OwningAuthorId == entity.OwningAuthorId && f.Name == entity.Name)
				.Join(context.ObjectLinkSet.Where(ol => ol.ObjectIID == forecastGuid), f => f.Id, ol => ol.ObjectID, (f, ol) => new { f, ParentId = ol.ParentID });
			if (entity.ChangeTracker.State == ObjectState.Modified)
			{
				// When modified, the forecast's own row is excluded by Id. If forecast 7 is
				// renamed "Base" under parent 12 and forecast 9 is already "Base" under parent 12,
				// the query finds forecast 9 and throws.
				var list = existForecasts.Where(q => q.f.Id != entity.Id && q.ParentId == entity.ParentId);
				list.SetObjectQueryNoTrackingOld();
				if(list.FirstOrDefault().IsNotNull())
					throw new DuplicatePrimaryKeyException(entity);
			}
			else if (entity.ChangeTracker.State == ObjectState.Added)
			{
				// When added, the entity has no stored row yet, so any match under the same parent
				// is a duplicate. Other states skip the duplicate check entirely.
				var list = existForecasts.Where(q => q.ParentId == entity.ParentId);
				list.SetObjectQueryNoTrackingOld();
				if (list.FirstOrDefault().IsNotNull())
					throw new DuplicatePrimaryKeyException(entity);
			} 
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, ForecastSegment entity)
		{
			entity.ValidateEntity();
		}



		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Volume entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, VolumePolygon entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, VolumeLayerResult entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, VolumeLayerProperty entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, VolumeLayer entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, EcoCase entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, EcoScenario entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, EcoProductPrice entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, ObjectLink entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, ProductionEntity entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, ProducingField entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Symbol entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, AuditUser entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, EcoAmountConstraint entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, EcoCapex entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, EcoCapexAmortize entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, EcoCapexDepreciate entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, EcoInterestConstraint entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, EcoOpex entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, EcoProductInterest entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, EcoProductProduction entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, EcoScenarioResult entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, EcoTax entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, EcoTaxConstraint entity)
		{
			entity.ValidateEntity();
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, WellVis entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Survey entity)
		{
			entity.ValidateEntity();
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, SurveyData2D entity)
		{
			entity.ValidateEntity();
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, SurveyData3D entity)
		{
			entity.ValidateEntity();
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, SurveyDetails entity)
		{
			entity.ValidateEntity();
			VerifyDatabaseIntegrity(context, entity);
		}

		/// <summary>
		/// DataLavish Validator for SurveyDetails
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, SurveyDetails entity)
		{
			// Deleted details need no description, so they return early.
			if (entity.ChangeTracker.State == ObjectState.Deleted)
			{
				return;
			}
			// The survey is loaded by SurveyId if it is not attached. LINQ First throws
			// InvalidOperationException when no survey has that id.
			if (entity.Survey == null)
				entity.Survey = context.SurveySet.First(s => s.Id == entity.SurveyId);
			// The description is always overwritten with the survey's name, so any value the
			// caller set is lost.
			entity.Description = entity.Survey.Name;
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, SurveyDetails2 entity)
		{
			entity.ValidateEntity();
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, SeismicType entity)
		{
			entity.ValidateEntity();
			VerifyDatabaseIntegrity(context, entity);
		}

		/// <summary>
		/// DataLavish validator for SeismicType
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, SeismicType entity)
		{
			// Any modified SeismicType is rejected, whichever property changed.
			if (entity.ChangeTracker.State == ObjectState.Modified)
			{
				throw new ArgumentException(Callemex.Properties.Resources.SeismicTypeCantBeModified);
			}
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Culture entity)
		{
			entity.ValidateEntity();
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, SeismicData1 entity)
		{
			entity.ValidateEntity();
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, SeismicData2 entity)
		{
			entity.ValidateEntity();
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, SeismicData3 entity)
		{
			entity.ValidateEntity();
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, SeismicData4 entity)
		{
			entity.ValidateEntity();
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, AuthoredName entity)
		{
			entity.ValidateEntity();
		}

		/// <summary>
		/// Display infos are validated one by one, and then checked together so that parent ids can
		/// be looked up in batches.
		/// </summary>
		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, IEnumerable<DisplayInfo> entities)
		{
			foreach (var displayInfo in entities)
			{
				displayInfo.ValidateEntity();
			}
			VerifyDatabaseIntegrity(context, entities);
		}
		/// <summary>
		/// DataLavish Validator for DisplayInfo
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, IEnumerable<DisplayInfo> entities)
		{
			// The first pass checks only entities that are still valid. An entity whose parent
			// type is not in ValidParentIids gets that error alone, because of the else-if.
			// Otherwise a ParentId of 0 or less with no ParentEntity is reported as an invalid
			// parent id.
			foreach (var displayInfo in entities.Where(e => e.IsEntityValid))
			{
				if (!ValidParentIids.Contains(displayInfo.ParentIid))
				{
					ValidationErrorHandler(displayInfo, new InvalidOperationException(Callemex.Entities.Data.Properties.Resources.InvalidDisplayInfoParentType));
				}
				else if (displayInfo.ParentEntity == null && displayInfo.ParentId <= 0)
				{
					ValidationErrorHandler(displayInfo, new InvalidOperationException(Callemex.Entities.Data.Properties.Resources.InvalidParentId));
				}
			}

			// The second pass handles one parent type at a time: it collects the ParentIds and
			// queries the matching set once with Contains, instead of once per entity.
			foreach (var parentIid in ValidParentIids)
			{
				// The loop value is copied so the deferred queries below capture this iteration's
				// guid.
				var localGuid = parentIid;
				var parentIds = entities.Where(e => e.IsEntityValid && e.ParentIid == localGuid).Select(e => e.ParentId);
				var validParentIds = new List<int>();
				// Only the authored-name and base-manager-object types have a lookup. For any
				// other entry in ValidParentIids, validParentIds stays empty, so each matching
				// display info without a ParentEntity is reported missing.
				switch (parentIid)
                {
					case AuthoredNameGuid:
						validParentIds = context.AuthoredNameSet.Where(e => parentIds.Contains(e.Id)).Select(e => e.Id).ToList();
						break;
					case BaseManagerObjectGuid:
						validParentIds = context.BaseManagerObjectSet.Where(e => parentIds.Contains(e.Id)).Select(e => e.Id).ToList();
						break;
				}

				foreach(var displayInfo in entities.Where(e => e.IsEntityValid && e.ParentIid == localGuid))
                {
					// A display info whose ParentEntity is attached passes even when its ParentId
					// is not found, because that parent may be new in this batch.
					if (!validParentIds.Contains(displayInfo.ParentId) && displayInfo.ParentEntity == null)
					{
						// The message is formatted with an empty first argument and the display
						// info's runtime type name.
						ValidationErrorHandler(displayInfo, new MissingParentException(string.Format(
								CultureInfo.CurrentUICulture,
								Callemex.Entities.Data.Properties.Resources.MissingParentEntity,
								"", displayInfo.GetType().Name)));
					}
				}
			}
		}
		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, FormationTopName entity)
		{
			entity.ValidateEntity();
			VerifyDatabaseIntegrity(context, entity);
		}

		/// <summary>
		/// DataLavish validator for FormationTopName
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, FormationTopName entity)
		{
			// The symbol is checked only when no Symbol object is attached. A positive SymbolId
			// must exist in SymbolSet; for example SymbolId 5 with no symbol 5 throws.
			if (entity.Symbol == null)
			{
				if (entity.SymbolId != null && entity.SymbolId > 0)
				{
					if (context.SymbolSet.Where(s => s.Id == entity.SymbolId).FirstOrDefault().IsNull())
					{
						throw new ArgumentException(String.Format(Callemex.Entities.Data.Properties.Resources.MissingSymbol, "FormationTopName", "SymbolId"));
					}
				}
				else
					entity.SymbolId = -1;
			}
        }

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, SurfacePick entity)
		{
			entity.ValidateEntity();
		}



		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, DeviationSurvey entity)
		{
			VerifyDatabaseIntegrity(context, entity);
		}

		/// <summary>
		/// DataLavish Validator for DeviationSurvey
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, DeviationSurvey entity)
		{
			// A deviation survey's rules all come from the well surface-location lock checks.
			CheckWellSurfaceLocationLockRelateIssues(context, entity);
		}    

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, ActiveDeviation entity)
		{
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TimeDepthData entity)
		{
			entity.ValidateEntity();
		}

		/// <summary>
		/// The validator for LogData.
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, LogData entity)
		{
			// RunNumber is optional, but when present it must be at least 1. For example 0 or -2
			// throws InvalidDataException.
			if (entity.RunNumber.HasValue)
			{
				if (entity.RunNumber <= 0)
				{
					throw new InvalidDataException(Callemex.Entities.Data.Properties.Resources.RunNumberMustBeGraterThanZero);
				}
			}

			// StartDepth and DepthSampleRate are required. The strings passed in name the missing
			// value.
			entity.StartDepth.ValidateIsNotNull("start depth");
			entity.DepthSampleRate.ValidateIsNotNull("depth sample rate");
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, LogData entity)
		{
			entity.ValidateEntity();
			VerifyDatabaseIntegrity(context, entity);
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, ForecastTemplate entity)
		{
		}


		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Geophone entity)
		{
			entity.ValidateEntity();
			VerifyDatabaseIntegrity(context, entity);
		}

		/// <summary>
		/// DataLavish validator for Geophone
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Geophone entity)
		{
			if (string.IsNullOrWhiteSpace(entity.Name))
			{
				throw new ArgumentException(string.Format(Callemex.Entities.Data.Properties.Resources.ArgumentNullException, "Name"));
			}
		}

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TForecast entity)
        {
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TForecastTemplate entity)
        {
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TVolume entity)
        {
            entity.ValidateEntity();
        }

        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, TEcoCase entity)
        {
            entity.ValidateEntity();
        }

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, BaseManagerObject entity)
		{
			entity.ValidateEntity();
		}

		private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, Grid entity)
		{
			entity.ValidateEntity();
			VerifyDatabaseIntegrity(context, entity);
		}

		/// <summary>
		/// DataLavish validator for Grid
		/// </summary>
		private static void VerifyDatabaseIntegrity(KingdomContextWrapped context, Grid entity)
		{
			// Deleted grids skip all checks, including the seismic type lookup.
			if (entity.ChangeTracker.State == ObjectState.Deleted)
			{
				return;
			}
			// The seismic type id is validated before its z-domain is read. A grid in the time
			// domain has DepthType forced to eNone, overwriting any depth type that was set.
			ValidateSeismicTypeId(context, entity.SeismicTypeId);
			if (context.GetZDomainType(entity.SeismicTypeId) == ZDomainType.Time)
			{
				entity.DepthType = DepthType.eNone;
			}
		}

        /// <summary>
        /// SeismicData2D first runs its entity-level checks and then the overload that matches its
        /// type.
        /// </summary>
        private static void VerifyDatabaseIntegrityAuto(KingdomContextWrapped context, SeismicData2D entity)
        {
            entity.ValidateEntity();
            VerifyDatabaseIntegrity(context, entity);
        }


    }
}
