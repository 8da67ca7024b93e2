/*
 * A name record built on SharedNameBase, holding a collection of zones that starts as an empty
 * set.
 */
using System.Collections.Generic;

namespace GARRALIN.Kingdom.POCO
{
    public class ZoneName : SharedNameBase
    {
        public ZoneName()
        {
            Zones = new HashSet<Zone>();
        }

        public virtual ICollection<Zone> Zones { get; set; }
    }
}
