/*
 * Adds to SharedNameBase two collections, one of ProductionTestHeader and one of
 * FormationTestHeader objects, both created empty by the constructor.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the BoreholeEventTestType table.
    /// </summary>
    public partial class BoreholeEventTestType : SharedNameBase
    {
        public BoreholeEventTestType()
        {
            this.ProductionTestHeaders = new HashSet<ProductionTestHeader>();
            this.FormationTestHeaders = new HashSet<FormationTestHeader>();
        }

        public virtual ICollection<ProductionTestHeader> ProductionTestHeaders { get; set; }
        public virtual ICollection<FormationTestHeader> FormationTestHeaders { get; set; }
    }
}
