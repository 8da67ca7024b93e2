/*
 * A shared-name kind for activity types, used by both customized and total production cumulatives.
 * Each collection starts as an empty set rather than null.
 */
using System.Collections.Generic;

namespace GARRALIN.Kingdom.POCO
{
    public class ProductionCumulativeActivityType : SharedNameBase
    {
        public ProductionCumulativeActivityType()
        {
            this.ProductionCumulativeCustomizeds = new HashSet<ProductionCumulativeCustomized>();
            this.ProductionCumulativeTotals = new HashSet<ProductionCumulativeTotal>();
        }
    
        public virtual ICollection<ProductionCumulativeCustomized> ProductionCumulativeCustomizeds { get; set; }
        public virtual ICollection<ProductionCumulativeTotal> ProductionCumulativeTotals { get; set; }
    }
}
