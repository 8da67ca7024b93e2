/*
 * A shared-name lookup that lists the completion treatments, initial-potential treatments and
 * production-test treatments that refer to it. All three collections are created empty in the
 * constructor, so code can enumerate or add to them on a new instance without a null check. The
 * setters stay public and can replace them.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class ProppantType : SharedNameBase
    {

        public ProppantType()
        {
    			this.CompletionTreatments = new HashSet<CompletionTreatment>();
    			this.TestInitialPotentialTreatments = new HashSet<TestInitialPotentialTreatment>();
    			this.TestProductionTreatments = new HashSet<TestProductionTreatment>();
        }


        public virtual ICollection<CompletionTreatment> CompletionTreatments { get; set; }
        public virtual ICollection<TestInitialPotentialTreatment> TestInitialPotentialTreatments { get; set; }
        public virtual ICollection<TestProductionTreatment> TestProductionTreatments { get; set; }
    }

    #endregion Properties & Navigation
}
