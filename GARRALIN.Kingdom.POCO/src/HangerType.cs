/*
 * Extends SharedNameBase with the drilling liners that reference this hanger type, which start as
 * an empty set.
 */
namespace GARRALIN.Kingdom.POCO
{  
    public class HangerType : SharedNameBase
    {
         public HangerType()
        {
			DrillLiners = new System.Collections.Generic.HashSet<POCO.DrillLiner>();
        }

        public virtual System.Collections.Generic.ICollection<POCO.DrillLiner> DrillLiners { get; set; }

    }
}
