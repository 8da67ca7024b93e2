/*
 * Leaf node wrapping one curve; LoadChildren is not overridden, so expanding it only removes the
 * placeholder child.
 */
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    internal class CurveViewModel : TreeViewItemViewModel
    {
        private readonly Curve _curve;

        public CurveViewModel(Curve curve, CurveSetViewModel parent)
            : base(curve, parent, true)
        {
            _curve = curve;
        }

        public Curve Curve
        {
            get { return _curve; }
        }
    }
}
