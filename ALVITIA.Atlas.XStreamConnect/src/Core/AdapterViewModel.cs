/*
 * Wraps one WITSML adapter with a selection flag so bindings can show the adapter and track
 * whether it is selected.
 */
using System.Windows;
using ALVITIA.Atlas.XStreamConnect.Adapter;

namespace Core
{
    internal class AdapterViewModel : NotifyingObject
    {
        private bool _isSelected;
        private WITSMLAdapterBase _adapter; 

        public AdapterViewModel(WITSMLAdapterBase adapter)
        {
            Adapter = adapter;
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            // Raises the change notification on every set, even when the value is unchanged.
            set
            {
                _isSelected = value; 
                RaisePropertyChanged("IsSelected");
            }
        }


        public WITSMLAdapterBase Adapter
        {
            get { return _adapter; }
            // Private, so only the constructor sets the adapter.
            private set
            {
                _adapter = value;
                RaisePropertyChanged("Adapter");
            }
        }
    }
}
