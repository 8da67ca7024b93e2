using System;
using System.Collections.Generic;

namespace FENVITEC.IP.API
{
    /// <summary>
    /// Compares curve sets, zone sets and zones by their names, ignoring case, so that the same set
    /// or zone of several wells counts once.
    /// </summary>
    public class NameEqual : IEqualityComparer<object>
    {
        public static readonly NameEqual Standard = new NameEqual();

        public new bool Equals(object x, object y)
        {
            return StringComparer.OrdinalIgnoreCase.Equals(NameOf(x), NameOf(y));
        }

        public int GetHashCode(object obj)
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(NameOf(obj));
        }

        private static string NameOf(object item)
        {
            var zoneSet = item as IZoneSet;
            if (zoneSet != null) return zoneSet.DisplayName ?? string.Empty;
            var curveSet = item as ICurveSet;
            if (curveSet != null) return curveSet.DisplayName ?? string.Empty;
            var zone = item as IZone;
            if (zone != null) return zone.ZoneName ?? string.Empty;
            return item == null ? string.Empty : item.ToString();
        }
    }
}
