/*
 * A named key made of an array of attribute definitions, tagged by EntityKeyType as primary,
 * natural or foreign.
 */
using System;

namespace IxteVio.Metamodel
{
    public interface IEntityKey : IComparable<IEntityKey>
    {
        string Name
        {
            get;
        }

        IAttributeDefinition[] Attributes
        {
            get;
        }

        EntityKeyType KeyType
        {
            get;
        }
    }
}
