/*
 * A shared-name kind whose DrillMudReports collection starts as an empty set rather than null.
 */
using System.Collections.Generic;

namespace GARRALIN.Kingdom.POCO
{
    public class MudType : SharedNameBase
    {
        public MudType()
        {
            this.DrillMudReports = new HashSet<DrillMudReport>();
        }
    
        public virtual ICollection<DrillMudReport> DrillMudReports { get; set; }
    }
}
