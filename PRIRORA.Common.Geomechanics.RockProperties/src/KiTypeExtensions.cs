/*
 * Turns a Ki type into a short text code: only GSt and SGC have one, and every other value returns
 * a fixed not-supported message.
 */
using PRIRORA.Common.Geomechanics.Data;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public static class KiTypeExtensions
    {
        public static string Code(this KiTypes kiType)
        {
            switch (kiType)
            {
                case KiTypes.GSt:
                    return "S TX Coast";
                case KiTypes.SGC:
                    return "LA G Coast";
                default:
                    return "KI code not supported";
            }
        }
    }
}
