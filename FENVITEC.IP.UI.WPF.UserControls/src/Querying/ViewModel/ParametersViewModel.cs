/*
 * Grouping node under a zone with no entity of its own. On first expansion it queries the zone's
 * parameters, writes them onto the zone and adds one parameter node each.
 */
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    internal class ParametersViewModel : TreeViewItemViewModel
    {
        private ZoneViewModel _zoneViewModel;
        public ParametersViewModel(ZoneViewModel parent)
            : base(null, parent, true)
        {
            _zoneViewModel = parent;
            MainWindowViewModel = parent.MainWindowViewModel;
        }

        /// <summary>
        /// Private here, so this reference is used only for this node's own query.
        /// </summary>
        private MainWindowViewModel MainWindowViewModel { get; set; }

        protected override void LoadChildren()
        {
            _zoneViewModel.Zone.Parameters = MainWindowViewModel.RunQuery<Parameter, Zone>(_zoneViewModel.Zone);

            if (_zoneViewModel.Zone.Parameters != null)
            {
                foreach (Parameter parameter in _zoneViewModel.Zone.Parameters)
                {
                    Children.Add(new ParameterViewModel(parameter, this));
                }
            }
        }
    }
}
