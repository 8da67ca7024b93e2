/*
 * Leaf node wrapping one zone parameter; LoadChildren is not overridden, so expanding it only
 * removes the placeholder child.
 */
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    internal class ParameterViewModel : TreeViewItemViewModel
    {
        private readonly Parameter _parameter;

        public ParameterViewModel(Parameter parameter, ParametersViewModel parent)
            : base(parameter, parent, true)
        {
            _parameter = parameter;
        }

        public Parameter Parameter
        {
            get { return _parameter; }
        }
    }
}
