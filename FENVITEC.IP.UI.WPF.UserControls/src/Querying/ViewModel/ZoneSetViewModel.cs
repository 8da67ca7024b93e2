/*
 * Tree node for one zone set that queries its zones on first expansion, stores them on the zone
 * set entity and adds a zone node for each. It takes the main window view model from its parent
 * for the query.
 */
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    internal class ZoneSetViewModel : TreeViewItemViewModel
    {
        private readonly ZoneSet _zoneSet;

        public ZoneSetViewModel(ZoneSet zoneSet, ZoneSetsViewModel parent)
            : base(zoneSet, parent, true)
        {
            _zoneSet = zoneSet;
            MainWindowViewModel = parent.MainWindowViewModel;
        }

        public ZoneSet ZoneSet
        {
            get { return _zoneSet; }
        }

        public MainWindowViewModel MainWindowViewModel { get; set; }

        protected override void LoadChildren()
        {
            ZoneSet.Zones = MainWindowViewModel.RunQuery<Zone, ZoneSet>(ZoneSet);

            // A null result leaves the expanded node with no children.
            if (ZoneSet.Zones != null)
            {
                foreach (Zone zone in ZoneSet.Zones)
                {
                    Children.Add(new ZoneViewModel(zone, this));
                }
            }
        }
    }
}
