/*
 * Extends SharedNameBase with the producing fields that use this name, held in a set that starts
 * empty.
 */
namespace GARRALIN.Kingdom.POCO
{  
    public class GeopoliticalName : SharedNameBase
    {
         public GeopoliticalName()
        {
			ProducingFields = new System.Collections.Generic.HashSet<POCO.ProducingField>();
        }

        public virtual System.Collections.Generic.ICollection<POCO.ProducingField> ProducingFields { get; set; }

    }
}
