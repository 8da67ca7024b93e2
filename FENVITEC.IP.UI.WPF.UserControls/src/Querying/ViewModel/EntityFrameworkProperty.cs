/*
 * Base for the per-type property descriptions. Each one holds a property name and lazily exposes
 * the comparison operators its subclass supplies. A static test decides which CLR types count as
 * numeric when properties are sorted into string, numeric and date-time kinds.
 */
using System;
using System.Collections.ObjectModel;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    public class EntityFrameworkProperty
    {
        // Internal and private variables
        private ObservableCollection<EntityFrameworkOperator> _operators;
        
        // Property for the name of the property
        public string Name { get; set; }

        // Property for Operators
        public ObservableCollection<EntityFrameworkOperator> Operators
        {
            get
            {
                // The list is built on the first read, and the same instance is returned after
                // that, so every binding shares one collection.
                if (_operators == null)
                {
                    _operators = GetOperators();
                }
                return _operators;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        // Get methods for Operators
        protected virtual ObservableCollection<EntityFrameworkOperator> GetOperators()
        {
            // Only subclasses supply operators, so reading Operators on a plain instance throws
            // here.
            throw new NotImplementedException("You must override GetOperators() in the derived classes");
        }

        public static bool IsNumericType(Type type)
        {
            if (type == null)
            {
                return false;
            }
            // Only the primitive numeric type codes return true; Boolean, Char, DateTime and
            // String fall through to false.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                case TypeCode.Object:
                    // Nullable<T> is unwrapped and checked again, so int? counts as numeric, while
                    // other object types do not.
                    if (type.IsGenericType
                       && (type.GetGenericTypeDefinition() == typeof(Nullable<>)))
                    {
                        return IsNumericType(Nullable.GetUnderlyingType(type));
                    }
                    return false;
            }
            return false;
        }
    }
}
