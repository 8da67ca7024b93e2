namespace Callemex.Data.Objects
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.Serialization;
    using Callemex.ComponentModel;


    /// <summary>
    /// This class provides change tracking capabilities for the EF entities .
    /// Most entities using the ObjectContextServiceContext will inherit from this class,
    /// though users can provide generated entities that do not.
    /// </summary>
    [DebuggerNonUserCode()]
    public abstract class CallemexObjectWithChangeTracker : PropertyChangedBase, IObjectWithChangeTracker, IEntityValidate, INotifyPropertyChanged
    {
        private ObjectChangeTracker _changeTracker;
        private EntityErrorCollection _errors;


        /// <summary>
        /// The name for this entity set.
        /// </summary>
        public abstract string EntitySetName { get; }

        /// <summary>
        /// Sets all navigation properties to null and removes them from the change tracker.
        /// </summary>
        protected abstract void ClearNavigationProperties();  

        #region IObjectWithChangeTracker Members

        /// <summary>
        /// Gets an object for tracking changes to this object.
        /// </summary>
        [DataMember()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily on first access, and HandleObjectStateChanging is
                // subscribed at that moment. The setter moves the subscription to any assigned
                // tracker, so every tracker this entity uses carries the subscription exactly once.
                if (this._changeTracker == null)
                {
                    this._changeTracker = new ObjectChangeTracker();
                    // to keep the object state manager informed of state changes, subscribe to the ObjectStateChanging event
                    this._changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }

                return this._changeTracker;
            }
            set
            {
                if (this._changeTracker != null)
                {
                    this._changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }

                this._changeTracker = value;

                if (this._changeTracker != null)
                {
                    this._changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Whenever the tracker reports a move to Deleted, related references are cleared
            // through the derived class's ClearNavigationProperties. Other state changes are
            // ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                // need to perform cleanup in order to work with ObjectContext
                this.ClearNavigationProperties();
            }
        }

        #endregion

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; derived property
        /// setters can check it to tell restored values from user edits.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing()]
        void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized()]
        void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;

            // Change tracking is switched on only after every member has been restored.
            // IsDeserializing is cleared first, so derived code sees normal state once tracking
            // starts.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// This is a separate subscriber list from _propertyChanged. Raising it through
        /// OnExtendedPropertyChanged never changes the tracker state.
        /// </summary>
        private event PropertyChangedEventHandler _extendedPropertyChanged;

        public void RegisterExtendedPropertyChangedEventHandler(PropertyChangedEventHandler handler)
        {
            _extendedPropertyChanged += handler;
        }

        public void UnregisterExtendedPropertyChangedEventHandler(PropertyChangedEventHandler handler)
        {
            _extendedPropertyChanged -= handler;
        }

        protected virtual void OnExtendedPropertyChanged(string propertyName)
        {
            if (_extendedPropertyChanged != null)
            {
                _extendedPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }       
        
        #endregion
        
        #region Entity Validation

        /// <summary>
        /// Gets all errors and warnings.
        /// </summary>
        protected EntityErrorCollection EntityErrors
        {
            get
            {
                // Created on first use, so EntityErrors is never null and the validation members
                // below need no null checks.
                return _errors ?? (_errors = new EntityErrorCollection());
            }
        }  

        /// <summary>
        /// Implementation of IDataErorrInfo.Error
        /// </summary>
        public string Error
        {
            get { return EntityErrors.Error; }
        }

        /// <summary>
        /// Implementation of IDataErrorInfo this[columnName]
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public string this[string columnName]
        {
            get { return EntityErrors[columnName]; }
        }

        /// <summary>
        /// Indicates whether the entity is valid.
        /// </summary>
        public bool IsEntityValid
        {
            get
            {
                // Valid means no errors as reported by HasErrors; warnings are reported separately
                // through HasWarnings.
                return !EntityErrors.HasErrors;
            }
        }

        /// <summary>
        /// Used to add an error for a specified property.  This error will be subsumed into the error collection.
        /// </summary>
        /// <param name="propertyName">The name of the property having the error.</param>
        /// <param name="argumentExceptionMessage">The ArgumentException message in the unhandled exception.</param>
        public void AddEntityError(string propertyName, string argumentExceptionMessage)
        {
            // The message is wrapped in an ArgumentException so that all entries share the
            // exception-based EntityError form.
            AddEntityError(propertyName, new ArgumentException(argumentExceptionMessage));
        }

        /// <summary>
        /// Used to add an error for a specified property.  This error will be subsumed into the error collection.
        /// </summary>
        /// <param name="propertyName">The name of the property having the error.</param>
        /// <param name="exception"></param>
        public void AddEntityError(string propertyName, Exception exception)
        {
            AddEntityError(new EntityError(propertyName, exception));
        }

        internal void ClearEntityWarnings()
        {
            EntityErrors.ClearWarnings();
        }

        /// <summary>
        /// Only errors are cleared here; warnings remain until ClearEntityWarnings is called.
        /// </summary>
        internal void ClearTopLevelEntityErrors()
        {
            EntityErrors.ClearErrors();
        }

        internal void AddEntityWarning(string propertyName, Exception exception)
        {
            // Warnings go into the same collection as errors and are told apart only by
            // Severity.Warning.
            AddEntityError(new EntityError(propertyName, exception, Severity.Warning));
        }

        internal void AddEntityError(EntityError error)
        {
            EntityErrors.Add(error);
        }

        internal void RemoveFirstEntityError()
        {
            EntityErrors.RemoveAt(0);
        }

        /// <summary>
        /// Returns whether this entity has an error for the specified property.
        /// </summary>
        /// <param name="propertyName">The specified property for this entity.</param>
        /// <returns></returns>
        public bool HasError(string propertyName)
        {
            return EntityErrors.HasError(propertyName);
        }

        /// <summary>
        /// Returns wheter this entity has a warning for the specified property.
        /// </summary>
        /// <param name="propertyName">The specified property for this entity.</param>
        /// <returns></returns>
        public bool HasWarning(string propertyName)
        {
            return EntityErrors.HasWarning(propertyName);
        }

        /// <summary>
        /// Returns whether this entity has any top-level errors.
        /// </summary>
        public bool HasErrors
        {
            get
            {
                return EntityErrors.HasErrors;
            }
        }

        /// <summary>
        /// Returns whether this entity has any top-level warnings.
        /// </summary>
        public bool HasWarnings
        {
            get { return EntityErrors.HasWarnings; }
        }

        public Collection<EntityError> Errors
        {
            get { return EntityErrors.Errors; }
        }

        public Collection<EntityError> Warnings
        {
            get { return EntityErrors.Warnings; }
        }

        public Collection<EntityError> GetErrorCollection(string propertyName)
        {
            return EntityErrors.GetErrorCollection(propertyName);
        }

        public Collection<EntityError> GetWarningCollection(string propertyName)
        {
            return EntityErrors.GetWarningCollection(propertyName);
        }

        #endregion

        #region INotifyPropertyChanged Members       

        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Explicit interface implementation: binding code subscribes through
        /// INotifyPropertyChanged, while other callers use the Register/Unregister methods. Both
        /// feed the same _propertyChanged delegate.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        public void RegisterPropertyChangedEventHandler(PropertyChangedEventHandler handler)
        {
            _propertyChanged += handler;
        }

        public void UnregisterPropertyChangedEventHandler(PropertyChangedEventHandler handler)
        {
            _propertyChanged -= handler;
        }

        /// <summary>
        /// Implements INotifyPropertyChanged.PropertyChanged.
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Only an Unchanged entity is promoted to Modified here; any other state is left as it
            // is, so an entity already marked with a different state keeps that state when a
            // scalar property is edited.
            if (ChangeTracker.State == ObjectState.Unchanged)
            {
                ChangeTracker.State = ObjectState.Modified;
            }

            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implements INotifyPropertyChanged.PropertyChanged.
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
