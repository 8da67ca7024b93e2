using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType
{
    /// <summary>
    /// Kinds of data that are counted and dispatched.
    /// </summary>
    public enum EDataType
    {
        Log = 0,
        Survey = 1
    }
}
