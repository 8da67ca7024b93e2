/*
 * A shared-name lookup record that also holds the drill shows pointing at it, in a collection that
 * starts empty.
 */
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class ChloridesChange : SharedNameBase
    {
        public ChloridesChange()
        {
            this.DrillShows = new HashSet<DrillShow>();
        }
    
        public virtual ICollection<DrillShow> DrillShows { get; set; }
    }
}
