/*
 * A shared-name kind whose Boreholes collection starts as an empty set rather than null.
 */
using System.Collections.Generic;

namespace GARRALIN.Kingdom.POCO
{
    public class LeaseName : SharedNameBase
    {
        public LeaseName()
        {
            this.Boreholes = new HashSet<Borehole>();
        }
    
        public virtual ICollection<Borehole> Boreholes { get; set; }
    }
}
