/*
 * Kinds of log index, each tagged with a lowercase Description text; members take implicit values
 * 0 to 6, so DateTime is the default.
 */
using System;
using System.ComponentModel;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType
{
    public enum EIndexType
    {
        [Description("datetime")]
        DateTime,
        [Description("elapsedtime")]
        ElapsedTime,
        [Description("length")]
        Length,
        [Description("measureddepth")]
        MeasuredDepth,
        [Description("verticaldepth")]
        VerticalDepth,
        [Description("other")]
        Other,
        [Description("unknown")]
        Unknown

    }
}
