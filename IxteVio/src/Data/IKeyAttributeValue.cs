/*
 * Holds one key attribute of a data key: its entity and attribute names, its value as a string,
 * and a flag about the entity's origin.
 */
using System;
using IxteVio.Metamodel;

namespace IxteVio.Data
{
    public interface IKeyAttributeValue
    {
        String EntityName
        { 
            get; 
        }
        Boolean IsSourceModelEntity
        {
            get; 
        }
        String AttributeName
        {
            get;
        }
        String AttributeValue
        {
            get; 
        }
    }
}
