using Microsoft.Practices.Prism.ViewModel;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    /// <summary>
    /// One checkable source directory; both properties raise change notifications so bound
    /// checkboxes and text stay in sync.
    /// </summary>
    public class SourceLocationItem : NotificationObject
    {
        private bool _isChecked;

        /// <summary>
        /// Gets or sets whether a location has been selected
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }

            set
            {
                // The notification is raised even when the value is unchanged.
                _isChecked = value;
                RaisePropertyChanged(() => this.IsChecked);
            }
        }

        private string _path;

        /// <summary>
        /// Gets or sets the textual path of the directory (does not include file names)
        /// </summary>
        public string Path
        {
            get
            {
                return _path;
            }
            set
            {
                // Only the directory is stored; file names are not part of the value.
                _path = value;
                RaisePropertyChanged(() => this.Path);
            }
        }
    }
}
