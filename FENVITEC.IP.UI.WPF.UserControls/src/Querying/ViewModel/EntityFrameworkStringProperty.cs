/*
 * Supplies text operators: exact match and three LIKE patterns. All are quoted, so FormatOperand
 * doubles single quotes instead of parsing a number.
 */
using System.Collections.ObjectModel;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    internal class EntityFrameworkStringProperty : EntityFrameworkProperty
    {
        protected override ObservableCollection<EntityFrameworkOperator> GetOperators()
        {
            // "contains" wraps the operand in % on both sides; for example, ab gives LIKE '%ab%'.
            return new ObservableCollection<EntityFrameworkOperator>
                {
                    new EntityFrameworkOperator("equals", "= '{0}'"),
                    new EntityFrameworkOperator("contains", "LIKE '%{0}%'"),
                    new EntityFrameworkOperator("starts with", "LIKE '{0}%'"),
                    new EntityFrameworkOperator("ends with", "LIKE '%{0}'")
                };
        }
    }
}
