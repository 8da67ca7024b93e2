/*
 * A named lookup built on SharedNameBase that starts with an empty set of the CoreAnalysis records
 * referring to it.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System.Collections.Generic;

    public class CutFluidName : SharedNameBase
    {
        public CutFluidName()
        {
            this.CoreAnalysis = new HashSet<CoreAnalysis>();
        }
    
        public virtual ICollection<CoreAnalysis> CoreAnalysis { get; set; }
    }
}
