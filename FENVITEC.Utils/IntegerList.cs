using System;
using System.Collections.Generic;

namespace FENVITEC.Utils
{
    /// <summary>A list of whole numbers (zone numbers and the like) that copies itself.</summary>
    public class IntegerList : List<int>, ICloneable
    {
        public object Clone()
        {
            var clone = new IntegerList();
            clone.AddRange(this);
            return clone;
        }
    }
}
