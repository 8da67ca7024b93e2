/*
 * Log index direction with lowercase Description texts; Decreasing is 0 and the default.
 */
using System;
using System.ComponentModel;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType
{
    public enum ELogIndexDirection
    {
        [Description("decreasing")]
        Decreasing,
        [Description("increasing")]
        Increasing,
        [Description("unknown")]
        Unknown
    }
}
