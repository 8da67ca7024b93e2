using System;
using System.Data;
using System.Globalization;
using Callemex.Entities;
using Callemex.Data.Objects;

namespace Callemex
{
    /// <summary>
    /// Class to deal with extension methods.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Validates the setting of author id.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="currentValue">The current value.</param>
        /// <param name="pocoValue">The poco value.</param>
        /// <param name="propertyName">Name of the property.</param>
        internal static void ValidateSettingOfAuthorId(this CallemexEntity entity, int currentValue, int pocoValue, string propertyName)
        {
            int valueToCompare = pocoValue;
            // A tracked original value takes precedence over the poco value, so the check compares
            // against what was loaded rather than what was set since.
            if(entity.ChangeTracker.OriginalValues.ContainsKey(propertyName))
            {
                valueToCompare = Convert.ToInt32(entity.ChangeTracker.OriginalValues[propertyName], CultureInfo.InvariantCulture);
            }
            // An original value of zero counts as not yet assigned, so the first assignment of an
            // author id is allowed and later changes by another author are refused.
            if (currentValue != valueToCompare && valueToCompare != 0)
            {
                throw new InvalidOperationException(Properties.Resources.CreateUpdatePermissionByAuthorOnly);
            }
        }

        /// <summary>
        /// Gets the state of the object.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <returns>ObjectState.</returns>
        public static ObjectState GetObjectState(this EntityState state)
        {
            // Starts as Unchanged and sets a flag for each matching EntityState flag. Detached
            // matches none of them and so maps to Unchanged.
            ObjectState returnValue = ObjectState.Unchanged;

            if ((state & EntityState.Added) == EntityState.Added)
            {
                returnValue |= ObjectState.Added;
            }

            if ((state & EntityState.Deleted) == EntityState.Deleted)
            {
                returnValue |= ObjectState.Deleted;
            }

            if ((state & EntityState.Modified) == EntityState.Modified)
            {
                returnValue |= ObjectState.Modified;
            }

            // Clears Unchanged when the input lacks it. For example, Modified maps to Modified
            // alone, while Unchanged maps to Unchanged.
            if ((state & EntityState.Unchanged) != EntityState.Unchanged)
            {
                returnValue = returnValue & ~ObjectState.Unchanged;
            }

            return returnValue;
        }
    }
}
