/*
 * Supplies date-time comparisons named in terms of earlier and later. Every format quotes the
 * operand, so FormatOperand inserts the user's text with its quotes doubled and does not parse or
 * reformat the date.
 */
using System.Collections.ObjectModel;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    internal class EntityFrameworkTimeProperty : EntityFrameworkProperty
    {
        protected override ObservableCollection<EntityFrameworkOperator> GetOperators()
        {
            // The entries keep this order in the Operators collection.
            return new ObservableCollection<EntityFrameworkOperator>
                {
                    new EntityFrameworkOperator("equals", "= '{0}'"),
                    new EntityFrameworkOperator("earlier than", "< '{0}'"),
                    new EntityFrameworkOperator("earlier than or equal to", "<= '{0}'"),
                    new EntityFrameworkOperator("later than", "> '{0}'"),
                    new EntityFrameworkOperator("later than or equal to", ">= '{0}'"),
                    new EntityFrameworkOperator("not equals", "!= '{0}'")
                };
        }
    }
}
