/*
 * A shared name type whose CompletionTreatments set starts empty, so callers can add treatments
 * without first checking for null.
 */
using System.Collections.Generic;

namespace GARRALIN.Kingdom.POCO
{
    public class TreatmentType : SharedNameBase
    {
       
        public TreatmentType()
        {
            this.CompletionTreatments = new HashSet<CompletionTreatment>();
        }
      
        public virtual ICollection<CompletionTreatment> CompletionTreatments { get; set; }
    }
}
