using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType
{
    /// <summary>
    /// Kinds of data that are counted and dispatched.
    /// </summary>
    public enum EDataType
    {
        Log = 0,
        Survey = 1,
        /// <summary>
        /// The names the connection wizard compares with: String for log curves, Real for surveys.
        /// </summary>
        String = Log,
        Real = Survey
    }
}
