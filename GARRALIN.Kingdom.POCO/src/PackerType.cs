/*
 * A shared-name kind whose CompletionPackers collection starts as an empty set rather than null.
 */
using System.Collections.Generic;

namespace GARRALIN.Kingdom.POCO
{
    public class PackerType : SharedNameBase
    {
        public PackerType()
        {
            this.CompletionPackers = new HashSet<CompletionPacker>();
        }
    
        public virtual ICollection<CompletionPacker> CompletionPackers { get; set; }
    }
}
