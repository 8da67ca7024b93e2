/*
 * Base class that gives view models INotifyPropertyChanged through RaisePropertyChanged.
 */
using System.ComponentModel;

namespace Core
{
    internal class NotifyingObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; info should be the exact property name so that
        /// bindings refresh.
        /// </summary>
        protected void RaisePropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
