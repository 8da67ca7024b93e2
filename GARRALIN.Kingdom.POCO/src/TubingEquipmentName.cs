/*
 * A shared name type for tubing equipment whose TubingEquipments set starts empty rather than
 * null. Its public setter still allows the set to be replaced or nulled.
 */
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TubingEquipmentName : SharedNameBase
    {
       
        public TubingEquipmentName()
        {
            this.TubingEquipments = new HashSet<TubingEquipment>();
        }
      
        public virtual ICollection<TubingEquipment> TubingEquipments { get; set; }
    
    }
}
