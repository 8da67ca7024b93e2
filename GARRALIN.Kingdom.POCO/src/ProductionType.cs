/*
 * A shared-name lookup that points back to the initial-potential and production test rows that use
 * it; the constructor gives both collections empty sets so they are not null on a new instance.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class ProductionType : SharedNameBase
    {

        public ProductionType()
        {
    			this.TestInitialPotentials = new HashSet<TestInitialPotential>();
    			this.TestProductions = new HashSet<TestProduction>();
        }


        public virtual ICollection<TestInitialPotential> TestInitialPotentials { get; set; }
        public virtual ICollection<TestProduction> TestProductions { get; set; }
    }

    #endregion Properties & Navigation
}
