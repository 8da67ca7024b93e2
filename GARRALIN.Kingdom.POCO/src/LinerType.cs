/*
 * A shared-name kind whose DrillLiners collection starts as an empty set rather than null.
 */
using System.Collections.Generic;

namespace GARRALIN.Kingdom.POCO
{
    public class LinerType : SharedNameBase
    {
        public LinerType()
        {
            this.DrillLiners = new HashSet<DrillLiner>();
        }
    
        public virtual ICollection<DrillLiner> DrillLiners { get; set; }
    }
}
