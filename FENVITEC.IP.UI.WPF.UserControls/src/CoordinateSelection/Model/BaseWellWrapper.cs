/*
 * Base for model types that wrap a Wellbore. It stores the well at construction for subclasses to
 * read.
 */
using FENVITEC.IP.Core.Curves;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.Model
{
    public abstract class BaseWellWrapper
    {
        protected readonly Wellbore wrappedWell;

        protected BaseWellWrapper(Wellbore wrappedWell)
        {
            this.wrappedWell = wrappedWell;
        }
    }
}
