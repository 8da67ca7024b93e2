using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    /// <summary>
    /// Node for one well. Its first expansion adds the grouping nodes of its log runs, curve sets
    /// and zone sets, each of which queries its items when it is itself expanded.
    /// </summary>
    public class WellViewModel : TreeViewItemViewModel
    {
        private readonly Well _well;

        public WellViewModel(Well well, IpDatabaseViewModel parent)
            : base(well, parent, true)
        {
            _well = well;
            MainWindowViewModel = parent.MainWindowViewModel;
        }

        public Well Well
        {
            get { return _well; }
        }

        public MainWindowViewModel MainWindowViewModel { get; set; }

        protected override void LoadChildren()
        {
            Children.Add(new LogRunsViewModel(this));
            Children.Add(new CurveSetsViewModel(this));
            Children.Add(new ZoneSetsViewModel(this));
        }
    }
}
