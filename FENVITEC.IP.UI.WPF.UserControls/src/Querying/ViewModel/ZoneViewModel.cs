/*
 * Tree node for one zone. Expanding it runs no query; it adds a single parameters grouping node,
 * which runs its own query when it is expanded in turn.
 */
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    internal class ZoneViewModel : TreeViewItemViewModel
    {
        private readonly Zone _zone;

        public ZoneViewModel(Zone zone, ZoneSetViewModel parent)
            : base(zone, parent, true)
        {
            _zone = zone;
            MainWindowViewModel = parent.MainWindowViewModel;
        }

        public Zone Zone
        {
            get { return _zone; }
        }

        public MainWindowViewModel MainWindowViewModel { get; set; }

        protected override void LoadChildren()
        {
            Children.Add(new ParametersViewModel(this));
        }
    }
}
