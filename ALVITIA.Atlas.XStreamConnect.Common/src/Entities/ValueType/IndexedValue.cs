/*
 * Extends Index with a measured value and its unit, so one object carries both an index reading
 * and a value, all as text. The (Index, ValueData) constructor copies the four strings out of its
 * arguments and throws NullReferenceException if either argument is null. Clone is inherited from
 * Index, so it returns a plain Index holding only IndexValue and IndexUnit.
 */
using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType
{
    [Serializable]
    public class IndexedValue : Index
    {
        public IndexedValue()
        { }

        public IndexedValue(string indexValue, string indexUnit)
        {
            IndexValue = indexValue;
            IndexUnit = indexUnit;
        }

        public IndexedValue(string indexValue, string indexUnit, string value, string unit)
        {
            IndexValue = indexValue;
            IndexUnit = indexUnit;
            Value = value;
            Unit = unit;
        }

        public IndexedValue(Index index, ValueData value)
        {
            IndexValue = index.IndexValue;
            IndexUnit = index.IndexUnit;

            Value = value.Value;
            Unit = value.Unit;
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
            return string.Format("index.Value:{0}, index.Unit:{1},Value:{2}, Unit:{3}", IndexValue, IndexUnit, Value, Unit);
        }
    }
}
