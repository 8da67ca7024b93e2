/*
 * Keeps all errors and warnings of an entity in one list and answers each query by filtering that
 * list on Severity and, where asked, on PropertyName. Every call walks the whole list again, and
 * nothing is cached. Errors and Warnings return new lists, so changing them leaves this collection
 * unchanged. The clear methods remove one severity at a time and leave the other in place.
 */
namespace Callemex.ComponentModel
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    /// The errors and warnings of one entity. Error and the indexer give the messages that
    /// IDataErrorInfo shows: every error of the entity, or those of one property.
    /// </summary>
    [Serializable]
    public class EntityErrorCollection : Collection<EntityError>
    {
        public bool HasErrors
        {
            get { return this.Any(e => e.Severity == Severity.Error); }
        }

        public bool HasWarnings
        {
            get { return this.Any(e => e.Severity == Severity.Warning); }
        }

        public Collection<EntityError> Errors
        {
            get { return new Collection<EntityError>(this.Where(e => e.Severity == Severity.Error).ToList()); }
        }

        public Collection<EntityError> Warnings
        {
            get { return new Collection<EntityError>(this.Where(e => e.Severity == Severity.Warning).ToList()); }
        }

        public string Error
        {
            // Joins the messages of all errors, both per-property and entity-wide, one per line.
            // An error without an exception adds an empty line.
            get { return string.Join(Environment.NewLine, Errors.Select(e => e.ErrorMessage)); }
        }

        public string this[string propertyName]
        {
            // A property with no errors gives an empty string. Errors that belong to the whole
            // entity have a null PropertyName, so only a null argument matches them.
            get { return string.Join(Environment.NewLine, GetErrorCollection(propertyName).Select(e => e.ErrorMessage)); }
        }

        public bool HasError(string propertyName)
        {
            return this.Any(e => e.Severity == Severity.Error && e.PropertyName == propertyName);
        }

        public bool HasWarning(string propertyName)
        {
            return this.Any(e => e.Severity == Severity.Warning && e.PropertyName == propertyName);
        }

        public Collection<EntityError> GetErrorCollection(string propertyName)
        {
            return new Collection<EntityError>(this.Where(e => e.Severity == Severity.Error && e.PropertyName == propertyName).ToList());
        }

        public Collection<EntityError> GetWarningCollection(string propertyName)
        {
            return new Collection<EntityError>(this.Where(e => e.Severity == Severity.Warning && e.PropertyName == propertyName).ToList());
        }

        /// <summary>
        /// Removes the errors (not the warnings) of one property.
        /// </summary>
        public void ClearErrors(string propertyName)
        {
            RemoveWhere(e => e.Severity == Severity.Error && e.PropertyName == propertyName);
        }

        /// <summary>
        /// Removes every error; warnings stay.
        /// </summary>
        public void ClearErrors()
        {
            RemoveWhere(e => e.Severity == Severity.Error);
        }

        public void ClearWarnings()
        {
            RemoveWhere(e => e.Severity == Severity.Warning);
        }

        private void RemoveWhere(Func<EntityError, bool> predicate)
        {
            // The matches are copied with ToList first, because removing items while enumerating
            // this same collection would throw.
            foreach (var error in this.Where(predicate).ToList())
            {
                // EntityError does not override Equals, so Remove uses reference equality and
                // removes exactly the matched instance.
                Remove(error);
            }
        }
    }
}
