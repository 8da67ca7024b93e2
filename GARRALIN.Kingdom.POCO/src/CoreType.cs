/*
 * A named lookup built on SharedNameBase; its constructor starts an empty set of
 * CoreRecoveryOperation records, so callers can add to it at once.
 */
namespace GARRALIN.Kingdom.POCO
{
    using System.Collections.Generic;
    using GARRALIN.Kingdom.POCO.Interfaces;

    public class CoreType : SharedNameBase
    {
        public CoreType()
        {
            this.CoreRecoveryOperations = new HashSet<CoreRecoveryOperation>();
        }
    
        public virtual ICollection<CoreRecoveryOperation> CoreRecoveryOperations { get; set; }
    }
}
