namespace Callemex.Data.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// The change record of one self-tracking entity: its state, the values its properties had
    /// before they were first changed, the values that were refused (kept so views still show
    /// them), and the items added to or removed from its collection properties.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ObjectChangeTracker
    {
        private ObjectState _objectState = ObjectState.Added;
        private Dictionary<string, object> _originalValues;
        private Dictionary<string, object> _originalNameValues;
        private Dictionary<string, object> _attemptedValues;
        private Dictionary<string, List<object>> _objectsAddedToCollections;
        private Dictionary<string, List<object>> _objectsRemovedFromCollections;

        /// <summary>
        /// Raised before the state changes, with the new state.
        /// </summary>
        public event EventHandler<ObjectStateChangingEventArgs> ObjectStateChanging;

        /// <summary>
        /// While false, nothing is recorded and the state does not move.
        /// </summary>
        [DataMember]
        public bool ChangeTrackingEnabled { get; set; }

        [DataMember]
        public ObjectState State
        {
            get { return _objectState; }
            set
            {
                if (_objectState == value)
                {
                    return;
                }

                if (ObjectStateChanging != null)
                {
                    ObjectStateChanging(this, new ObjectStateChangingEventArgs { NewState = value });
                }

                _objectState = value;
            }
        }

        [DataMember]
        public Dictionary<string, object> OriginalValues
        {
            get { return _originalValues ?? (_originalValues = new Dictionary<string, object>()); }
        }

        /// <summary>
        /// The original values of shared and authored names, kept apart because a name change that
        /// only changes case is undone by removing its entry here.
        /// </summary>
        [DataMember]
        public Dictionary<string, object> OriginalNameValues
        {
            get { return _originalNameValues ?? (_originalNameValues = new Dictionary<string, object>()); }
        }

        [DataMember]
        public Dictionary<string, object> AttemptedValues
        {
            get { return _attemptedValues ?? (_attemptedValues = new Dictionary<string, object>()); }
        }

        [DataMember]
        public Dictionary<string, List<object>> ObjectsAddedToCollectionProperties
        {
            get { return _objectsAddedToCollections ?? (_objectsAddedToCollections = new Dictionary<string, List<object>>()); }
        }

        [DataMember]
        public Dictionary<string, List<object>> ObjectsRemovedFromCollectionProperties
        {
            get { return _objectsRemovedFromCollections ?? (_objectsRemovedFromCollections = new Dictionary<string, List<object>>()); }
        }

        /// <summary>
        /// Keeps the first value a property had while tracking; an added entity has no originals.
        /// </summary>
        public void RecordOriginalValue(string propertyName, object value)
        {
            if (ChangeTrackingEnabled && _objectState != ObjectState.Added && !OriginalValues.ContainsKey(propertyName))
            {
                OriginalValues[propertyName] = value;
            }
        }

        public void RecordOriginalNameValue(string propertyName, object value)
        {
            if (ChangeTrackingEnabled && _objectState != ObjectState.Added && !OriginalNameValues.ContainsKey(propertyName))
            {
                OriginalNameValues[propertyName] = value;
            }
        }

        public void RecordAttemptedValue(string propertyName, object value)
        {
            AttemptedValues[propertyName] = value;
        }

        public void ClearAttemptedValue(string propertyName)
        {
            AttemptedValues.Remove(propertyName);
        }

        /// <summary>
        /// An item added after it was recorded as removed only cancels that removal.
        /// </summary>
        public void RecordAdditionToCollectionProperties(string propertyName, object value)
        {
            if (!ChangeTrackingEnabled)
            {
                return;
            }

            if (!Cancel(ObjectsRemovedFromCollectionProperties, propertyName, value))
            {
                Record(ObjectsAddedToCollectionProperties, propertyName, value);
            }
        }

        public void RecordRemovalFromCollectionProperties(string propertyName, object value)
        {
            if (!ChangeTrackingEnabled)
            {
                return;
            }

            if (!Cancel(ObjectsAddedToCollectionProperties, propertyName, value))
            {
                Record(ObjectsRemovedFromCollectionProperties, propertyName, value);
            }
        }

        /// <summary>
        /// Forgets every recorded change and marks the entity Unchanged.
        /// </summary>
        public void AcceptChanges()
        {
            OriginalValues.Clear();
            OriginalNameValues.Clear();
            ObjectsAddedToCollectionProperties.Clear();
            ObjectsRemovedFromCollectionProperties.Clear();
            State = ObjectState.Unchanged;
        }

        private static void Record(Dictionary<string, List<object>> records, string propertyName, object value)
        {
            List<object> items;
            if (!records.TryGetValue(propertyName, out items))
            {
                records[propertyName] = items = new List<object>();
            }

            if (!items.Contains(value))
            {
                items.Add(value);
            }
        }

        private static bool Cancel(Dictionary<string, List<object>> records, string propertyName, object value)
        {
            List<object> items;
            if (!records.TryGetValue(propertyName, out items) || !items.Remove(value))
            {
                return false;
            }

            if (items.Count == 0)
            {
                records.Remove(propertyName);
            }

            return true;
        }
    }

    /// <summary>
    /// The state an entity is about to take.
    /// </summary>
    public class ObjectStateChangingEventArgs : EventArgs
    {
        public ObjectState NewState { get; set; }
    }
}
