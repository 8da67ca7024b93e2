/*
 * A shared-name record for a company, with collections of the packer, mud report, casing, core
 * description and core recovery records that refer to it.
 */
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CompanyName : SharedNameBase
    {
        public CompanyName()
        {
            // All five sets start empty, so a new instance can be added to at once without null
            // checks; the public setters still allow any of them to be replaced.
            this.CompletionPackers = new HashSet<CompletionPacker>();
            this.DrillMudReports = new HashSet<DrillMudReport>();
            this.DrillCasings = new HashSet<DrillCasing>();
            this.CoreDescriptions = new HashSet<CoreDescription>();
            this.CoreRecoveryOperations = new HashSet<CoreRecoveryOperation>();
        }
    
        public virtual ICollection<CompletionPacker> CompletionPackers { get; set; }
        public virtual ICollection<DrillMudReport> DrillMudReports { get; set; }
        public virtual ICollection<DrillCasing> DrillCasings { get; set; }
        public virtual ICollection<CoreDescription> CoreDescriptions { get; set; }
        public virtual ICollection<CoreRecoveryOperation> CoreRecoveryOperations { get; set; }
    }
}
