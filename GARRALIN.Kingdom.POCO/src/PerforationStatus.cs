/*
 * A shared-name kind used by both initial-potential and production test perforations. Each
 * collection starts as an empty set rather than null.
 */
using System.Collections.Generic;

namespace GARRALIN.Kingdom.POCO
{
    public class PerforationStatus : SharedNameBase
    {
        public PerforationStatus()
        {
            this.TestInitialPotentialPerforations = new HashSet<TestInitialPotentialPerforation>();
            this.TestProductionPerforations = new HashSet<TestProductionPerforation>();
        }
    
        public virtual ICollection<TestInitialPotentialPerforation> TestInitialPotentialPerforations { get; set; }
        public virtual ICollection<TestProductionPerforation> TestProductionPerforations { get; set; }
    }
}
