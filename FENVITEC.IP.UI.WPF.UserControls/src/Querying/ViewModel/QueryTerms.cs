/*
 * An observable list of QueryTerm items, raising change notifications for bound views.
 */
using System.Collections.ObjectModel;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    public class QueryTerms : ObservableCollection<QueryTerm> { }
}
