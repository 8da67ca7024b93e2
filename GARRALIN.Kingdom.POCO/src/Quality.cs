/*
 * A shared-name lookup that links back to the drill shows and composite log intervals using it;
 * both collections start as empty sets, so a new instance does not return null for them.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class Quality : SharedNameBase
    {

        public Quality()
        {
    			this.DrillShows = new HashSet<DrillShow>();
    			this.CompositeLogIntervals = new HashSet<CompositeLogInterval>();
        }


        public virtual ICollection<DrillShow> DrillShows { get; set; }
        public virtual ICollection<CompositeLogInterval> CompositeLogIntervals { get; set; }
    }

    #endregion Properties & Navigation
}
