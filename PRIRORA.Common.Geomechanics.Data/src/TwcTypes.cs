/*
 * Lists the TWC model choices, each with a display label from its Description attribute.
 */
using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    public enum TwcTypes
    {
        [Description("Veeken")]
        Veeken,

        [Description("Generic")]
        Generic,
    }
}
