/*
 * A shared-name record for a core fluid, keeping the core recovery operations that use it in a set
 * that starts empty.
 */
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CoreFluid : SharedNameBase
    {
        public CoreFluid()
        {
            this.CoreRecoveryOperations = new HashSet<CoreRecoveryOperation>();
        }

        public virtual ICollection<CoreRecoveryOperation> CoreRecoveryOperations { get; set; }
    }
}
