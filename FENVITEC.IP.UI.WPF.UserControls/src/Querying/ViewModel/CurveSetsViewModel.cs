/*
 * Grouping node under a well with no entity of its own. On first expansion it queries the well's
 * curve sets, writes them onto the well and adds one curve set node each.
 */
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    internal class CurveSetsViewModel : TreeViewItemViewModel
    {
        private WellViewModel _wellViewModel;
        public CurveSetsViewModel(WellViewModel parent)
            : base(null, parent, true)
        {
            _wellViewModel = parent;
            MainWindowViewModel = parent.MainWindowViewModel;
        }

        public MainWindowViewModel MainWindowViewModel { get; set; }

        protected override void LoadChildren()
        {
            _wellViewModel.Well.CurveSets = MainWindowViewModel.RunQuery<CurveSet, Well>(_wellViewModel.Well);

            // A null result leaves the expanded node with no children, since the placeholder is
            // already gone.
            if (_wellViewModel.Well.CurveSets != null)
            {
                foreach (CurveSet curveSet in _wellViewModel.Well.CurveSets)
                {
                    Children.Add(new CurveSetViewModel(curveSet, this));
                }
            }
        }
    }
}
