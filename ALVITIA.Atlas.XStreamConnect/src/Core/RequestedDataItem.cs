/*
 * Wraps one RequestedDataDescription for the mapping step, pairing it with the available data
 * mapped onto it and an IsMapped flag that notifies bindings.
 */
using System.Collections.ObjectModel;
using ALVITIA.Atlas.XStreamConnect.Common.Entities;

namespace Core
{
    /// <summary>
    /// A requested data description in the wizard, with the available data mapped onto it.
    /// </summary>
    internal class RequestedDataItem : NotifyingObject
    {
        private bool _isMapped;

        public RequestedDataItem(RequestedDataDescription requestedDataDescription)
        {
            RequestedDataDescription = requestedDataDescription;
            // Created empty and never replaced, so bindings keep this same collection; mapping
            // adds to it and unmapping clears it.
            AvailableDataDescription = new ObservableCollection<AvailableDataDescription>();
        }

        public RequestedDataDescription RequestedDataDescription { get; private set; }

        public ObservableCollection<AvailableDataDescription> AvailableDataDescription { get; private set; }

        public bool IsAlwaysVisible
        {
            get { return RequestedDataDescription.IsAlwaysVisible; }
        }

        public bool IsNotMappable
        {
            get { return RequestedDataDescription.IsNotMappable; }
        }

        /// <summary>
        /// Kept apart from the collection, not derived from its count, so whoever changes the
        /// collection must set this to match.
        /// </summary>
        public bool IsMapped
        {
            get { return _isMapped; }
            set
            {
                _isMapped = value;
                RaisePropertyChanged("IsMapped");
            }
        }
    }
}
