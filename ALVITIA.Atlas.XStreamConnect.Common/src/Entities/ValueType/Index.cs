/*
 * Pairs an index value with its unit, both held as text. Clone builds a new Index from the same
 * two strings, and its return type is object, so callers must cast the result.
 */
using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType
{
    [Serializable]
    public class Index : ICloneable
    {
        public Index()
        { }

        public Index(string value, string unit)
        {
            IndexValue = value;
            IndexUnit = unit;
        }

        public string IndexValue
        { 
            get; set;
        }

        public string IndexUnit
        { 
            get; set;
        }

        public override string ToString()
        {
            return string.Format("Value:{0}, Unit:{1}", IndexValue, IndexUnit);
        }

        public object Clone()
        {
            return new Index(IndexValue, IndexUnit);
        }
    }
}
