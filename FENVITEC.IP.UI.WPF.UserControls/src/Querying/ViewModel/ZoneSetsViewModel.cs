/*
 * Grouping node under a well with no entity of its own. On first expansion it queries the well's
 * zone sets, writes them onto the well and adds one zone set node each.
 */
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    internal class ZoneSetsViewModel : TreeViewItemViewModel
    {
        private WellViewModel _wellViewModel;
        public ZoneSetsViewModel(WellViewModel parent)
            : base(null, parent, true)
        {
            _wellViewModel = parent;
            MainWindowViewModel = parent.MainWindowViewModel;
        }

        public MainWindowViewModel MainWindowViewModel { get; set; }

        protected override void LoadChildren()
        {
            _wellViewModel.Well.ZoneSets = MainWindowViewModel.RunQuery<ZoneSet, Well>(_wellViewModel.Well);

            // A null result leaves the expanded node with no children, since the placeholder is
            // already gone.
            if (_wellViewModel.Well.ZoneSets != null)
            {
                foreach (ZoneSet zoneSet in _wellViewModel.Well.ZoneSets)
                {
                    Children.Add(new ZoneSetViewModel(zoneSet, this));
                }
            }
        }
    }
}
