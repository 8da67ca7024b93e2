using ALVITIA.Atlas.XStreamConnect.Common.Entities;
using ALVITIA.Atlas.XStreamConnect.Common.Utils;

namespace Core
{
    /// <summary>
    /// A node of the wizard's server tree: a well, wellbore, folder, log, curve or trajectory
    /// (Type); curves and trajectories carry the AvailableDataDescription that can be mapped.
    /// </summary>
    internal class AvailableDataModel : NotifyingObject
    {
        private int _mappingCount;
        private bool _isMapped;

        public AvailableDataModel()
        {
            Children = new ObservableCollectionEx<AvailableDataModel>();
        }

        public AvailableDataModel Parent { get; set; }

        public WellObjectType Type { get; set; }

        public string WellId { get; set; }

        public string WellboreId { get; set; }

        public string Uid { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public AvailableDataDescription AvailableDataDescription { get; set; }

        public ObservableCollectionEx<AvailableDataModel> Children { get; set; }

        /// <summary>
        /// Populated once the children have been loaded from the server.
        /// </summary>
        public PopulationStatus ChildPopulationStatus { get; set; }

        public int MappingCount
        {
            get { return _mappingCount; }
            set
            {
                _mappingCount = value;
                RaisePropertyChanged("MappingCount");
            }
        }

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
