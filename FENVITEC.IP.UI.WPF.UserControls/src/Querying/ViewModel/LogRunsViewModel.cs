/*
 * Grouping node under a well with no entity of its own. On first expansion it queries the well's
 * log runs, writes them onto the well and adds one log run node each.
 */
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    internal class LogRunsViewModel : TreeViewItemViewModel
    {
        private WellViewModel _wellViewModel;
        public LogRunsViewModel(WellViewModel parent)
            : base(null, parent, true)
        {
            _wellViewModel = parent;
            MainWindowViewModel = parent.MainWindowViewModel;
        }

        public MainWindowViewModel MainWindowViewModel { get; set; }

        protected override void LoadChildren()
        {
            _wellViewModel.Well.LogRuns = MainWindowViewModel.RunQuery<LogRun, Well>(_wellViewModel.Well);

            // A null result leaves the expanded node with no children, since the placeholder is
            // already gone.
            if (_wellViewModel.Well.LogRuns != null)
            {
                foreach (LogRun logRun in _wellViewModel.Well.LogRuns)
                {
                    Children.Add(new LogRunViewModel(logRun, this));
                }
            }
        }
    }
}
