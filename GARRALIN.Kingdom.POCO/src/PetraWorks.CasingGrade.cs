/*
 * A shared-name lookup record that also holds the drill casings pointing at it, in a collection
 * that starts empty.
 */
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CasingGrade : SharedNameBase
    {
        public CasingGrade()
        {
            this.DrillCasings = new HashSet<DrillCasing>();
        }
    
        public virtual ICollection<DrillCasing> DrillCasings { get; set; }
    }
}
