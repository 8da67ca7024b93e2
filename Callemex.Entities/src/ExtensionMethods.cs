#region Using Directives

using Callemex.ComponentModel;
using Callemex.Data.Objects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Objects;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Security.Principal;
using System.Threading.Tasks;
using Callemex.Entities.Properties;
#endregion

namespace Callemex.Entities
{
	/// <summary>
	/// Contains the CALLEMEX extension methods in the <see cref="Callemex.Entities"/> namespace.
	/// </summary>
	/// <remarks>
	/// this class must be static to make extension method.
	/// </remarks>
	public static class ExtensionMethods
	{
		#region Internal Methods

		internal static bool IsNullOrEmpty<T>(this IList<T> list)
		{
			if (list.IsNull()) return true;
			return list.Count == 0;
		}

		internal static bool IsNullOrEmpty<T>(this T[] array)
		{
			if (array.IsNull()) return true;
			return array.Length == 0;
		}

		/// <summary>
		/// Return true if the array has same length for all the dimensions.
		/// </summary>
		/// <param name="array">The array to check.</param>
		/// <returns>true if the array has same length for all the dimensions.</returns>
		/// <remarks>
		/// To make this a generic method, moved here from <see cref="CallemexEntityWithTwoDimensionalPackedData"/>.
		/// </remarks>
		internal static bool ArrayOfLengthsMatch(this int[] array)
		{
			// Null and empty count as matching, and a negative first length fails. {3,3,3} gives
			// true, {3,4} gives false, and {-1,-1} gives false.
			if (array.IsNull()) return true;
			if (array.Length == 0) return true;

			int length = array[0];
			if (length < 0) return false;

			for (int i = 1; i < array.Length; i++)
			{
				if (array[i] != length) return false;
			}

			return true;
		}

		#endregion

		internal static int CompareTo(this Array array1, Array array2)
		{
			// Element types come from the first element of each array, so an empty array throws
			// IndexOutOfRangeException here.
			if (!array1.GetValue(0).GetType().IsPrimitive)
			{
				throw new NotSupportedException("This method only supports primitive data types.");
			}
			if (array2.GetValue(0).GetType() != array1.GetValue(0).GetType())
			{
				throw new NotSupportedException("Both arrays must have the same data type.");
			}
			// Different lengths return their difference, so lengths 5 and 3 give 2. Equal lengths
			// with any unequal element give -1.
			if (array1.Length != array2.Length)
			{
				return array1.Length - array2.Length;
			}
			for (int i = 0; i < array1.Length; i++)
			{
				if (!array1.GetValue(i).Equals(array2.GetValue(i)))
					return -1;
			}
			return 0;
		}

		/// <summary>
		/// Determines weather or not a set of ascending sorted depths are valid.  Valid depth lists have no consecutive duplicate
		/// depths within a given duplicateDepthRange from each other.  Null depth lists and lists with fewer than two elements are always valid and no attempt 
		/// to throw ArgumentNullException is made.  
		/// Although a null list is always considered valid, its caller will attempt to use the list again (ie. <see cref="GenericerateLinearResample"/>) and will 
		/// throw an ArgumentNullException in this manner.
		/// </summary>
		/// <param name="sortedDepths">The list of consecutive depths to check for validity in the sense that no listed depth is within the given duplicateDepthRange of 
		/// its neighbor.  This parameter is required.  If this value is null, then the list is considered valid.</param>
		/// <param name="duplicateDepthRange">The range at which any two adjacent depths should be considered the same depth.  If two neighboring depths are
		/// found to be within this duplicatedDepthRange of each other, they are considered duplicates and this method will return false.  In a resampling
		/// operation, if this parameter has a non-zero value, attempts to apply this method in a resampling calculation will result in the exception 
		/// <see cref="DivideByZeroException"/> if duplicates are present.  To avoid this exception, callers should use InvalidDepthResampleResolution no matter what
		/// the value of duplicateDepthRange</param>
		/// <returns>true if the depth arrangement is valid meaning no pair of neighboring elements are within 
		/// duplicateDepthRange of each other.  In other cases, false is returned.  Callers are encouraged to use 
		/// <see cref="ResampleOptions.InvalidDepthResampleResolution"/> at 
		/// duplicateDepthRange to ensure that a minimum valid separation exists between neighboring depths.</returns>
		public static bool ValidateDepths(this IList<double> sortedDepths, double duplicateDepthRange)
		{
			if (sortedDepths == null) return true;

			// A list of zero or 1 element cannot contain neighboring duplicates.
			if (sortedDepths.Count < 2) return true;

			int upperIndexBounds = sortedDepths.Count - 1;
			// Gaps are measured with Math.Abs, so either sort direction works, and a gap exactly
			// equal to duplicateDepthRange is valid. Example with range 0.1: 100.0 and 100.05 are
			// duplicates, while 100.0 and 100.5 are not. A zero or negative range never finds
			// duplicates, and a NaN depth never counts as one because comparisons with NaN are
			// false.
			for (int currentIndex = 0; currentIndex < upperIndexBounds; currentIndex++)
			{
				// If two adjacent depths are too close together, then the array is definitely invalid.  Disallow this.
				if (Math.Abs(sortedDepths[currentIndex] - sortedDepths[currentIndex + 1]) < duplicateDepthRange)
				{
					return false;
				}
			}

			// if we didn't find any two adjacent depths within duplicateDepthRange, the array of depths is 
			// considered valid and we can return immediately
			return true;
		}

		#region Internal methods

		/// <summary>
		/// Constructs a boolean expression to filter entities that have a property matching a value within a set of values.
		/// 
		/// Example: q.WhereIn(x => x.PropertyToMatch, values);
		/// </summary>
		/// <typeparam name="TElement">The type of the element.</typeparam>
		/// <typeparam name="TValue">The type of the value.</typeparam>
		/// <param name="propertySelector">The property expression.</param>
		/// <param name="values">The values.</param>
		/// <returns>The boolean expression.</returns>
		internal static Expression<Func<TElement, bool>> GetWhereInExpression<TElement, TValue>(Expression<Func<TElement, TValue>> propertySelector, IEnumerable<TValue> values)
		{
			// short circuit will cause the expression chunk that will always return a constant value 'true' or 'false'

			List<TValue> enumeratedValues = values.ToList();
			// values is enumerated once into the list, so a lazy sequence is not run more than
			// once.
			int count = enumeratedValues.Count();

			// No values, or no selector, gives a filter that matches nothing rather than
			// everything.
			if (count == 0 || propertySelector.IsNull()) return e => false;

			// We cannot static cache this parameterType result, because we need its name to be the 
			// same as the existing parameter expression
			ParameterExpression parameterType = propertySelector.Parameters.Single();

			if (count > 1)
			{
				//Use the visitor to create the list like (propertySelector == value) or (propertySelector == value) etc.
				return new VisitAndReplaceContains<TValue>().VisitAndReplaceContainsPerform<TElement>(enumeratedValues, propertySelector);
			}

			// A single value becomes a plain equality on the selector body, reusing its parameter.
			TValue item = enumeratedValues.First();
			return Expression.Lambda<Func<TElement, bool>>(
				Expression.Equal(
					propertySelector.Body,
					Expression.Constant(item)),
				new[] { parameterType });
		}

		#endregion

		/// <summary>
		/// Constructs a boolean expression to filter entities that have a property matching a value within a set of values.
		/// </summary>
		/// <typeparam name="TElement">The type of the element.</typeparam>
		/// <typeparam name="TValue">The type of the value.</typeparam>
		/// <param name="source">The source.</param>
		/// <param name="propertySelector">The property expression</param>
		/// <param name="values">The values.</param>
		/// <returns>A queryable.</returns>
		/// <example>
		/// q.WhereIn(x => x.PropertyToMatch, values).
		/// </example>
		/// <remarks>
		/// Reference fromï¼š http://stackoverflow.com/questions/7419619/have-linq-to-entity-construct-a-where-in-statement .
		/// </remarks>
		public static IQueryable<TElement> WhereIn<TElement, TValue>(this IQueryable<TElement> source, Expression<Func<TElement, TValue>> propertySelector, params TValue[] values)
		{
			return source.Where(GetWhereInExpression(propertySelector, values));
		}

		/// <summary>
		/// Constructs a boolean expression to filter entities that have a property matching a value within a set of values.
		/// </summary>
		/// <typeparam name="TElement">The type of the element.</typeparam>
		/// <typeparam name="TValue">The type of the value.</typeparam>
		/// <param name="source">The source.</param>
		/// <param name="propertySelector">The property expression</param>
		/// <param name="values">The values.</param>
		/// <returns>A queryable.</returns>
		/// <example>
		/// q.WhereIn(x => x.PropertyToMatch, values).
		/// </example>
		/// <remarks>
		/// Reference fromï¼š http://stackoverflow.com/questions/7419619/have-linq-to-entity-construct-a-where-in-statement .
		/// </remarks>
		public static IQueryable<TElement> WhereIn<TElement, TValue>(this IQueryable<TElement> source, Expression<Func<TElement, TValue>> propertySelector, IEnumerable<TValue> values)
		{
			return source.Where(GetWhereInExpression(propertySelector, values));
		}

		internal static string GetObjectName(this ICallemexEntity entity)
		{
			return entity.GetType().Name;
		}

		internal static string GetEntitySetName(this ICallemexEntity entity)
		{
			return entity.EntitySetName;
		}

		internal static void SetPropertyValue(this ICallemexEntity obj, string propertyName, object value)
		{
			// Non-public properties are included, and a missing name raises
			// InvalidConstraintException instead of a null reference.
			PropertyInfo info = obj.GetType().GetProperty(propertyName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
			if (info == null)
			{
				throw new InvalidConstraintException(string.Format(CultureInfo.CurrentCulture, Resources.PropertyNameNotInTable, propertyName));
			}
			info.SetValue(obj, value, null);
		}

		/// <summary>
		/// Gets the value of a property.
		/// </summary>
		/// <param name="obj">The entity contains the property.</param>
		/// <param name="propertyName">The name of the property to be get the value.</param>
		/// <returns>The value of the property.</returns>
		internal static object GetPropertyValue(this ICallemexEntity obj, string propertyName)
		{
			PropertyInfo info = obj.GetType().GetProperty(propertyName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
			if (info == null)
			{
				throw new InvalidConstraintException(string.Format(CultureInfo.CurrentCulture, Resources.PropertyNameNotInTable, propertyName));
			}
			return info.GetValue(obj, null);
		}


		/// <summary>
		/// clone all simple value type properties from the source object to the target object.
		/// </summary>
		/// <param name="target">The target object which gets properties.</param>
		/// <param name="source">The source object which provides properties.</param>
		internal static void ClonePropertyValues(this object target, object source)
		{
			// Source properties that are not cloneable are skipped silently, and so are properties
			// missing or read-only on the target.
			foreach (PropertyInfo property in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
			{
				if (IsCloneableProperty(property))
				{
					PropertyInfo tmp = target.GetType().GetProperty(property.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
					if (tmp.IsNull()) continue;
					if (tmp.CanWrite)
					{
						tmp.SetValue(target, property.GetValue(source, null), null);
					}
				}
			}
		}

		internal static void ClonePropertyValuesWithoutId(this object target, object source)
		{
			foreach (PropertyInfo prop in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
			{
				// The Id exclusion is an exact, case-sensitive match on "Id".
				if (IsCloneableProperty(prop) && String.CompareOrdinal(prop.Name, "Id") != 0)
				{
					PropertyInfo tmp = target.GetType().GetProperty(prop.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
					if (tmp.IsNull()) continue;
					if (tmp.CanWrite)
					{
						tmp.SetValue(target, prop.GetValue(source, null), null);
					}
				}
			}
		}

		/// <summary>
		/// A specialized method to clone the properties that get modified in GARRALIN.Kingdom.Core.POCO object during CheckForChangesForEachPocoRecordAndOutputAsCallemexEntityCollection
		/// </summary>
		/// <param name="target"></param>
		/// <param name="source"></param>
		internal static void BulkLoadCloneNotModifiedPropertyValuesWithoutId(this CallemexEntity target,  GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity source)
		{
			// Only source properties that are also listed in the target's DBAttributeColumnPairs
			// are considered. Values are written to the target's ICallemexPocoEntity, not to the
			// target itself.
			foreach (PropertyInfo prop in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
			{
				if (target.DBAttributeColumnPairs.ContainsKey(prop.Name))
				{ 
					PropertyInfo tmp = target.ICallemexPocoEntity.GetType().GetProperty(prop.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
					if (tmp.IsNull()) continue;

					if (tmp.CanWrite)
					{
						// A property with no recorded change simply takes the incoming value. When
						// a change is recorded, the branches below decide whether it still counts.
						// A composite-key string that differs only in letter case drops the
						// recorded change, and so does a current value equal to the incoming one.
						// Otherwise the pending local value stays and the incoming value is stored
						// as its original value.
						if (!target.ChangeTracker.OriginalValues.ContainsKey(prop.Name) && !target.ChangeTracker.OriginalNameValues.ContainsKey(prop.Name))
						{
							//if nothing changed, we get  the new value .
							tmp.SetValue(target.ICallemexPocoEntity, prop.GetValue(source, null), null);
						} else if (tmp.GetValue(target.ICallemexPocoEntity, null).IsNotNull() && target.CompositeKeys.Contains(prop.Name) && tmp.PropertyType == typeof(string) &&
							((string)tmp.GetValue(target.ICallemexPocoEntity, null)).Equals((string)prop.GetValue(source, null), System.StringComparison.CurrentCultureIgnoreCase))
						{
							// The comparison ignores case under the current culture, so "ABC" and
							// "abc" count as the same key and no change is kept for them.
							target.ChangeTracker.OriginalValues.Remove(prop.Name);
							target.ChangeTracker.OriginalNameValues.Remove(prop.Name);  // for CompositeKeys, we remove the change to prevent different case change.
						}
						else if (tmp.GetValue(target.ICallemexPocoEntity, null).IsNotNull() &&
							tmp.GetValue(target.ICallemexPocoEntity, null).Equals(prop.GetValue(source, null)))
						{
							target.ChangeTracker.OriginalValues.Remove(prop.Name);
							target.ChangeTracker.OriginalNameValues.Remove(prop.Name);  // remove the change	
						}
						else
						{
							target.ChangeTracker.OriginalValues[prop.Name] = prop.GetValue(source, null);
						}
					}
				}
			}
		}



		internal static void UpdateEntityProperty(ICallemexEntity target, ICallemexEntity source, KeyValuePair<string, object> propName)
		{
			PropertyInfo tmpIn = source.GetType().GetProperty(propName.Key, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			// Names that are absent or not cloneable on the source are skipped, as are names
			// absent or read-only on the target.
			if (tmpIn.IsNull() || !IsCloneableProperty(tmpIn)) return;

			PropertyInfo tmp = target.GetType().GetProperty(propName.Key, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (tmp.IsNull()) return;
			if (tmp.CanWrite)
			{
				tmp.SetValue(target, tmpIn.GetValue(source, null), null);
			}
		}

		/// <summary>
		/// This clones the properties that were changed in <see cref="source"/>.
		/// </summary>
		/// <param name="target"></param>
		/// <param name="source"></param>
		/// <remarks>
		/// Cloning ObjectState is not recommend now, please see: http://social.msdn.microsoft.com/Forums/en-US/adonetefx/thread/ba574798-94ab-447f-adc4-53782510195d 
		/// and http://social.msdn.microsoft.com/Forums/en-US/553726ff-c20c-4cce-aac5-64b5b37d1918/ef-40-affected-more-bug-a-lot-of-os-are-not-loaded-into-objectstatemanager-after-savechanges
		/// As an experiment, ObjectState is kept changed (however this really goes against a recent decision of CALLEMEX development team. The issue 
		/// with this approach is that this brute force approach would also copy over issues like EntityCRUDOption and other temporary properties 
		/// that are not meant to be saved.)
		/// </remarks>
		internal static void CloneModifiedPropertyValues(this ICallemexEntity target, ICallemexEntity source)
		{
			// The CRUD option is copied first. After that, only properties recorded in the
			// source's OriginalValues are copied, each through UpdateEntityProperty.
			target.EntityCRUDOption = source.EntityCRUDOption;
			foreach (KeyValuePair<string, object> prop in source.ChangeTracker.OriginalValues)
			{
				UpdateEntityProperty(target, source, prop);
			}
		}

		internal static bool IsCloneableProperty(this PropertyInfo info)
		{
			// Write-only properties are never cloned. Value types cover numbers, enums and structs
			// such as DateTime, while strings and byte arrays are matched by type name, not type
			// identity.
			if (!info.CanRead)
			{
				return false;
			}

			// CALLEMEX System Data only supports the following types to be cloned
			return info.PropertyType.IsValueType // numeric types
				|| info.PropertyType.Name == typeof(DateTime).Name
				|| info.PropertyType.Name == typeof(string).Name
				|| info.PropertyType.Name == typeof(byte[]).Name;
		}

		internal static bool HasProperty(this CallemexEntity entity, string propertyName)
		{
			// Blank names return false without using reflection.
			if (String.IsNullOrWhiteSpace(propertyName)) return false;

			// Check with Reflection first
			if (entity.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).IsNotNull())
				return true;
			return false;
		}

		/// <summary>
		/// This sets the OwningAuthorId of an entity if the entity has not been set.
		/// </summary>
		/// <param name="entity">The entity for the OwningAuthorId.</param>
		/// <param name="currentAuthorId">The author for the entity.</param>
		internal static void SetOwningAuthorIdIfNotSet(this ICallemexEntity entity, int currentAuthorId)
		{
			ICallemexEntityWithOwningAuthor entityWithOwningAuthor = entity as ICallemexEntityWithOwningAuthor;
			if (entityWithOwningAuthor == null) return;

			// Zero and negative ids both count as not set.
			if (entityWithOwningAuthor.OwningAuthorId <= 0)
			{
				// Tracking is switched on for the assignment and switched off again only if it was
				// off before, so the caller's tracking state is kept.
				bool originalChangeTrackingEnabled = entity.ChangeTracker.ChangeTrackingEnabled;
				entity.StartTracking();

				entity.SetPropertyValue("OwningAuthorId", currentAuthorId);

				if (!originalChangeTrackingEnabled)
				{
					entity.StopTracking();
				}
			}
		}

		/// <summary>
		/// This sets the author for an entity if the author is not set.
		/// </summary>
		/// <param name="entity">The entity for the author.</param>
		/// <param name="currentAuthorId">The author for the entity.</param>
		/// <remarks>
		/// If the author is not set, the owning author will be assigned as its author.
		/// </remarks>
		internal static void SetAuthorIdIfNotSet(this ICallemexEntity entity, int currentAuthorId)
		{
			CallemexEntityWithDisplayInfo entityWithDisplayInfo = entity as CallemexEntityWithDisplayInfo;
            if (entityWithDisplayInfo == null)
            {
                // BoreholeNoteText has no display info and always gets the current author, even if
                // AuthorId is already set. Any other type without display info throws.
                BoreholeNoteText textEntityWithDisplayInfo = entity as BoreholeNoteText;
                if (textEntityWithDisplayInfo != null)
                {
                    textEntityWithDisplayInfo.AuthorId = currentAuthorId;
                    return;
                }
                throw new InvalidOperationException(Callemex.Properties.Resources.CreateUpdatePermissionByAuthorOnly);
            }
           

			// An author already set is kept. Otherwise the owning author is preferred, and the
			// current author is used only when neither is positive.
			if (entityWithDisplayInfo.AuthorId <= 0)
			{
				if (entityWithDisplayInfo.OwningAuthorId > 0)
					entityWithDisplayInfo.AuthorId = entityWithDisplayInfo.OwningAuthorId;
				else
					entityWithDisplayInfo.AuthorId = currentAuthorId;
			}
		}


		/// <summary>
		/// Sets the 'last modify' status for an ICallemexEntity based on Windows Login User.
		/// </summary>
		/// <param name="entity">The ICallemexEntity.</param>
		internal static void SetLastModifyWithWindowsLoginUser(this ICallemexEntity entity)
		{
			// The Windows identity is read at each call, so impersonation in effect at that moment
			// is reflected.
			if (entity.ChangeTracker.State == ObjectState.Added || entity.ChangeTracker.State == ObjectState.Modified)
				entity.SetPropertyValue("LastModifyBy", WindowsIdentity.GetCurrent().Name);
		}

		/// <summary>
		/// Checks whether the entity author permissions.
		/// </summary>
		/// <param name="entity">The entity for the author check.</param>
		/// <param name="currentAuthorId">The current author for the entity.</param>
		/// <param name="publicAuthorId">The ID for the "Public" author.</param>
		/// <param name="dataLoadingMode">If it is in the dataloading mode or not.</param>
		internal static void CheckAuthorPermissionForAccess(this CallemexEntity entity, int currentAuthorId, int publicAuthorId, bool dataLoadingMode)
		{
			// BoreholeLithColumnTopPicks does not have OwningAuthor, and should not use this
			ICallemexEntityWithOwningAuthor entityWithOwningAuthor = entity as ICallemexEntityWithOwningAuthor;
			if (entityWithOwningAuthor == null) throw new InvalidOperationException(Callemex.Properties.Resources.CreateUpdatePermissionByAuthorOnly);

			int entityAuthorId = entityWithOwningAuthor.OwningAuthorId;

			// a special check to restrict below entities staying in public Context
			if (!entity.AllowedPublicAuthor && entityAuthorId == publicAuthorId)
			{
				throw new InvalidOperationException(
					string.Format(CultureInfo.InvariantCulture, Callemex.Properties.Resources.CannotBeOwnedByPublicAuthor,
						entity.GetType().Name));
			}

			if (entityAuthorId <= 0)
				throw new ObjectNotFoundException(Resources.EntityMustHaveAuthor);

			// For an entity being created, a positive OwningAuthorId in the original values is the
			// one checked, so reassigning the owner during creation does not change the outcome.
			if (entity.ChangeTracker.OriginalValues.ContainsKey("OwningAuthorId") && ((int)entity.ChangeTracker.OriginalValues["OwningAuthorId"]) > 0
				&& entity.EntityCRUDOption == CRUDOption.Create)
			{
				entityAuthorId = (int)entity.ChangeTracker.OriginalValues["OwningAuthorId"];
			}

			// a user can change the owning author to public.
			// if the original was public, it means when it was loaded it was already public and therefor should be allowed to load
			// along with any later changes
			// if the detach loads all the data, it shouldn't need the OriginalValues (since this is FinalMode, all other data needs to be attached)
			// One potential issue is when an entity is 'created', attaches to a context (where its owningAuthor is set to public), then has its OwningAuthor set
			// and the set the context to FinalMode, the data will throw because if it were created in the current context, OriginalValues would/should be empty since no changes were made, but it would have an OwningAuthor set

			if (entityAuthorId != currentAuthorId && entityAuthorId != publicAuthorId && !dataLoadingMode)
			{
				CallemexEntityWithDisplayInfo entityWithDisplayInfo = entity as CallemexEntityWithDisplayInfo;
				if (entityWithDisplayInfo != null && entity.ChangeTracker.State == ObjectState.Modified)
				{
					entityWithDisplayInfo.CheckOnlyDisplayInfoChangedForModifyState();
				}
				else
					throw new InvalidOperationException(Callemex.Properties.Resources.CreateUpdatePermissionByAuthorOnly);
			}
		}

		/// <summary>
		/// For a <see cref="CallemexEntityWithDisplayInfo"/> entity whose state is modify, checks whether any non-display field changed.
		/// </summary>
		/// <param name="entity">The entity to be checked.</param>
		internal static void CheckOnlyDisplayInfoChangedForModifyState(this CallemexEntityWithDisplayInfo entity)
		{
			// Don't allow any changes affecting data integrity because one client's data would affect the other client's data.
			if (entity.ChangeTracker.OriginalNameValues.Count > 0)
				throw new InvalidOperationException(Callemex.Properties.Resources.CreateUpdatePermissionByAuthorOnly);

			// only display fields allowed to change
			foreach (string original in entity.ChangeTracker.OriginalValues.Keys)
			{
				// Names are compared case-sensitively; only ColorIndex, Visibility and
				// ColorIndexInternal may differ.
				if (!original.Equals("ColorIndex") && !original.Equals("Visibility") && !original.Equals("ColorIndexInternal"))
					throw new InvalidOperationException(Callemex.Properties.Resources.CreateUpdatePermissionByAuthorOnly);
			}
		}

		/// <summary>
		/// Returns a dictionary of natural key strings to entities.
		/// </summary>
		/// <param name="entities">List of entities to build dictionary off of.</param>
		/// <returns>A dictionary of natural key strings to entities.</returns>
		/// <remarks>
		/// Entities with match criteria are grouped by their natural keys without the match criteria, and every group is
		/// split further into sets whose match criteria values are equal.
		/// </remarks>
		internal static Dictionary<string, IEnumerable<CallemexEntity>> NaturalKeyStringToEntities(this IEnumerable<CallemexEntity> entities)
		{
			// Keys are trimmed and lower-cased under the current culture, so " Well-A" and
			// "well-a" land in one group.
			var result = entities.GroupBy(e => e.DBCompositeKeyString.Trim().ToLower(CultureInfo.CurrentCulture), m => m)
				.ToDictionary(e => e.Key, e => e.Select(b => b));

			// Only the first entity is checked for match criteria, and the result applies to the
			// whole list. With criteria, the case-folded grouping above is discarded and rebuilt.
			// Entities are first grouped by the key without criteria, and each group is then split
			// by equal criteria values.
			if (entities.Any() && entities.First().HasAnyMatchCriteria())
			{
				var entityGroupKeyDirctionaryCriteria = entities.GroupBy(e => e.GetCompositekeysStringWithoutMatchCriterias(), m => m)
					.ToDictionary(e => e.Key, e => e);

				result = new Dictionary<string, IEnumerable<CallemexEntity>>();

				foreach (var key in entityGroupKeyDirctionaryCriteria.Keys)
				{
					// Each partition is keyed by the untrimmed DBCompositeKeyString of its first
					// member. Dictionary.Add throws ArgumentException if two partitions end up
					// with the same key string.
					var localResult = new Dictionary<string, List<CallemexEntity>>(){ {entityGroupKeyDirctionaryCriteria[key].First().DBCompositeKeyString, 
							new List<CallemexEntity>(){entityGroupKeyDirctionaryCriteria[key].First()} }};

					ProcessNKEqualency(entityGroupKeyDirctionaryCriteria, key, localResult);

					foreach (KeyValuePair<string, List<CallemexEntity>> valuePair in localResult)
					{
						result.Add(valuePair.Key, valuePair.Value);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Process equality validation on keys and siplate in same approach to any elements in set with same group key.
		/// </summary>
		private static void ProcessNKEqualency(Dictionary<string, IGrouping<string, CallemexEntity>> entityGroupKeyDirctionaryCriteria, string key, Dictionary<string, List<CallemexEntity>> localResult)
		{
			// The caller has already seeded the first member. Each later entity joins the first
			// partition holding any entity whose match criteria all equal its own; otherwise it
			// starts a new partition. An entity with no match criteria joins the first partition,
			// since All over an empty set is true.
			foreach (CallemexEntity entity in entityGroupKeyDirctionaryCriteria[key].Skip(1))
			{
				var result = localResult
					.Values.FirstOrDefault(values => values
						.Any(checkedEntity => entity.AllMatchCriteria
							.All(b => b.AreValuesEqual(checkedEntity, entity))));

				if (result != null)
				{
					result.Add(entity);
					continue;
				}

				localResult.Add(entity.DBCompositeKeyString, new List<CallemexEntity>(){entity});
			}
		}

		/// <summary>
		/// Validates whether the natural key property value of a <see cref="ICallemexEntity"/> is unique in both object context and database.
		/// </summary>
		/// <typeparam name="TEntity">Represents an entity type.</typeparam>
		/// <param name="entity">Represents the given entity.</param>
		/// <param name="context"> represents the given context Object.</param>
		/// <param name="objectSet">represents a specific set of entities representing a particular 'type' of entity.</param>
		/// <param name="keyPropertyNames">Represents the names of the natural key properties.</param>
		internal static void GetValidateNaturalKeyUniqueness<TEntity>(this TEntity entity, IObjectContext context, IObjectSet<TEntity> objectSet, IEnumerable<string> keyPropertyNames) where TEntity : class, ICallemexEntity
		{
			// A Deleted entity gives up its key, so it is never checked.
			if (entity.ChangeTracker.State == ObjectState.Deleted) return;

			// the key prop in entity can equal to latest saved(modified in DB) and its original value(before this modification).
			var prediction = PredicateBuilder(entity, keyPropertyNames);
			var predicateOverDb = objectSet.Where(prediction);
			// With no tracking, the rows read here are not attached to the context, so the context
			// copies checked below stay as they are.
			predicateOverDb.SetObjectQueryNoTrackingOld();

			// Each database row that matches the key is a conflict unless the context holds a
			// modified or deleted copy of that Id. A deleted copy frees the key, and so does a
			// modified copy whose key no longer matches the predicate. A modified copy that still
			// matches keeps the conflict.
			foreach (TEntity obj in predicateOverDb)
			{
				// If the wanted object has been modified in the context, then use the copy in the context.
				var objUpdated = context.GetObjectStateEntries(System.Data.EntityState.Modified).Where(e => e is CallemexEntity && e.IsEntityValid && e.Id == obj.Id).Select(e => e as TEntity);
				// If the wanted object has been deleted in the context, then use the copy in the context.
				var objDeleted = context.GetObjectStateEntries(System.Data.EntityState.Deleted).Where(e => e is CallemexEntity && e.IsEntityValid && e.Id == obj.Id).Select(e => e as TEntity);
				if ((!objUpdated.Any() && !objDeleted.Any()) || objUpdated.FirstOrDefault(prediction.Compile()).IsNotNull())
				{
					// Only Added and Modified entities raise the conflict; an Unchanged entity
					// that matches is let through.
					if (entity.ChangeTracker.State == ObjectState.Added || entity.ChangeTracker.State == ObjectState.Modified)
						throw new DuplicatePrimaryKeyException(entity);
				}
			}
		}

		/// <summary>
		/// Validates whether the natural key property value of a <see cref="ICallemexEntity"/> is unique in both object context and database.
		/// </summary>
		/// <typeparam name="TEntity">Represents an entity type.</typeparam>
		/// <param name="entity">Represents the given entity.</param>
		/// <param name="context"> represents the given context Object.</param>
		/// <param name="objectSet">represents a specific set of entities representing a particular 'type' of entity.</param>
		/// <param name="keyPropertyNames">Represents the names of the natural key properties.</param>
		internal static void ValidateNaturalKeyUniqueness<TEntity>(this TEntity entity, IObjectContext context, IObjectSet<TEntity> objectSet, IEnumerable<string> keyPropertyNames) where TEntity : class, ICallemexEntity
		{
			GetValidateNaturalKeyUniqueness(entity, context, objectSet, keyPropertyNames);
		}

		/// <summary>
		/// Validates whether the natural key property value of a <see cref="ICallemexEntity"/> is unique in both object context and database.
		/// </summary>
		/// <typeparam name="TEntity">Represents an entity type.</typeparam>
		/// <param name="entity">Represents the given entity.</param>
		/// <param name="context"> represents the given context Object.</param>
		/// <param name="objectSet">represents a specific set of entities representing a particular 'type' of entity.</param>
		/// <param name="keyPropertyNames">Represents the names of the natural key properties.</param>
		internal static void ValidateNaturalKeyUniqueness<TEntity>(this TEntity entity, IObjectContext context, IObjectSet<TEntity> objectSet, params string[] keyPropertyNames) where TEntity : class, ICallemexEntity
		{
			GetValidateNaturalKeyUniqueness(entity, context, objectSet, keyPropertyNames);
		}

		internal static Expression GetDoubleNaturalKeyCompareExpression<TEntity>(TypeExpression<TEntity> param, 
			string propertyName, Type UnderlyingType, Type valueType, object value) where TEntity : ICallemexEntity
		{
			// Double keys match within ±0.01, inclusive at both ends: 1500.00 matches stored
			// values from 1499.99 to 1500.01. The constants are typed as the property type so they
			// compare directly with nullable columns.
			Expression value1 = Expression.Constant(((double)value) - 0.01, valueType);
			Expression comparisonExpression1 = LambdaExpressionHelper.CompareExpressions
				(new LambdaExpressionMember<TEntity>(param, propertyName).CreateExpression(), value1, ExpressionLogicalOperator.GreaterThanOrEqual);

			Expression value2 = Expression.Constant(((double)value) + 0.01, valueType);
			Expression comparisonExpression2 = LambdaExpressionHelper.CompareExpressions
				(new LambdaExpressionMember<TEntity>(param, propertyName).CreateExpression(), value2, ExpressionLogicalOperator.LtEq);
			var comparableDeepline = Expression.AndAlso(comparisonExpression1, comparisonExpression2);

			// For a nullable property the not-null test comes first in the AndAlso, so rows with a
			// null value are excluded from the range match.
			if (UnderlyingType != valueType) // the property is nullable
			{
				var nullValue = Expression.Constant(null);
				var notNullCheck = LambdaExpressionHelper.CompareExpressions
					(new LambdaExpressionMember<TEntity>(param, propertyName).CreateExpression(), nullValue, ExpressionLogicalOperator.NotEq);
				comparableDeepline = Expression.AndAlso(notNullCheck, comparableDeepline);
			}
			return comparableDeepline;
		}

		internal static Expression<Func<TEntity, bool>> GetPredicateBuilder<TEntity>(this TEntity entity, IEnumerable<string> keyPropertyNames) where TEntity : ICallemexEntity
		{
			var param = new TypeExpression<TEntity>("e");
			Expression searchCondition = null;
			var isFirstCondition = true;

			foreach (var propertyName in keyPropertyNames)
			{
				var prop = entity.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				var value = prop.GetValue(entity, null);

				Expression constantRight;
				var underlyingType = prop.PropertyType;

				// Nullable values go into the query unchanged, null included. They are typed as
				// the nullable type so the equality builds.
				if (underlyingType.IsGenericType && underlyingType.GetGenericTypeDefinition() == typeof(Nullable<>))
				{
					underlyingType = Nullable.GetUnderlyingType(underlyingType);
					constantRight = Expression.Constant(value, prop.PropertyType);
				}
				else
				{
					// The blank check only reaches non-nullable properties, and string always
					// lands here. The trimmed value is what goes into the query, so "  A1 "
					// searches for "A1".
					if (underlyingType.Name == "String")
					{
						if (value.IsNotNull()) value = ((string) value).Trim();

						if (string.IsNullOrWhiteSpace(value as string))
						{
							// throw exception if the a natural key is empty or null
							var msg = string.Format(CultureInfo.CurrentCulture, Resources.EmptyOrNullStringNaturalKey, propertyName);
							msg = entity.GetType() + " - " + msg;
							throw new InvalidConstraintException(msg);
						}
					}
					constantRight = Expression.Constant(value);
				}

				Expression comparisonExpression;

				// A null double value falls through to the plain equality below.
				if (underlyingType.Name == "Double" && value.IsNotNull())
				{
					comparisonExpression = GetDoubleNaturalKeyCompareExpression(param, propertyName, underlyingType, prop.PropertyType, value);
				}
				else
				{
					comparisonExpression = LambdaExpressionHelper.CompareExpressions(
						new LambdaExpressionMember<TEntity>(param, propertyName).CreateExpression(),
						constantRight,
						ExpressionLogicalOperator.Eq
					);
				}

				// this handles if the CallemexObject is not the first parameter goal
				if (!isFirstCondition)
				{
					searchCondition = Expression.AndAlso(searchCondition, comparisonExpression);
				}
				else
				{
					isFirstCondition = false;
					searchCondition = comparisonExpression;
				}
			}
			
			// A Modified entity must not match its own row, so Id != its current Id is ANDed on;
			// when there are no key conditions it stands alone.
			if (entity.ChangeTracker.State == ObjectState.Modified)
			{
				var prop = entity.GetType().GetProperty("Id");

				var idComparison = LambdaExpressionHelper.CompareExpressions(
					new LambdaExpressionMember<TEntity>(param, "Id").CreateExpression(),
					Expression.Constant(prop.GetValue(entity, null)),
					ExpressionLogicalOperator.NotEq
				);

				if (!isFirstCondition)
				{
					searchCondition = Expression.AndAlso(searchCondition, idComparison);
				}
				else
				{
					searchCondition = idComparison;
				}
			}

			// With no key names and a state other than Modified, searchCondition is still null
			// here and Expression.Lambda throws ArgumentNullException.
			var parameters = new[] { (ParameterExpression)param.CreateExpression()};
			return (Expression<Func<TEntity, bool>>) Expression.Lambda(searchCondition, parameters);
		}


		/// <summary>
		/// Builds up the predication expression for validating natural key uniqueness.
		/// </summary>
		/// <typeparam name="TEntity">Represents an entity type.</typeparam>
		/// <param name="entity">Represents the given entity.</param>
		/// <param name="keyPropertyNames">Represents the names of the natural key properties.</param>
		/// <returns>The branch expression that validates uniqueness.</returns>
		internal static Expression<Func<TEntity, bool>> PredicateBuilder<TEntity>(this TEntity entity, IEnumerable<string> keyPropertyNames) where TEntity : ICallemexEntity
		{
			return GetPredicateBuilder<TEntity>(entity, keyPropertyNames);
		}

		/// <summary>
		/// Builds up the predication expression for validating natural key uniqueness.
		/// </summary>
		/// <typeparam name="TEntity">Represents an entity type.</typeparam>
		/// <param name="entity">Represents the given entity.</param>
		/// <param name="keyPropertyNames">Represents the names of the natural key properties.</param>
		/// <returns>The branch expression that validates uniqueness.</returns>
		internal static Expression<Func<TEntity, bool>> PredicateBuilder<TEntity>(this TEntity entity,
			params string[] keyPropertyNames) where TEntity : ICallemexEntity
		{
			return GetPredicateBuilder<TEntity>(entity, keyPropertyNames);
		}

		internal static void SetObjectQueryNoTrackingOld<TEntity>(this IQueryable<TEntity> query)
		{
			var objectQuery = query as ObjectQuery;
			if (objectQuery.IsNotNull())
				objectQuery.MergeOption = MergeOption.NoTracking;
		}

		// This should reside in ObjectContext
		internal static bool GetOnSavingChangesValue(this ICallemexEntity entity, object firstOrDefault)
		{
			// Rules per state: an Added entity must be absent, and Modified and Unchanged entities
			// must exist. A missing Deleted entity does not throw; it is flagged Attempted and
			// given an entity error instead, so a bulk delete can go on.
			switch (entity.ChangeTracker.State)
			{
				case ObjectState.Added:
					if (firstOrDefault.IsNotNull())
					{
						throw new DuplicatePrimaryKeyException(entity);
					}
					break;
				case ObjectState.Modified:
					if (firstOrDefault == null)
					{
						throw new UpdateNeedsExistingObjectException("Update attempted on non-existing object", entity);
					}
					break;
				case ObjectState.Deleted:
					if (firstOrDefault == null)
					{
						(entity as CallemexEntity).BulkActions |= CallemexEntity.BulkActionFlags.Attempted;
						((CallemexObjectWithChangeTracker)entity).AddEntityError(new EntityError(new UpdateNeedsExistingObjectException(Resources.AttemptToDeleteNotExistingObject, entity)));
					}
					break;
				case ObjectState.Unchanged:
					if (firstOrDefault == null)
						throw new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Resources.EntityNotExisted, entity.GetType().Name));
					break;
				// Any other state is rejected.
				default:
					throw new InvalidOperationException();
			}
			return true;
		}

		internal static void SetAuditInfo(this IEntityWithAuditInfo entity)
		{
			if (entity.IsNull()) return;
			CallemexEntity callemexEntity = entity as CallemexEntity;
			// Added sets both CreateBy and LastModifyBy, Modified sets only LastModifyBy, and
			// other states are left alone.
			if (callemexEntity.ChangeTracker.State == ObjectState.Added)
			{
				// This uses the identity name captured once when the class was first used, not the
				// identity at call time. SetLastModifyWithWindowsLoginUser reads it on each call
				// instead.
				callemexEntity.SetPropertyValue("CreateBy", WindowsIdentityName);
				callemexEntity.SetPropertyValue("LastModifyBy", WindowsIdentityName);
			}
			else if (callemexEntity.ChangeTracker.State == ObjectState.Modified)
			{
				callemexEntity.SetPropertyValue("LastModifyBy", WindowsIdentityName);
			}
		}



		/// <summary>
		/// Check if the entity is null.
		/// </summary>
		/// <param name="entity">The entity to be checked.</param>
		/// <param name="entityName">The name of the entity.</param>
		internal static void CheckEntityNull(this ICallemexEntity entity, string entityName)
		{
			if (entity.IsNull())
				throw new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Properties.Resources.EntityCannotBeNull, entityName));
		}

		/// <summary>
		/// During saving, this makes sure the parent id is not modified for an entity.
		/// </summary>
		/// <param name="entity">The entity needs to be checked.</param>
		/// <param name="newParentId">The newly set new parent id of the entity.</param>
		/// <param name="parentIdPropertyName">The name of the new parent id property.</param>
		/// <param name="parentPropertyName">The name of the new parent property.</param>
		/// <param name="errorHandler">The error handler.</param>
		internal static void ParentIdCanNotBeModified(this CallemexEntity entity, int newParentId, string parentIdPropertyName, string parentPropertyName, Action<CallemexEntity, Exception> errorHandler)
		{
			// Only a recorded change is checked, and it is reported through errorHandler rather
			// than thrown. The original value must be a boxed int.
			if (entity.ChangeTracker.OriginalValues.ContainsKey(parentIdPropertyName)
				&& (int)entity.ChangeTracker.OriginalValues[parentIdPropertyName] != newParentId)
			{
				errorHandler.Invoke(entity,
					new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
						Callemex.Properties.Resources.CannotModifyValue, parentPropertyName, entity.GetType().Name)));
			}
		}

		/// <summary>
		/// Gets the table guid.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>The table guid.</returns>
		public static string TableGuid(this ICallemexEntity entity)
		{
			if (entity.IsNull()) return string.Empty;

			// This falls back to the direct base type only. A null entity yields an empty string
			// rather than an error.
			var att = (TableGuidAttribute)Attribute.GetCustomAttribute(entity.GetType(), typeof(TableGuidAttribute));
			if (att.IsNull())
				att = (TableGuidAttribute)Attribute.GetCustomAttribute(entity.GetType().BaseType, typeof(TableGuidAttribute));
			if (att.IsNull())
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.EntityMustHaveClassGuid, GetObjectName(entity)));
			return att.TableGuid;
		}

		/// <summary>
		/// Get the object guid of a CALLEMEX entity
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>The object guid.</returns>
		internal static string ObjectGuid(this ICallemexEntity entity)
		{
			// Unlike TableGuid, there is no base-type fallback here.
			var att = (ObjectGuidAttribute)Attribute.GetCustomAttribute(entity.GetType(), typeof(ObjectGuidAttribute));
			if (att == null)
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.EntityMustHaveEntityGuid, GetObjectName(entity)));
			return att.ObjectGuid;
		}

		internal static void InitializeICallemexEntitiesWithPackedData(this ICallemexEntitiesWithPackedData entity)
		{
			// A fresh entity must load its packed data before use and has nothing to pack yet.
			entity.NeedToLoad = true;
			entity.NeedToPack = false;
		}

		internal static void SyncData(this ICallemexEntitiesWithPackedData entity, ObjectState changeTrackerState)
		{
			// Loading takes precedence: while NeedToLoad is set the call never packs, even if
			// NeedToPack is also set. Added and Deleted entities skip the load, but the flag is
			// still cleared.
			if (entity.NeedToLoad)
			{
				switch (changeTrackerState)
				{
					case ObjectState.Added:
						break;
					case ObjectState.Deleted:
						break;
					default:
						entity.LoadFromPackedData();
						break;
				}

				entity.NeedToLoad = false;
				return;
			}

			if (entity.NeedToPack)
			{
				entity.SaveToPackedData();
				entity.NeedToPack = false;
			}
		}

		internal static TType[] ReadPackedData<TType>(this ICallemexEntitiesWithPackedData entity, int typeSize)
		{
			byte[] packedData = entity.GetPackedData();
			if (packedData == null) return null;
			// Integer division drops trailing bytes: 10 bytes with typeSize 4 give 2 elements and
			// copy 8 bytes. typeSize must equal the byte size of TType.
			int length = packedData.Length / typeSize;
			TType[] data = new TType[length];

			// First copy all the packed data into data for processing.
			Buffer.BlockCopy(packedData, 0, data, 0, length * typeSize);
			return data;
		}

		internal static TType[] ReadPackedData<TType>(this ICallemexEntitiesWithPackedData entity, int numberOfPoints, int offset, int typeSize)
		{
			byte[] packedData = entity.GetPackedData();
			if (packedData != null)
			{
				int length = numberOfPoints;
				// Skip the header info.
				int availableSpace = packedData.Length;
				// When fewer bytes remain than requested, the read is shortened instead of
				// failing. With offset 16 and 100 points of 8 bytes, 816 bytes are needed; if only
				// 400 are available, it returns (400 - 16) / 8 = 48 values.
				if (availableSpace < offset + numberOfPoints * typeSize)
				{
					// Try to prevent critical data loss from attempting to read curve which has less numberOfPoints than
					// what the caller thinks.
					// Also prevent throwing an exception in Buffer.BlockCopy
					if (availableSpace < offset)
					{
						throw new ArgumentOutOfRangeException(Callemex.Properties.Resources.ReadingOutOfIndexRange);
					}

					length = (availableSpace - offset) / typeSize;
				}
				TType[] data = new TType[length];
				// First copy all the packed data into data for processing.
				Buffer.BlockCopy(entity.GetPackedData(), offset, data, 0, length * typeSize);
				return data;
			}
			return null;
		}

		internal static void WritePackedData<TType>(this ICallemexEntitiesWithPackedData entity, TType[] data, int offset, int typeSize)
		{
			// A null buffer stays null, and nothing is written or reported. The buffer is never
			// grown, so offset plus data size must fit inside it.
			if (entity.GetPackedData() == null) return;

			// Example: 10 doubles of 8 bytes at offset 16 need 96 bytes.
			if (typeSize * data.Count() + offset > entity.GetPackedData().Count())
			{
				// Prevent exception of buffer.blockcopy and give indication that this attempt to write out of range.
				throw new ArgumentOutOfRangeException(Callemex.Properties.Resources.WritingOutOfIndexRange);
			}
			Buffer.BlockCopy(data, 0, entity.GetPackedData(), offset, data.Count() * typeSize);
		}

		/// <summary>
		/// Validates whether the given entity id exist in database.
		/// </summary>
		/// <typeparam name="TEntity">Represents an entity type.</typeparam>
		/// <param name="objectSet">Represents a specific set of entities representing a particular 'type' of entity.</param>
		/// <param name="entities">The list of entities.</param>
		/// <param name="errorHandler">The error handler.</param>
		internal static void ValidateEntityId<TEntity>(this IObjectSet<TEntity> objectSet,
			IEnumerable<TEntity> entities, Action<CallemexEntity, Exception> errorHandler) where TEntity : class, ICallemexEntity
		{
			// All Ids are fetched before the loop, so the database is not queried once per entity.
			List<int> entityIds = entities.Select(e => e.Id).ToList();
			List<int> idsInDb = objectSet.LoadDatabaseIdsFromGivenIds(entityIds);
			foreach (var entity in entities)
			{
				try
				{
					// The entity itself stands in for the found object when its Id is in the
					// database, and null when it is not; GetOnSavingChangesValue only tests for
					// null.
					entity.GetOnSavingChangesValue(idsInDb.Contains(entity.Id) ? entity : null);
				}
				catch (Exception ex)
				{
					var entityWithDisplayInfo = entity as CallemexEntity;
					entityWithDisplayInfo.BulkActions |= CallemexEntity.BulkActionFlags.Attempted;
					errorHandler.Invoke(entityWithDisplayInfo, ex);
				}
			}
		}



		/// <summary>
		/// Load the Ids with the same Ids as the specified entity Ids.
		/// </summary>
		/// <typeparam name="TEntity">Represents an entity type.</typeparam>
		/// <param name="objectSet">Represents a specific set of entities representing a particular 'type' of entity.</param>
		/// <param name="entityIds">Ids to load the data for.</param>
		/// <returns>The corresponding entity Ids in database.</returns>
		internal static List<int> LoadDatabaseIdsFromGivenIds<TEntity>(this IObjectSet<TEntity> objectSet, IEnumerable<int> entityIds) where TEntity : class, ICallemexEntity
		{
			const int sliceSize = 1000;
			var result = new List<int>();
			// Ids are sent in slices of sliceSize so no single IN filter grows without bound; each
			// slice runs as its own query.
			foreach (var slicedIds in entityIds.Slice(sliceSize))
			{
				result.AddRange(objectSet.WhereIn(e => e.Id, slicedIds).Select(e => e.Id));
			}
			return result;
		}

		internal static void ReplaceCallemexNullWithNaN(this IList<double> data)
		{
			if (data == null) return;
			// Each index is read and written by one iteration only; the list must not change size
			// while this runs.
			Parallel.For(0, data.Count, i =>
			{
				if (Converter.IsCallemexNull(data[i])) data[i] = double.NaN;
			});
		}

		internal static void ReplaceCallemexNullWithNaN(this IList<float> data)
		{
			if (data == null) return;
			Parallel.For(0, data.Count, i =>
			{
				if (Converter.IsCallemexNull(data[i])) data[i] = float.NaN;
			});
		}

		internal static TType GetOrCreateEntity<TType>(this GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity poco)
		{
			// An entity already attached to the poco is returned as is. Otherwise TType is looked
			// up in EntityToPocoMap and its non-public constructor taking the poco's runtime type
			// is invoked. First throws InvalidOperationException if TType is not a key of the map.
			if (poco.IsEntitySet())
				return (TType)poco.EntityInstance;

			return (TType)((from b in ProjectionConstants.EntityToPocoMap
							where b.Key == typeof(TType)
							select b.Key).First().GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { poco.GetType() }, null).Invoke(new object[] { poco }));
		}

		/// <summary>
		/// The attribute maps this method to the store function String_Like in the Kingdom
		/// namespace when it is used inside a LINQ to Entities query; the body only runs on a
		/// direct call.
		/// </summary>
		[DbFunction("Kingdom", "String_Like")]
		public static bool Like(this string input, string pattern)
		{
			throw new NotSupportedException("Direct calls are not supported.");
		}

		internal static Action<object, object> _createBySetter = null;
		internal static Action<object, object> _lastModifyBySetter = null;

		/// <summary>
		/// Read once, on first use of the class, and kept for the life of the process.
		/// </summary>
		private static readonly string WindowsIdentityName = WindowsIdentity.GetCurrent().Name;
	}
}
