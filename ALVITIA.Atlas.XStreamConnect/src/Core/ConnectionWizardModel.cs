using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ALVITIA.Atlas.XStreamConnect.Adapter;
using ALVITIA.Atlas.XStreamConnect.Common.Entities;
using ALVITIA.Atlas.XStreamConnect.Common.Utils;
using ALVITIA.XStreamConnect.Public.Enums;

namespace Core
{
    /// <summary>
    /// What the connection wizard edits: the adapter and its settings (step 1), the server tree
    /// and the mappings (step 2), and the sanitising rules (step 3).
    /// </summary>
    internal class ConnectionWizardModel : NotifyingObject
    {
        private AdapterViewModel _selectedAdapterModel;
        private AvailableDataModel _selectedAvailableData;

        /// <summary>
        /// A new connection: one adapter to choose for each registered data source.
        /// </summary>
        public ConnectionWizardModel(List<RequestedDataDescription> dataDescriptions, ThemeType theme)
        {
            Theme = theme;
            Adapters = new ObservableCollection<AdapterViewModel>(AdapterRegistry.GetSupportedConnectionInfos().Select(s => new AdapterViewModel(AdapterRegistry.CreateWITSMLAdapter(s.SourceId))));
            RequestedDataDescriptions = new ObservableCollection<RequestedDataItem>((dataDescriptions ?? new List<RequestedDataDescription>()).Select(d => new RequestedDataItem(d)));
            Wells = new ObservableCollectionEx<AvailableDataModel>();
            DataSanitisationRules = new ObservableCollection<DataSanitisationDescription>();
        }

        /// <summary>
        /// An edited connection. The wizard works on a copy, so cancelling leaves the adapter as
        /// it was; with prefillPassword the saved password is shown.
        /// </summary>
        public ConnectionWizardModel(List<RequestedDataDescription> dataDescriptions, WITSMLAdapterBase adapter, ThemeType theme, bool prefillPassword)
            : this(dataDescriptions, theme)
        {
            WITSMLAdapterBase copy = AdapterRegistry.CreateWITSMLAdapter(adapter.SourceId);
            copy.Config = ObjectClone.Clone<AdapterConfig>(adapter.Config);
            copy.SetGlobalCounters(adapter.GlobalCounters);
            Adapters.Clear();
            Adapters.Add(new AdapterViewModel(copy));
            SelectedAdapterModel = Adapters[0];
            PrefillPassword = prefillPassword;
            IsInEditMode = true;
            foreach (DataSanitisationDescription rule in copy.Config.DataSanitisationRules ?? new List<DataSanitisationDescription>())
            {
                DataSanitisationRules.Add(rule);
            }
        }

        public ThemeType Theme { get; private set; }

        public bool PrefillPassword { get; private set; }

        public bool IsInEditMode { get; private set; }

        public ObservableCollection<AdapterViewModel> Adapters { get; private set; }

        public AdapterViewModel SelectedAdapterModel
        {
            get { return _selectedAdapterModel; }
            set
            {
                foreach (AdapterViewModel adapter in Adapters)
                {
                    adapter.IsSelected = adapter == value;
                }
                _selectedAdapterModel = value;
                RaisePropertyChanged("SelectedAdapterModel");
                RaisePropertyChanged("SelectedAdapter");
            }
        }

        public WITSMLAdapterBase SelectedAdapter
        {
            get { return _selectedAdapterModel == null ? null : _selectedAdapterModel.Adapter; }
        }

        public ObservableCollection<RequestedDataItem> RequestedDataDescriptions { get; private set; }

        public ObservableCollectionEx<AvailableDataModel> Wells { get; private set; }

        /// <summary>
        /// The curve or trajectory selected in the server tree, or null for any other node.
        /// </summary>
        public AvailableDataModel SelectedAvailableData
        {
            get { return _selectedAvailableData; }
            set
            {
                _selectedAvailableData = value;
                RaisePropertyChanged("SelectedAvailableData");
            }
        }

        public ObservableCollection<DataSanitisationDescription> DataSanitisationRules { get; private set; }
    }
}
