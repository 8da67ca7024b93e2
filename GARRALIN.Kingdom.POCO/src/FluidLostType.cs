/*
 * Extends SharedNameBase with the lost-circulation drilling records linked to this type, which
 * start as an empty set.
 */
namespace GARRALIN.Kingdom.POCO
{  
    public class FluidLostType : SharedNameBase
    {
         public FluidLostType()
        {
			DrillLostCirculations = new System.Collections.Generic.HashSet<POCO.DrillLostCirculation>();
        }

        public virtual System.Collections.Generic.ICollection<POCO.DrillLostCirculation> DrillLostCirculations { get; set; }

    }
}
