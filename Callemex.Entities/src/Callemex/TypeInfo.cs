using System.Collections.ObjectModel;
using System.Linq.Expressions;

namespace Callemex
{
    /// <summary>
    /// The properties of a query's result type that the stored objects also hold, so that later
    /// steps written against the result can be run against the stored objects.
    /// </summary>
    public class TypeInfo
    {
        public TypeInfo()
        {
            Properties = new Collection<PropertyInformation>();
        }

        public Collection<PropertyInformation> Properties { get; private set; }
    }

    /// <summary>
    /// A property of the stored object (Name) and the result member it stands for: its path
    /// (DestinationAssignmentPropertyName) or the expression that reads it.
    /// </summary>
    public class PropertyInformation
    {
        public string Name { get; set; }

        public string DestinationAssignmentPropertyName { get; set; }

        public Expression OriginalExpression { get; set; }
    }
}
