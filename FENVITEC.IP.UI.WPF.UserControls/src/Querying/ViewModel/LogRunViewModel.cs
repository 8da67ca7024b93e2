/*
 * Leaf node wrapping one log run; LoadChildren is not overridden, so expanding it only removes the
 * placeholder child.
 */
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    internal class LogRunViewModel : TreeViewItemViewModel
    {
        private readonly LogRun _logRun;

        public LogRunViewModel(LogRun logRun, LogRunsViewModel parent)
            : base(logRun, parent, true)
        {
            _logRun = logRun;
        }

        public LogRun LogRun
        {
            get { return _logRun; }
        }
    }
}
