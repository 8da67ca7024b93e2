/*
 * Supplies the operator choices for numeric properties. All six comparison formats place the
 * operand without quotes, so EntityFrameworkOperator.FormatOperand parses it as a number before
 * inserting it.
 */
using System.Collections.ObjectModel;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    internal class EntityFrameworkNumericProperty : EntityFrameworkProperty
    {
        protected override ObservableCollection<EntityFrameworkOperator> GetOperators()
        {
            // Each call builds a new collection, and the base Operators getter keeps the first one
            // it gets.
            return new ObservableCollection<EntityFrameworkOperator>
                {
                    new EntityFrameworkOperator("equals", "= {0}"),
                    new EntityFrameworkOperator("less than", "< {0}"),
                    new EntityFrameworkOperator("less than or equal to", "<= {0}"),
                    new EntityFrameworkOperator("greater than", "> {0}"),
                    new EntityFrameworkOperator("greater than or equal to", ">= {0}"),
                    new EntityFrameworkOperator("not equals", "!= {0}")
                };
        }
    }
}
