/*
 * Records the outcome of a bulk save for one entity as a set of flags, worked out from whether the
 * entity is valid and from the text of its warning messages. Status is worked out on its first
 * read by SetStatusBasedOnEntityErrorWarningMessages. That method hands each warning to
 * UpdateStatusBaseOnOneMessage, which combines the flags. Messages turns the entity's errors or
 * warnings into display strings.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Callemex.Properties;
using System.Globalization;
using Callemex.Data.Objects;

namespace Callemex.Data
{
    /// <summary>
    /// Encapsulate the results from the Save operation for an entity
    /// </summary>
    public class BulkSaveResult
    {
        /// <summary>
        /// Set once the status has been worked out, so later reads of Status return the stored
        /// value without scanning the warnings again.
        /// </summary>
        private bool _isStatusSet;

        /// <summary>
        /// Starts at zero, which matches no named flag, until warning messages add flags to it.
        /// </summary>
        private SaveResultStatus _status;

        public BulkSaveResult(ICallemexEntity entity)
        {
            Entity = entity;
        }

        public SaveResultStatus Status
        {
            get
            {
                if (_isStatusSet)
                {
                    return _status;
                }

                // Status has no setter, so only the internal methods below change the value it
                // returns.
                SetStatusBasedOnEntityErrorWarningMessages();

                return _status;
            }
        }

        public ICallemexEntity Entity { get; private set; }

        public ICollection<string> Messages
        {
            get
            {
                {
                    // Invalid entities report their errors and valid ones their warnings. Either
                    // way, Entity must be a CallemexObjectWithChangeTracker, or the cast throws.
                    if (!Entity.IsEntityValid)
                    {
					    List<string> messages = new List<string>();
					{
						// Each recorded error becomes one message line.
						foreach (var entityError in ((CallemexObjectWithChangeTracker)Entity).Errors)
						{
							// The check is for the exact type, so an exception type derived from
							// NullReferenceException gets the plain "Property: message" form
							// rather than the resource format.
							if (entityError.Exception.GetType() == typeof(NullReferenceException))
								messages.Add(string.Format(CultureInfo.InvariantCulture, Resources.DCNullObjectReferenceError,
									string.IsNullOrEmpty(entityError.PropertyName) ? string.Empty : entityError.PropertyName));
							else
								messages.Add((string.IsNullOrEmpty(entityError.PropertyName) ? string.Empty : entityError.PropertyName + ": ") +
								        entityError.ErrorMessage);
						}
					}
                        return messages;
                    }
                    // A warning without a property name shows just its message, e.g. "Name: too
                    // long" against "too long".
                    return ((CallemexObjectWithChangeTracker)Entity).Warnings.Select(e => (string.IsNullOrEmpty(e.PropertyName)
                                                                 ? string.Empty
                                                                 : e.PropertyName + ": ") + e.ErrorMessage).ToList();
                }
            }
        }

        internal void SetStatusBasedOnEntityErrorWarningMessages()
        {
            _isStatusSet = true;
            // An invalid entity gets Error alone, and its warnings are not examined.
            if (!Entity.IsEntityValid)
            {
                _status = SaveResultStatus.Error;
                return;
            }
            
            // Valid entity must have warnings messages to indicate the reason of the delete or save
            if (((CallemexObjectWithChangeTracker)Entity).Warnings.Count == 0)
                throw new ArgumentOutOfRangeException(Resources.EntityBulksaveStatusIsEmpty);

            // Flags build up in warning order, e.g. EntityUpdated then BulkLoadWellElevationLocked
            // gives 2 | 32 = 34, which is UpdatedWithElevationLock.
            foreach (var message in ((CallemexObjectWithChangeTracker)Entity).Warnings)
            {
                UpdateStatusBaseOnOneMessage(message.ErrorMessage);
            }
        }

        internal void UpdateStatusBaseOnOneMessage(string statusMessage)
        {
            // Inserted is assigned rather than ORed in, so it replaces any flags set by earlier
            // warnings, while later warnings can still add to it.
            if (statusMessage == Resources.EntityInserted)
            {
                _status = SaveResultStatus.Inserted;
                return;
            }

            if (statusMessage == Resources.EntityUpdated)
            {
                _status = _status | SaveResultStatus.Updated;
                return;
            }

            // All four skip messages map to the same Skipped flag, and a message that matches none
            // of these checks leaves the status unchanged.
            if (statusMessage == Resources.SkippedFromBulkInsert ||
                statusMessage == Resources.SkippedFromBulkLoadForNoData ||
                statusMessage == Resources.SkippedFromBulkUpdate ||
                statusMessage == Resources.SkippedFromBulkUpdateForNoChange)
            {
                _status = _status | SaveResultStatus.Skipped;
                return;
            }

            if (statusMessage == Resources.BulkLoadWellElevationLocked)
            {
                _status = _status | SaveResultStatus.ElevationLock;
                return;
            }

            if (statusMessage == Resources.BulkLoadWellSurfaceLocationLocked)
            {
                _status = _status | SaveResultStatus.SurfaceLocationLock;
                return;
            }
        }

        /// <summary>
        /// Status of the bulk save results for an entity
        /// </summary>
        [Flags]
        public enum SaveResultStatus
        {
            /// <summary>
            /// Each single flag is a distinct power of two, so flags can be combined with bitwise
            /// OR.
            /// </summary>
            Inserted = 1,
            Updated = 2,
            Skipped = 4,
            Error = 8,
            SurfaceLocationLock = 16,
            ElevationLock = 32,
            /// <summary>
            /// These named combinations match values UpdateStatusBaseOnOneMessage can build, e.g.
            /// Updated (2) | SurfaceLocationLock (16) = 18.
            /// </summary>
            UpdatedWithSurfaceLocationLock = Updated | SurfaceLocationLock,
            UpdatedWithElevationLock = Updated | ElevationLock,
            UpdateWithLocks = Updated | SurfaceLocationLock | ElevationLock,
            SkippedWithSurfaceLocationLock = Skipped | SurfaceLocationLock,
            SkippedWithElevationLock = Skipped | ElevationLock,
            SkippedWithLocks = Skipped | SurfaceLocationLock | ElevationLock,
        }

    }
    
}
