/*
 * Holds a measured value and its unit as two unparsed strings. The only constructor requires both,
 * and SanitizerUtil may rewrite Unit in place.
 */
using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType
{
    [Serializable]
    public class ValueData
    {
        public ValueData(string value, string unit)
        {
            Value = value;
            Unit = unit;
        }

        public string Value
        { 
            get; set;
        }

        public string Unit
        { 
            get; set;
        }

        public override string ToString()
        {
            return string.Format("Value:{0}, Unit:{1}", Value, Unit);
        }
    }
}
