/*
 * Flag values for configuration kinds; All is 7, the union of bits 1, 2 and 4.
 */
using System;

namespace ALVITIA.Atlas.XStreamConnect
{
    [Flags]
    public enum EConfigurationType
    {
        None = 0,
        EditConnection = 1,
        Mapping = 2,
        Source = 4,
        All = 7,
        NewConnection = 8,
        DeleteConnection = 9
    }
}
