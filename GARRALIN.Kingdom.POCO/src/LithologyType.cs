/*
 * A shared-name kind that links to both core sample descriptions and core descriptions. Each
 * collection starts as an empty set rather than null.
 */
using System.Collections.Generic;

namespace GARRALIN.Kingdom.POCO
{
    public class LithologyType : SharedNameBase
    {
        public LithologyType()
        {
            this.CoreSampleDescriptions = new HashSet<CoreSampleDescription>();
            this.CoreDescriptions = new HashSet<CoreDescription>();
        }
    
        public virtual ICollection<CoreSampleDescription> CoreSampleDescriptions { get; set; }
        public virtual ICollection<CoreDescription> CoreDescriptions { get; set; }
    }
}
