/*
 * Tree node for one curve set that fetches its curves only on first expansion, stores them on the
 * curve set entity and adds a child node for each curve. It takes the main window view model from
 * its parent so the query can run.
 */
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    internal class CurveSetViewModel : TreeViewItemViewModel
    {
        private readonly CurveSet _curveSet;

        public CurveSetViewModel(CurveSet curveSet, CurveSetsViewModel parent)
            : base(curveSet, parent, true)
        {
            _curveSet = curveSet;
            MainWindowViewModel = parent.MainWindowViewModel;
        }

        public CurveSet CurveSet
        {
            get { return _curveSet; }
        }

        public MainWindowViewModel MainWindowViewModel { get; set; }

        protected override void LoadChildren()
        {
            // IsThinking is reset in finally, so a failing query does not leave the node busy; the
            // exception still propagates and no children are added.
            try
            {
                IsThinking = true;
                CurveSet.Curves = MainWindowViewModel.RunQuery<Curve, CurveSet>(CurveSet);
            }
            finally
            {
                IsThinking = false;
            }

            if (CurveSet.Curves != null)
            {
                foreach (Curve curve in CurveSet.Curves)
                {
                    Children.Add(new CurveViewModel(curve, this));
                }
            }
        }
    }
}
