/*
 * Bit flags that can be combined: SandFailureGeneral | SandFailureFullDepth gives 0x004 | 0x008 =
 * 0x00C.
 */
using System;

namespace FENVITEC.IP.Events
{
    [Flags]
    public enum GeomechanicsOptionType
    {
        DefaultUnits = 0x001,
        SandFailureGeneral = 0x004,
        SandFailureFullDepth = 0x008,
        SandFailureDiscreteDepth = 0x010
    }
}
