/*
 * Flag kinds of sanitizer with short Description texts; combined they make 3.
 */
using System;
using System.ComponentModel;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType
{
    [Flags]
    public enum SanitizerType
    {
        [Description("Code")]
        CodeSanitizer = 1,
        [Description("Unit")]
        UnitSanitizer = 2
    }
}
